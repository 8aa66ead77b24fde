/*
 * Declares an imported dual COM interface with two boolean flags indexed by
 * FRETaskIgnoreConstants, ReOpen with access and reject modes, Save to a file name, Run with
 * optional step, line and direction arguments, Rename, Close and EditLine. Each call is forwarded
 * to the COM server, and a failing HRESULT surfaces as an exception because no member uses
 * PreserveSig.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace QuaneMex
{
	/// <summary>
	/// Declaration order sets the vtable slots for this ComImport dual interface, so keep the
	/// members in this order.
	/// </summary>
	[Guid("D42AB5D3-8FFB-11D0-94CC-0020AF68F0A3")]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[ComImport]
	public interface ITPProgram : IRobotObject
	{
		/// <summary>
		/// get_IgnoreAbort and set_IgnoreAbort share DispId 117 as the get and put halves of one
		/// parameterized property; because they are declared as SpecialName methods, callers invoke
		/// them directly.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(117)]
		[SpecialName]
		bool get_IgnoreAbort([In] FRETaskIgnoreConstants IgnoreConstant);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(117)]
		[SpecialName]
		void set_IgnoreAbort([In] FRETaskIgnoreConstants IgnoreConstant, [In] bool IgnoreAbort);

		/// <summary>
		/// get_IgnorePause and set_IgnorePause likewise share DispId 118 as one parameterized
		/// property indexed by IgnoreConstant.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[SpecialName]
		[DispId(118)]
		bool get_IgnorePause([In] FRETaskIgnoreConstants IgnoreConstant);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(118)]
		[SpecialName]
		void set_IgnorePause([In] FRETaskIgnoreConstants IgnoreConstant, [In] bool IgnorePause);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(150)]
		void ReOpen([In] FREAccessModeConstants AccessMode, [In] FRERejectModeConstants RejectMode);

		/// <summary>
		/// FileName marshals as a BSTR; Option and SaveClass are optional VARIANTs.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(151)]
		void Save([In][MarshalAs(UnmanagedType.BStr)] String FileName, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Option, [In][Optional][MarshalAs(UnmanagedType.Struct)] object SaveClass);

		/// <summary>
		/// All three arguments are optional VARIANTs, so a caller can supply any of them.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(250)]
		void Run([In][Optional][MarshalAs(UnmanagedType.Struct)] object StepType, [In][Optional][MarshalAs(UnmanagedType.Struct)] object LineNum, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Direction);

		[DispId(251)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void Rename([In][MarshalAs(UnmanagedType.BStr)] String NewProgName);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(253)]
		void Close();

		/// <summary>
		/// LineNum is required; ColNum is an optional VARIANT.
		/// </summary>
		[DispId(254)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void EditLine([In] int LineNum, [In][Optional][MarshalAs(UnmanagedType.Struct)] object ColNum);
	}
}
