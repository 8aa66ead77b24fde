/*
 * Handler matching ITPProgramEvents.AttrChange that receives an FREAttributeConstants value;
 * ComVisible(false) hides it from COM.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace QuaneMex
{
	[ComVisible(false)]
	public delegate void ITPProgramEvents_AttrChangeEventHandler(FREAttributeConstants Attr);
}
