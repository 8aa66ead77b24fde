// Example: the ZalleTro bridge on the stand-in of the robot controller's PC interface (stubs/robot).
// Adds a robot, lists the robots, connects, answers one packet from the robot, shows what the
// robot received and disconnects.
using System;
using System.Collections;
using System.Linq;
using GARSALIAFanucEvents;
using QuaneMexNeighborhood;
using RobotStub;
using ZalleTro;

public class Program : GARSALIAFanucEventHandler
{
    private readonly GARSALIAFanucVBIf bridge = new GARSALIAFanucVBIf();

    public static void Main() => new Program().Run();

    private void Run()
    {
        GARSALIAFanucEventHandler handler = this;
        this.bridge.SetEventHandler(ref handler);

        this.bridge.AddRealRobot("R1", "127.0.0.1");
        ArrayList robots = new ArrayList();
        this.bridge.ListRealRobots(ref robots);
        foreach (GARSALIAFanucRobot robot in robots)
        {
            Console.WriteLine("robot: " + robot.PathStr + " (" + robot.NameStr + " at " + robot.IpStr + ")");
        }

        // The robot comes up on the network; the bridge connects to it.
        string path = ((GARSALIAFanucRobot)robots[0]).PathStr, name = ((GARSALIAFanucRobot)robots[0]).NameStr;
        RealRobot realRobot = Neighborhood.RealRobot(path);
        realRobot.SetConnectionStatus(FRERNConnectionStatusConstants.frRNConnected);
        this.bridge.Connect(ref path, ref name);

        // The robot's KAREL program sends one packet: message type 1, calibration 7, tool 2, a position...
        RobotServer robotServer = (RobotServer)realRobot.RobotServer;
        robotServer.SendPacket(1, 7, 2, 500f, 10f, 300f, 180f, 0f, 90f, 0f, 0f, 0f, 0f, -90f, 0f,
            100f, 50f, 10f, 5f, 0, 1, 1, 0, 0, 0, 1, 0f, 0f, 0f, 0f, 0, 0, "");
        Console.WriteLine("robot received: " + string.Join(", ", robotServer.Received.Last().Select(item => item.Key + "=" + item.Value)));

        this.bridge.Disconnect();
    }

    public void Connect() => Console.WriteLine("connected");
    public void Connecting() => Console.WriteLine("connecting");
    public void Disconnect() => Console.WriteLine("disconnected");
    public void AlarmEvent(string str) => Console.WriteLine("alarm: " + str);

    /// <summary>Answers a packet: the same message with the measurement taken.</summary>
    public void PacketEvent()
    {
        GARSALIAFanucMsg rx = this.bridge.m_rxMsg, tx = this.bridge.m_txMsg;
        Console.WriteLine("packet: message " + rx.MsgType + ", calibration " + rx.CalId + ", tool " + rx.ToolId + ", position " + string.Join(" ", rx.PosData));
        tx.MsgType = rx.MsgType;
        tx.CalId = rx.CalId;
        tx.ToolId = rx.ToolId;
        tx.PosData = rx.PosData;
        tx.MsgCount = rx.MsgCount;
        tx.Measurement = 1;
        tx.StatusOK = 1;
        tx.ErrorStr = "";
    }
}
