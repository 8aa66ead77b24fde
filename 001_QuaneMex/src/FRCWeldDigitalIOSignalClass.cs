/*
 * A COM class is imported here, and its four methods have no managed body. The runtime sends each
 * call to the COM object registered under the class GUID, and the call is matched by its dispatch
 * ID. The class implements the signal interface, its own coclass interface and an event interface.
 * The event source for that interface is named in ComSourceInterfaces. StartMonitor is the only
 * method that takes an argument, the latency.
 */
namespace QuaneMex
{

#pragma warning disable 1591

    /// <summary>
    /// Because of ComImport with FCanCreate, `new` creates the COM object and not a managed one.
    /// ComSourceInterfaces takes a null-separated list of interface names, which ends in a double
    /// null.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("QuaneMex.IIOSignalEvents\0\0")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.GuidAttribute("714CC92C-B4E5-11D0-A073-00A02436CF7E")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class FRCWeldDigitalIOSignalClass : IDigitalIOSignal, FRCWeldDigitalIOSignal, IIOSignalEvents_Event
    {

        // Methods
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(150)]
        public virtual extern void StartMonitor(int Latency);

        /// <summary>
        /// Late-bound callers reach these methods by dispatch ID, so 150, 151, 252 and 253 must
        /// match the COM interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(151)]
        public virtual extern void StopMonitor();

        /// <summary>
        /// Refresh takes no argument, so it works only on state that the COM object already holds.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(252)]
        public virtual extern void Refresh();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(253)]
        public virtual extern void Update();
    }
}
