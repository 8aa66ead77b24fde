/*
 * No member is 0, so a default-initialized field of this enum holds a value with no name.
 */
namespace QuaneMex
{

#pragma warning disable 1591

    [System.Runtime.InteropServices.GuidAttribute("18C319D0-E8D2-11D0-9FA3-00A024329125")]
    public enum FREProtectionConstants
    {

        // Fields
        frReadOnlyProtection = 2,
        frReadWriteProtection = 1
    }
}
