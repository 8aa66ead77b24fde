/*
 * A sealed event-sink class whose internal constructor starts its cookie field at zero.
 */
namespace FRRNSelect;

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
public sealed class __FRURNSelect_SinkHelper : __FRURNSelect
{
	public int m_dwCookie;

	internal __FRURNSelect_SinkHelper()
	{
		this.m_dwCookie = 0;
	}
}
