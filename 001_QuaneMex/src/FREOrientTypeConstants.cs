/*
 * The world and wrist types take 1 to 3. frMinRotationOrientType is 0x100, outside that run. No
 * member is 0.
 */
namespace QuaneMex
{

#pragma warning disable 1591

    [System.Runtime.InteropServices.GuidAttribute("796081B0-1103-11D2-86F4-00C04F9184DB")]
    public enum FREOrientTypeConstants
    {

        // Fields
        frMinRotationOrientType = 0x100,
        frRSWorldOrientType = 1,
        frAESWorldOrientType = 2,
        frWristJointOrientType = 3
    }
}
