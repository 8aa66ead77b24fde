/*
 * Handler matching ITPLinesEvents.Create that receives an int LineNum; ComVisible(false) hides it
 * from COM.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace QuaneMex
{
	[ComVisible(false)]
	public delegate void ITPLinesEvents_CreateEventHandler(int LineNum);
}
