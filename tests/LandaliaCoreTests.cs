/*
 * Tests for VelveTix.LandaliaCore's TCP link, run from the robot's side through the RobotProgram
 * helper. Each test connects a RobotProgram and sends it messages of the RACData kind. It then
 * reads back, as text, the events the core raised (Next, or Events directly) and the XML replies
 * the core sent (Reply). It also calls the core's command and acknowledgement methods and checks
 * the fields of the replies they produce. The last tests use port 6008 directly to show when the
 * core's listener holds it or lets it go.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Xml;
using Xunit;

public class LandaliaCoreTests
{
    /// <summary>
    /// The pose and joint values that appear, in this order, in the event texts of messages whose
    /// position fields are not overridden. A message that sets XPos to 123456789.125 shows that
    /// value in place of the first 1.5.
    /// </summary>
    const string Pose = "1.5 2.5 3.5 4.5 5.5 6.5", Joints = "11 12 13 14 15 16";

    /// <summary>
    /// Joins the inner text of the named children of the reply, in the given order, with single
    /// spaces. A tag the reply lacks makes the indexer return null, and the test then fails with a
    /// NullReferenceException.
    /// </summary>
    static string Values(XmlElement reply, params string[] tags) => string.Join(" ", tags.Select(t => reply[t].InnerText));

    /// <summary>
    /// Polls every 10 ms until the condition holds or RobotProgram.Wait milliseconds have passed.
    /// The final assert checks once more, so a timeout fails the test rather than falling through.
    /// </summary>
    static void WaitFor(Func<bool> condition)
    {
        var until = DateTime.Now.AddMilliseconds(RobotProgram.Wait);
        while (!condition() && DateTime.Now < until)
            Thread.Sleep(10);
        Assert.True(condition());
    }

    /// <summary>
    /// Returns the state text that IsConnected writes into its ref argument and ignores the bool it
    /// returns.
    /// </summary>
    static string State(RobotProgram robot)
    {
        string state = "";
        robot.Core.IsConnected(ref state);
        return state;
    }

    /// <summary>
    /// The link ends in two ways, and both must give a "Connection False" event and leave
    /// IsConnected false. The first is a reset: a linger time of zero makes Close abort the socket.
    /// The second is an orderly shutdown of the sending side.
    /// </summary>
    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void RobotProgramConnectsAndClosesTheLink(bool reset)
    {
        using (var robot = new RobotProgram().Connect())
        {
            string state = "";
            // Waiting for the established state first makes sure the end of the link is seen by a
            // core that had fully connected.
            WaitFor(() => robot.Core.IsConnected(ref state) && state == "Connection established.");
            if (reset)
            {
                // A reset link fails the receive: the link ends as it does when closed.
                robot.Socket.LingerState = new LingerOption(true, 0);
                // With LingerState (true, 0), Close aborts the connection at once, so the core's
                // pending receive fails instead of reading zero bytes.
                robot.Socket.Close();
                robot.Socket = null;
            }
            else
            {
                // Shutting down only the send side lets the core's receive return zero bytes,
                // which is the orderly close.
                robot.Socket.Shutdown(SocketShutdown.Send);
            }
            Assert.Equal("Connection False", robot.Next());
            Assert.False(robot.Core.IsConnected(ref state));
        }
    }

    /// <summary>
    /// MsgType -1 raises the Error event, and the unknown types 0 and 99 raise Default with an
    /// empty text. Every other type raises its own event with the message's fields. Types 1 and 3
    /// give the same FullPosition text, while type 2 ends it with True.
    /// </summary>
    [Theory]
    [InlineData(-1, "Error 3")]
    [InlineData(0, "Default ")]
    [InlineData(99, "Default ")]
    [InlineData(1, "FullPosition " + Joints + " " + Pose + " 2 1 False")]
    [InlineData(2, "FullPosition " + Joints + " " + Pose + " 2 1 True")]
    [InlineData(3, "FullPosition " + Joints + " " + Pose + " 2 1 False")]
    [InlineData(12, "JointRange " + Pose + " " + Joints + " 30 40")]
    [InlineData(13, "Forward " + Pose + " 2 1")]
    [InlineData(14, "Inverse " + Joints)]
    [InlineData(15, "GetToolFrame 7 3")]
    [InlineData(20, "Open 7")]
    [InlineData(21, "Clear 7")]
    [InlineData(22, "Solve 7 2 " + Pose)]
    [InlineData(23, "Close 7 2")]
    [InlineData(24, "Select 7")]
    [InlineData(25, "AddToolData 7 3 " + Pose + " 0.25 " + Joints)]
    [InlineData(26, "AddCalibrationPoint 7 3 2 " + Pose + " " + Joints + " 1")]
    [InlineData(27, "RefineTargetPoint 7 3 " + Pose + " " + Joints)]
    [InlineData(28, "GetBaseFrame 7")]
    [InlineData(29, "CheckTargetPoint 7 3 2 " + Pose + " " + Joints + " 1")]
    [InlineData(30, "GetRefinedTcpFrame 7 3 " + Joints)]
    [InlineData(31, "SetRefinedFlangeFrame 7 3 " + Joints)]
    [InlineData(32, "GetDeflectionData 7 3 " + Joints)]
    public void MessageRaisesTheEventOfItsType(int msgType, string expected)
    {
        using (var robot = new RobotProgram().Connect())
        {
            // MsgCount is set to 57 so that the immediate acknowledgement can be shown to echo the
            // count of the message it answers.
            robot.Send(RobotProgram.Message(msgType, "MsgCount", "57"));
            Assert.Equal(expected, robot.Next());
            // Position and kinematics messages are acknowledged at once.
            if (new[] { 1, 2, 3, 12, 13, 14 }.Contains(msgType))
                Assert.Equal(msgType + " 0 57", Values(robot.Reply(), "MsgType", "ErrorCode", "MsgCount"));
        }
    }

    [Fact]
    public void MessageInPiecesIsHandledOnceWhole()
    {
        using (var robot = new RobotProgram().Connect())
        {
            string message = RobotProgram.Message(3, "XPos", "123456789.125");
            // The first 200 characters arrive on their own; 300 ms later no event has been raised,
            // so the core waits for the rest instead of parsing a partial message.
            robot.Send(message.Substring(0, 200));
            Thread.Sleep(300);
            Assert.Empty(robot.Events);
            robot.Send(message.Substring(200));
            Assert.Equal("FullPosition " + Joints + " 123456789.125 2.5 3.5 4.5 5.5 6.5 2 1 False", robot.Next());
            Assert.Equal("3", robot.Reply()["MsgType"].InnerText);
            // Only one event came from the two sends, so the joined message is handled once.
            Assert.Empty(robot.Events);
        }
    }

    [Fact]
    public void CommandsReachTheRobotProgram()
    {
        using (var robot = new RobotProgram().Connect().Ready())
        {
            var core = robot.Core;
            string[] speeds = { "MsgType", "Velocity", "Acceleration", "JtVelocity", "JtAcceleration" };
            // The emergency stop is sent as a message of type 11. Each speed setter below sends a
            // type 10 message that carries all four percentages: the ones not yet set stay at 20,
            // and the ones set earlier keep their new values.
            Assert.True(core.HitRobotEStop());
            Assert.Equal("11", robot.Reply()["MsgType"].InnerText);
            core.SetVelocityPct(50);
            Assert.Equal("10 50 20 20 20", Values(robot.Reply(), speeds));
            core.SetAccelerationPct(60);
            Assert.Equal("10 50 60 20 20", Values(robot.Reply(), speeds));
            core.SetJtVelocityPct(70);
            Assert.Equal("10 50 60 70 20", Values(robot.Reply(), speeds));
            core.SetJtAccelerationPct(80);
            Assert.Equal("10 50 60 70 80", Values(robot.Reply(), speeds));
            Assert.True(core.GetRobotTCPFrameInRobotFlangeFrame());
            Assert.Equal("15", robot.Reply()["MsgType"].InnerText);
            // The set-TCP reply reverses the three angles. The arguments 4, 5 and 6 come out as
            // CPos 4, BPos 5 and APos 6, which reads as "6 5 4" in APos, BPos, CPos order.
            Assert.True(core.SetRobotTCPFrameInRobotFlangeFrame(1, 2, 3, 4, 5, 6));
            Assert.Equal("16 1 2 3 6 5 4", Values(robot.Reply(), "MsgType", "XPos", "YPos", "ZPos", "APos", "BPos", "CPos"));

            // A command given while a message is being read goes out after it. In verbose mode the reader takes the
            // log's lock before it parses a message: holding the lock holds the reader there.
            var debugLock = (Mutex)typeof(VelveTix.LandaliaCore).GetField("debugLock", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            // Verbose mode makes the reader take debugLock before it parses, so holding the mutex
            // here stops it on the Open message sent next.
            core.DebugVerbose = true;
            debugLock.WaitOne();
            robot.Send(RobotProgram.Message(20));
            Thread.Sleep(300);
            // This velocity command is given while the Open message is still held unparsed.
            core.SetVelocityPct(90);
            debugLock.ReleaseMutex();
            // Once the mutex is released, the Open event comes first. The next reply is the
            // velocity message, so the command waited for the message and Open itself sent no
            // reply.
            Assert.Equal("Open 7", robot.Next());
            Assert.Equal("10 90", Values(robot.Reply(), "MsgType", "Velocity"));
        }
    }

    // The acknowledgement carries the error code set for it and the count of the last message received.
    [Theory]
    [InlineData("OpenCalibrationAck", 20, "1")]
    [InlineData("AddCalibrationPointAck", 26, "0")]
    [InlineData("CheckTargetPointAck", 29, "0")]
    public void SimpleAcknowledgement(string ack, int msgType, string status)
    {
        using (var robot = new RobotProgram().Connect())
        {
            // The acknowledgement to this message is read and dropped; it only makes 42 the count
            // of the last message received.
            robot.Send(RobotProgram.Message(3, "MsgCount", "42"));
            robot.Reply();
            robot.Core.CalibrationMeasurementComplete(true);
            // The error code 5 set here shows up in both ErrorStr and ErrorCode of the
            // acknowledgement.
            robot.Core.AckErrorCode = 5;
            // Each acknowledgement method is invoked by its name through reflection, so one theory
            // covers all three.
            typeof(VelveTix.LandaliaCore).GetMethod(ack).Invoke(robot.Core, null);
            Assert.Equal(msgType + " 5 5 42 " + status, Values(robot.Reply(), "MsgType", "ErrorStr", "ErrorCode", "MsgCount", "Status"));
        }
    }

    [Fact]
    public void FrameAcknowledgementsCarryTheirData()
    {
        string[] frame = { "MsgType", "InspectionIndex", "XPos", "YPos", "ZPos", "APos", "BPos", "CPos" };
        using (var robot = new RobotProgram().Connect().Ready())
        {
            var core = robot.Core;
            // The six joint values go to A1 to A6, and the last argument goes to Turn.
            core.RefineTargetPointAck(11, 12, 13, 14, 15, 16, -1);
            Assert.Equal("27 11 12 13 14 15 16 -1", Values(robot.Reply(), "MsgType", "A1", "A2", "A3", "A4", "A5", "A6", "Turn"));
            // Arguments: inspection index 7, program number 3, a frame from 1 to 6, velocity 9 and
            // joints from 21 to 26. The frame's angles come back reversed, as with the other frame
            // replies.
            core.GetToolFrameAck(7, 3, 1, 2, 3, 4, 5, 6, 9, 21, 22, 23, 24, 25, 26);
            var reply = robot.Reply();
            Assert.Equal("15 7 1 2 3 6 5 4", Values(reply, frame));
            Assert.Equal("3 9 21 22 23 24 25 26", Values(reply, "ProgNum", "Velocity", "A1", "A2", "A3", "A4", "A5", "A6"));
            core.GetBaseFrameAck(8, 1, 2, 3, 4, 5, 6);
            Assert.Equal("28 8 1 2 3 6 5 4", Values(robot.Reply(), frame));
            // The last argument, 1, becomes Turn.
            core.GetRefinedTcpFrameAck(9, 1, 2, 3, 4, 5, 6, 1);
            reply = robot.Reply();
            Assert.Equal("30 9 1 2 3 6 5 4 1", Values(reply, frame) + " " + reply["Turn"].InnerText);
        }
    }

    [Theory]
    [InlineData(true, "1 1 0.5 0.75")]
    [InlineData(false, "-1 -1 0.0 0.0")]
    public void MeasurementAndSolutionResultsGoWithTheSolveAcknowledgement(bool success, string expected)
    {
        using (var robot = new RobotProgram().Connect())
        {
            // A Solve message is received first, and its event is taken, before the results are
            // set and acknowledged.
            robot.Send(RobotProgram.Message(22));
            robot.Next();
            // On success, Status and Turn are 1 and Velocity and Acceleration carry the two values
            // passed to SolutionComplete. On failure, Status and Turn are -1 and both values read
            // 0.0 rather than what was passed.
            robot.Core.CalibrationMeasurementComplete(success);
            robot.Core.SolutionComplete(success, 0.5, 0.75);
            robot.Core.SolveCalibrationAck();
            Assert.Equal("22 " + expected, Values(robot.Reply(), "MsgType", "Status", "Turn", "Velocity", "Acceleration"));
        }
    }

    [Fact]
    public void AbortEndsTheLinkWithoutAConnectionEvent()
    {
        using (var robot = new RobotProgram().Connect())
        {
            WaitFor(() => State(robot) == "Connection established.");
            robot.Core.AbortRobotProgram();
            // A zero-byte receive means the core closed the link in an orderly way.
            Assert.Equal(0, robot.Socket.Receive(new byte[16]));
            // No event arrives within 300 ms, so aborting raises no connection event.
            Assert.False(robot.Events.TryTake(out _, 300));
        }
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void TrafficIsLoggedOnlyWhenDebugVerbose(bool verbose)
    {
        // The log is written beside the test binaries and is read only after the using block has
        // disposed the core.
        string log = AppDomain.CurrentDomain.BaseDirectory + "LandaliaDebugFile.txt";
        using (var robot = new RobotProgram(verbose).Connect())
        {
            robot.Send(RobotProgram.Message(3));
            robot.Reply();
        }
        string text = File.ReadAllText(log);
        Assert.StartsWith("MsgReceiverThread: Initializing connection...", text);
        // The start-up line is written in both modes. The received-message, field, status and
        // outgoing lines appear only when verbose; "MsgCount        : 42" is the count the default
        // message carries.
        foreach (string line in new[] { "Full message received", "MsgCount        : 42", "STATUS_UPDATE", "#     Outgoing     #" })
            Assert.Equal(verbose, text.Contains(line));
    }

    [Fact]
    public void BadMessageIsDroppedAndTheLinkGoesOn()
    {
        using (var robot = new RobotProgram().Connect())
        {
            // A MsgType that is not a number makes the message unparseable; the core drops it
            // without raising an event.
            robot.Send("<RACData><MsgType>x</MsgType></RACData>");
            // Without the pause, the two sends could reach the core in one receive.
            Thread.Sleep(300); // received on its own, not joined to the next message
            robot.Send(RobotProgram.Message(3, "ErrorCode", "9"));
            Assert.StartsWith("FullPosition", robot.Next());
            // The acknowledgement carries its own error code 0. The 9 the robot sent is kept in
            // RcvErrorCode.
            Assert.Equal("3 0", Values(robot.Reply(), "MsgType", "ErrorCode"));
            Assert.Equal(9, robot.Core.RcvErrorCode);
        }
    }

    [Fact]
    public void PortInUseEndsTheListener()
    {
        // Another listener holds port 6008 before the core starts, so the core's socket cannot be
        // set up.
        var other = new TcpListener(IPAddress.Any, 6008);
        other.Start();
        using (var robot = new RobotProgram())
        {
            robot.Core.ConnectAndListen();
            WaitFor(() => State(robot).StartsWith("Server Thread failed to create socket."));
            // The other listener is stopped inside the using block, while the core still exists.
            other.Stop();
        }
    }

    [Fact]
    public void AbortWhileWaitingFreesThePort()
    {
        using (var robot = new RobotProgram())
        {
            robot.Core.ConnectAndListen();
            WaitFor(() => State(robot) == "Waiting for connection...");
            robot.Core.AbortRobotProgram();
            WaitFor(() => State(robot) == "Server Thread terminated by user.");
        }
        // Binding port 6008 again would throw a SocketException if the aborted listener still held
        // the port.
        var listener = new TcpListener(IPAddress.Any, 6008);
        listener.Start();
        listener.Stop();
    }
}
