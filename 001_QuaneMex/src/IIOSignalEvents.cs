/*
 * Declares the dispatch-only event interface of an I/O signal. It has four no-argument events,
 * Delete, Change, Simulate and Unsimulate, at DispIds 1 to 4, and one delegate type per event. The
 * native source calls each event by DispId, so those numbers, not the declaration order, decide
 * which handler runs.
 */
namespace QuaneMex {
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("0DBE3EF1-F870-11D0-A093-00A02436CF7E")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IIOSignalEvents {
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        void Delete();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        void Change();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        void Simulate();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        void Unsimulate();
    }

    /// <summary>
    /// The delegates are not COM-visible and serve only managed subscribers. They are separate
    /// types, so declaring them in a different order from the events changes nothing.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IIOSignalEvents_ChangeEventHandler();

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IIOSignalEvents_DeleteEventHandler();

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IIOSignalEvents_SimulateEventHandler();

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IIOSignalEvents_UnsimulateEventHandler();
}
