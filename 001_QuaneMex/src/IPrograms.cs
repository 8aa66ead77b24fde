/*
 * COM collection of programs. It can be indexed by a VARIANT name and enumerated with foreach, and
 * programs can be added by name and type or removed by name. TryItem is a lookup that reports
 * success as a bool instead of returning the program. All members after the indexer share the
 * indexer's optional reference, access and reject VARIANTs.
 */
namespace QuaneMex {
    using System.Runtime.InteropServices;

    [Guid("18F67740-46A8-11D0-8901-0020AF68F0A3")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IPrograms : IRobotObject, System.Collections.IEnumerable {
        /// <summary>
        /// DispId 0 makes this the default member; Name is a VARIANT, and the other three arguments
        /// are optional VARIANTs.
        /// </summary>
        [DispId(0)]
        IProgram this[
            [In,
            MarshalAs(UnmanagedType.Struct)] object Name,
            [In,
            Optional,
            MarshalAs(UnmanagedType.Struct)] object NewReference,
            [In,
            Optional,
            MarshalAs(UnmanagedType.Struct)] object AccessMode,
            [In,
            Optional,
            MarshalAs(UnmanagedType.Struct)] object RejectMode] {
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// DispId -4 marks the enumerator member; the custom marshaler wraps the returned
        /// IEnumVARIANT as an IEnumerator so foreach works.
        /// </summary>
        [DispId(-4)]
        [return:
        MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// Returns the new program as an interface pointer; Name is marshalled as a BSTR.
        /// </summary>
        [DispId(150)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IProgram Add(
            [In,
            MarshalAs(UnmanagedType.BStr)] string Name,
            [In] FREProgramTypeConstants Type);

        [DispId(151)]
        void Remove([In, MarshalAs(UnmanagedType.BStr)] string Name);

        /// <summary>
        /// Takes the same optional arguments as the indexer, but the program comes back through the
        /// out parameter and the result is a bool.
        /// </summary>
        [DispId(152)]
        bool TryItem(
            [In, MarshalAs(UnmanagedType.BStr)] string Name,
            [In,
            Optional,
            MarshalAs(UnmanagedType.Struct)] object NewReference,
            [In,
            Optional,
            MarshalAs(UnmanagedType.Struct)] object AccessMode,
            [In,
            Optional,
            MarshalAs(UnmanagedType.Struct)] object RejectMode,
            [MarshalAs(UnmanagedType.Interface)] out IProgram Program);
    }
}
