// Stand-in for the robot controller's PC interface: the neighbourhood service (its robot groups and
// real robot entries). There is no neighbourhood service here; this keeps the tree in the process.
namespace RobotStub
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.InteropServices;
    using QuaneMexNeighborhood;

    [ProgId("QuaneMexNeighborhood.FRCRobotNeighborhood")]
    public class Neighborhood : FRCRobotNeighborhood
    {
        // One tree for the whole process: a robot added through one instance is seen by the next.
        private static readonly RobotGroup root = new RobotGroup("Robot Neighborhood", "");

        public FRCRNRobots Robots => root;

        /// <summary>The first real robot entry at that path, for a caller that plays the robot's side.</summary>
        public static RealRobot RealRobot(string pathName) => root.Find(pathName);
    }

    public abstract class NeighborhoodItem
    {
        protected NeighborhoodItem(string name, string pathName)
        {
            this.Name = name;
            this.PathName = pathName;
        }

        public string Name { get; }
        public string PathName { get; }
    }

    public class RobotGroup : NeighborhoodItem, FRCRNRobots
    {
        private readonly List<NeighborhoodItem> items = new List<NeighborhoodItem>();

        public RobotGroup(string name, string pathName) : base(name, pathName) { }

        public IEnumerator GetEnumerator() => this.items.GetEnumerator();

        public FRCRNRealRobot AddRealRobot(string Name, string HostName) => this.Add(new RealRobot(this.ChildPath(Name), Name, HostName));

        public FRCRNRobots AddRobots(string Name) => this.Add(new RobotGroup(Name, this.ChildPath(Name)));

        /// <summary>Removes the first item of that name.</summary>
        public void Remove(string Name = "", int Index = -1)
        {
            int index = this.items.FindIndex(item => item.Name == Name);
            if (index < 0)
            {
                throw new COMException("Item not found: " + Name, (int)FRERNErrorConstants.frRNItemNotFound);
            }
            this.items.RemoveAt(index);
        }

        internal RealRobot Find(string pathName) =>
            this.items.OfType<RealRobot>().FirstOrDefault(robot => robot.PathName == pathName) ?? this.items.OfType<RobotGroup>().Select(group => group.Find(pathName)).FirstOrDefault(robot => robot != null);

        private string ChildPath(string name)
        {
            // The path separator cannot be part of a name.
            if (string.IsNullOrEmpty(name) || name.Contains("\\"))
            {
                throw new COMException("The name is invalid: " + name, (int)FRERNErrorConstants.frRNNameIsInvalid);
            }
            return this.PathName + "\\" + name;
        }

        private T Add<T>(T item) where T : NeighborhoodItem
        {
            this.items.Add(item);
            return item;
        }

        public FRCRNVirtualRobot AddVirtualRobot(string Name, string Location) => throw new NotImplementedException();
        public void Copy(string MultiSelectList = "") => throw new NotImplementedException();
        public string Paste() => throw new NotImplementedException();
        public void CancelKeepAlive() => throw new NotImplementedException();
        public void Purge() => throw new NotImplementedException();
        public bool TryItem(string Name, out object RobotsItem) => throw new NotImplementedException();
    }

    /// <summary>
    /// A real robot entry. Its connection status is what the network reports; SetConnectionStatus
    /// stands for that report and raises OnConnectionStatusChange.
    /// </summary>
    public class RealRobot : NeighborhoodItem, FRCRNRealRobot, FRCRNRobot
    {
        private RobotServer robotServer;

        public RealRobot(string pathName, string name, string ipAddress) : base(name, pathName)
        {
            this.IPAddress = ipAddress;
            this.ConnectionStatus = FRERNConnectionStatusConstants.frRNUnavailable;
        }

        public string IPAddress { get; }
        public FRERNConnectionStatusConstants ConnectionStatus { get; private set; }
        public bool AutoReconnectEnable { get; set; }
        public bool HeartbeatEnable { get; set; }
        public int HeartbeatPeriod { get; set; }
        public bool KeepAliveEnable { get; set; }
        public int KeepAliveDuration { get; set; }

        /// <summary>The robot's PC server, one for the robot entry.</summary>
        public object RobotServer => this.robotServer ?? (this.robotServer = new RobotServer(this));

        public event _IRNRobotEvents_OnConnectionStatusChangeEventHandler OnConnectionStatusChange;

        public void SetConnectionStatus(FRERNConnectionStatusConstants status)
        {
            this.ConnectionStatus = status;
            this.OnConnectionStatusChange?.Invoke(status);
        }

        public void Copy() => throw new NotImplementedException();
    }
}
