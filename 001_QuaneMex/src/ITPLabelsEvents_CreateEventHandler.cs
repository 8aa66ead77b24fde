/*
 * Handler signature that receives one FRCTPLabel; ComVisible(false) hides it from COM export.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace QuaneMex
{
	[ComVisible(false)]
	public delegate void ITPLabelsEvents_CreateEventHandler([MarshalAs(UnmanagedType.Interface)] FRCTPLabel Label);
}
