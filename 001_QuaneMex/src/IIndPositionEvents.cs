/*
 * Declares an IDispatch-only event interface whose Change event, at DispId 1, carries a 16-bit
 * GroupNum. The Change event on IIndGroupPositionEvents, by contrast, takes no arguments.
 */
namespace QuaneMex;

[System.Runtime.InteropServices.ComImport]
[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
[System.Runtime.InteropServices.Guid("0872A5E4-398C-46A3-989D-1E9B1BCA72DC")]
[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
public interface IIndPositionEvents
{
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  [System.Runtime.InteropServices.DispId(1)]
  void Change(short GroupNum);
}
