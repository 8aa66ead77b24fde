/*
 * Handler signature with a single FRCTPLabel argument; ComVisible(false) hides it from COM.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace QuaneMex
{
	[ComVisible(false)]
	public delegate void ITPLabelsEvents_DeleteEventHandler([MarshalAs(UnmanagedType.Interface)] FRCTPLabel Label);
}
