/*
 * Declares the managed view of a COM motion-group position object that runtime callable wrappers
 * use to reach the server. Calls go either through vtable slots, taken in the order the members
 * are declared, or through IDispatch by DispId, and both must match the server's type library.
 * Several methods take other positions as IDispatch pointers, and the two reach queries share one
 * optional-argument pattern: origin, motion type, orientation type and destination. Warning 1591,
 * for missing XML comments, is turned off for the declaration and turned back on after it.
 */
#pragma warning disable 1591

namespace QuaneMex
{
    /// <summary>
    /// COM interface for one motion group's part of a system position. Its TypeLibType flags mark it
    /// dual and dispatchable, so late-bound callers depend on the DispIds below staying fixed.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.Guid("DC2FA0C7-FFAB-11D0-B6F4-00C04FB9C401")]
    [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface ISysGroupPosition : IPosition
    {
        
        /// <summary>
        /// `new` hides the same-named member inherited from IPosition. For a ComImport interface,
        /// the members declared here set this interface's vtable slots in this order, so moving,
        /// inserting or removing one shifts every later slot.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(251)]
        new void Update();
        
        [global::System.Runtime.InteropServices.DispId(252)]
        new void Refresh();
        
        [global::System.Runtime.InteropServices.DispId(253)]
        new void Moveto();
        
        [global::System.Runtime.InteropServices.DispId(254)]
        new void Record();
        
        [global::System.Runtime.InteropServices.DispId(255)]
        void StartMonitor([global::System.Runtime.InteropServices.In()] int Latency);
        
        [global::System.Runtime.InteropServices.DispId(256)]
        void StopMonitor();
        
        [global::System.Runtime.InteropServices.DispId(257)]
        new void Uninitialize();
        
        /// <summary>
        /// Both operands are marshaled as IDispatch pointers rather than typed interfaces, so the
        /// signature does not limit which kind of position object may be passed.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(258)]
        void MatMul([global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] object LeftPos, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] object RightPos);
        
        [global::System.Runtime.InteropServices.DispId(259)]
        void MatInv([global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] object InputPos);
        
        /// <summary>
        /// A parameterized property read, surfaced as a get_ method because C# cannot declare named
        /// indexed properties. The bool comes back as a VARIANT_BOOL, the COM interop default for
        /// interface methods.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(303)]
        bool get_IsEqualTo([global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] object TargetPos);
        
        /// <summary>
        /// In C#, leaving out From or Destination passes Type.Missing, which reaches the server as
        /// a VARIANT flagged as not supplied. Leaving out MoType or OrientType sends
        /// frJointMotionType and frAESWorldOrientType. MotionErrorInfo is returned as an interface
        /// pointer.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(304)]
        bool get_IsReachable([global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object From, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.DefaultParameterValue(FREMotionTypeConstants.frJointMotionType)] FREMotionTypeConstants MoType, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.DefaultParameterValue(FREOrientTypeConstants.frAESWorldOrientType)] FREOrientTypeConstants OrientType, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Destination, [global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.DefaultParameterValue(null), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] out FRCMotionErrorInfo MotionErrorInfo);
        
        [global::System.Runtime.InteropServices.DispId(305)]
        void Copy([global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] object Position);

        /// <summary>
        /// Has the same parameter list and defaults as get_IsReachable but its own DispId, 306
        /// rather than 304, so late-bound callers reach it as a separate entry point.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(306)]
        bool CheckReach([global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object From, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.DefaultParameterValue(FREMotionTypeConstants.frJointMotionType)] FREMotionTypeConstants MoType, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.DefaultParameterValue(FREOrientTypeConstants.frAESWorldOrientType)] FREOrientTypeConstants OrientType, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Destination, [global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.DefaultParameterValue(null), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] out FRCMotionErrorInfo MotionErrorInfo);
    }
}

#pragma warning restore 1591
