/*
 * COM collection interface for alarms. DispId -4 marks the standard new-enum member. The custom
 * marshaler wraps the COM enumerator as an IEnumerator so foreach works, and new hides
 * IEnumerable.GetEnumerator.
 */
using System.Collections;
using System.Runtime.InteropServices;

namespace QuaneMex
{
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("7C37F232-A494-11D0-A37F-0020AF39BE5A")]
    public interface IAlarms : IRobotObject, IEnumerable
    {
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();

        [DispId(205)]
        void Reset();
    }
}
