/*
 * Handler matching ITPPositionsEvents.Renumber that receives an FRCTPPosition interface pointer;
 * hidden from COM.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace QuaneMex
{
	[ComVisible(false)]
	public delegate void ITPPositionsEvents_RenumberEventHandler([MarshalAs(UnmanagedType.Interface)] FRCTPPosition Position);
}
