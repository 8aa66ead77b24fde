/*
 * COM collection of application objects, enumerated through the standard new-enum member and the
 * custom enumerator marshaler.
 */
using System.Collections;
using System.Runtime.InteropServices;

namespace QuaneMex
{
    [ComImport]
    [Guid("78063945-E50A-11D1-B778-00C04FB99C75")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IApplications : IRobotObject, IEnumerable
    {
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();

        /// <summary>
        /// The application object is passed as IDispatch and the key as a BSTR. Remove takes the
        /// same key string to delete the entry.
        /// </summary>
        [DispId(151)]
        void Add([In] [MarshalAs(UnmanagedType.IDispatch)] object AppObject, [In] [MarshalAs(UnmanagedType.BStr)] string Key);

        [DispId(152)]
        void Remove([In] [MarshalAs(UnmanagedType.BStr)] string Key);
    }
}
