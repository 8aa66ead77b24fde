using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace QuaneMex
{
	/// <summary>
	/// Dual interface; members are callable both by vtable and by DispId.
	/// </summary>
	[ComImport]
	[Guid("FC761640-4CEA-11D0-8901-0020AF68F0A3")]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface ITPLineHelper : IRobotObject
	{
		/// <summary>
		/// Notifies the line object that its content changed; DispId 251 must stay fixed to keep
		/// late-bound callers working.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(251)]
		void LineChanged();
	}
}
