/*
 * Exercises the native start-up and the LandaliaRobot through raw pointers into Module1. WithRobot
 * builds each robot in malloc'd memory and wraps its GC root in a RobotProgram. It connects the
 * robot, runs the test body on the object Dial returns, then aborts the link and destroys and
 * frees the robot in reverse order of creation. Tests drive the link with Ready, Send, Reply and
 * Next, and read results either from robot fields or from XML replies. Both kinds of result are
 * compared as space-joined strings built by Values, Pose and Joints.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Xml;
using Xunit;
using static NativeMemory;

// The program's start: the module's initialisation and the application object, the licence refusal, and behind it the LandaliaRobot as the start makes and connects it,
// with the robot program played over 127.0.0.1:6008.
public unsafe class StartTests
{
    delegate void RobotTest(LandaliaRobot* robot, RobotProgram program);

    delegate void Acknowledgement(LandaliaRobot* robot);

    /// <summary>
    /// reply[t] is the first child element with that tag, so every tag named must be present or
    /// InnerText throws; tags MsgType, ErrorCode, MsgCount on a reply holding 20, 0, 42 give "20 0
    /// 42".
    /// </summary>
    static string Values(XmlElement reply, params string[] tags) => string.Join(" ", tags.Select(t => reply[t].InnerText));

    /// <summary>
    /// The order is x, y, z, a, b, c, then status and turn, so "10 -2 1 4.5 5.5 6.5 2 1" reads as
    /// status 2 and turn 1.
    /// </summary>
    static string Pose(CartesianPoint p) => string.Join(" ", p.m_x, p.m_y, p.m_z, p.m_a, p.m_b, p.m_c, p.m_status, p.m_turn);

    static string Joints(AxisPoint p) => string.Join(" ", p.m_a1, p.m_a2, p.m_a3, p.m_a4, p.m_a5, p.m_a6);

    // Constructs and connects the robot as the start does and plays the robot program against its link. The link is
    // aborted before the robot goes, so that no late callback reaches it.
    static void WithRobot(RobotTest test)
    {
        // malloc only reserves sizeof(LandaliaRobot) bytes; LandaliaRobotConstruct initialises
        // them in place and returns the same pointer, which is why Destruct and free are paired in
        // the outer finally.
        LandaliaRobot* robot = Module1.LandaliaRobotConstruct((LandaliaRobot*)Module1.malloc((uint)sizeof(LandaliaRobot)));
        try
        {
            // The program is built from the GC root held in m_robot, and the using block disposes
            // it after the abort but before the robot is destructed.
            using (var program = new RobotProgram(Module1.GcRootGet(&robot->m_robot)))
            {
                try
                {
                    Module1.LandaliaRobotConnect(robot);
                    // The robot is connected before Dial runs, and the body gets the object Dial
                    // returns rather than the constructed program itself.
                    test(robot, program.Dial());
                }
                finally
                {
                    Module1.AbortRobotProgram(robot);
                }
            }
        }
        finally
        {
            // Destruct must run before free, because free only releases the bytes and would leave
            // the destructor working on released memory.
            Module1.LandaliaRobotDestruct(robot);
            Module1.free(robot);
        }
    }

    [Fact]
    public void StartRefusesWithoutAKey()
    {
        var output = new StringWriter();
        TextWriter console = Console.Out;
        // Main's output goes to the StringWriter so the refusal text can be compared exactly,
        // newline included.
        Console.SetOut(output);
        try
        {
            // With no arguments and no licence key, Main returns 1.
            Assert.Equal(1, Module1.Main(new string[0]));
        }
        finally
        {
            // Restoring Console.Out in finally keeps a failed assertion from leaving the console
            // redirected for later tests.
            Console.SetOut(console);
        }
        Assert.Equal("No licence key was found." + Environment.NewLine, output.ToString());

        // The wait cursor counts on the application that the start made.
        int waiting = Module1.AfxGetApp()->m_nWaitCursorCount;
        // New from NativeMemory supplies the memory, and constructing a CWaitCursor there raises
        // the application's count by exactly one.
        Module1.WaitCursorConstruct(New<CWaitCursor>());
        Assert.Equal(waiting + 1, Module1.AfxGetApp()->m_nWaitCursorCount);

        // The module's start registered the key library's cleanup, and the domain's exit runs the exit list.
        Assert.True(Module1.GetInitializedFlag());
        // The cleanup is found by comparing its function pointer, cast to IntPtr, with the entries
        // of the exit list.
        Assert.Contains((IntPtr)(delegate*<void>)&Module1.CleanupKeyLibrary, Module1.onexitList);
        // DomainUnload is called directly with a null sender; the exit list is empty afterwards,
        // so running it also drains it.
        Module1.DomainUnload(null, EventArgs.Empty);
        Assert.Empty(Module1.onexitList);
    }

    [Fact]
    public void RobotReportsTheStateOfItsLinkAsSystemInformation()
    {
        WithRobot((robot, program) =>
        {
            program.Ready();
            CStringArray* info = New<CStringArray>();
            // m_base.m_base reaches the robot's interface part; GetSystemInfo fills the array and
            // returns true, and the first entry's text reflects the program's Ready state.
            Assert.True(Module1.RobInterfaceGetSystemInfo(&robot->m_base.m_base, info));
            Assert.Equal("Program is ready for execution.", new string((char*)Module1.GetAt(info, 0)->m_pszData));
        });
    }

    [Fact]
    public void RobotDataReachesTheRobot()
    {
        WithRobot((robot, program) =>
        {
            // The connected flag is set by hand so that the end of this test can show the robot
            // clearing it when the program closes its side.
            robot->m_base.m_base.m_bConnected = 1;
            // Positions are divided by 25.4 on arrival: 254 becomes 10, -50.8 becomes -2 and 25.4
            // becomes 1.
            program.Send(RobotProgram.Message(3, "XPos", "254", "YPos", "-50.8", "ZPos", "25.4"));
            Assert.Equal("3", program.Reply()["MsgType"].InnerText);
            program.Next();
            Assert.Equal("10 -2 1 4.5 5.5 6.5 2 1", Pose(robot->point1));
            // The message carries no A fields, yet axisPoint1 holds 11 to 16 after it.
            Assert.Equal("11 12 13 14 15 16", Joints(robot->axisPoint1));
            Assert.False(robot->m_motionComplete);
            Assert.Equal(1, robot->m_acknowledged);

            // Message type 2 is what sets m_motionComplete.
            program.Send(RobotProgram.Message(2));
            program.Reply();
            program.Next();
            Assert.True(robot->m_motionComplete);

            // The same scaling fills point2: 508 gives 20, 127 gives 5 and 12.7 gives 0.5, while
            // status and turn stay 0.
            program.Send(RobotProgram.Message(13, "XPos", "508", "YPos", "127", "ZPos", "12.7"));
            program.Reply();
            program.Next();
            Assert.Equal("20 5 0.5 4.5 5.5 6.5 0 0", Pose(robot->point2));
            // Only A1 and A6 are sent, and A2 to A5 keep 12 to 15, so only the named joints
            // change.
            program.Send(RobotProgram.Message(14, "A1", "21", "A6", "26"));
            program.Reply();
            program.Next();
            Assert.Equal("21 12 13 14 15 26", Joints(robot->axisPoint2));

            // XPos is scaled (-254 gives -10), but CPos 9.5 arrives unscaled; this message also
            // sets m_appendData.
            program.Send(RobotProgram.Message(26, "XPos", "-254", "YPos", "127", "ZPos", "12.7", "CPos", "9.5"));
            program.Next();
            Assert.Equal("-10 5 0.5 4.5 5.5 9.5 0 0", Pose(robot->deltaData));
            Assert.True(robot->m_appendData);

            // Shutting the send side gives the robot end of stream, so Next reports "Connection
            // False" and the connected flag drops to 0.
            program.Socket.Shutdown(SocketShutdown.Send);
            Assert.Equal("Connection False", program.Next());
            Assert.Equal(0, robot->m_base.m_base.m_bConnected);
        });
    }

    // Each acknowledgement marks the robot acknowledged and answers the robot program's last message.
    [Theory]
    [InlineData(nameof(Module1.ErrorConditionAck), -1)]
    [InlineData(nameof(Module1.DefaultActionAck), 0)]
    [InlineData(nameof(Module1.OpenCalibration_Ack), 20)]
    [InlineData(nameof(Module1.ClearCalibrationAck), 21)]
    [InlineData(nameof(Module1.SolveCalibrationAck), 22)]
    [InlineData(nameof(Module1.CloseCalibrationAck), 23)]
    [InlineData(nameof(Module1.SelectCalibrationAck), 24)]
    [InlineData(nameof(Module1.AddToolDataAck), 25)]
    [InlineData(nameof(Module1.AddCalibrationPointAck), 26)]
    [InlineData(nameof(Module1.LandaliaRobotCheckTargetPointAck), 29)]
    public void SimpleAcknowledgementReachesTheRobotProgram(string ack, int msgType)
    {
        // The lookup takes the non-public static method by name, and the parameter array selects
        // the overload taking a single LandaliaRobot*.
        var acknowledge = (Acknowledgement)Delegate.CreateDelegate(typeof(Acknowledgement), typeof(Module1).GetMethod(ack,
            BindingFlags.NonPublic | BindingFlags.Static, null, new[] { typeof(LandaliaRobot*) }, null));
        WithRobot((robot, program) =>
        {
            program.Ready();
            // m_acknowledged is cleared first so the assertion proves this call set it.
            robot->m_acknowledged = 0;
            acknowledge(robot);
            Assert.Equal(1, robot->m_acknowledged);
            // Every acknowledgement in the table answers with error code 0 and the same MsgCount,
            // 42.
            Assert.Equal(msgType + " 0 42", Values(program.Reply(), "MsgType", "ErrorCode", "MsgCount"));
        });
    }

    [Fact]
    public void FrameAcknowledgementsCarryTheirData()
    {
        string[] frame = { "MsgType", "InspectionIndex", "XPos", "YPos", "ZPos", "APos", "BPos", "CPos" };
        WithRobot((robot, program) =>
        {
            program.Ready();
            robot->m_acknowledged = 0;
            // The frame's last three values come back reversed: inputs 1 to 6 give XPos to CPos as
            // "1 2 3 6 5 4". 7 becomes InspectionIndex, 3 ProgNum and 9 Velocity, and 21 to 26
            // become A1 to A6.
            Module1.LandaliaRobotGetToolFrameAck(robot, 7, 3, 1, 2, 3, 4, 5, 6, 9, 21, 22, 23, 24, 25, 26);
            Assert.Equal(1, robot->m_acknowledged);
            XmlElement reply = program.Reply();
            Assert.Equal("15 7 1 2 3 6 5 4", Values(reply, frame));
            Assert.Equal("3 9 21 22 23 24 25 26", Values(reply, "ProgNum", "Velocity", "A1", "A2", "A3", "A4", "A5", "A6"));
            Module1.RefineTargetPointAckWrapper(robot, 11, 12, 13, 14, 15, 16, -1);
            Assert.Equal("27 11 12 13 14 15 16 -1", Values(program.Reply(), "MsgType", "A1", "A2", "A3", "A4", "A5", "A6", "Turn"));
            Module1.LandaliaRobotGetBaseFrameAck(robot, 8, 1, 2, 3, 4, 5, 6);
            Assert.Equal("28 8 1 2 3 6 5 4", Values(program.Reply(), frame));
            Module1.LandaliaRobotGetRefinedTcpFrameAck(robot, 9, 1, 2, 3, 4, 5, 6, 1);
            // Append adds Turn as a ninth tag for the frames that carry one.
            Assert.Equal("30 9 1 2 3 6 5 4 1", Values(program.Reply(), frame.Append("Turn").ToArray()));
            Module1.LandaliaRobotSetRefinedFlangeFrameAck(robot, 10, 1, 2, 3, 4, 5, 6);
            Assert.Equal("31 10 1 2 3 6 5 4", Values(program.Reply(), frame));
            Module1.LandaliaRobotGetDeflectionDataAck(robot, 11, 1, 2, 3, 4, 5, 6, -1);
            Assert.Equal("32 11 1 2 3 6 5 4 -1", Values(program.Reply(), frame.Append("Turn").ToArray()));
        });
    }

    // The measurement result goes with the next acknowledgement.
    [Theory]
    [InlineData(true, "20 1")]
    [InlineData(false, "20 -1")]
    public void MeasurementCompleteGoesWithTheNextAcknowledgement(bool success, string expected)
    {
        WithRobot((robot, program) =>
        {
            program.Ready();
            // The result is only stored here; the OpenCalibration acknowledgement (type 20) then
            // carries Status 1 for success or -1 for failure.
            Module1.CalibrationCmpltWrapper(robot, success);
            Module1.OpenCalibration_Ack(robot);
            Assert.Equal(expected, Values(program.Reply(), "MsgType", "Status"));
        });
    }

    [Theory]
    [InlineData(true, "22 1 0.5 0.75")]
    [InlineData(false, "22 -1 0.0 0.0")]
    public void SolutionCompleteGoesWithTheSolveAcknowledgement(bool success, string expected)
    {
        WithRobot((robot, program) =>
        {
            program.Ready();
            // On success, Turn holds 1 and the two values pass through; on failure, Turn holds -1
            // and both values are written as "0.0".
            Module1.SolutionCompleteWrapper(robot, success, 0.5, 0.75);
            Module1.SolveCalibrationAck(robot);
            Assert.Equal(expected, Values(program.Reply(), "MsgType", "Turn", "Velocity", "Acceleration"));
        });
    }

    [Fact]
    public void AcknowledgementCarriesTheErrorCodeSetForIt()
    {
        WithRobot((robot, program) =>
        {
            program.Ready();
            // The code 5 appears both as ErrorStr and as ErrorCode in the next acknowledgement.
            Module1.SetAckErrorCodeWrapper(robot, 5);
            Module1.DefaultActionAck(robot);
            Assert.Equal("0 5 5", Values(program.Reply(), "MsgType", "ErrorStr", "ErrorCode"));
        });
    }

    [Fact]
    public void AbortEndsTheRobotProgramsLink()
    {
        WithRobot((robot, program) =>
        {
            program.Ready();
            Assert.True(Module1.AbortRobotProgram(robot));
            // A zero-byte Receive means the robot side has closed the connection.
            Assert.Equal(0, program.Socket.Receive(new byte[16]));
        });
    }
}
