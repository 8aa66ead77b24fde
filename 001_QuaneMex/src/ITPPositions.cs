/*
 * Declares an imported dual collection interface that can be enumerated through the standard
 * new-enum DispId. It also offers RenumberAll and an indexed read that returns six doubles for one
 * group.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Collections;

namespace QuaneMex
{
	[ComImport]
	[Guid("A16AD1C6-F45A-11CF-8901-0020AF68F0A3")]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface ITPPositions : IRobotObject, IEnumerable
	{
		/// <summary>
		/// The custom marshaler turns the server's IEnumVARIANT into an IEnumerator for foreach.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		IEnumerator GetEnumerator();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(251)]
		void RenumberAll();

		/// <summary>
		/// The bool is the COM retval; without PreserveSig, a failing HRESULT throws instead of
		/// returning false.
		/// </summary>
		[DispId(203)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		bool GetGroupXyzWprByIndex([In] short GroupNum, [In] int Index, out double X, out double Y, out double Z, out double W, out double P, out double R);
	}
}
