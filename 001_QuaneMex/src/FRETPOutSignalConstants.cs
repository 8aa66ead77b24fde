/*
 * Integer codes 1 to 8 for teach pendant output signals: five status outputs, then three
 * application outputs.
 */
using System.Runtime.InteropServices;

namespace QuaneMex
{
    [Guid("716B9DE1-9098-11D3-877C-00C04F81118D")]
    public enum FRETPOutSignalConstants : int
    {
        frTPOutFault = 1,
        frTPOutHold = 2,
        frTPOutStep = 3,
        frTPOutBusy = 4,
        frTPOutRunning = 5,
        frTPOutApp1 = 6,
        frTPOutApp2 = 7,
        frTPOutApp3 = 8,
    }
}
