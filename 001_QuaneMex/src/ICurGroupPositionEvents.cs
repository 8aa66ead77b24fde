/*
 * Dispatch-only COM event interface whose single Change event carries no data, plus a
 * parameterless delegate for managed handlers.
 */
using System.Runtime.InteropServices;

namespace QuaneMex
{
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("2BF7E386-87A9-11D1-B765-00C04FBBE42A")]
    public interface ICurGroupPositionEvents
    {
        [PreserveSig]
        [DispId(1)]
        void Change();
    }

    [ComVisible(false)]
    public delegate void ICurGroupPositionEvents_ChangeEventHandler();
}
