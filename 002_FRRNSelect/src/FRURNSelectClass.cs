/*
 * Exposes a COM control class to .NET. Every member is an extern InternalCall, so the runtime's
 * COM interop forwards each call to the registered COM object instead of running managed code.
 */
namespace FRRNSelect;

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// ComImport with this Guid makes creating FRURNSelectClass create the COM object with that class
/// id. ComSourceInterfaces names the event interface whose events this class raises.
/// </summary>
[ClassInterface(ClassInterfaceType.None), Guid("5B57468F-085E-4C31-8761-BD00BBA6B160"), ComImport, TypeLibType(TypeLibTypeFlags.FControl), ComSourceInterfaces("FRRNSelect.__FRURNSelect\0\0")]
public class FRURNSelectClass : _FRURNSelect, FRURNSelect, __FRURNSelect_Event
{
	/// <summary>
	/// vobjInitSelection is marshalled In and Out as an IDispatch, so the COM side can change the
	/// caller's object. The result also returns as an IDispatch.
	/// </summary>
	[return: MarshalAs(UnmanagedType.IDispatch)]
	[MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030003)]
	public virtual extern object ShowSelect([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object vobjInitSelection);

	/// <summary>
	/// Both accessors marshal the string as a BSTR.
	/// </summary>
	[DispId(0x68180004)]
	public virtual extern string Caption { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68180004)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68180004)] [param: MarshalAs(UnmanagedType.BStr), In] set; }
}
