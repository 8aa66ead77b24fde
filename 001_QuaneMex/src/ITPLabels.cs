/*
 * Declares a dual label collection interface based on IRobotObject, whose only member of its own
 * is the enumerator.
 */
#pragma warning disable 1591

namespace QuaneMex
{
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [global::System.Runtime.InteropServices.Guid("C3FB0D00-58D6-11D0-8901-0020AF68F0A3")]
    public interface ITPLabels : IRobotObject, global::System.Collections.IEnumerable
    {
        
        /// <summary>
        /// DispId -4 marks the standard new-enum member. The custom marshaler exposes the server's
        /// IEnumVARIANT as an IEnumerator, and `new` hides IEnumerable.GetEnumerator so that
        /// foreach uses this marshaled version.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(-4)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new global::System.Collections.IEnumerator GetEnumerator();
    }
}

#pragma warning restore 1591
