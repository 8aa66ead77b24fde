/*
 * Parameterless handler matching ITPPositionsEvents.EndRenumberAll; ComVisible(false) hides it
 * from COM export.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace QuaneMex
{
	[ComVisible(false)]
	public delegate void ITPPositionsEvents_EndRenumberAllEventHandler();
}
