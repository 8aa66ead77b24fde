namespace VelveTix
{
    // callback delegates
    public delegate void AddCalibrationPointHandler(int calId, int toolNo, int pointId, double x, double y, double z, double A, double B, double C, double a1, double a2, double a3, double a4, double a5, double a6, int tcpMode);
    /// <summary>
    /// Tool data arrives in one flat call: the first six values are the tool frame, followed by
    /// mass, three centre-of-mass values and three inertia values.
    /// </summary>
    public delegate void AddToolDataHandler(int calId, int toolNo, double x, double y, double z, double A, double B, double C, double mass, double cx, double cy, double cz, double jx, double jy, double jz);
    public delegate void CheckTargetPointHandler(int calId, int toolNo, int pointId, double x, double y, double z, double A, double B, double C, double a1, double a2, double a3, double a4, double a5, double a6, int tcpMode);
    public delegate void ClearCalibrationHandler(int calId);
    /// <summary>
    /// Closing reports a status for the calibration, while opening takes only the id.
    /// </summary>
    public delegate void CloseCalibrationHandler(int calId,  int calStatus);
    public delegate void ConnectionStatusChangeHandler(bool connected);
    public delegate void DefaultActionHandler();
    public delegate void ErrorConditionHandler(int errCode);
    /// <summary>
    /// Status and turn are passed alongside the pose, as in the position updates, and should be
    /// stored with it rather than dropped.
    /// </summary>
    public delegate void ForwardKinematicsHandler(double x, double y, double z, double A, double B, double C, int status, int turn);
    public delegate void GetBaseFrameHandler(int calId);
    public delegate void GetDeflectionDataHandler(int calId, int toolNo, double a1, double a2, double a3, double a4, double a5, double a6);
    public delegate void GetRefinedTcpFrameHandler(int calId, int toolNo, double a1, double a2, double a3, double a4, double a5, double a6);
    public delegate void GetToolFrameHandler(int calId, int toolNo);
    public delegate void InverseKinematicsHandler(double a1, double a2, double a3, double a4, double a5, double a6);
    public delegate void OpenCalibrationHandler(int calId);
    public delegate void RefineTargetPointHandler(int calId, int toolNo, double x, double y, double z, double A, double B, double C, double a1, double a2, double a3, double a4, double a5, double a6);
    public delegate void SelectCalibrationHandler(int calId);
    public delegate void SetRefinedFlangeFrameHandler(int calId, int toolNo, double a1, double a2, double a3, double a4, double a5, double a6);
    public delegate void SolveCalibrationHandler(int calId, int calMode, double x, double y, double z, double A, double B, double C);
    /// <summary>
    /// Merges the joint and Cartesian updates into one call, so one snapshot carries both forms of
    /// the same pose.
    /// </summary>
    public delegate void UpdateFullPositionHandler(double a1, double a2, double a3, double a4, double a5, double a6, double x, double y, double z, double A, double B, double C, int status, int turn, bool motionComplete);
    /// <summary>
    /// Carries seven min/max pairs while every other joint callback carries six axes, so a handler
    /// must not assume the joint count from this signature.
    /// </summary>
    public delegate void UpdateJointRangeInfoHandler(double j1Minus, double j1Plus, double j2Minus, double j2Plus, double j3Minus, double j3Plus, double j4Minus, double j4Plus, double j5Minus, double j5Plus, double j6Minus, double j6Plus, double j7Minus, double j7Plus);
    public delegate void UpdateJointsHandler(double a1, double a2, double a3, double a4, double a5, double a6, bool motionComplete);
    public delegate void UpdatePositionHandler(double x, double y, double z, double A, double B, double C, int status, int turn, bool motionComplete);
} // namespace VelveTix
