/*
 * UOP is 0 and frNoMaster is 3. A default-initialized field therefore selects frUOPMaster, not
 * frNoMaster.
 */
namespace QuaneMex
{

#pragma warning disable 1591

    [System.Runtime.InteropServices.GuidAttribute("BE9E64F1-A060-11D0-94D6-0020AF68F0A3")]
    public enum FRERemoteMotionMasterConstants
    {

        // Fields
        frKCLMaster = 1,
        frNoMaster = 3,
        frUOPMaster = 0,
        frHostMaster = 2
    }
}
