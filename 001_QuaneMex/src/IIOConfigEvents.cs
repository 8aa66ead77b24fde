/*
 * Declares the dispatch-only event interface whose only event, Delete at DispId 1, takes no
 * arguments, together with the delegate type that handlers use.
 */
namespace QuaneMex {
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("051D0EE2-F930-11D0-B6EE-00C04FB9E76B")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IIOConfigEvents {
        
        /// <summary>
        /// The interface is dispatch-only, so the native source reaches this method by DispId 1;
        /// renumbering it would stop delivery.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        void Delete();
    }

    /// <summary>
    /// This delegate must keep the signature of IIOConfigEvents.Delete in step.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IIOConfigEvents_DeleteEventHandler();
}
