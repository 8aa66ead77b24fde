/*
 * Declares a dual COM interface, extending IRobotObject, with Flush and a StartMonitor/StopMonitor
 * pair, all forwarded to the external object. StartMonitor takes one 32-bit FlushTime value. The
 * interface places no limits on it, so the COM object decides which range it accepts.
 */
namespace QuaneMex;

[System.Runtime.InteropServices.ComImport]
[System.Runtime.InteropServices.Guid("B475BC94-3AF1-11D4-9F66-00105AE428C3")]
[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
public interface IPipe : QuaneMex.IRobotObject
{
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  [System.Runtime.InteropServices.DispId(201)]
  void Flush();

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  [System.Runtime.InteropServices.DispId(206)]
  void StartMonitor([System.Runtime.InteropServices.In] int FlushTime);

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  [System.Runtime.InteropServices.DispId(207)]
  void StopMonitor();
}
