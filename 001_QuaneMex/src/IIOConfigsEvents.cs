/*
 * Declares the dispatch-only event interface for the I/O configuration collection, with Create and
 * Delete at DispIds 1 and 2, plus the delegates that handlers use. Each event hands the affected
 * configuration to the handler as an FRCIOConfig interface.
 */
namespace QuaneMex {
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("021408E1-F879-11D0-A093-00A02436CF7E")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IIOConfigsEvents {
        
        /// <summary>
        /// The configuration arrives marshaled as an interface, so the handler receives a
        /// runtime-callable wrapper that it can call back into.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        void Create([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] QuaneMex.FRCIOConfig IOConfig);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        void Delete([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] QuaneMex.FRCIOConfig IOConfig);
    }

    /// <summary>
    /// Each delegate mirrors its event's single parameter and marshaling. A mismatch would break
    /// forwarding from a sink to the handler.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IIOConfigsEvents_CreateEventHandler([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] QuaneMex.FRCIOConfig IOConfig);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IIOConfigsEvents_DeleteEventHandler([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] QuaneMex.FRCIOConfig IOConfig);
}
