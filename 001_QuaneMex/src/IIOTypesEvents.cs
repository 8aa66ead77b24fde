/*
 * Declares the dispatch-only event interface for the user I/O type collection, with a matching
 * delegate per event so managed handlers can be attached. The server calls its methods by DispId
 * through the connection point identified by this interface's GUID. Create and Delete pass the
 * affected type as an interface, while Refresh carries no data.
 */
namespace QuaneMex {
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("B23F3D71-F86A-11D0-A093-00A02436CF7E")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IIOTypesEvents {
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        void Create([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] QuaneMex.FRCUserIOType UserIOType);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        void Delete([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] QuaneMex.FRCUserIOType UserIOType);
        
        /// <summary>
        /// Refresh has no parameter, so a handler gets no detail with it and has to query the
        /// collection itself for any state it needs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        void Refresh();
    }

    /// <summary>
    /// Like the interface methods, these delegates marshal the type as an interface, and
    /// ComVisible(false) keeps them from being exposed to COM.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IIOTypesEvents_CreateEventHandler([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] QuaneMex.FRCUserIOType UserIOType);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IIOTypesEvents_DeleteEventHandler([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] QuaneMex.FRCUserIOType UserIOType);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IIOTypesEvents_RefreshEventHandler();
}
