/*
 * Declares a dispatch-only event interface for a positions collection. Create, Change, Delete and
 * Renumber each hand over an FRCTPPosition as an interface pointer, while BeginRenumberAll and
 * EndRenumberAll pass nothing.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace QuaneMex
{
	/// <summary>
	/// Because this interface is IDispatch-only, the server reaches members by DispId, so the ids 1
	/// to 6 must stay as declared.
	/// </summary>
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("10CB2FD0-DCDC-11D0-A083-00A02436CF7E")]
	public interface ITPPositionsEvents
	{
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(1)]
		void Create([MarshalAs(UnmanagedType.Interface)] FRCTPPosition Position);

		/// <summary>
		/// Change also passes a short GroupNum, the same argument ITPPositionEvents.Change carries.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(2)]
		void Change([MarshalAs(UnmanagedType.Interface)] FRCTPPosition Position, short GroupNum);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(3)]
		void Delete([MarshalAs(UnmanagedType.Interface)] FRCTPPosition Position);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(4)]
		void Renumber([MarshalAs(UnmanagedType.Interface)] FRCTPPosition Position);

		/// <summary>
		/// BeginRenumberAll and EndRenumberAll are the only parameterless notifications here.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(5)]
		void BeginRenumberAll();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(6)]
		void EndRenumberAll();
	}
}
