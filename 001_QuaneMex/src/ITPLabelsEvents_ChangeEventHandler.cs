/*
 * Handler signature that takes one FRCTPLabel; ComVisible(false) keeps it out of COM export.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace QuaneMex
{
	[ComVisible(false)]
	public delegate void ITPLabelsEvents_ChangeEventHandler([MarshalAs(UnmanagedType.Interface)] FRCTPLabel Label);
}
