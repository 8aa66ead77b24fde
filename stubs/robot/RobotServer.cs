// Stand-in for the robot controller's PC interface: the robot's PC server (FRCRobot) with the
// programs the robot has loaded, their variables, scattered access, packet events and alarms.
namespace RobotStub
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using QuaneMex;
    using QuaneMexNeighborhood;

    public class RobotServer : FRCRobot
    {
        private readonly RealRobot robot;
        private readonly List<PacketEvent> packetEvents = new List<PacketEvent>();
        private readonly LoadedPrograms programs = new LoadedPrograms();
        private readonly AlarmList alarms = new AlarmList();

        /// <summary>What the robot received: the values of each committed update, by variable name.</summary>
        public readonly List<Dictionary<string, object>> Received = new List<Dictionary<string, object>>();

        public RobotServer(RealRobot robot)
        {
            this.robot = robot;
            foreach (IGrouping<string, string[]> program in ProgramList().GroupBy(line => line[0]))
            {
                this.LoadProgram(program.Key, program.Select(line => line[1]));
            }
        }

        /// <summary>The plain list programs.txt: a program name and one of its variable names a line.</summary>
        public static IEnumerable<string[]> ProgramList()
        {
            using (StreamReader reader = new StreamReader(typeof(RobotServer).Assembly.GetManifestResourceStream("programs.txt")))
            {
                string[] lines = reader.ReadToEnd().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
                return lines.Where(line => !line.StartsWith("#")).Select(line => line.Trim().Split(' ')).ToList();
            }
        }

        /// <summary>Loads a program onto the robot; variables of an earlier load are no longer valid.</summary>
        public void LoadProgram(string name, IEnumerable<string> variableNames) => this.programs.Load(new LoadedProgram(name, variableNames));

        /// <summary>A packet from the robot's KAREL program reaches every packet event for that subsystem.</summary>
        public void SendPacket(params object[] body)
        {
            foreach (PacketEvent packetEvent in this.packetEvents.Where(item => item.Accepts(FREPacketEventConstants.frSSC_KAREL)).ToList())
            {
                packetEvent.Raise(new Packet(body));
            }
        }

        public void RaiseAlarm(string mnemonic, string message) => this.alarms.Raise(new Alarm(mnemonic, message));

        public FRCPrograms Programs => this.programs;
        public bool IsConnected => this.robot.ConnectionStatus == FRERNConnectionStatusConstants.frRNConnected;
        public FRCAlarms Alarms => this.alarms;

        public FRCPacketEvent CreatePacketEvent(object SubSystemCode, object RequestCode, object PacketID)
        {
            PacketEvent packetEvent = new PacketEvent(SubSystemCode);
            this.packetEvents.Add(packetEvent);
            return packetEvent;
        }

        public FRCScatteredAccess CreateScatteredAccess(ref object[] ObjectList) => new ScatteredAccess(this, ObjectList.Cast<ProgramVar>().ToArray());

        /// <summary>
        /// Connect, PostAlarm, Load, KCL and the other members from here down throw
        /// NotImplementedException in this stub, whereas the robot server of the controller's PC
        /// interface carries them out. IsConnected here only reads the connection status of the
        /// RealRobot passed to the constructor.
        /// </summary>
        public void Connect(string HostName) => throw new NotImplementedException();
        public void PostAlarm(FREAlarmSeverityConstants ErrorSeverity, int ErrorFacility, int ErrorNumber, int CauseFacility, int CauseNumber, ref object[] ArgumentsForError) => throw new NotImplementedException();
        public void Load(string FileName, FRELoadOptionConstants Option) => throw new NotImplementedException();
        public void OfflineConnect(object HostName, object MDPath, object FRSPath, object IgnoreVersion) => throw new NotImplementedException();
        public FRCRobotErrorInfo GetErrorInfo() => throw new NotImplementedException();
        public void EventLoggerConnect() => throw new NotImplementedException();
        public void KCL(string Command, bool Wait) => throw new NotImplementedException();
        public void SPRUNCMD(string FileName) => throw new NotImplementedException();
        public void OutputDebugMessage(string Message) => throw new NotImplementedException();
        public void ConnectEx(string HostName, bool NoWait, int NumRetries, int Period) => throw new NotImplementedException();
        public FRCIndPosition CreateIndependentPosition(FREGroupBitMaskConstants GroupBitMask) => throw new NotImplementedException();
    }

    public class LoadedPrograms : FRCPrograms
    {
        private readonly Dictionary<string, LoadedProgram> programs = new Dictionary<string, LoadedProgram>();

        internal void Load(LoadedProgram program) => this.programs[program.Name] = program;

        internal bool Holds(ProgramVar variable) => this.programs.TryGetValue(variable.Program.Name, out LoadedProgram program) && program == variable.Program && program.Holds(variable);

        public IProgram this[object Name, object NewReference, object AccessMode, object RejectMode] =>
            this.programs.TryGetValue((string)Name, out LoadedProgram program) ? program : throw new COMException("Program not loaded: " + Name, (int)FRERobotErrors.frProgramNotLoaded);

        /// <summary>
        /// Enumerating, adding and removing programs throw NotImplementedException in this stub,
        /// unlike the interface's program collection, which supports them. Programs can be reached
        /// only by name through the indexer.
        /// </summary>
        public IEnumerator GetEnumerator() => throw new NotImplementedException();
        public IProgram Add(string Name, FREProgramTypeConstants Type) => throw new NotImplementedException();
        public void Remove(string Name) => throw new NotImplementedException();
        public bool TryItem(string Name, object NewReference, object AccessMode, object RejectMode, out IProgram Program) => throw new NotImplementedException();
    }

    public class LoadedProgram : IProgram
    {
        private readonly ProgramVars variables;

        /// <summary>The values the robot holds, by variable name.</summary>
        public readonly Dictionary<string, object> Memory = new Dictionary<string, object>();

        public LoadedProgram(string name, IEnumerable<string> variableNames)
        {
            this.Name = name;
            this.variables = new ProgramVars(variableNames.Select(variableName => new ProgramVar(this, variableName)));
        }

        public string Name { get; }
        public FRCVars Variables => this.variables;

        internal bool Holds(ProgramVar variable) => this.variables.Holds(variable);

        public bool get_IgnoreAbort(FRETaskIgnoreConstants IgnoreConstant) => throw new NotImplementedException();
        public void set_IgnoreAbort(FRETaskIgnoreConstants IgnoreConstant, bool IgnoreAbort) => throw new NotImplementedException();
        public bool get_IgnorePause(FRETaskIgnoreConstants IgnoreConstant) => throw new NotImplementedException();
        public void set_IgnorePause(FRETaskIgnoreConstants IgnoreConstant, bool IgnorePause) => throw new NotImplementedException();
        public void ReOpen(FREAccessModeConstants AccessMode, FRERejectModeConstants RejectMode) => throw new NotImplementedException();
        public void Save(string FileName, object Option, object SaveClass) => throw new NotImplementedException();
    }

    public class ProgramVars : FRCVars
    {
        private readonly Dictionary<string, ProgramVar> variables;

        public ProgramVars(IEnumerable<ProgramVar> variables) => this.variables = variables.ToDictionary(variable => variable.Name);

        internal bool Holds(ProgramVar variable) => this.variables.TryGetValue(variable.Name, out ProgramVar held) && held == variable;

        public object this[object Name, object Index] =>
            this.variables.TryGetValue((string)Name, out ProgramVar variable) ? variable : throw new COMException("Unknown variable: " + Name, (int)FRERobotErrors.frInvVarName);

        public IEnumerator GetEnumerator() => throw new NotImplementedException();
    }

    /// <summary>
    /// A program variable. With NoUpdate set, a value is held here until a scattered access
    /// commits it; without, it goes to the robot at once.
    /// </summary>
    public class ProgramVar : FRCVar
    {
        private bool isHeld;
        private object held;

        public ProgramVar(LoadedProgram program, string name)
        {
            this.Program = program;
            this.Name = name;
        }

        public LoadedProgram Program { get; }
        public string Name { get; }
        public bool NoUpdate { get; set; }

        public object Value
        {
            get => this.isHeld ? this.held : (this.Program.Memory.TryGetValue(this.Name, out object value) ? value : null);
            set
            {
                if (this.NoUpdate)
                {
                    this.held = value;
                    this.isHeld = true;
                }
                else this.Program.Memory[this.Name] = value;
            }
        }

        internal object Commit()
        {
            object value = this.Program.Memory[this.Name] = this.Value;
            this.isHeld = false;
            return value;
        }
    }

    public class ScatteredAccess : FRCScatteredAccess
    {
        private readonly RobotServer robotServer;
        private readonly ProgramVar[] variables;

        public ScatteredAccess(RobotServer robotServer, ProgramVar[] variables)
        {
            this.robotServer = robotServer;
            this.variables = variables;
        }

        /// <summary>Commits the held values of all variables together, or none when one is no longer loaded.</summary>
        public void Update()
        {
            ProgramVar stale = this.variables.FirstOrDefault(variable => !((LoadedPrograms)this.robotServer.Programs).Holds(variable));
            if (stale != null)
            {
                throw new COMException("Variable is no longer valid: " + stale.Name, (int)FRERobotErrors.frObjectNotValid);
            }
            Dictionary<string, object> received = new Dictionary<string, object>();
            foreach (ProgramVar variable in this.variables)
            {
                received[variable.Name] = variable.Commit();
            }
            this.robotServer.Received.Add(received);
        }

        public void Refresh() => throw new NotImplementedException();
    }
}
