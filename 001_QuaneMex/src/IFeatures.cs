/*
 * Declares a COM collection interface that the CLR binds to a native object, with no managed
 * bodies behind it. Callers can walk it with foreach, ask whether an entry keyed by an
 * order-number string is valid, and call Refresh. The interface is dual and imported, so member
 * order fixes the native vtable slots and members must not be reordered or inserted.
 */
namespace QuaneMex {
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("2AF44183-9273-11D1-B6F9-00C04FA3BD85")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IFeatures : QuaneMex.IRobotObject, System.Collections.IEnumerable {
        
        /// <summary>
        /// DispId -4 is the standard COM enumerator slot. The custom marshaler turns the returned
        /// IEnumVARIANT into an IEnumerator, which lets foreach work over the collection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(-4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// SpecialName with a get_ prefix makes this the getter of a parameterized property. The
        /// order number crosses as a BSTR and the answer comes back as a bool.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        [System.Runtime.InteropServices.DispId(102)]
        bool get_IsValid([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string OrderNumber);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(150)]
        void Refresh();
    }
}
