using System;
using System.Runtime.InteropServices;
using VelveTix;

// The robot classes of the program: RobInterface, Robot and the LandaliaRobot driver over VelveTix's
// LandaliaCore. 32-bit layout: pointer slots are 4-byte ints.

/// <summary>gcroot&lt;LandaliaCore^&gt;: the GCHandle value of the managed core in a 4-byte slot.</summary>
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal struct gcroot_LandaliaCore
{
    [FieldOffset(0)] public int m_handle;
}

[StructLayout(LayoutKind.Explicit, Size = 20)]
internal struct RobInterface
{
    [FieldOffset(4)] public int m_bConnected;
    // The robot whose system information RobInterfaceGetSystemInfo reports (a LandaliaRobot*).
    [FieldOffset(8)] public int m_robot;
}

[StructLayout(LayoutKind.Explicit, Size = 20)]
internal struct Robot
{
    [FieldOffset(0)] public RobInterface m_base;
}

[StructLayout(LayoutKind.Sequential)]
internal struct CartesianPoint
{
    public double m_x;
    public double m_y;
    public double m_z;
    public double m_a;
    public double m_b;
    public double m_c;
    public int m_status;
    public int m_turn;
}

[StructLayout(LayoutKind.Sequential)]
internal struct AxisPoint
{
    public double m_a1;
    public double m_a2;
    public double m_a3;
    public double m_a4;
    public double m_a5;
    public double m_a6;
}

[StructLayout(LayoutKind.Explicit, Size = 296)]
internal struct LandaliaRobot
{
    [FieldOffset(0)] public Robot m_base;
    [FieldOffset(20)] public gcroot_LandaliaCore m_robot;
    [FieldOffset(24)] public bool m_motionComplete;
    [FieldOffset(25)] public bool m_appendData;
    [FieldOffset(26)] public sbyte m_acknowledged;
    [FieldOffset(32)] public CartesianPoint point1;
    [FieldOffset(88)] public CartesianPoint point2;
    [FieldOffset(144)] public AxisPoint axisPoint1;
    [FieldOffset(192)] public AxisPoint axisPoint2;
    [FieldOffset(240)] public CartesianPoint deltaData;
}

internal static unsafe partial class Module1
{
    /// <summary>The robot that the LandaliaCore callbacks write into.</summary>
    internal static LandaliaRobot* pLandalia;

    internal static LandaliaRobot* LandaliaRobotConstruct(LandaliaRobot* _this)
    {
        memset(_this, 0, (uint)sizeof(LandaliaRobot));
        _this->m_base.m_base.m_robot = (int)_this;
        GcRootConstruct(&_this->m_robot);
        LandaliaCore core = new LandaliaCore();
        GcRootAssign(&_this->m_robot, core);
        pLandalia = _this;

        core.FullPositionUpdateCallback += (j1, j2, j3, j4, j5, j6, x, y, z, rx, ry, rz, status, turn, motionComplete) =>
        {
            SetCalibrationStep1Data(x, y, z, rx, ry, rz, status, turn, motionComplete);
            SetCalibrationStep2Data(j1, j2, j3, j4, j5, j6, motionComplete);
        };
        core.ForwardKinematicsCallback += SetRefinementStep1Data;
        core.InverseKinematicsCallback += SetRefinementStep2Data;
        core.AddCalibrationPointCallback += (calibrationInstance, toolNo, pointId, x, y, z, rx, ry, rz, j1, j2, j3, j4, j5, j6, tcpMode) =>
            AppendCalibrationData(x, y, z, rx, ry, rz, j1, j2, j3, j4, j5, j6);
        core.ConnectionStatusCallback += SetConnected;
        return _this;
    }

    internal static void LandaliaRobotConnect(LandaliaRobot* _this)
    {
        GcRootGet(&_this->m_robot).ConnectAndListen();
    }

    internal static void LandaliaRobotDestruct(LandaliaRobot* _this)
    {
        GcRootDestroy(&_this->m_robot);
    }

    internal static void RobotSetConnected(LandaliaRobot* robot, bool connected)
    {
        robot->m_base.m_base.m_bConnected = connected ? 1 : 0;
    }

    /// <summary>
    /// System information of the robot behind a RobInterface: the state text of its link. False when
    /// there is no robot or its link is not connected.
    /// </summary>
    internal static bool LandaliaRobotGetSystemInfo(int robot, CStringArray* robotSysInfo)
    {
        LandaliaRobot* landalia = (LandaliaRobot*)robot;
        if (landalia == null || landalia->m_robot.m_handle == 0)
            return false;
        LandaliaCore core = GcRootGet(&landalia->m_robot);
        if (core == null)
            return false;
        string state = null;
        bool connected = core.IsConnected(ref state);
        AddText(robotSysInfo, state ?? "");
        return connected;
    }
}
