/*
 * Parameterless handler matching ITPProgramEvents.Rename; ComVisible(false) hides it from COM
 * export.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace QuaneMex
{
	[ComVisible(false)]
	public delegate void ITPProgramEvents_RenameEventHandler();
}
