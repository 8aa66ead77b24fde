/*
 * Override flags 1, 2 and 4 combine by OR. -1 has every bit set, so frVarAllOverride includes
 * every flag.
 */
using System.Runtime.InteropServices;

namespace QuaneMex
{
    [Guid("DA1D7C70-C693-11D2-8727-00C04F81118D")]
    public enum FREVarOverrideConstants : int
    {
        frVarNoOverride = 0,
        frVarAccessOverride = 1,
        frVarLimitOverride = 2,
        frRefreshSysvarsOverride = 4,
        frVarAllOverride = -1,
    }
}
