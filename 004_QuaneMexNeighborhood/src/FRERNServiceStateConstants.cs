/*
 * Service states; unknown is 0, so a default-initialized value of this enum reads as unknown.
 */
using System;
using System.Runtime.InteropServices;

namespace QuaneMexNeighborhood
{
    [Guid("8405E769-24C0-4FC6-A2F8-E8628134948F")]
    public enum FRERNServiceStateConstants
    {
        frRNServiceStateStarted = 2,
        frRNServiceStateStopped = 1,
        frRNServiceStateUnknown = 0
    }
}
