/*
 * Handler matching ITPPositionEvents.Change that receives a short GroupNum; ComVisible(false)
 * hides it from COM.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace QuaneMex
{
	[ComVisible(false)]
	public delegate void ITPPositionEvents_ChangeEventHandler(short GroupNum);
}
