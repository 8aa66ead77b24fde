/*
 * Bit flags for what a task ignores. Each value is a distinct power of two, so flags combine by
 * OR: frIgnoreError | frIgnoreTP = 5.
 */
using System.Runtime.InteropServices;

namespace QuaneMex
{
    [Guid("F537A53C-2C87-11D2-B7B5-00C04FBBE42A")]
    public enum FRETaskIgnoreConstants : int
    {
        frIgnoreError = 1,
        frIgnoreCommand = 2,
        frIgnoreTP = 4,
        frIgnorePauseAbort = 8,
        frIgnoreErrorAbort = 16,
    }
}
