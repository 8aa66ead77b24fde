/*
 * Start-mode codes that are not contiguous (0 to 3, then 16, 128, 255), so never use them as an
 * index.
 */
using System.Runtime.InteropServices;

namespace QuaneMex
{
    [Guid("B1D8EF21-AEFF-11D3-8783-00C04F81118D")]
    public enum FREStartModeConstants : int
    {
        frInitStart = 0,
        frControlStart = 1,
        frColdStart = 2,
        frHotStart = 3,
        frConfigStart = 16,
        frNotStarted = 255,
        frClockStopped = 128,
    }
}
