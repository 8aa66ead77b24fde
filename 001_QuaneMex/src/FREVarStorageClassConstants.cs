/*
 * Storage classes for variables. DRAM is 0, the enum's default value; the two CMOS classes are 252
 * and 253.
 */
using System.Runtime.InteropServices;

namespace QuaneMex
{
    [Guid("E3731021-BDC9-11D1-B74A-00C04FB9E76B")]
    public enum FREVarStorageClassConstants : int
    {
        frVarDRAM = 0,
        frVarCMOS = 253,
        frVarFastCMOS = 252,
    }
}
