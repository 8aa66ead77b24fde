/*
 * Joint, linear and circular motion take 6, 7 and 8. frSnapToMotionType is -1, outside that run.
 */
namespace QuaneMex
{

#pragma warning disable 1591

    [System.Runtime.InteropServices.GuidAttribute("12014890-1103-11D2-86F4-00C04F9184DB")]
    public enum FREMotionTypeConstants
    {

        // Fields
        frCircularMotionType = 8,
        frJointMotionType = 6,
        frLinearMotionType = 7,
        frSnapToMotionType = -1
    }
}
