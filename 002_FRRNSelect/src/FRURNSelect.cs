/*
 * Declares COM interop interfaces. CoClass lets code create FRURNSelectClass through the
 * FRURNSelect interface, and ComEventInterface routes event subscriptions on __FRURNSelect_Event
 * through __FRURNSelect_EventProvider, with the dispatch-only __FRURNSelect as the source
 * interface.
 */
namespace FRRNSelect;

using System.Runtime.InteropServices;

[ComImport, Guid("DD3522EB-7CE1-4FFB-B3E8-95882825C393"), CoClass(typeof(FRURNSelectClass))]
public interface FRURNSelect : _FRURNSelect, __FRURNSelect_Event
{
}

[ComImport, Guid("987F230F-D7A8-4DB5-A4EF-93CFD0A16B7B"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface __FRURNSelect
{
}

[ComEventInterface(typeof(__FRURNSelect), typeof(__FRURNSelect_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
public interface __FRURNSelect_Event
{
}
