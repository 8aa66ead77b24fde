/*
 * Dispatch-only COM event interface whose Change event passes GroupList as a VARIANT, plus a
 * delegate of the same shape for managed handlers.
 */
namespace QuaneMex {
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("EF22631E-87A8-11D1-B765-00C04FBBE42A")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface ICurPositionEvents {
        
        /// <summary>
        /// GroupList arrives as an object unmarshaled from a VARIANT, so handlers must check its
        /// runtime type before use.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        void Change([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object GroupList);
    }

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void ICurPositionEvents_ChangeEventHandler([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object GroupList);
}
