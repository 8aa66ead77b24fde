/*
 * Enumerable COM collection of axes. GetEnumerator uses DispId -4 and the custom marshaler, so the
 * COM enumerator can be walked with foreach.
 */
using System.Collections;
using System.Runtime.InteropServices;

namespace QuaneMex
{
    [ComImport]
    [Guid("035505A0-1C41-11D0-8901-0020AF68F0A3")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IAxesCollection : IRobotObject, IEnumerable
    {
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
    }
}
