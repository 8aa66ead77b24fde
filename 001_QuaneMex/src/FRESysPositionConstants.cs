/*
 * Integer codes 0 to 4 that select the system position to use: the register position or one of
 * four named frames.
 */
using System.Runtime.InteropServices;

namespace QuaneMex
{
    [Guid("461ADE87-1EF8-11D1-B6F7-00C04FB9E76B")]
    public enum FRESysPositionConstants : int
    {
        frRegSysPosition = 0,
        frToolFrameSysPosition = 1,
        frJogFrameSysPosition = 2,
        frUserFrameSysPosition = 3,
        frBaseFrameSysPosition = 4,
    }
}
