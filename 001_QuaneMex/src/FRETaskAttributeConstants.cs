/*
 * Codes for task attributes that can be queried. 100 asks for all attributes at once. Each code
 * from 101 to 132 selects one attribute.
 */
using System.Runtime.InteropServices;

namespace QuaneMex
{
    [Guid("91A6AFD1-464E-11D1-B745-00C04FBBE42A")]
    public enum FRETaskAttributeConstants : int
    {
        /// <summary>
        /// The members run from 100 to 132 with no gaps, so the code of any single attribute minus
        /// 100 gives its position in the list (for example, 132 is the 32nd).
        /// </summary>
        frTaskAttrAllAtr = 100,
        frTaskAttrTaskName = 101,
        frTaskAttrTaskPri = 102,
        frTaskAttrDuration = 103,
        frTaskAttrEPTIndex = 104,
        frTaskAttrProgType = 105,
        frTaskAttrCurLine = 106,
        frTaskAttrTaskSt = 107,
        frTaskAttrTskHld = 108,
        frTaskAttrStkSize = 109,
        frTaskAttrIgnoreAbort = 110,
        frTaskAttrIgnorePause = 111,
        frTaskAttrBusyLampOff = 112,
        frTaskAttrStepTask = 113,
        frTaskAttrTraceEnb = 114,
        frTaskAttrTPMotion = 115,
        frTaskAttrSuperMotion = 116,
        frTaskAttrNumChild = 117,
        frTaskAttrTraceLength = 118,
        frTaskAttrParenNum = 119,
        frTaskAttrInvisibleTask = 120,
        frTaskAttrSystemTask = 121,
        frTaskAttrVarWriteEnable = 122,
        frTaskAttrPauseOnShift = 123,
        frTaskAttrTCDStatus = 124,
        frTaskAttrCircMotion = 125,
        frTaskAttrLockedArm = 126,
        frTaskAttrMotionCtl = 127,
        frTaskAttrNumOutMMR = 128,
        frTaskAttrERPrgName = 129,
        frTaskAttrUserTaskID = 130,
        frTaskAttrProgName = 131,
        frTaskAttrRoutName = 132,
    }
}
