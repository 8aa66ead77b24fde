/*
 * Declares an imported dual COM interface that reads the current screen's ids and title, sends
 * keys, forces a menu by softpart and screen id, and passes a URL along with a connection id.
 * Calls go to the COM server, and failing HRESULTs become exceptions.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace QuaneMex
{
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[Guid("DEE5EAE0-E283-11D0-8BB6-0020AF39BE5A")]
	public interface ITPScreen : IRobotObject
	{
		/// <summary>
		/// All three results come back as out parameters, with Title marshaled as a BSTR.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(101)]
		void GetCurScreen(out int SoftpartID, out int ScreenID, [MarshalAs(UnmanagedType.BStr)] out String Title);

		/// <summary>
		/// Keys is a VARIANT, so the server may accept more than one value shape.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(102)]
		void SimKeys([In][MarshalAs(UnmanagedType.Struct)] object Keys);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(103)]
		void ForceMenu([In] int Softpart, [In] int ScreenID);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(104)]
		void TPLinkExecUrl([In] int TPConnID, [In][MarshalAs(UnmanagedType.BStr)] String Url);
	}
}
