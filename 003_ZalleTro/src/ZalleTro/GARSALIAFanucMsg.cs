namespace ZalleTro
{
    /// <summary>
    /// One message exchanged with the robot's KAREL program. The fields follow the order of
    /// EMessage; PosData and JointData hold six values each.
    /// </summary>
    public class GARSALIAFanucMsg
    {
        public int MsgType;
        public int CalId;
        public int ToolId;
        public float[] PosData = new float[6];
        public float[] JointData = new float[6];
        public float Velocity;
        public float Acceleration;
        public float JointVel;
        public float JointAcc;
        public int AtHome;
        public int AtStart;
        public int MsgCount;
        public int ErrorCode;
        public int Measurement;
        public int Solution;
        public int StatusOK;
        public float RealVal1;
        public float RealVal2;
        public float RealVal3;
        public float RealVal4;
        public int IntVal1;
        public int IntVal2;
        public string ErrorStr;
    }
}
