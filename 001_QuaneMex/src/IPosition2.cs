/*
 * Declares a dual COM interface, extending IRobotObject, through which managed code calls position
 * operations on the COM object identified by the Guid. Every member carries a fixed DispId, so
 * late-bound callers reach the same entry points. Vtable slots follow declaration order, so
 * reordering or inserting members breaks early-bound calls.
 */
namespace QuaneMex {
    using System.Runtime.InteropServices;

    [Guid("E494B8E1-A59A-11D2-8724-00C04F918427")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IPosition2 : IRobotObject {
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
        /// Both operands are marshalled as IDispatch pointers, so any object passed must expose
        /// IDispatch.
        /// </summary>
        [DispId(258)]
        void MatMul(
            [In,
            MarshalAs(UnmanagedType.IDispatch)] object LeftPos,
            [In,
            MarshalAs(UnmanagedType.IDispatch)] object RightPos);

        [DispId(259)]
        void MatInv([In, MarshalAs(UnmanagedType.IDispatch)] object InputPos);

        /// <summary>
        /// A get_ method that takes an argument, which is the shape a parameterized property takes
        /// on a COM interface.
        /// </summary>
        [DispId(260)]
        bool get_IsEqualTo([In, MarshalAs(UnmanagedType.IDispatch)] object TargetPos);

        /// <summary>
        /// From and Destination travel as VARIANTs and may be omitted. Omitted motion and
        /// orientation types fall back to frJointMotionType and frAESWorldOrientType.
        /// MotionErrorInfo comes back as an out interface pointer.
        /// </summary>
        [DispId(261)]
        bool get_IsReachable(
            [In,
            Optional,
            MarshalAs(UnmanagedType.Struct)] object From,
            [In,
            Optional,
            DefaultParameterValue(FREMotionTypeConstants.frJointMotionType)] FREMotionTypeConstants MoType,
            [In,
            Optional,
            DefaultParameterValue(FREOrientTypeConstants.frAESWorldOrientType)] FREOrientTypeConstants OrientType,
            [In,
            Optional,
            MarshalAs(UnmanagedType.Struct)] object Destination,
            [Optional,
            MarshalAs(UnmanagedType.Interface),
            DefaultParameterValue(null)] out FRCMotionErrorInfo MotionErrorInfo);

        [DispId(262)]
        void Copy([In, MarshalAs(UnmanagedType.IDispatch)] object Position);

        /// <summary>
        /// Takes the same parameters with the same defaults as get_IsReachable, but under its own
        /// DispId.
        /// </summary>
        [DispId(263)]
        bool CheckReach(
            [In,
            Optional,
            MarshalAs(UnmanagedType.Struct)] object From,
            [In,
            Optional,
            DefaultParameterValue(FREMotionTypeConstants.frJointMotionType)] FREMotionTypeConstants MoType,
            [In,
            Optional,
            DefaultParameterValue(FREOrientTypeConstants.frAESWorldOrientType)] FREOrientTypeConstants OrientType,
            [In,
            Optional,
            MarshalAs(UnmanagedType.Struct)] object Destination,
            [Optional,
            MarshalAs(UnmanagedType.Interface),
            DefaultParameterValue(null)] out FRCMotionErrorInfo MotionErrorInfo);
    }
}
