/*
 * COM dual interface for an analog I/O signal. It adds monitoring start and stop, plus Refresh and
 * Update, to IIOSignal.
 */
using System.Runtime.InteropServices;

namespace QuaneMex
{
    [ComImport]
    [Guid("714CC921-B4E5-11D0-A073-00A02436CF7E")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IAnalogIOSignal : IIOSignal
    {
        [DispId(150)]
        void StartMonitor(int Latency);

        [DispId(151)]
        void StopMonitor();

        [DispId(252)]
        void Refresh();

        [DispId(253)]
        void Update();
    }
}
