/*
 * COM dual interface for one group's current position. It extends IPosition with refresh and
 * update, moving and recording, monitoring, matrix operations and reach checks.
 */
using System.Runtime.InteropServices;

namespace QuaneMex
{
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("75CEF1D6-1E43-11D1-B6FF-00C04FB9C401")]
    public interface ICurGroupPosition : IPosition
    {
        [DispId(251)]
        void Update();

        [DispId(252)]
        void Refresh();

        [DispId(253)]
        void Moveto();

        [DispId(254)]
        void Record();

        [DispId(255)]
        void StartMonitor([In] int Latency);

        [DispId(256)]
        void StopMonitor();

        [DispId(257)]
        void Uninitialize();

        /// <summary>
        /// Both operands arrive as IDispatch objects, and the method returns no value.
        /// </summary>
        [DispId(258)]
        void MatMul([In] [MarshalAs(UnmanagedType.IDispatch)] object LeftPos, [In] [MarshalAs(UnmanagedType.IDispatch)] object RightPos);

        [DispId(259)]
        void MatInv([In] [MarshalAs(UnmanagedType.IDispatch)] object InputPos);

        [DispId(302)]
        bool get_IsEqualTo([In] [MarshalAs(UnmanagedType.IDispatch)] object TargetPos);

        /// <summary>
        /// Every parameter is optional. Omitted motion and orientation types default to joint
        /// motion and the AES world orientation. The From and Destination positions are passed as
        /// VARIANTs, and the motion error info comes back through an out parameter.
        /// </summary>
        [DispId(303)]
        bool get_IsReachable(
            [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object From,
            [In] [Optional] [DefaultParameterValue(FREMotionTypeConstants.frJointMotionType)] FREMotionTypeConstants MoType,
            [In] [Optional] [DefaultParameterValue(FREOrientTypeConstants.frAESWorldOrientType)] FREOrientTypeConstants OrientType,
            [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Destination,
            [Optional] [MarshalAs(UnmanagedType.Interface)] out FRCMotionErrorInfo MotionErrorInfo);

        [DispId(304)]
        void Copy([In] [MarshalAs(UnmanagedType.IDispatch)] object Position);

        /// <summary>
        /// Declares the same parameters and defaults as get_IsReachable, but as an ordinary method
        /// rather than a getter-style accessor.
        /// </summary>
        [DispId(305)]
        bool CheckReach(
            [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object From,
            [In] [Optional] [DefaultParameterValue(FREMotionTypeConstants.frJointMotionType)] FREMotionTypeConstants MoType,
            [In] [Optional] [DefaultParameterValue(FREOrientTypeConstants.frAESWorldOrientType)] FREOrientTypeConstants OrientType,
            [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Destination,
            [Optional] [MarshalAs(UnmanagedType.Interface)] out FRCMotionErrorInfo MotionErrorInfo);
    }
}
