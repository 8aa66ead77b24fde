using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace QuaneMex
{
	/// <summary>
	/// Dispatch-only source interface (InterfaceIsIDispatch): the server fires these by DispId, so the
	/// DispIds must stay 1 to 3 in this order.
	/// </summary>
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("0277AC51-DCDB-11D0-A083-00A02436CF7E")]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
	public interface ITPLineEvents
	{
		/// <summary>
		/// PreserveSig keeps a failing handler's HRESULT from being turned into an exception on the
		/// event source side.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(1)]
		void Change();

		/// <summary>
		/// Raised for this single line; carries no line number, unlike the collection-level events.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(2)]
		void Delete();

		/// <summary>
		/// Fires when the line is replaced in place rather than changed, with no arguments.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(3)]
		void Replace();
	}
}
