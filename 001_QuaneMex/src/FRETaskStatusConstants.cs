/*
 * Task states: idle is -32768 (the Int16 minimum), the transitional states are negative, running
 * is 0, and paused or aborted are positive.
 */
using System.Runtime.InteropServices;

namespace QuaneMex
{
    [Guid("91A6AFD0-464E-11D1-B745-00C04FBBE42A")]
    public enum FRETaskStatusConstants : int
    {
        frStatusIdle = -32768,
        frStatusRunAccept = -2,
        frStatusAborting = -1,
        frStatusRun = 0,
        frStatusPaused = 1,
        frStatusAborted = 2,
    }
}
