/*
 * Handler matching ITPScreenEvents.KeyUp that receives the int KeyCode; ComVisible(false) hides it
 * from COM.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace QuaneMex
{
	[ComVisible(false)]
	public delegate void ITPScreenEvents_KeyUpEventHandler(int KeyCode);
}
