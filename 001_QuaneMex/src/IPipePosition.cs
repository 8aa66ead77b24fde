/*
 * Declares a dual COM interface, extending IRobotObject, with one parameterized property.
 * get_IsEqualTo, at DispId 204, compares against a target passed as IDispatch and returns a bool.
 * It is declared as a SpecialName accessor because C# properties cannot take arguments.
 */
namespace QuaneMex;

[System.Runtime.InteropServices.ComImport]
[System.Runtime.InteropServices.Guid("B475BC9A-3AF1-11D4-9F66-00105AE428C3")]
[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
public interface IPipePosition : QuaneMex.IRobotObject
{
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  [System.Runtime.CompilerServices.SpecialName]
  [System.Runtime.InteropServices.DispId(204)]
  bool get_IsEqualTo([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object TargetPos);
}
