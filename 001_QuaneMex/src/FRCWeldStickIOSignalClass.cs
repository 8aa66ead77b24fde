/*
 * A second imported COM class with the same four methods and dispatch IDs as
 * FRCWeldDigitalIOSignalClass. It differs only in its class GUID and its coclass interface. It
 * still implements IDigitalIOSignal and the same event interface, so code written against those
 * interfaces can take either class. Every call is forwarded by the runtime to the registered COM
 * object, with no managed logic in between.
 */
namespace QuaneMex
{

#pragma warning disable 1591

    /// <summary>
    /// Here `new` activates the COM class under this GUID. A wrong GUID fails at creation, not when
    /// the code compiles.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("QuaneMex.IIOSignalEvents\0\0")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.GuidAttribute("714CC92F-B4E5-11D0-A073-00A02436CF7E")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class FRCWeldStickIOSignalClass : IDigitalIOSignal, FRCWeldStickIOSignal, IIOSignalEvents_Event
    {

        // Methods
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(150)]
        public virtual extern void StartMonitor(int Latency);

        /// <summary>
        /// The dispatch IDs are the same as those of the digital signal class. Changing one here
        /// would break late-bound calls for this class only.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(151)]
        public virtual extern void StopMonitor();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(252)]
        public virtual extern void Refresh();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(253)]
        public virtual extern void Update();
    }
}
