/*
 * Defines message items numbered from zero in declaration order, so each item's position is its
 * value.
 */
namespace ZalleTro
{
    public enum EMessage
    {
        MsgType,
        CalId,
        ToolId,
        PosDataX,
        PosDataY,
        PosDataZ,
        PosDataW,
        PosDataP,
        PosDataR,
        JointData1,
        JointData2,
        JointData3,
        JointData4,
        JointData5,
        JointData6,
        Velocity,
        Acceleration,
        JointVel,
        JointAcc,
        AtHome,
        AtStart,
        MsgCount,
        ErrorCode,
        Measurement,
        Solution,
        StatusOK,
        RealVal1,
        RealVal2,
        RealVal3,
        RealVal4,
        IntVal1,
        IntVal2,
        ErrorStr,
        NewData,
        /// <summary>
        /// Alias of NewData, value 33; adding a member after NewData means updating this so it
        /// stays the highest value.
        /// </summary>
        LastItem = NewData
    }
}
