/*
 * IO type codes are plain values, not flags. Most come as adjacent pairs, with the input at n and
 * the output at n + 1, for example DIn 1 and DOut 2, or UOP 20 and 21. ORing two codes gives
 * another code, for example 1 | 2 = 3, which is frAInType.
 */
namespace QuaneMex
{

#pragma warning disable 1591

    [System.Runtime.InteropServices.GuidAttribute("714CC93D-B4E5-11D0-A073-00A02436CF7E")]
    public enum FREIOTypeConstants
    {

        // Fields 
        frAInType = 3,
        frAOutType = 4,
        frDInType = 1,
        frDOutType = 2,
        frFlagType = 0x23,
        frGPInType = 0x12,
        frGPOutType = 0x13,
        frLAInType = 0x18,
        frLAOutType = 0x19,
        frLDInType = 0x16,
        frLDOutType = 0x17,
        frMarkerType = 0x24,
        /// <summary>
        /// frMaxIOType, 0x26, is higher than every other member.
        /// </summary>
        frMaxIOType = 0x26,
        frPLCInType = 6,
        frPLCOutType = 7,
        frRDInType = 8,
        frRDOutType = 9,
        frSOPInType = 11,
        frSOPOutType = 12,
        frTPInType = 14,
        frTPOutType = 15,
        frUOPInType = 20,
        frUOPOutType = 21,
        frWDInType = 0x10,
        frWDOutType = 0x11,
        frWSTKInType = 0x1a,
        frWSTKOutType = 0x1b
    }
}
