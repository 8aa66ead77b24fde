/*
 * Declares a dual COM interface, extending IRobotObject, with one call. DecodeBody takes an int
 * Item and returns a VARIANT, which arrives in .NET as an object whose runtime type depends on
 * what the COM side puts in it.
 */
namespace QuaneMex;

[System.Runtime.InteropServices.ComImport]
[System.Runtime.InteropServices.Guid("7B125AAE-9330-11D1-B751-00C04FB99C75")]
[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
public interface IPacket : QuaneMex.IRobotObject
{
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  [System.Runtime.InteropServices.DispId(151)]
  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
  object DecodeBody([System.Runtime.InteropServices.In] int Item);
}
