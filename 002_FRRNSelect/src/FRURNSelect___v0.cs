/*
 * Declares a hidden COM interface, identified by its Guid. It carries three boolean Allow flags
 * alongside ShowSelect and Caption, and reuses the DispIds that the other declarations give those
 * two members.
 */
namespace FRRNSelect;

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[ComImport, Guid("6BB6C5F1-5669-40ED-BD8C-1BAB31A0BA7D"), TypeLibType(TypeLibTypeFlags.FHidden)]
public interface FRURNSelect___v0
{
	/// <summary>
	/// Each Allow flag is a plain boolean get/set with its own DispId. The setter's value has no
	/// MarshalAs attribute, so it crosses with the interop default for bool.
	/// </summary>
	[DispId(0x68180002)]
	bool AllowFRCRNRobots { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68180002)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68180002)] [param: In] set; }

	[DispId(0x68180001)]
	bool AllowFRCRNRealRobot { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68180001)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68180001)] [param: In] set; }

	[DispId(0x68180000)]
	bool AllowFRCRNVirtualRobot { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68180000)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68180000)] [param: In] set; }

	/// <summary>
	/// Same DispId and IDispatch marshalling as ShowSelect in _FRURNSelect and FRURNSelectClass, so
	/// a late-bound call by this id names the same member.
	/// </summary>
	[return: MarshalAs(UnmanagedType.IDispatch)]
	[MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030003)]
	object ShowSelect([MarshalAs(UnmanagedType.IDispatch), In, Out] ref object vobjInitSelection);

	/// <summary>
	/// Matches Caption's DispId and BSTR marshalling in the other declarations.
	/// </summary>
	[DispId(0x68180004)]
	string Caption { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68180004)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68180004)] [param: MarshalAs(UnmanagedType.BStr), In] set; }
}
