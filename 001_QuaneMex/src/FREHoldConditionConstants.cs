/*
 * Hold conditions are flags. Each member except frHoldAny is one distinct bit, from 0x1 up to
 * 0x200000, with no bit used twice. Conditions can therefore be ORed into one mask and tested with
 * &.
 */
namespace QuaneMex
{

#pragma warning disable 1591

    [System.Runtime.InteropServices.GuidAttribute("91A6AFCE-464E-11D1-B745-00C04FBBE42A")]
    public enum FREHoldConditionConstants
    {

        // Fields
        frHoldAMRDone = 0x4000,
        frHoldAMRPkt = 0x8000,
        frHoldAMRStrt = 0x2000,
        /// <summary>
        /// frHoldAny is -1, which has every bit set, so it matches every condition above.
        /// </summary>
        frHoldAny = -1,
        frHoldCanDone = 0x200,
        frHoldChgExe = 1,
        frHoldCltDone = 0x100,
        frHoldFailLk = 8,
        frHoldInrAbrt = 4,
        frHoldInrPaus = 2,
        frHoldIOPkt = 0x80,
        frHoldMoDone = 0x20,
        frHoldMoStrt = 0x10,
        frHoldPktWt = 0x400,
        frHoldUAMRPkt = 0x10000,
        frHoldUnwait = 0x40,
        frHoldUnlock = 0x100000,
        frHoldVBltin = 0x20000,
        frHoldRlsDon = 0x800,
        frHoldActDon = 0x1000,
        frHoldPulsDone = 0x40000,
        frHoldNoWtDone = 0x80000,
        frHoldTimeDone = 0x200000
    }
}
