/*
 * Declares the dispatch-only event interface with its single no-argument Change event, and the
 * delegate type that managed handlers use. The native source reaches Change by DispId 1, not by
 * vtable slot, so that number must stay as it is.
 */
namespace QuaneMex {
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("18B02B4D-9DA9-11D1-B73B-00C04FB9E76B")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IGroupPositionEvents {
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        void Change();
    }

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IGroupPositionEvents_ChangeEventHandler();
}
