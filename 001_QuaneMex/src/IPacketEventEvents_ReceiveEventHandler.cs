/*
 * Handler type matching IPacketEventEvents.Receive; it takes the packet by reference and is hidden
 * from COM.
 */
namespace QuaneMex;
[System.Runtime.InteropServices.ComVisible(false)]
public delegate void IPacketEventEvents_ReceiveEventHandler([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ref FRCPacket Packet);
