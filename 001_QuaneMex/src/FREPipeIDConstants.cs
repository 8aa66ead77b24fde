/*
 * Pipe IDs are plain values from 1 to 18 with no gaps, plus 26 to 28. Values 19 to 25 have no
 * member. KAREL pipes 1 to 5 take IDs 7 to 11 in order.
 */
namespace QuaneMex
{

#pragma warning disable 1591

    [System.Runtime.InteropServices.GuidAttribute("B475BC9C-3AF1-11D4-9F66-00105AE428C3")]
    public enum FREPipeIDConstants
    {

        // Fields
        frPipeAxTaskID = 0x10,
        frPipeDataMonitorID = 6,
        frPipeErrorLoggerID = 13,
        frPipeFilterID = 12,
        frPipeIntrOtherID = 15,
        frPipeIOScanAnalogID = 3,
        frPipeIOScanDigitalID = 2,
        frPipeJointAngleID = 1,
        frPipeKAREL1ID = 7,
        frPipeKAREL2ID = 8,
        frPipeKAREL3ID = 9,
        frPipeKAREL4ID = 10,
        frPipeKAREL5ID = 11,
        frPipeMOTNSimID = 0x1c,
        frPipeMFDataID = 0x1b,
        frPipeMISegID = 0x1a,
        frPipeMoDaqID = 0x12,
        frPipePgDaqID = 0x11,
        frPipePxTaskID = 14,
        frPipePgMotionID = 5,
        frPipePlannerTaskID = 4
    }
}
