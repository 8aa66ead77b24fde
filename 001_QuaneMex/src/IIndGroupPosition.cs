/*
 * Declares a dual COM interface, extending IPosition, that the runtime binds to an external object
 * by the GUID below. Every member is InternalCall, so each call goes straight to that object,
 * either through its vtable or late-bound through IDispatch by DispId. The interface repeats
 * IPosition's nine methods with the same DispIds, 251 to 259, in the same order. It then adds an
 * equality check, two reachability checks that take identical arguments, and Copy. Declaration
 * order fixes the vtable slot each call uses, so members must not be moved, removed or inserted
 * between others.
 */
namespace QuaneMex;
[System.Runtime.InteropServices.ComImport]
[System.Runtime.InteropServices.Guid("1F6F314A-F81F-4B6D-AEDE-5AFD558256E8")]
[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
public interface IIndGroupPosition : QuaneMex.IPosition
{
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
  /// Latency is a single 32-bit int passed by value. StopMonitor, at the next DispId, takes
  /// nothing.
  /// </summary>
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  [System.Runtime.InteropServices.DispId(255)]
  void StartMonitor([System.Runtime.InteropServices.In] int Latency);

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  [System.Runtime.InteropServices.DispId(256)]
  void StopMonitor();

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  [System.Runtime.InteropServices.DispId(257)]
  void Uninitialize();

  /// <summary>
  /// Both operands cross as IDispatch pointers, so the signature accepts any COM object that
  /// exposes IDispatch, not only positions. Nothing is returned through the signature.
  /// </summary>
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  [System.Runtime.InteropServices.DispId(258)]
  void MatMul([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object LeftPos, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object RightPos);

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  [System.Runtime.InteropServices.DispId(259)]
  void MatInv([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object InputPos);

  /// <summary>
  /// The COM property takes an argument, which a plain C# property cannot express, so only its
  /// accessor is declared, marked SpecialName. The position to compare against crosses as
  /// IDispatch.
  /// </summary>
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  [System.Runtime.CompilerServices.SpecialName]
  [System.Runtime.InteropServices.DispId(302)]
  bool get_IsEqualTo([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object TargetPos);

  /// <summary>
  /// From and Destination cross as VARIANTs (UnmanagedType.Struct) and may be left out. If MoType
  /// and OrientType are omitted, they fall back to frJointMotionType and frAESWorldOrientType.
  /// MotionErrorInfo is an out interface pointer, so the callee decides what comes back in it.
  /// </summary>
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  [System.Runtime.CompilerServices.SpecialName]
  [System.Runtime.InteropServices.DispId(303)]
  bool get_IsReachable([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object From, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.DefaultParameterValue(QuaneMex.FREMotionTypeConstants.frJointMotionType)] FREMotionTypeConstants MoType, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.DefaultParameterValue(QuaneMex.FREOrientTypeConstants.frAESWorldOrientType)] FREOrientTypeConstants OrientType, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Destination, [System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.DefaultParameterValue(null), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out FRCMotionErrorInfo MotionErrorInfo);

  /// <summary>
  /// The source position crosses as IDispatch. Its DispId is 304 here but 250 on IIndPosition.
  /// </summary>
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  [System.Runtime.InteropServices.DispId(304)]
  void Copy([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object Position);

  /// <summary>
  /// Takes exactly the same parameters and defaults as get_IsReachable, but sits at DispId 305 as
  /// an ordinary method rather than a property getter.
  /// </summary>
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  [System.Runtime.InteropServices.DispId(305)]
  bool CheckReach([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object From, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.DefaultParameterValue(QuaneMex.FREMotionTypeConstants.frJointMotionType)] FREMotionTypeConstants MoType, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.DefaultParameterValue(QuaneMex.FREOrientTypeConstants.frAESWorldOrientType)] FREOrientTypeConstants OrientType, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Destination, [System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.DefaultParameterValue(null), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out FRCMotionErrorInfo MotionErrorInfo);
}
