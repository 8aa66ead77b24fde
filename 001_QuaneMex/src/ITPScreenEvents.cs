/*
 * Declares a dispatch-only key event interface in which KeyDown and KeyUp each pass an int
 * KeyCode.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace QuaneMex
{
	[ComImport]
	[Guid("797CEA11-DD7B-11D2-8A28-00105AE42A59")]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ITPScreenEvents
	{
		/// <summary>
		/// The server reaches these members through IDispatch::Invoke, so DispIds 1 and 2 must
		/// match its ids.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(1)]
		void KeyDown(int KeyCode);

		[DispId(2)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void KeyUp(int KeyCode);
	}
}
