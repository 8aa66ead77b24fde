/*
 * Declares the default interface that FRURNSelectClass implements. It is dual and dispatchable,
 * and its members are only ShowSelect and Caption.
 */
namespace FRRNSelect;

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// FDual allows calls through the vtable or through IDispatch by DispId. FNonExtensible means
/// IDispatch exposes only these members and cannot gain more at run time.
/// </summary>
[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), ComImport, Guid("DD3522EB-7CE1-4FFB-B3E8-95882825C393")]
public interface _FRURNSelect
{
	[return: MarshalAs(UnmanagedType.IDispatch)]
	[MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030003)]
	object ShowSelect([MarshalAs(UnmanagedType.IDispatch), Out, In] ref object vobjInitSelection);

	[DispId(0x68180004)]
	string Caption { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68180004)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68180004)] [param: MarshalAs(UnmanagedType.BStr), In] set; }
}
