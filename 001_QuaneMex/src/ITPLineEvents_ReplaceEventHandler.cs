/*
 * Parameterless handler matching ITPLineEvents.Replace; ComVisible(false) hides it from COM
 * export.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace QuaneMex
{
	[ComVisible(false)]
	public delegate void ITPLineEvents_ReplaceEventHandler();
}
