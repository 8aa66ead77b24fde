/*
 * Declares an imported dual COM interface over a position object. It exposes per-group data
 * through a parameterized Group getter, declares Moveto, Record, Uninitialize, Refresh, Update and
 * Copy, and offers two reach checks that share one parameter list. Every call goes to the COM
 * server, and since no member uses PreserveSig, a failing HRESULT becomes an exception instead of
 * a return value.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace QuaneMex
{
	/// <summary>
	/// Declaration order fixes the vtable slots of this ComImport dual interface, so members must
	/// not be reordered.
	/// </summary>
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[Guid("3A49BE60-F5B9-11CF-8901-0020AF68F0A3")]
	public interface ITPPosition : IRobotObject
	{
		/// <summary>
		/// This parameterized property getter is declared as a SpecialName method, so callers
		/// invoke get_Group(n) directly; the result marshals as an interface pointer.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(204)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.Interface)]
		FRCGroupPosition get_Group([In] short GroupNum);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(251)]
		void Moveto();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(252)]
		void Record();

		[DispId(253)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void Uninitialize();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(254)]
		void Refresh();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(255)]
		void Update();

        /// <summary>
        /// From and Destination are optional VARIANTs, MoType defaults to frJointMotionType and
        /// OrientType to frAESWorldOrientType; MotionErrorInfo comes back as an out interface
        /// pointer, and the bool return marshals as a VARIANT_BOOL.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[SpecialName]
		[DispId(256)]
		bool get_IsReachable([In][Optional][MarshalAs(UnmanagedType.Struct)] object From, [In][Optional][DefaultParameterValue(FREMotionTypeConstants.frJointMotionType)] FREMotionTypeConstants MoType, [In][Optional][DefaultParameterValue(FREOrientTypeConstants.frAESWorldOrientType)] FREOrientTypeConstants OrientType, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Destination, [Optional][DefaultParameterValue(null)] [MarshalAs(UnmanagedType.Interface)] out FRCMotionErrorInfo MotionErrorInfo);

		/// <summary>
		/// Position is passed as an IDispatch reference, so any object exposing IDispatch can be
		/// marshaled; the server decides what it accepts.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(257)]
		void Copy([In][MarshalAs(UnmanagedType.IDispatch)] object Position);

		/// <summary>
		/// Has the same parameters and defaults as get_IsReachable but is a plain method under
		/// DispId 260, so late-bound callers reach it as a method rather than a property.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(260)]
		bool CheckReach([In][Optional][MarshalAs(UnmanagedType.Struct)] object From, [In][Optional][DefaultParameterValue(FREMotionTypeConstants.frJointMotionType)] FREMotionTypeConstants MoType, [In][Optional][DefaultParameterValue(FREOrientTypeConstants.frAESWorldOrientType)] FREOrientTypeConstants OrientType, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Destination, [Optional][DefaultParameterValue(null)] [MarshalAs(UnmanagedType.Interface)] out FRCMotionErrorInfo MotionErrorInfo);
	}
}
