/*
 * Declares the dispatch-only event interface through which the COM server reports changes to its
 * I/O signal collection, plus one delegate per event. The event provider below looks up the
 * connection point by this interface's GUID. Each subscriber's delegate is stored in a new sink
 * helper that is advised on that connection point. The GUID, the DispIds and the parameter
 * marshaling must all match what the server fires, or events go unheard.
 */
namespace QuaneMex {
    /// <summary>
    /// This GUID equals the one the event provider builds from numeric parts in Init for
    /// FindConnectionPoint; changing either one alone makes that lookup miss this connection point.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("39A374D1-F86E-11D0-A093-00A02436CF7E")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IIOSignalsEvents {
        
        /// <summary>
        /// The server invokes each method by its DispId, here 1, through IDispatch. PreserveSig
        /// keeps the raw COM call shape for these void methods. The signal arrives as a COM
        /// interface pointer wrapped as FRCIOSignal.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        void Create([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] QuaneMex.FRCIOSignal IOSignal);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        void Delete([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] QuaneMex.FRCIOSignal IOSignal);
        
        /// <summary>
        /// Change, Simulate and Unsimulate take a VARIANT (UnmanagedType.Struct on an object
        /// parameter), so handlers get a boxed value whose runtime type depends on what the server
        /// sends; check it before casting.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        void Change([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object IOSignal);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        void Simulate([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object IOSignal);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(5)]
        void Unsimulate([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object IOSignal);
    }

    /// <summary>
    /// ComVisible(false) keeps these managed-only delegates out of COM. Each one mirrors one
    /// interface method's parameter and marshaling. The provider's add_ methods store such a
    /// delegate, and its remove_ methods find the sink to unadvise by Delegate.Equals on it.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IIOSignalsEvents_ChangeEventHandler([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object IOSignal);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IIOSignalsEvents_CreateEventHandler([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] QuaneMex.FRCIOSignal IOSignal);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IIOSignalsEvents_DeleteEventHandler([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] QuaneMex.FRCIOSignal IOSignal);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IIOSignalsEvents_SimulateEventHandler([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object IOSignal);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IIOSignalsEvents_UnsimulateEventHandler([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object IOSignal);
}
