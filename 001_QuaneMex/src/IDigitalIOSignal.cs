/*
 * COM dual interface for a digital I/O signal that adds monitoring, Refresh and Update to
 * IIOSignal, matching IAnalogIOSignal member for member.
 */
namespace QuaneMex {
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("59DC16FC-AF91-11D0-A072-00A02436CF7E")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IDigitalIOSignal : QuaneMex.IIOSignal {
        
        /// <summary>
        /// The DispIds (150 and 151 for monitoring, 252 and 253 for Refresh and Update) match
        /// IAnalogIOSignal, so late-bound callers reach the same members by ID on either signal
        /// type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(150)]
        void StartMonitor(int Latency);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(151)]
        void StopMonitor();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(252)]
        void Refresh();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(253)]
        void Update();
    }
}
