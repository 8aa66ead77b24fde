/*
 * Declares a dual COM interface, extending IRobotObject, whose only own member is the enumerator
 * at DispId -4, the standard COM new-enum id. The custom marshaler converts the object's
 * IEnumVARIANT into a .NET IEnumerator, so foreach works over an IPipeFields. The new modifier
 * replaces IEnumerable.GetEnumerator with this marshaled version.
 */
namespace QuaneMex;

[System.Runtime.InteropServices.ComImport]
[System.Runtime.InteropServices.Guid("B475BC96-3AF1-11D4-9F66-00105AE428C3")]
[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
public interface IPipeFields : QuaneMex.IRobotObject, System.Collections.IEnumerable
{
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  [System.Runtime.InteropServices.DispId(-4)]
  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
  new System.Collections.IEnumerator GetEnumerator();
}
