/*
 * Integer codes for program step kinds, where -1 means none and the real kinds run from 0 to 3.
 */
using System.Runtime.InteropServices;

namespace QuaneMex
{
    [Guid("220CFD08-464E-11D1-B745-00C04FBBE42A")]
    public enum FREStepTypeConstants : int
    {
        frStepNone = -1,
        frStepStatement = 0,
        frStepMotion = 1,
        frStepRoutine = 2,
        frStepTPMotion = 3,
    }
}
