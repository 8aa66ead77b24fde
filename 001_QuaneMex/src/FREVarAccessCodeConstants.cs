/*
 * Access levels whose values work as bits: read is 1, read-write is 3 (1|2) and field protection
 * is 5 (1|4).
 */
using System.Runtime.InteropServices;

namespace QuaneMex
{
    [Guid("696E5F60-DD09-11D0-9F9F-00A024329125")]
    public enum FREVarAccessCodeConstants : int
    {
        frVarNoAccess = 0,
        frVarReadAccess = 1,
        frVarReadWriteAccess = 3,
        frVarFieldProtectionAccess = 5,
        frVarMotionControlAccess = 8,
        frVarApplicationControlAccess = 16,
    }
}
