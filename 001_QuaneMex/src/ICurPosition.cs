/*
 * COM dual interface for the current robot position. It returns a position object for each group
 * and starts or stops monitoring.
 */
namespace QuaneMex {
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("E2686FA8-1E42-11D1-B6FF-00C04FB9C401")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface ICurPosition : QuaneMex.IRobotObject {
        
        /// <summary>
        /// InternalCall with no body means the runtime dispatches each call through the COM
        /// binding. SpecialName marks get_Group as an accessor that takes a group number and a
        /// display type and returns an FRCCurGroupPosition.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        [System.Runtime.InteropServices.DispId(202)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        QuaneMex.FRCCurGroupPosition get_Group([System.Runtime.InteropServices.In()] short GroupNum, [System.Runtime.InteropServices.In()] QuaneMex.FRECurPositionConstants DisplayType);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(250)]
        void StartMonitor(int Latency);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(251)]
        void StopMonitor();
    }
}
