/*
 * Declares the dual COM interface of one I/O signal; beyond its base members, it only starts and
 * stops monitoring.
 */
namespace QuaneMex {
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("59DC16FB-AF91-11D0-A072-00A02436CF7E")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IIOSignal : QuaneMex.IRobotObject {
        
        /// <summary>
        /// Latency crosses by value as a 32-bit integer. StopMonitor at dispatch 151 takes no
        /// arguments.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(150)]
        void StartMonitor(int Latency);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(151)]
        void StopMonitor();
    }
}
