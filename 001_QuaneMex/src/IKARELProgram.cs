/*
 * Declares a dual COM interface, extending IProgram, that adds abort and pause flags, reopening,
 * saving and running. Every member is InternalCall and forwarded to the external object. Both
 * flags are COM properties indexed by an FRETaskIgnoreConstants value. Each is therefore declared
 * as a get_/set_ accessor pair sharing one DispId, the COM shape for a property with both get and
 * put. Save and Run take their trailing arguments as optional VARIANTs, so callers may leave them
 * out.
 */
namespace QuaneMex;

[System.Runtime.InteropServices.ComImport]
[System.Runtime.InteropServices.Guid("73FF06C4-7178-11D1-B762-00C04FBBE42A")]
[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
public interface IKARELProgram : QuaneMex.IProgram
{
  /// <summary>
  /// get_IgnoreAbort and set_IgnoreAbort share DispId 117. The setter takes the index first and the
  /// new value last, the order COM uses for indexed property puts.
  /// </summary>
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  [System.Runtime.CompilerServices.SpecialName]
  [System.Runtime.InteropServices.DispId(117)]
  bool get_IgnoreAbort([System.Runtime.InteropServices.In] FRETaskIgnoreConstants IgnoreConstant);

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  [System.Runtime.CompilerServices.SpecialName]
  [System.Runtime.InteropServices.DispId(117)]
  void set_IgnoreAbort([System.Runtime.InteropServices.In] FRETaskIgnoreConstants IgnoreConstant, [System.Runtime.InteropServices.In] bool IgnoreAbort);

  /// <summary>
  /// The pause flag follows the same pattern at DispId 118, with the setter taking the index first
  /// and the new value last.
  /// </summary>
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  [System.Runtime.CompilerServices.SpecialName]
  [System.Runtime.InteropServices.DispId(118)]
  bool get_IgnorePause([System.Runtime.InteropServices.In] FRETaskIgnoreConstants IgnoreConstant);

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  [System.Runtime.CompilerServices.SpecialName]
  [System.Runtime.InteropServices.DispId(118)]
  void set_IgnorePause([System.Runtime.InteropServices.In] FRETaskIgnoreConstants IgnoreConstant, [System.Runtime.InteropServices.In] bool IgnorePause);

  /// <summary>
  /// Both modes are enum values passed by value. Neither has a default, so callers must supply
  /// both.
  /// </summary>
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  [System.Runtime.InteropServices.DispId(150)]
  void ReOpen([System.Runtime.InteropServices.In] FREAccessModeConstants AccessMode, [System.Runtime.InteropServices.In] FRERejectModeConstants RejectMode);

  /// <summary>
  /// FileName is marshaled as a BSTR. Option and SaveClass are optional VARIANTs whose accepted
  /// contents are decided by the COM object, not checked on the .NET side.
  /// </summary>
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  [System.Runtime.InteropServices.DispId(151)]
  void Save([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Option, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object SaveClass);

  /// <summary>
  /// All three arguments are optional VARIANTs, so Run can be called with none of them. Any value
  /// given is packed into a VARIANT as is, with no type check on the .NET side.
  /// </summary>
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  [System.Runtime.InteropServices.DispId(250)]
  void Run([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object StepType, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object LineNum, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Direction);
}
