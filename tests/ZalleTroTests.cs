/*
 * Drives the GARSALIAFanucVBIf bridge against the robot neighbourhood and its RobotServer. xUnit
 * makes a new instance per test, so each test gets a fresh bridge and handler, an emptied
 * neighbourhood root and a registered handler. Connected adds R1 under Group and sets its status
 * before connecting, so that status decides what Connect reports. Assertions on handler.Calls
 * check the order of callbacks, and RobotServer.Received checks each variable set written back to
 * the robot.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using GARSALIAFanucEvents;
using QuaneMexNeighborhood;
using RobotStub;
using Xunit;
using ZalleTro;

public class ZalleTroTests
{
    /// <summary>
    /// Robots are added under these two nested groups, so Group plus a name is a robot's full path.
    /// </summary>
    private const string Group = "\\GARSALIA Body Shop\\GARSALIA Real Robots\\";
    private readonly GARSALIAFanucVBIf bridge = new GARSALIAFanucVBIf();
    private readonly ZalleTroHandler handler = new ZalleTroHandler();

    public ZalleTroTests()
    {
        // The stand-in keeps one neighbourhood per process: each test starts from an empty one.
        FRCRNRobots root = new Neighborhood().Robots;
        // ToList copies the items first, so removing them does not change the collection being
        // enumerated.
        foreach (NeighborhoodItem item in root.Cast<NeighborhoodItem>().ToList()) root.Remove(item.Name);
        GARSALIAFanucEventHandler eventHandler = this.handler;
        // A ref argument must be a variable of exactly the parameter's type, hence the local typed
        // as the interface.
        this.bridge.SetEventHandler(ref eventHandler);
    }

    private List<string> List()
    {
        // The list is seeded with a string to show that ListRealRobots replaces its contents; if
        // the string stayed, Cast would throw.
        ArrayList robots = new ArrayList { "stale entry" };
        this.bridge.ListRealRobots(ref robots);
        return robots.Cast<GARSALIAFanucRobot>().Select(robot => robot.PathStr + "|" + robot.NameStr + "|" + robot.IpStr).ToList();
    }

    /// <summary>Adds robot R1 with the given status and connects the bridge to it.</summary>
    private RealRobot Connected(FRERNConnectionStatusConstants status = FRERNConnectionStatusConstants.frRNConnected)
    {
        this.bridge.AddRealRobot("R1", "127.0.0.1");
        RealRobot robot = Neighborhood.RealRobot(Group + "R1");
        // The status is set before Connect, so with frRNConnected the bridge reports Connect at
        // once.
        robot.SetConnectionStatus(status);
        string path = Group + "R1", name = "R1";
        this.bridge.Connect(ref path, ref name);
        return robot;
    }

    /// <summary>The 33 body items of a packet from the robot's KAREL program, typed as the message fields.</summary>
    private static object[] Body(int offset) =>
        Enumerable.Range(0, 33).Select(i => i == 32 ? "error " + offset : (i >= 3 && i <= 18) || (i >= 26 && i <= 29) ? (object)(i + offset + 0.5f) : i + offset).ToArray();

    [Fact]
    public void RobotList_AddsUnderTheGroupsOnce_ListsAndRemoves()
    {
        this.bridge.AddRealRobot("R1", "127.0.0.1");
        // A repeat of the same name and address is ignored, the same name at another address is
        // added, and an empty name or a null address adds nothing.
        this.bridge.AddRealRobot("R1", "127.0.0.1");
        this.bridge.AddRealRobot("R1", "127.0.0.2");
        this.bridge.AddRealRobot("R2", "127.0.0.3");
        this.bridge.AddRealRobot("", "127.0.0.4");
        this.bridge.AddRealRobot("R4", null);
        // Only one top-level group, holding a single group, is created however many robots are
        // added.
        Assert.Single(new Neighborhood().Robots.Cast<FRCRNRobots>());
        Assert.Single(new Neighborhood().Robots.Cast<FRCRNRobots>().Single().Cast<FRCRNRobots>());
        Assert.Equal(new[] { Group + "R1|R1|127.0.0.1", Group + "R1|R1|127.0.0.2", Group + "R2|R2|127.0.0.3" }, this.List());

        this.bridge.RemoveRealRobot("R1");
        this.bridge.RemoveRealRobot("");
        Assert.Equal(new[] { Group + "R1|R1|127.0.0.2", Group + "R2|R2|127.0.0.3" }, this.List());
    }

    [Fact]
    public void RobotList_WithoutTheGroups_IsEmpty() => Assert.Empty(this.List());

    [Fact]
    public void Connect_ConfiguresTheRobot_AndAConnectedRobotInitialisesAtOnce()
    {
        // R0 is added first, so Connect has to pick R1 by name rather than taking the first robot.
        this.bridge.AddRealRobot("R0", "127.0.0.2");
        RealRobot robot = this.Connected();
        Assert.True(robot.AutoReconnectEnable && robot.HeartbeatEnable && robot.KeepAliveEnable);
        Assert.Equal(new[] { 1000, 60000 }, new[] { robot.HeartbeatPeriod, robot.KeepAliveDuration });
        Assert.Equal(new[] { "Connect" }, this.handler.Calls);
        Assert.True(this.bridge.IsConnected());
    }

    [Fact]
    public void Connect_UnknownName_TakesTheRobotTheSelectionDialogReturns()
    {
        this.bridge.AddRealRobot("R1", "127.0.0.1");
        // The ref arguments come back naming R1, the only robot present.
        string path = Group + "nobody", name = "nobody";
        this.bridge.Connect(ref path, ref name);
        Assert.Equal(new[] { Group + "R1", "R1" }, new[] { path, name });
    }

    [Fact]
    public void Connect_NoRobotAtAll_EndsInDisconnect()
    {
        string path = "", name = "";
        // With no robot present, only Disconnect is reported and no Connect.
        this.bridge.Connect(ref path, ref name);
        Assert.Equal(new[] { "Disconnect" }, this.handler.Calls);
    }

    [Fact]
    public void Connect_ToAGroup_ShowsTheErrorAndDisconnects()
    {
        this.bridge.AddRealRobot("R1", "127.0.0.1");
        // Connecting to a group path shows an error box beginning with the heading and CRLF, then
        // reports Disconnect.
        string path = "\\GARSALIA Body Shop", name = "GARSALIA Body Shop";
        string text = ZalleTroMessageBox.TextOf(() => this.bridge.Connect(ref path, ref name));
        Assert.StartsWith("FANUC connection error: \r\n", text);
        Assert.Equal(new[] { "Disconnect" }, this.handler.Calls);
    }

    [Fact]
    public void AddRealRobot_InvalidName_ShowsTheError()
    {
        // A backslash in the name brings an error box, and nothing is added.
        string text = ZalleTroMessageBox.TextOf(() => this.bridge.AddRealRobot("R\\1", "127.0.0.1"));
        Assert.StartsWith("FANUC add robot error: \r\n", text);
        Assert.Empty(this.List());
    }

    [Fact]
    public void StatusChanges_ReachTheBridge()
    {
        // Starting from frRNAvailable, Connect reports nothing. Connecting and Connect come from
        // the later status changes, and frRNDisconnecting clears IsConnected without a Disconnect
        // callback.
        RealRobot robot = this.Connected(FRERNConnectionStatusConstants.frRNAvailable);
        robot.SetConnectionStatus(FRERNConnectionStatusConstants.frRNConnecting);
        robot.SetConnectionStatus(FRERNConnectionStatusConstants.frRNConnected);
        Assert.True(this.bridge.IsConnected());
        robot.SetConnectionStatus(FRERNConnectionStatusConstants.frRNDisconnecting);
        Assert.False(this.bridge.IsConnected());
        Assert.Equal(new[] { "Connecting", "Connect" }, this.handler.Calls);
    }

    [Theory]
    [InlineData(FRERNConnectionStatusConstants.frRNAvailable, true)]
    [InlineData(FRERNConnectionStatusConstants.frRNConnected, true)]
    [InlineData(FRERNConnectionStatusConstants.frRNConnecting, true)]
    [InlineData(FRERNConnectionStatusConstants.frRNDisconnecting, true)]
    [InlineData(FRERNConnectionStatusConstants.frRNHeartbeatLost, false)]
    [InlineData(FRERNConnectionStatusConstants.frRNUnavailable, false)]
    [InlineData(FRERNConnectionStatusConstants.frRNUnknown, false)]
    public void IsConnecting_AnswersPerStatus(FRERNConnectionStatusConstants status, bool connecting)
    {
        this.Connected().SetConnectionStatus(status);
        Assert.Equal(connecting, this.bridge.IsConnecting());
    }

    [Fact]
    public void MissingVariable_DisconnectsAndConnectsAgainByTheSavedPathAndName()
    {
        this.bridge.AddRealRobot("R1", "127.0.0.1");
        RobotServer server = (RobotServer)Neighborhood.RealRobot(Group + "R1").RobotServer;
        // line[1] takes each variable's name from its ProgramList entry.
        List<string> variables = RobotServer.ProgramList().Select(line => line[1]).ToList();
        // Loading without GARSALIA_RX.ErrorStr makes the bridge's mapping fail when it connects.
        server.LoadProgram("GARSALIA_RUN", variables.Where(variable => variable != "GARSALIA_RX.ErrorStr"));
        // The robot's program is loaded in full while the bridge is away.
        this.handler.OnDisconnect = () => server.LoadProgram("GARSALIA_RUN", variables);
        this.Connected();
        // The bridge reports Disconnect, reconnects by the saved path and name, and this time
        // reports Connect.
        Assert.Equal(new[] { "Disconnect", "Connect" }, this.handler.Calls);
        Assert.True(this.bridge.IsConnected());
    }

    [Fact]
    public void MissingVariable_StillMissingAfterTheReconnect_KeepsTheRobotUntilItConnectsAgain()
    {
        this.bridge.AddRealRobot("R1", "127.0.0.1");
        RobotServer server = (RobotServer)Neighborhood.RealRobot(Group + "R1").RobotServer;
        List<string> variables = RobotServer.ProgramList().Select(line => line[1]).ToList();
        server.LoadProgram("GARSALIA_RUN", variables.Where(variable => variable != "GARSALIA_RX.ErrorStr"));
        RealRobot robot = null;
        // Connected runs on a task with a 15 s limit, so a hang fails the test instead of blocking
        // it.
        Assert.True(Task.Run(() => robot = this.Connected()).Wait(15000));
        Assert.Equal(new[] { "Disconnect" }, this.handler.Calls);
        server.LoadProgram("GARSALIA_RUN", variables);
        // Once the full program is loaded, a new frRNConnected status is enough for the bridge to
        // connect.
        robot.SetConnectionStatus(FRERNConnectionStatusConstants.frRNConnected);
        Assert.Equal(new[] { "Disconnect", "Connect" }, this.handler.Calls);
        Assert.True(this.bridge.IsConnected());
    }

    [Fact]
    public void Packet_FillsRx_AndTheAnswerReachesTheRobotInOneUpdate()
    {
        RobotServer server = (RobotServer)this.Connected().RobotServer;
        GARSALIAFanucMsg rx = null;
        // The handler answers with the message it received and leaves a fresh one for the next.
        this.handler.OnPacket = () => (rx, this.bridge.m_txMsg, this.bridge.m_rxMsg) = (this.bridge.m_rxMsg, this.bridge.m_rxMsg, new GARSALIAFanucMsg());
        server.SendPacket(Body(0));
        Assert.Equal(new object[] { 0, 1, 2, 3.5f, 8.5f, 9.5f, 14.5f, 18.5f, 19, 25, 26.5f, 29.5f, 30, 31, "error 0" },
            new object[] { rx.MsgType, rx.CalId, rx.ToolId, rx.PosData[0], rx.PosData[5], rx.JointData[0], rx.JointData[5], rx.JointAcc, rx.AtHome, rx.StatusOK, rx.RealVal1, rx.RealVal4, rx.IntVal1, rx.IntVal2, rx.ErrorStr });
        Dictionary<string, object> received = Assert.Single(server.Received);
        Assert.Equal(RobotServer.ProgramList().Select(line => line[1]), received.Keys);
        // The update writes all of Body(0) in ProgramList order, followed by one more value, 1.
        Assert.Equal(Body(0).Concat(new object[] { 1 }), received.Values);
    }

    [Fact]
    public void Packet_WhenTheUpdateFails_MapsAgainAndSendsOnce()
    {
        RobotServer server = (RobotServer)this.Connected().RobotServer;
        // Loading the program again leaves the bridge's variables stale.
        server.LoadProgram("GARSALIA_RUN", RobotServer.ProgramList().Select(line => line[1]));
        server.SendPacket(Body(0));
        server.SendPacket(Body(1));
        Assert.Equal(2, server.Received.Count);
        Assert.Equal(new[] { "Connect", "PacketEvent", "Connect", "PacketEvent" }, this.handler.Calls);
    }

    [Fact]
    public void Disconnect_DropsEverything_AndNotifiesOnce()
    {
        RealRobot robot = this.Connected();
        this.bridge.Disconnect();
        // The second Disconnect adds no call, and the later status change and packet reach no
        // handler.
        this.bridge.Disconnect();
        robot.SetConnectionStatus(FRERNConnectionStatusConstants.frRNConnecting);
        ((RobotServer)robot.RobotServer).SendPacket(Body(0));
        Assert.Equal(new[] { "Connect", "Disconnect" }, this.handler.Calls);
        Assert.False(this.bridge.IsConnected() || this.bridge.IsConnecting());
    }

    [Fact]
    public void Alarm_ReachesTheHandlerAsMnemonicAndMessage()
    {
        ((RobotServer)this.Connected().RobotServer).RaiseAlarm("SRVO-001", "Operator panel E-stop");
        // The alarm's mnemonic and message reach the handler joined by a single space.
        Assert.Equal(new[] { "Connect", "AlarmEvent SRVO-001 Operator panel E-stop" }, this.handler.Calls);
    }
}
