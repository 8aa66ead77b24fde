/*
 * Declares a dual COM interface, extending IRobotObject and bound by the GUID below, whose
 * InternalCall members are forwarded to the external object. Unlike IPosition, it has no Update,
 * Refresh, monitoring or matrix calls. It adds a per-group mask lookup and keeps Copy, Moveto,
 * Record, Uninitialize and two reachability checks. Its DispIds skip 252 and 255, and they differ
 * from IPosition's for the same names: Moveto is 251 here but 253 there. Late-bound callers must
 * therefore not assume the two interfaces share numbering.
 */
namespace QuaneMex;

[System.Runtime.InteropServices.ComImport]
[System.Runtime.InteropServices.Guid("D21DF523-8D4A-4A7C-B367-5725E53A21A1")]
[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
public interface IIndPosition : QuaneMex.IRobotObject
{
  /// <summary>
  /// A parameterized property read through its accessor, because C# properties cannot take
  /// arguments. GroupNum is a 16-bit short and the result is one bool for that group. Which group
  /// numbers are valid is up to the COM object.
  /// </summary>
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  [System.Runtime.CompilerServices.SpecialName]
  [System.Runtime.InteropServices.DispId(203)]
  bool get_GroupMask([System.Runtime.InteropServices.In] short GroupNum);

  /// <summary>
  /// From and Destination are optional VARIANTs. If MoType and OrientType are omitted, they default
  /// to frJointMotionType and frAESWorldOrientType. MotionErrorInfo comes back as an out interface
  /// pointer filled by the callee.
  /// </summary>
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  [System.Runtime.CompilerServices.SpecialName]
  [System.Runtime.InteropServices.DispId(207)]
  bool get_IsReachable([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object From, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.DefaultParameterValue(QuaneMex.FREMotionTypeConstants.frJointMotionType)] FREMotionTypeConstants MoType, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.DefaultParameterValue(QuaneMex.FREOrientTypeConstants.frAESWorldOrientType)] FREOrientTypeConstants OrientType, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Destination, [System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.DefaultParameterValue(null), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out FRCMotionErrorInfo MotionErrorInfo);

  /// <summary>
  /// The position to copy from crosses as an IDispatch pointer. Its DispId is 250 here but 304 on
  /// IIndGroupPosition.
  /// </summary>
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  [System.Runtime.InteropServices.DispId(250)]
  void Copy([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object Position);

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  [System.Runtime.InteropServices.DispId(251)]
  void Moveto();

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  [System.Runtime.InteropServices.DispId(253)]
  void Record();

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  [System.Runtime.InteropServices.DispId(254)]
  void Uninitialize();

  /// <summary>
  /// Same parameters and defaults as get_IsReachable at DispId 207, but exposed as a method at
  /// DispId 256.
  /// </summary>
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  [System.Runtime.InteropServices.DispId(256)]
  bool CheckReach([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object From, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.DefaultParameterValue(QuaneMex.FREMotionTypeConstants.frJointMotionType)] FREMotionTypeConstants MoType, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.DefaultParameterValue(QuaneMex.FREOrientTypeConstants.frAESWorldOrientType)] FREOrientTypeConstants OrientType, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Destination, [System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.DefaultParameterValue(null), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out FRCMotionErrorInfo MotionErrorInfo);
}
