/*
 * Handler matching ITPPositionsEvents.Change that receives an FRCTPPosition and a short GroupNum;
 * ComVisible(false) hides it from COM.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace QuaneMex
{
	[ComVisible(false)]
	public delegate void ITPPositionsEvents_ChangeEventHandler([MarshalAs(UnmanagedType.Interface)] FRCTPPosition Position, short GroupNum);
}
