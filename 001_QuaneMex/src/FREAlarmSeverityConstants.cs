/*
 * Severity values pack two fields. The low two bits, masked by frSevExMask 3, hold the Ex values.
 * Bits 2 and 3, masked by frSevMoMask 12, hold the Mo values. The frError members reuse 0 to 3 as
 * a separate set.
 */
namespace QuaneMex
{

#pragma warning disable 1591

    [System.Runtime.InteropServices.GuidAttribute("A5DF75C1-A7AC-11D0-A380-0020AF39BE5A")]
    public enum FREAlarmSeverityConstants
    {

        // Fields
        frSevExAbort = 3,
        frSevExDebug = 1,
        frSevExMask = 3,
        frSevExNone = 0,
        frSevExPause = 2,
        frSevMoCancel = 8,
        frSevMoMask = 12,
        frSevMoNone = 0,
        frSevMoStop = 4,
        /// <summary>
        /// frSevNone is 128, not 0, because frSevWarn already uses 0.
        /// </summary>
        frSevNone = 128,
        frSevWarn = 0,
        /// <summary>
        /// frSevPause 0x22 is bit 0x20 plus frSevExPause 2. frSevStop 0x26 adds frSevMoStop 4.
        /// frSevAbort 0x2b is 0x20 | 8 | 3, that is, cancel plus Ex abort.
        /// </summary>
        frSevPause = 0x22,
        frSevPauseL = 2,
        frSevStop = 0x26,
        frSevStopL = 6,
        frSevServo = 0x36,
        frSevServo2 = 0x3B,
        frSevAbort = 0x2b,
        frSevAbortL = 11,
        frSevSystem = 0x7B,
        frErrorNormal = 0,
        frErrorReset = 1,
        frErrorClear = 2,
        frErrorClearAll = 3
    }
}
