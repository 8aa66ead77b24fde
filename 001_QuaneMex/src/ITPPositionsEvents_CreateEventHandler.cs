/*
 * Handler matching ITPPositionsEvents.Create that receives an FRCTPPosition interface pointer;
 * hidden from COM.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace QuaneMex
{
	[ComVisible(false)]
	public delegate void ITPPositionsEvents_CreateEventHandler([MarshalAs(UnmanagedType.Interface)] FRCTPPosition Position);
}
