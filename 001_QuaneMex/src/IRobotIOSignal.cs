/*
 * Dual COM interface extending IIOSignal with StartMonitor, StopMonitor, Refresh and Update,
 * callable through the vtable or through IDispatch by the DispIds shown; the COM object carries
 * out every call, not managed code.
 */
namespace QuaneMex {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport(), Guid("714CC926-B4E5-11D0-A073-00A02436CF7E"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRobotIOSignal : IIOSignal {
        
        [DispId(150)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void StartMonitor(int Latency);
        
        [DispId(151)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void StopMonitor();
        
        [DispId(252)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Refresh();
        
        [DispId(253)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Update();
    }
}
