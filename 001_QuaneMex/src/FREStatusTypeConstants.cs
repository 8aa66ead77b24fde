/*
 * Names three kinds of status query as integer codes, with 0 selecting all of them.
 */
using System.Runtime.InteropServices;

namespace QuaneMex
{
    [Guid("85D062F8-464E-11D1-B745-00C04FBBE42A")]
    public enum FREStatusTypeConstants : int
    {
        frStatusTypeAll = 0,
        frStatusTypeTask = 1,
        frStatusTypeStepType = 2,
    }
}
