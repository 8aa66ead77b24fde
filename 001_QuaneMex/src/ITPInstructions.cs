/*
 * Declares the dual, enumerable collection interface for instruction entries keyed by a short
 * LMCode plus up to three optional parameters. get_IsValid, Add and Remove all start with that
 * same key, so the same values can be passed to each. Add also takes display and ProgID strings
 * and returns a typed FRCTPInstruction.
 */
#pragma warning disable 1591

namespace QuaneMex
{
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.Guid("3C05D26D-9BE8-11D1-B6FC-00C04FA3BD85")]
    [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface ITPInstructions : IRobotObject, global::System.Collections.IEnumerable
    {

        /// <summary>
        /// This is the DISPID_NEWENUM member. The custom marshaler adapts the server's IEnumVARIANT
        /// to an IEnumerator so the collection works with foreach.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(-4)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new global::System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// A parameterized property read surfaced as get_IsValid. Omitted OptParam arguments go to
        /// the server as unsupplied VARIANTs, and the result returns as a VARIANT_BOOL.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(102)]
        bool get_IsValid([global::System.Runtime.InteropServices.In()] short LMCode, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object OptParam1, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object OptParam2, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object OptParam3);

        /// <summary>
        /// Four BSTR strings and IsMotionAppend are required and come after the three optional
        /// VARIANTs. A C# caller that wants to omit OptParam values must therefore name the later
        /// arguments. IsMotionAppend marshals as a VARIANT_BOOL, and the new instruction arrives as
        /// a typed interface pointer.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(150)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        FRCTPInstruction Add([global::System.Runtime.InteropServices.In()] short LMCode, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object OptParam1, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object OptParam2, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object OptParam3, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Caption, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string LinesProgID, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string EditProgID, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string PictureName, [global::System.Runtime.InteropServices.In()] bool IsMotionAppend);

        /// <summary>
        /// Takes the same LMCode and OptParam list as get_IsValid and Add, but none of Add's
        /// strings or its flag.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(151)]
        void Remove([global::System.Runtime.InteropServices.In()] short LMCode, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object OptParam1, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object OptParam2, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object OptParam3);
    }
}

#pragma warning restore 1591
