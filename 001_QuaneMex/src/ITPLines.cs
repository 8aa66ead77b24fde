/*
 * Declares an imported dual COM interface over an enumerable collection that can remove an entry
 * by line number, add one from a short code at an insert position, and insert an array of text
 * lines. No member has a managed body: each call is forwarded to the COM object, and because none
 * uses PreserveSig, a failing HRESULT surfaces as an exception.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Collections;

namespace QuaneMex
{
	/// <summary>
	/// For a ComImport interface, declaration order sets the vtable slots, so reordering members
	/// would send vtable calls to the wrong method.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[ComImport]
	[Guid("F5C31106-46AE-11D0-8901-0020AF68F0A3")]
	public interface ITPLines : IRobotObject, IEnumerable
	{
		/// <summary>
		/// DispId -4 is the standard COM new-enum id; the custom marshaler wraps the returned
		/// IEnumVARIANT as an IEnumerator so foreach works.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		IEnumerator GetEnumerator();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(251)]
		void Remove([In] int LineNum);

		/// <summary>
		/// Returns an IDispatch reference typed as object; the three optional parameters marshal as
		/// VARIANTs.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		[DispId(252)]
		object Add([In] short MnCode, [In] int InsertLine, [In][Optional][MarshalAs(UnmanagedType.Struct)] object OptParam1, [In][Optional][MarshalAs(UnmanagedType.Struct)] object OptParam2, [In][Optional][MarshalAs(UnmanagedType.Struct)] object OptParam3);

		/// <summary>
		/// TextLines is passed by reference; InsertMode is an optional VARIANT.
		/// </summary>
		[DispId(253)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void InsertText([In] ref Array TextLines, [In] int LineNum, [In][Optional][MarshalAs(UnmanagedType.Struct)] object InsertMode);
	}
}
