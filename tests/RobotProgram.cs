using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;
using Xunit;
using VelveTix;

// Plays the robot program on the other end of LandaliaCore's link: connects to 127.0.0.1:6008, sends RACData
// messages and reads the replies. All waits are bounded; Dispose closes the socket and waits for the link to end.
public sealed class RobotProgram : IDisposable
{
    public const int Wait = 5000;
    public readonly LandaliaCore Core;
    public readonly BlockingCollection<string> Events = new BlockingCollection<string>();
    public Socket Socket;
    string pending = "";

    public RobotProgram(bool debugVerbose = false)
    {
        Core = new LandaliaCore { DebugVerbose = debugVerbose };
        Record();
    }

    // Plays the robot program against a core that its owner made and starts.
    public RobotProgram(LandaliaCore core)
    {
        Core = core;
        Record();
    }

    // Starts the link and connects to it as the robot program does.
    public RobotProgram Connect()
    {
        Core.ConnectAndListen();
        return Dial();
    }

    // Connects to a started link as the robot program does.
    public RobotProgram Dial()
    {
        var sw = Stopwatch.StartNew();
        while (true)
        {
            try
            {
                Socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp) { ReceiveTimeout = Wait };
                Socket.Connect("127.0.0.1", 6008);
                return this;
            }
            catch (SocketException) when (sw.ElapsedMilliseconds < Wait) { Socket.Close(); Thread.Sleep(20); }
        }
    }

    // A message as the robot program sends it: every tag the receiver reads, distinct values, some replaced.
    public static string Message(int msgType, params string[] tagValues)
    {
        var doc = new XmlDocument();
        doc.LoadXml("<RACData><MsgType/><ProgNum>3</ProgNum><InspectionIndex>7</InspectionIndex><XPos>1.5</XPos><YPos>2.5</YPos>"
            + "<ZPos>3.5</ZPos><APos>4.5</APos><BPos>5.5</BPos><CPos>6.5</CPos><Closure>0</Closure><Status>2</Status><Turn>1</Turn>"
            + "<A1>11</A1><A2>12</A2><A3>13</A3><A4>14</A4><A5>15</A5><A6>16</A6><Velocity>0.25</Velocity><Acceleration>0.5</Acceleration>"
            + "<JtVelocity>30</JtVelocity><JtAcceleration>40</JtAcceleration><AtHome>1</AtHome><AtStart>0</AtStart>"
            + "<ErrorStr>0</ErrorStr><ErrorCode>0</ErrorCode><MsgCount>42</MsgCount></RACData>");
        doc.DocumentElement["MsgType"].InnerText = msgType.ToString();
        for (int i = 0; i < tagValues.Length; i += 2)
            doc.DocumentElement[tagValues[i]].InnerText = tagValues[i + 1];
        return doc.OuterXml;
    }

    public void Send(string text) => Socket.Send(Encoding.ASCII.GetBytes(text));

    // Reads one whole RACData message from the link.
    public XmlElement Reply()
    {
        var buffer = new byte[4096];
        int end;
        while ((end = pending.IndexOf("</RACData>", StringComparison.Ordinal)) < 0)
        {
            int n = Socket.Receive(buffer);
            if (n == 0) throw new InvalidOperationException("link closed");
            pending += Encoding.ASCII.GetString(buffer, 0, n);
        }
        var doc = new XmlDocument();
        doc.LoadXml(pending.Substring(0, end + 10));
        pending = pending.Substring(end + 10);
        return doc.DocumentElement;
    }

    public string Next()
    {
        Assert.True(Events.TryTake(out string e, Wait), "no event raised");
        return e;
    }

    // The robot program reports ready and reads the acknowledgement: from then on the link sends what is asked.
    public RobotProgram Ready()
    {
        Send(Message(1));
        Reply();
        Next();
        return this;
    }

    public void Dispose()
    {
        if (Socket != null)
        {
            // Unread data would make Close reset the link instead of closing it: read to the end first.
            Socket.Shutdown(SocketShutdown.Send);
            try { while (Socket.Receive(new byte[4096]) > 0) { } } catch (SocketException) { }
            Socket.Close();
        }
        var sw = Stopwatch.StartNew();
        while (Socket != null && !Core.AbortRcvThread && sw.ElapsedMilliseconds < Wait)
            Thread.Sleep(10);
        Core.AbortRobotProgram();
        Thread.Sleep(Socket == null ? 200 : 0);
    }

    void Add(string name, params object[] args) => Events.Add(name + " " + string.Join(" ", args));

    // Records each event LandaliaCore raises as its name and arguments.
    void Record()
    {
        Core.ConnectionStatusCallback += c => Add("Connection", c);
        Core.FullPositionUpdateCallback += (a1, a2, a3, a4, a5, a6, x, y, z, rx, ry, rz, s, t, m) => Add("FullPosition", a1, a2, a3, a4, a5, a6, x, y, z, rx, ry, rz, s, t, m);
        Core.JointRangeInfoCallback += (x, y, z, rx, ry, rz, a1, a2, a3, a4, a5, a6, v, a) => Add("JointRange", x, y, z, rx, ry, rz, a1, a2, a3, a4, a5, a6, v, a);
        Core.ForwardKinematicsCallback += (x, y, z, rx, ry, rz, s, t) => Add("Forward", x, y, z, rx, ry, rz, s, t);
        Core.InverseKinematicsCallback += (a1, a2, a3, a4, a5, a6) => Add("Inverse", a1, a2, a3, a4, a5, a6);
        Core.ErrorConditionCallback += e => Add("Error", e);
        Core.DefaultActionCallback += () => Add("Default");
        Core.GetToolFrameCallback += (c, t) => Add("GetToolFrame", c, t);
        Core.OpenCalibrationCallback += c => Add("Open", c);
        Core.ClearCalibrationCallback += c => Add("Clear", c);
        Core.SolveCalibrationCallback += (c, m, x, y, z, rx, ry, rz) => Add("Solve", c, m, x, y, z, rx, ry, rz);
        Core.CloseCalibrationCallback += (c, s) => Add("Close", c, s);
        Core.SelectCalibrationCallback += c => Add("Select", c);
        Core.AddToolDataCallback += (c, t, x, y, z, rx, ry, rz, m, cx, cy, cz, jx, jy, jz) => Add("AddToolData", c, t, x, y, z, rx, ry, rz, m, cx, cy, cz, jx, jy, jz);
        Core.AddCalibrationPointCallback += (c, t, p, x, y, z, rx, ry, rz, a1, a2, a3, a4, a5, a6, m) => Add("AddCalibrationPoint", c, t, p, x, y, z, rx, ry, rz, a1, a2, a3, a4, a5, a6, m);
        Core.RefineTargetPointCallback += (c, t, x, y, z, rx, ry, rz, a1, a2, a3, a4, a5, a6) => Add("RefineTargetPoint", c, t, x, y, z, rx, ry, rz, a1, a2, a3, a4, a5, a6);
        Core.CheckTargetPointCallback += (c, t, p, x, y, z, rx, ry, rz, a1, a2, a3, a4, a5, a6, m) => Add("CheckTargetPoint", c, t, p, x, y, z, rx, ry, rz, a1, a2, a3, a4, a5, a6, m);
        Core.GetBaseFrameCallback += c => Add("GetBaseFrame", c);
        Core.GetRefinedTcpFrameCallback += (c, t, a1, a2, a3, a4, a5, a6) => Add("GetRefinedTcpFrame", c, t, a1, a2, a3, a4, a5, a6);
        Core.SetRefinedFlangeFrameCallback += (c, t, a1, a2, a3, a4, a5, a6) => Add("SetRefinedFlangeFrame", c, t, a1, a2, a3, a4, a5, a6);
        Core.GetDeflectionDataCallback += (c, t, a1, a2, a3, a4, a5, a6) => Add("GetDeflectionData", c, t, a1, a2, a3, a4, a5, a6);
    }
}

// xunit's test AppDomain under Mono has a base directory without the trailing separator that a program's own domain
// has; LandaliaCore appends its file names to it (once, in a static field, for its log), so the tests give it back its
// separator as soon as the test assembly loads, before any test touches LandaliaCore.
static class TestDomain
{
    [System.Runtime.CompilerServices.ModuleInitializer]
    internal static void RestoreBaseDirectorySeparator()
    {
        string dir = AppDomain.CurrentDomain.BaseDirectory;
        if (!dir.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
            ((AppDomainSetup)typeof(AppDomain).GetProperty("SetupInformationNoCopy", System.Reflection.BindingFlags.NonPublic
                | System.Reflection.BindingFlags.Instance).GetValue(AppDomain.CurrentDomain)).ApplicationBase = dir + "/";
    }
}

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method)]
    sealed class ModuleInitializerAttribute : Attribute { }
}
