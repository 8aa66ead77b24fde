/*
 * Declares the dual COM interface for a whole system position. It hands out per-group
 * FRCSysGroupPosition objects by group number and carries Moveto, Record, Refresh, Update, Copy
 * and two reach queries over the whole position. Early-bound callers go through vtable slots in
 * declaration order and late-bound callers use the listed DispIds, so both must stay aligned with
 * the server. Warning 1591 is suppressed around the declaration.
 */
#pragma warning disable 1591

namespace QuaneMex
{
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [global::System.Runtime.InteropServices.Guid("6055D698-FFAE-11D0-B6F4-00C04FB9C401")]
    public interface ISysPosition : IRobotObject
    {

        /// <summary>
        /// A parameterized property read surfaced as get_Group. GroupNum is a 16-bit short, and the
        /// result arrives as a typed FRCSysGroupPosition interface pointer rather than as
        /// IDispatch.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(203)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        FRCSysGroupPosition get_Group([global::System.Runtime.InteropServices.In()] short GroupNum);

        /// <summary>
        /// The DispIds here start at 251 but follow a different order from ISysGroupPosition, where
        /// 251 is Update. Late-bound code must therefore look up ids per interface and cannot reuse
        /// them across the two.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(251)]
        void Moveto();

        [global::System.Runtime.InteropServices.DispId(252)]
        void Record();

        [global::System.Runtime.InteropServices.DispId(253)]
        void Uninitialize();

        [global::System.Runtime.InteropServices.DispId(254)]
        void Refresh();

        [global::System.Runtime.InteropServices.DispId(255)]
        void Update();

        /// <summary>
        /// Omitted From or Destination arguments reach the server as unsupplied VARIANTs. Omitted
        /// MoType and OrientType default to frJointMotionType and frAESWorldOrientType.
        /// MotionErrorInfo comes back as an interface pointer.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(256)]
        bool get_IsReachable([global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object From, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.DefaultParameterValue(FREMotionTypeConstants.frJointMotionType)] FREMotionTypeConstants MoType, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.DefaultParameterValue(FREOrientTypeConstants.frAESWorldOrientType)] FREOrientTypeConstants OrientType, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Destination, [global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.DefaultParameterValue(null), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] out FRCMotionErrorInfo MotionErrorInfo);

        /// <summary>
        /// Position is marshaled as IDispatch, so the signature itself does not restrict which kind
        /// of position object is passed in.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(257)]
        void Copy([global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] object Position);

        /// <summary>
        /// Matches get_IsReachable's parameters and defaults but has its own DispId, so the two
        /// stay distinct for late-bound callers.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(259)]
        bool CheckReach([global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object From, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.DefaultParameterValue(FREMotionTypeConstants.frJointMotionType)] FREMotionTypeConstants MoType, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.DefaultParameterValue(FREOrientTypeConstants.frAESWorldOrientType)] FREOrientTypeConstants OrientType, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Destination, [global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.DefaultParameterValue(null), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] out FRCMotionErrorInfo MotionErrorInfo);
    }
}

#pragma warning restore 1591
