/*
 * Declares the dual collection interface over system positions. It can be enumerated from .NET and
 * exposes a per-group Selected value along with collection-wide Refresh and Update.
 */
#pragma warning disable 1591

namespace QuaneMex
{
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [global::System.Runtime.InteropServices.Guid("6055D69A-FFAE-11D0-B6F4-00C04FB9C401")]
    public interface ISysPositions : IRobotObject, global::System.Collections.IEnumerable
    {

        /// <summary>
        /// DispId -4 is DISPID_NEWENUM. The custom marshaler wraps the server's IEnumVARIANT as an
        /// IEnumerator, which lets foreach walk the collection, and `new` replaces
        /// IEnumerable.GetEnumerator so that this marshaling applies.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(-4)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new global::System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// The getter and setter share DispId 202 as one indexed property. IDispatch tells them
        /// apart by property-get versus property-put invoke kind, so both halves must keep the same
        /// id.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(202)]
        int get_Selected([global::System.Runtime.InteropServices.In()] short GroupNum);

        [global::System.Runtime.InteropServices.DispId(202)]
        void set_Selected([global::System.Runtime.InteropServices.In()] short GroupNum, [global::System.Runtime.InteropServices.In()] int Selected);

        [global::System.Runtime.InteropServices.DispId(203)]
        void Refresh();

        [global::System.Runtime.InteropServices.DispId(204)]
        void Update();
    }
}

#pragma warning restore 1591
