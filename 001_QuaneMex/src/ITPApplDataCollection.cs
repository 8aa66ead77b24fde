/*
 * Declares the dual, enumerable collection interface for application data items. Add and Remove
 * address an item by name plus up to two optional indices. Add returns the new item only as
 * IDispatch, so callers cast it or use late binding to reach its members.
 */
#pragma warning disable 1591

namespace QuaneMex
{
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.Guid("A7E095A2-DCDE-11D0-A083-00A02436CF7E")]
    [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface ITPApplDataCollection : IRobotObject, global::System.Collections.IEnumerable
    {

        /// <summary>
        /// This is the DISPID_NEWENUM member. EnumeratorToEnumVariantMarshaler turns the returned
        /// IEnumVARIANT into an IEnumerator so that foreach works over the collection.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(-4)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new global::System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// Name is required and sent as a BSTR, while Index1 and Index2 are optional VARIANTs. A C#
        /// caller that leaves them out passes Type.Missing, which the server sees as an unsupplied
        /// argument. The result is typed object because it comes back as IDispatch.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(251)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object Add([global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Index1, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Index2);

        /// <summary>
        /// Unlike Add, Name here is an optional VARIANT rather than a required BSTR, so a call may
        /// supply a name, indices, both, or none.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(252)]
        void Remove([global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Name, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Index1, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Index2);
    }
}

#pragma warning restore 1591
