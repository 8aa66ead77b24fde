/*
 * Declares a dual COM interface, extending IRobotObject and bound by the GUID below, whose nine
 * InternalCall methods are forwarded to the external object. They cover update and refresh, move
 * and record, starting and stopping monitoring, uninitializing, and two matrix operations that
 * take positions as IDispatch. IIndGroupPosition repeats these nine with the same DispIds, 251 to
 * 259, in the same order. Changing one declaration here without the same change there leaves the
 * two interfaces out of step.
 */
namespace QuaneMex;

[System.Runtime.InteropServices.ComImport]
[System.Runtime.InteropServices.Guid("D42AB5DA-8FFB-11D0-94CC-0020AF68F0A3")]
[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
public interface IPosition : QuaneMex.IRobotObject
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
  /// Latency is one 32-bit int passed by value. StopMonitor, at the next DispId, takes nothing.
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
  /// LeftPos and RightPos both cross as IDispatch, so any COM object exposing IDispatch fits the
  /// signature. Nothing is returned through the signature.
  /// </summary>
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  [System.Runtime.InteropServices.DispId(258)]
  void MatMul([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object LeftPos, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object RightPos);

  /// <summary>
  /// InputPos is the single IDispatch operand. Like MatMul, this method returns nothing through its
  /// signature.
  /// </summary>
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  [System.Runtime.InteropServices.DispId(259)]
  void MatInv([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object InputPos);
}
