/*
 * Declares the dual COM interface of a position held by a native object; the CLR's COM interop
 * serves every call, with no managed body. Besides its base members it offers Update, Refresh,
 * Moveto and Record, starting and stopping monitoring with a latency, matrix multiply and inverse
 * over other positions, copying from a position, and equality and reachability tests. Position
 * arguments cross as IDispatch, so any object passed must be reachable through COM dispatch.
 * Declaration order fixes the vtable slots, so members must not be moved or inserted between
 * others.
 */
namespace QuaneMex {
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("A47A5880-056D-11D0-8901-0020AF68F0A3")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IGroupPosition : QuaneMex.IRobotObject {
        
        /// <summary>
        /// Update and Refresh take no arguments and return nothing. PreserveSig is not set, so a
        /// failing HRESULT from the native side surfaces as an exception instead of a return value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(251)]
        void Update();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(252)]
        void Refresh();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(253)]
        void Moveto();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(254)]
        void Record();
        
        /// <summary>
        /// Latency crosses by value as a 32-bit integer. StopMonitor at dispatch 256 takes no
        /// arguments.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(255)]
        void StartMonitor([System.Runtime.InteropServices.In()] int Latency);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(256)]
        void StopMonitor();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(257)]
        void Uninitialize();
        
        /// <summary>
        /// MatMul takes both operands as IDispatch and returns nothing, so no product comes back to
        /// the caller through this call. The same holds for MatInv and its single input.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(258)]
        void MatMul([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object LeftPos, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object RightPos);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(259)]
        void MatInv([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object InputPos);

        /// <summary>
        /// This is an indexed property getter: the target position is the index, and the comparison
        /// result comes back as a bool.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        [System.Runtime.InteropServices.DispId(302)]
        bool get_IsEqualTo([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object TargetPos);

        /// <summary>
        /// From and Destination cross as VARIANTs. When a C# caller omits them, the compiler passes
        /// Type.Missing, which reaches the native side as an absent argument. MoType defaults to
        /// frJointMotionType and OrientType to frAESWorldOrientType. An FRCMotionErrorInfo
        /// interface comes back through the out parameter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        [System.Runtime.InteropServices.DispId(303)]
        bool get_IsReachable(
                        [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Optional(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object From, 
                        [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Optional(), System.Runtime.InteropServices.DefaultParameterValue(QuaneMex.FREMotionTypeConstants.frJointMotionType)] QuaneMex.FREMotionTypeConstants MoType, 
                        [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Optional(), System.Runtime.InteropServices.DefaultParameterValue(QuaneMex.FREOrientTypeConstants.frAESWorldOrientType)] QuaneMex.FREOrientTypeConstants OrientType, 
                        [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Optional(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Destination, 
                        [System.Runtime.InteropServices.Optional(), System.Runtime.InteropServices.DefaultParameterValue(null), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out QuaneMex.FRCMotionErrorInfo MotionErrorInfo);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(304)]
        void Copy([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object Position);
        
        /// <summary>
        /// CheckReach has the same five parameters and defaults as IsReachable but is an ordinary
        /// method at dispatch 305, so it is called rather than read as a property.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(305)]
        bool CheckReach(
                        [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Optional(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object From, 
                        [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Optional(), System.Runtime.InteropServices.DefaultParameterValue(QuaneMex.FREMotionTypeConstants.frJointMotionType)] QuaneMex.FREMotionTypeConstants MoType, 
                        [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Optional(), System.Runtime.InteropServices.DefaultParameterValue(QuaneMex.FREOrientTypeConstants.frAESWorldOrientType)] QuaneMex.FREOrientTypeConstants OrientType, 
                        [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Optional(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Destination, 
                        [System.Runtime.InteropServices.Optional(), System.Runtime.InteropServices.DefaultParameterValue(null), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out QuaneMex.FRCMotionErrorInfo MotionErrorInfo);
    }
}
