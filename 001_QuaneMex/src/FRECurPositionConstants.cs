/*
 * This enum offers three display types, 0 to 2. Each value is a single choice, not a flag.
 */
namespace QuaneMex
{

#pragma warning disable 1591

    [System.Runtime.InteropServices.GuidAttribute("13278B8C-1FE8-11D1-B6FF-00C04FB9C401")]
    public enum FRECurPositionConstants
    {

        // Fields
        frJointDisplayType = 0,
        frUserDisplayType = 1,
        frWorldDisplayType = 2
    }
}
