/*
 * Dual COM collection interface: entries are added and removed by Name with an optional
 * ApplicationID, and the collection supports foreach.
 */
namespace QuaneMex {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport(), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("8FAFC8E7-B2B8-11D1-B705-00C04FA3BD85")]
    public interface ISynchApplData : IRobotObject, System.Collections.IEnumerable {
        
        /// <summary>
        /// DispId -4 is the standard enumerator member; the custom marshaler turns the returned
        /// IEnumVARIANT into an IEnumerator, and new hides the inherited GetEnumerator.
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Strings go as BSTRs and ApplicationID as a VARIANT; the new item comes back as an
        /// interface pointer.
        /// </summary>
        [DispId(150)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FRCSynchApplDataItem Add([In(), MarshalAs(UnmanagedType.BStr)] string Name, [In(), Optional(), MarshalAs(UnmanagedType.Struct)] object ApplicationID, [In(), MarshalAs(UnmanagedType.BStr)] string ApplProgID, [In(), MarshalAs(UnmanagedType.BStr)] string EditProgID);
        
        [DispId(151)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Remove([In(), MarshalAs(UnmanagedType.BStr)] string Name, [In(), Optional(), MarshalAs(UnmanagedType.Struct)] object ApplicationID);
    }
}
