/*
 * Motion termination types 1 to 5. No member is 0, so default(FRETermTypeConstants) names no type.
 */
using System.Runtime.InteropServices;

namespace QuaneMex
{
    [Guid("4FD22BD0-1104-11D2-86F4-00C04F9184DB")]
    public enum FRETermTypeConstants : int
    {
        frFineTermType = 1,
        frCoarseTermType = 2,
        frNoSettleTermType = 3,
        frNoDecelTermType = 4,
        frVarDecelTermType = 5,
    }
}
