/*
 * frStandardLoad and frStandardVarLoad are both 0, so ToString cannot tell them apart.
 * frOverrideVarLoad, 0x100, lies above every other value. frTempPCLoad is decimal 10, not hex.
 */
namespace QuaneMex
{

#pragma warning disable 1591

    [System.Runtime.InteropServices.GuidAttribute("40BC72A8-9EF8-11D1-B73D-00C04FB9E76B")]
    public enum FRELoadOptionConstants
    {

        // Fields
        frColdConvertSysLoad = 0x12,
        frColdSysLoad = 0x11,
        frConvertVarLoad = 0x10,
        frDramOnlyVarLoad = 0x13,
        frOverrideVarLoad = 0x100,
        frOverwriteTPLoad = 1,
        frStandardLoad = 0,
        frStandardVarLoad = 0,
        frTempPCLoad = 10
    }
}
