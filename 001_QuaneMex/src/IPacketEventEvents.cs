/*
 * Declares an IDispatch-only event interface with a single Receive event at DispId 1. The packet
 * is passed by reference as an FRCPacket interface pointer. A handler that assigns a different
 * packet therefore hands that reference back to the event source.
 */
namespace QuaneMex;

[System.Runtime.InteropServices.ComImport]
[System.Runtime.InteropServices.Guid("298DEBD5-9976-11D1-B753-00C04FB99C75")]
[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
public interface IPacketEventEvents
{
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  [System.Runtime.InteropServices.DispId(1)]
  void Receive([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ref QuaneMex.FRCPacket Packet);
}
