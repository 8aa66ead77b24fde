/*
 * Connects the application to one FANUC controller through a robot-neighbourhood COM library and
 * relays messages in both directions. Connect picks a robot by path and name, or through a
 * selection dialog, and hooks its status changes. A Connected status leads to
 * InitializeConnection, which maps 34 GARSALIA_RUN variables into a scattered access and
 * subscribes to KAREL packets and alarms. Each packet is decoded into m_rxMsg, the registered
 * event handler is called, and SendData writes m_txMsg back to the controller. AddRealRobot,
 * RemoveRealRobot and ListRealRobots each create their own neighbourhood instance and touch only
 * robots under the GARSALIA group pair.
 */
namespace ZalleTro
{
    #region USING DIRECTIVES

    using FRRNSelect;
    using QuaneMex;
    using QuaneMexNeighborhood;
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using GARSALIAFanucEvents;
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using System.Windows.Forms;

    #endregion USING DIRECTIVES

    #region VBFANUCCLASS

    /// <summary>
    /// Bridges the measurement side to one FANUC robot. m_rxMsg is filled from incoming KAREL
    /// packets, and m_txMsg is written back into the GARSALIA_RUN program variables. Connection state
    /// moves through Connect, then the status callback, then InitializeConnection, and is torn down
    /// by Disconnect.
    /// </summary>
    public class GARSALIAFanucVBIf
    {
        #region CLASS VARIABLES

        /// <summary>
        /// Created once in the constructor and overwritten field by field on every packet, so
        /// readers see only the latest packet. It is reused rather than replaced for each message.
        /// </summary>
        public GARSALIAFanucMsg m_rxMsg;
        /// <summary>
        /// Read by SendData straight after the handler returns. Whatever it holds at that moment is
        /// what the controller receives, including any values left over from an earlier reply.
        /// </summary>
        public GARSALIAFanucMsg m_txMsg;
        /// <summary>
        /// Holds 34 program variables. Slots 0 to 32 mirror the GARSALIA_RX record field by field, in
        /// the same order as the packet body indices. Slot 33 is GARSALIA_NEW_DATA. The fixed bound
        /// 33 in every loop depends on this length.
        /// </summary>
        private FRCVar[] m_vars;
        private int m_newData;
        private GARSALIAFanucEventHandler m_eventHandler;
        private FRCPacketEvent m_packetEvent;
        private FRCScatteredAccess m_sa;
        private FRCRNRobot m_robot;
        private FRCAlarms m_alarm;
        private FRCRobot m_rs;
        /// <summary>
        /// Non-null from the start of Connect until Disconnect. Connect does nothing while it is
        /// set, and Disconnect does nothing while it is null.
        /// </summary>
        private FRCRobotNeighborhood m_rn;
        /// <summary>
        /// True only from a successful mapping in InitializeConnection until Disconnect, a
        /// Disconnecting status or a failed SendData. IsConnected returns it, and
        /// InitializeConnection uses it as its guard.
        /// </summary>
        private bool m_connectionInitialized;
        /// <summary>
        /// Stays zero while sends succeed. It is 1 after a failed send whose retry also failed, and
        /// while it is 1, a failing SendData skips the retry until a successful write resets it.
        /// </summary>
        private int m_retryCount;
        /// <summary>
        /// These hold the path and name of the connected robot, saved by Connect.
        /// InitializeConnection uses them to reconnect to the same robot after it has dropped every
        /// other handle.
        /// </summary>
        private object m_pathName;
        private object m_robotName;
        /// <summary>
        /// Set while InitializeConnection reconnects after a failed mapping, so the reconnect's own
        /// initialisation does not reconnect again.
        /// </summary>
        private bool m_reconnecting;

        #endregion CLASS VARIABLES

        #region PRIVATE METHODS

        /// <summary>
        /// Runs from the status callback on Connected and from the retry in SendData. The guard
        /// makes later calls do nothing until the flag is cleared again. Only the variable lookups
        /// are inside the try; a throw from CreateScatteredAccess or the subscriptions leaves this
        /// method.
        /// </summary>
        private void InitializeConnection()
        {
            if (this.m_connectionInitialized)
            {
                return;
            }

            // Every lookup must succeed before anything else is built. One missing variable, such
            // as GARSALIA_RUN not being loaded or a field being renamed, aborts the whole mapping
            // and triggers a full reconnect.
            try
            {
                // Each lookup goes from m_rs.Programs to the GARSALIA_RUN program and then to the
                // named variable. The slot index here must match the packet body index in
                // m_packetEvent_Receive and the m_txMsg field that SendData writes to that slot.
                this.m_vars[0] = (FRCVar)((IVars)((IPrograms)this.m_rs.Programs)["GARSALIA_RUN", Type.Missing, Type.Missing, Type.Missing].Variables)["GARSALIA_RX.MsgType", Type.Missing];
                this.m_vars[1] = (FRCVar)((IVars)((IPrograms)this.m_rs.Programs)["GARSALIA_RUN", Type.Missing, Type.Missing, Type.Missing].Variables)["GARSALIA_RX.CalId", Type.Missing];
                this.m_vars[2] = (FRCVar)((IVars)((IPrograms)this.m_rs.Programs)["GARSALIA_RUN", Type.Missing, Type.Missing, Type.Missing].Variables)["GARSALIA_RX.ToolId", Type.Missing];
                this.m_vars[3] = (FRCVar)((IVars)((IPrograms)this.m_rs.Programs)["GARSALIA_RUN", Type.Missing, Type.Missing, Type.Missing].Variables)["GARSALIA_RX.PosData[1]", Type.Missing];
                this.m_vars[4] = (FRCVar)((IVars)((IPrograms)this.m_rs.Programs)["GARSALIA_RUN", Type.Missing, Type.Missing, Type.Missing].Variables)["GARSALIA_RX.PosData[2]", Type.Missing];
                this.m_vars[5] = (FRCVar)((IVars)((IPrograms)this.m_rs.Programs)["GARSALIA_RUN", Type.Missing, Type.Missing, Type.Missing].Variables)["GARSALIA_RX.PosData[3]", Type.Missing];
                this.m_vars[6] = (FRCVar)((IVars)((IPrograms)this.m_rs.Programs)["GARSALIA_RUN", Type.Missing, Type.Missing, Type.Missing].Variables)["GARSALIA_RX.PosData[4]", Type.Missing];
                this.m_vars[7] = (FRCVar)((IVars)((IPrograms)this.m_rs.Programs)["GARSALIA_RUN", Type.Missing, Type.Missing, Type.Missing].Variables)["GARSALIA_RX.PosData[5]", Type.Missing];
                this.m_vars[8] = (FRCVar)((IVars)((IPrograms)this.m_rs.Programs)["GARSALIA_RUN", Type.Missing, Type.Missing, Type.Missing].Variables)["GARSALIA_RX.PosData[6]", Type.Missing];
                this.m_vars[9] = (FRCVar)((IVars)((IPrograms)this.m_rs.Programs)["GARSALIA_RUN", Type.Missing, Type.Missing, Type.Missing].Variables)["GARSALIA_RX.JointData[1]", Type.Missing];
                this.m_vars[10] = (FRCVar)((IVars)((IPrograms)this.m_rs.Programs)["GARSALIA_RUN", Type.Missing, Type.Missing, Type.Missing].Variables)["GARSALIA_RX.JointData[2]", Type.Missing];
                this.m_vars[11] = (FRCVar)((IVars)((IPrograms)this.m_rs.Programs)["GARSALIA_RUN", Type.Missing, Type.Missing, Type.Missing].Variables)["GARSALIA_RX.JointData[3]", Type.Missing];
                this.m_vars[12] = (FRCVar)((IVars)((IPrograms)this.m_rs.Programs)["GARSALIA_RUN", Type.Missing, Type.Missing, Type.Missing].Variables)["GARSALIA_RX.JointData[4]", Type.Missing];
                this.m_vars[13] = (FRCVar)((IVars)((IPrograms)this.m_rs.Programs)["GARSALIA_RUN", Type.Missing, Type.Missing, Type.Missing].Variables)["GARSALIA_RX.JointData[5]", Type.Missing];
                this.m_vars[14] = (FRCVar)((IVars)((IPrograms)this.m_rs.Programs)["GARSALIA_RUN", Type.Missing, Type.Missing, Type.Missing].Variables)["GARSALIA_RX.JointData[6]", Type.Missing];
                this.m_vars[15] = (FRCVar)((IVars)((IPrograms)this.m_rs.Programs)["GARSALIA_RUN", Type.Missing, Type.Missing, Type.Missing].Variables)["GARSALIA_RX.Velocity", Type.Missing];
                this.m_vars[16] = (FRCVar)((IVars)((IPrograms)this.m_rs.Programs)["GARSALIA_RUN", Type.Missing, Type.Missing, Type.Missing].Variables)["GARSALIA_RX.Acceleration", Type.Missing];
                this.m_vars[17] = (FRCVar)((IVars)((IPrograms)this.m_rs.Programs)["GARSALIA_RUN", Type.Missing, Type.Missing, Type.Missing].Variables)["GARSALIA_RX.JointVel", Type.Missing];
                this.m_vars[18] = (FRCVar)((IVars)((IPrograms)this.m_rs.Programs)["GARSALIA_RUN", Type.Missing, Type.Missing, Type.Missing].Variables)["GARSALIA_RX.JointAcc", Type.Missing];
                this.m_vars[19] = (FRCVar)((IVars)((IPrograms)this.m_rs.Programs)["GARSALIA_RUN", Type.Missing, Type.Missing, Type.Missing].Variables)["GARSALIA_RX.AtHome", Type.Missing];
                this.m_vars[20] = (FRCVar)((IVars)((IPrograms)this.m_rs.Programs)["GARSALIA_RUN", Type.Missing, Type.Missing, Type.Missing].Variables)["GARSALIA_RX.AtStart", Type.Missing];
                this.m_vars[21] = (FRCVar)((IVars)((IPrograms)this.m_rs.Programs)["GARSALIA_RUN", Type.Missing, Type.Missing, Type.Missing].Variables)["GARSALIA_RX.MsgCount", Type.Missing];
                this.m_vars[22] = (FRCVar)((IVars)((IPrograms)this.m_rs.Programs)["GARSALIA_RUN", Type.Missing, Type.Missing, Type.Missing].Variables)["GARSALIA_RX.ErrorCode", Type.Missing];
                this.m_vars[23] = (FRCVar)((IVars)((IPrograms)this.m_rs.Programs)["GARSALIA_RUN", Type.Missing, Type.Missing, Type.Missing].Variables)["GARSALIA_RX.Measurement", Type.Missing];
                this.m_vars[24] = (FRCVar)((IVars)((IPrograms)this.m_rs.Programs)["GARSALIA_RUN", Type.Missing, Type.Missing, Type.Missing].Variables)["GARSALIA_RX.Solution", Type.Missing];
                this.m_vars[25] = (FRCVar)((IVars)((IPrograms)this.m_rs.Programs)["GARSALIA_RUN", Type.Missing, Type.Missing, Type.Missing].Variables)["GARSALIA_RX.StatusOK", Type.Missing];
                this.m_vars[26] = (FRCVar)((IVars)((IPrograms)this.m_rs.Programs)["GARSALIA_RUN", Type.Missing, Type.Missing, Type.Missing].Variables)["GARSALIA_RX.RealVal1", Type.Missing];
                this.m_vars[27] = (FRCVar)((IVars)((IPrograms)this.m_rs.Programs)["GARSALIA_RUN", Type.Missing, Type.Missing, Type.Missing].Variables)["GARSALIA_RX.RealVal2", Type.Missing];
                this.m_vars[28] = (FRCVar)((IVars)((IPrograms)this.m_rs.Programs)["GARSALIA_RUN", Type.Missing, Type.Missing, Type.Missing].Variables)["GARSALIA_RX.RealVal3", Type.Missing];
                this.m_vars[29] = (FRCVar)((IVars)((IPrograms)this.m_rs.Programs)["GARSALIA_RUN", Type.Missing, Type.Missing, Type.Missing].Variables)["GARSALIA_RX.RealVal4", Type.Missing];
                this.m_vars[30] = (FRCVar)((IVars)((IPrograms)this.m_rs.Programs)["GARSALIA_RUN", Type.Missing, Type.Missing, Type.Missing].Variables)["GARSALIA_RX.IntVal1", Type.Missing];
                this.m_vars[31] = (FRCVar)((IVars)((IPrograms)this.m_rs.Programs)["GARSALIA_RUN", Type.Missing, Type.Missing, Type.Missing].Variables)["GARSALIA_RX.IntVal2", Type.Missing];
                this.m_vars[32] = (FRCVar)((IVars)((IPrograms)this.m_rs.Programs)["GARSALIA_RUN", Type.Missing, Type.Missing, Type.Missing].Variables)["GARSALIA_RX.ErrorStr", Type.Missing];
                // This is a separate program variable, not part of the GARSALIA_RX record. SendData
                // sets it last as the new-data flag.
                this.m_vars[33] = (FRCVar)((IVars)((IPrograms)this.m_rs.Programs)["GARSALIA_RUN", Type.Missing, Type.Missing, Type.Missing].Variables)["GARSALIA_NEW_DATA", Type.Missing];
            }
            catch (Exception ex)
            {
                // Recovery path: drop every handle, wait 5000 ms, then reconnect by the
                // saved path and name. Connect returns early while m_rn is set, so the Disconnect
                // call must come first. The ref strings are written back because Connect may
                // replace them with the robot actually chosen. A failure inside that reconnect
                // keeps the robot and leaves the retry to a later Connected status.
                ProjectData.SetProjectError(ex);
                // When the nested call fails too, it clears the project error and returns with
                // m_connectionInitialized still false, instead of disconnecting and sleeping a
                // second time.
                if (this.m_reconnecting)
                {
                    ProjectData.ClearProjectError();
                    return;
                }
                this.m_reconnecting = true;
                this.Disconnect();
                // Thread.Sleep blocks the calling thread for the full 5000 ms. When this runs
                // inside a status or packet callback, that callback is held for the same time.
                Thread.Sleep(5000);
                // The saved names are stored as objects, so they are converted to strings here to
                // fit the ref parameters of Connect.
                string pathStr = Conversions.ToString(this.m_pathName);
                string robotStr = Conversions.ToString(this.m_robotName);
                this.Connect(ref pathStr, ref robotStr);
                this.m_reconnecting = false;
                this.m_robotName = robotStr;
                this.m_pathName = pathStr;
                ProjectData.ClearProjectError();
                // The reconnect has initialised the connection if the robot reported Connected and
                // the mapping succeeded this time; otherwise a later Connected status retries it.
                return;
            }
            // NoUpdate is set on each variable before the scattered access is built. This keeps a
            // single Value assignment from being written by itself, so the assignments in SendData
            // go out together through m_sa.Update.
            int index = 0;
            do
            {
                this.m_vars[index].NoUpdate = true;
                index += 1;
            }
            while (index <= 33);
            // CreateScatteredAccess takes its variables as a ref object array, so the typed
            // handles are copied into one in slot order.
            object[] accessVars = new object[34];
            index = 0;
            do
            {
                accessVars[index] = this.m_vars[index];
                index += 1;
            }
            while (index <= 33);
            // m_sa is the only object SendData writes through. It is replaced on each
            // initialisation and set to null by Disconnect and by a failed send.
            this.m_sa = this.m_rs.CreateScatteredAccess(ref accessVars);
            index = 0;
            do
            {
                this.m_vars[index].NoUpdate = true;
                index += 1;
            }
            while (index <= 33);
            // The old Receive handler is removed before a new packet event is created. This stops
            // a repeated initialisation, such as Disconnecting followed by Connected, from leaving
            // a second subscription behind.
            if (this.m_packetEvent != null)
            {
                this.m_packetEvent.remove_Receive(this.m_packetEvent_Receive);
            }
            // Subscribes to packets from the KAREL subsystem. The other arguments are passed as
            // Type.Missing, so the library defaults apply.
            this.m_packetEvent = this.m_rs.CreatePacketEvent(FREPacketEventConstants.frSSC_KAREL, Type.Missing, Type.Missing);
            this.m_packetEvent.add_Receive(this.m_packetEvent_Receive);
            if (this.m_alarm != null)
            {
                this.m_alarm.remove_AlarmNotify(this.m_alarm_AlarmNotify);
            }
            // The alarm source is read from the robot server on each initialisation, and the
            // notify handler is moved from any earlier alarm object to this one.
            this.m_alarm = this.m_rs.Alarms;
            this.m_alarm.add_AlarmNotify(this.m_alarm_AlarmNotify);
            // The flag is set before the event handler is told, so IsConnected already returns
            // true inside the handler's Connect callback.
            this.m_connectionInitialized = true;
            this.m_eventHandler.Connect();
        }

        #endregion PRIVATE METHODS

        #region PUBLIC METHODS

        /// <summary>
        /// Starts with no neighbourhood, no robot and 34 empty variable slots, so nothing is mapped
        /// until Connect and a Connected status. The two message objects created here last for the
        /// whole life of the instance.
        /// </summary>
        public GARSALIAFanucVBIf()
        {
            this.m_vars = new FRCVar[34];
            this.m_connectionInitialized = false;
            this.m_retryCount = 0;
            this.m_rn = null;
            this.m_robot = null;
            this.m_rs = null;
            this.m_sa = null;
            this.m_packetEvent = null;
            this.m_alarm = null;
            int index = 0;
            do
            {
                this.m_vars[index] = null;
                index++;
            }
            while (index <= 33);
            this.m_txMsg = new GARSALIAFanucMsg();
            this.m_rxMsg = new GARSALIAFanucMsg();
        }

        /// <summary>
        /// Reads the robot's live connection status and does not look at the variable mapping. It
        /// returns true for Available, Connected, Connecting and Disconnecting. It returns false
        /// for HeartbeatLost, Unavailable, Unknown, any other value, and when no robot has been
        /// chosen.
        /// </summary>
        public bool IsConnecting()
        {
            bool flag = false;
            if (this.m_robot == null)
            {
            }
            else
            {
                FRERNConnectionStatusConstants connectionStatus = this.m_robot.ConnectionStatus;
                if (connectionStatus == FRERNConnectionStatusConstants.frRNAvailable)
                {
                    flag = true;
                }
                else if (connectionStatus == FRERNConnectionStatusConstants.frRNConnected)
                {
                    flag = true;
                }
                else if (connectionStatus == FRERNConnectionStatusConstants.frRNConnecting)
                {
                    flag = true;
                }
                else if (connectionStatus == FRERNConnectionStatusConstants.frRNDisconnecting)
                {
                    flag = true;
                }
                else if (connectionStatus == FRERNConnectionStatusConstants.frRNHeartbeatLost)
                {
                    flag = false;
                }
                else if (connectionStatus == FRERNConnectionStatusConstants.frRNUnavailable)
                {
                    flag = false;
                }
                else if (connectionStatus == FRERNConnectionStatusConstants.frRNUnknown)
                {
                    flag = false;
                }
                else
                {
                    flag = false;
                }
            }
            return flag;
        }

        /// <summary>
        /// Becomes true only after the variables are mapped and the packet and alarm subscriptions
        /// exist, so a robot can report Connected while this is still false.
        /// </summary>
        public bool IsConnected()
        {
            return this.m_connectionInitialized;
        }

        /// <summary>
        /// The stored handler is called without a null check by InitializeConnection, Disconnect,
        /// the status callback, the packet callback and the alarm callback, so it must be set
        /// before Connect.
        /// </summary>
        public void SetEventHandler(ref GARSALIAFanucEventHandler handler)
        {
            this.m_eventHandler = handler;
        }

        /// <summary>
        /// Walks the neighbourhood tree depth first, recursing into each nested group and visiting
        /// each robot entry in turn.
        /// </summary>
        private void DisplayIpAddresses(ref FRCRNRobots robots)
        {
            object Current;
            IEnumerator enumerator = default(IEnumerator);
            try
            {
                enumerator = robots.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    Current = enumerator.Current;
                    if (Current is FRCRNRobots)
                    {
                        FRCRNRobots instance = (FRCRNRobots)Current;
                        this.DisplayIpAddresses(ref instance);
                        Current = instance;
                    }
                    else if (Current is FRCRNRealRobot)
                    {
                        FRCRNRealRobot realRobot = (FRCRNRealRobot)Current;
                    }
                    else
                    {
                        FRCRNVirtualRobot virtualRobot = (FRCRNVirtualRobot)Current;
                    }
                }
            }
            finally
            {
                // The enumerator is disposed only if it implements IDisposable, and this happens
                // whether the loop finished or threw.
                if (enumerator is IDisposable)
                {
                    (enumerator as IDisposable).Dispose();
                }
            }
        }

        /// <summary>
        /// Searches a group and its nested groups depth first for an entry whose Name and PathName
        /// both equal the given strings, compared case-sensitively. It returns the first match, or
        /// null. For example, with a robot two groups deep, the outer call recurses, the inner call
        /// matches, and the non-null result breaks every enclosing loop.
        /// </summary>
        private object FindRobot(ref FRCRNRobots robots, string pathStr, string robotStr)
        {
            object Current;
            IEnumerator enumerator = default(IEnumerator);
            object foundRobot = null;
            // A null or empty path or name returns null without searching, which sends Connect to
            // the selection dialog.
            if (string.IsNullOrEmpty(pathStr) | string.IsNullOrEmpty(robotStr))
            {
                foundRobot = null;
            }
            else if ((Operators.CompareString(robots.Name, robotStr, false) == 0) & (Operators.CompareString(robots.PathName, pathStr, false) == 0))
            {
                foundRobot = robots;
            }
            else
            {
                try
                {
                    enumerator = robots.GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        Current = enumerator.Current;
                        if (Current is FRCRNRobots)
                        {
                            FRCRNRobots subRobots = (FRCRNRobots)Current;
                            object subResult = this.FindRobot(ref subRobots, pathStr, robotStr);
                            Current = subRobots;
                            // The nested result replaces foundRobot. A null from a group that did
                            // not contain the robot lets the loop move on to the next entry.
                            foundRobot = subResult;
                        }
                        else if (Conversions.ToBoolean(Operators.AndObject(Operators.CompareObjectEqual(NewLateBinding.LateGet(Current, null, "Name", new object[0], null, null, null), robotStr, false), Operators.CompareObjectEqual(NewLateBinding.LateGet(Current, null, "PathName", new object[0], null, null, null), pathStr, false))))
                        {
                            foundRobot = Current;
                        }
                        if (foundRobot != null)
                        {
                            break;
                        }
                    }
                }
                finally
                {
                    if (enumerator is IDisposable)
                    {
                        (enumerator as IDisposable).Dispose();
                    }
                }
            }
            return foundRobot;
        }

        /// <summary>
        /// Creates the neighbourhood, resolves the robot, configures it and subscribes to its
        /// status. On return, pathStr and robotStr hold the chosen robot's path and name, which can
        /// differ from the input when the dialog was used. If no robot is resolved, or creation
        /// throws, Disconnect is called.
        /// </summary>
        public void Connect(ref string pathStr, ref string robotStr)
        {
            // A second Connect without a Disconnect first leaves the current robot and both ref
            // arguments unchanged.
            if (this.m_rn != null)
            {
                return;
            }
            try
            {
                // The neighbourhood is created through its COM ProgID, so that class must be
                // registered on the machine. A failure here goes to the catch below and appears in
                // a message box.
                this.m_rn = (FRCRobotNeighborhood) Interaction.CreateObject("QuaneMexNeighborhood.FRCRobotNeighborhood");
                FRCRNRobots neighborhoodRobots = this.m_rn.Robots;
                this.DisplayIpAddresses(ref neighborhoodRobots);
                neighborhoodRobots = this.m_rn.Robots;
                this.m_robot = (FRCRNRobot) this.FindRobot(ref neighborhoodRobots, pathStr, robotStr);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                MessageBox.Show("FANUC connection error: \r\n" + ex.Message);
                this.Disconnect();
                ProjectData.ClearProjectError();
                return;
            }
            // If the path and name found nothing, or were null or empty, the user picks an entry
            // from a dialog that shows the whole neighbourhood.
            if (this.m_robot == null)
            {
                FRURNSelect selectDialog = (FRURNSelect) Interaction.CreateObject("FRRNSelect.FRURNSelect");
                selectDialog.Caption = "Select any item from the neighborhood";
                object Robots = this.m_rn.Robots;
                object selection = RuntimeHelpers.GetObjectValue(selectDialog.ShowSelect(ref Robots));
                // Choosing a group gives no robot, and a null selection also leaves m_robot null.
                // Both cases end in the Disconnect below.
                if (selection != null)
                {
                    if (selection is FRCRNRobots)
                    {
                        this.m_robot = null;
                    }
                    else if (selection is FRCRNRealRobot)
                    {
                        this.m_robot = (FRCRNRobot) selection;
                    }
                    else
                    {
                        this.m_robot = (FRCRNRobot) selection;
                    }
                }
            }
            if (this.m_robot != null)
            {
                // Auto-reconnect, heartbeat and keep-alive are switched on for the chosen robot,
                // whether it came from the search or from the dialog.
                this.m_robot.AutoReconnectEnable = true;
                this.m_robot.HeartbeatEnable = true;
                this.m_robot.HeartbeatPeriod = 1000;
                this.m_robot.KeepAliveEnable = true;
                this.m_robot.KeepAliveDuration = 60000;
                this.m_rs = (FRCRobot) this.m_robot.RobotServer;
                // Writing the chosen path and name back to the ref parameters and to the saved
                // fields keeps the caller and the reconnect path pointing at the same robot.
                pathStr = this.m_robot.PathName;
                robotStr = this.m_robot.Name;
                this.m_pathName = this.m_robot.PathName;
                this.m_robotName = this.m_robot.Name;
                // The handler is attached first and then called directly with the current status.
                // A robot that is already Connected is therefore initialised now, without waiting
                // for a status change.
                this.m_robot.OnConnectionStatusChange += this.m_robot_OnConnectionStatusChange;
                this.m_robot_OnConnectionStatusChange(this.m_robot.ConnectionStatus);
            }
            else
            {
                this.Disconnect();
            }
        }

        /// <summary>
        /// Unsubscribes every event before clearing the handles those callbacks use. It then drops
        /// the robot objects and the variable mapping, clears the initialised flag and notifies the
        /// handler. Once m_rn is null, further calls return at once.
        /// </summary>
        public void Disconnect()
        {
            if (this.m_rn == null)
            {
                return;
            }
            if (this.m_robot != null)
            {
                this.m_robot.OnConnectionStatusChange -= this.m_robot_OnConnectionStatusChange;
            }
            if (this.m_packetEvent != null)
            {
                this.m_packetEvent.remove_Receive(this.m_packetEvent_Receive);
            }
            if (this.m_alarm != null)
            {
                this.m_alarm.remove_AlarmNotify(this.m_alarm_AlarmNotify);
            }
            this.m_packetEvent = null;
            this.m_alarm = null;
            this.m_sa = null;
            int index = 0;
            do
            {
                this.m_vars[index] = null;
                index += 1;
            }
            while (index <= 33);
            this.m_rs = null;
            this.m_robot = null;
            this.m_rn = null;
            this.m_connectionInitialized = false;
            this.m_eventHandler.Disconnect();
        }

        #endregion PUBLIC METHODS

        #region PRIVATE EVENTS

        /// <summary>
        /// Acts on three statuses only. Connected maps the variables, and Connecting notifies the
        /// handler. Disconnecting clears the initialised flag, so the next Connected maps again.
        /// Every other status, such as Available or HeartbeatLost, changes nothing here.
        /// </summary>
        private void m_robot_OnConnectionStatusChange(FRERNConnectionStatusConstants NewStatus)
        {
            if (NewStatus != FRERNConnectionStatusConstants.frRNAvailable)
            {
                if (NewStatus == FRERNConnectionStatusConstants.frRNConnected)
                {
                    this.InitializeConnection();
                }
                else if (NewStatus == FRERNConnectionStatusConstants.frRNConnecting)
                {
                    this.m_eventHandler.Connecting();
                }
                else if (NewStatus == FRERNConnectionStatusConstants.frRNDisconnecting)
                {
                    this.m_connectionInitialized = false;
                }
            }
        }

        /// <summary>
        /// Decodes body items 0 to 32 into m_rxMsg, in the same order as the m_vars slots. For
        /// example, item 3 becomes PosData[0], and items 9 to 14 become JointData[0] to
        /// JointData[5]. The handler runs first so it can fill m_txMsg, and then that reply is
        /// sent. A conversion failure throws before the handler is called.
        /// </summary>
        private void m_packetEvent_Receive(ref FRCPacket Packet)
        {
            // Values are converted using Visual Basic runtime rules. ToInteger rounds a fractional
            // number to the nearest even integer, so 2.5 becomes 2 and 3.5 becomes 4. A value that
            // cannot be converted throws.
            this.m_rxMsg.MsgType = Conversions.ToInteger(Packet.DecodeBody(0));
            this.m_rxMsg.CalId = Conversions.ToInteger(Packet.DecodeBody(1));
            this.m_rxMsg.ToolId = Conversions.ToInteger(Packet.DecodeBody(2));
            // ToSingle narrows to single precision, so a double body value can lose digits. For
            // example, 0.1 is stored as about 0.100000001.
            this.m_rxMsg.PosData[0] = Conversions.ToSingle(Packet.DecodeBody(3));
            this.m_rxMsg.PosData[1] = Conversions.ToSingle(Packet.DecodeBody(4));
            this.m_rxMsg.PosData[2] = Conversions.ToSingle(Packet.DecodeBody(5));
            this.m_rxMsg.PosData[3] = Conversions.ToSingle(Packet.DecodeBody(6));
            this.m_rxMsg.PosData[4] = Conversions.ToSingle(Packet.DecodeBody(7));
            this.m_rxMsg.PosData[5] = Conversions.ToSingle(Packet.DecodeBody(8));
            this.m_rxMsg.JointData[0] = Conversions.ToSingle(Packet.DecodeBody(9));
            this.m_rxMsg.JointData[1] = Conversions.ToSingle(Packet.DecodeBody(10));
            this.m_rxMsg.JointData[2] = Conversions.ToSingle(Packet.DecodeBody(11));
            this.m_rxMsg.JointData[3] = Conversions.ToSingle(Packet.DecodeBody(12));
            this.m_rxMsg.JointData[4] = Conversions.ToSingle(Packet.DecodeBody(13));
            this.m_rxMsg.JointData[5] = Conversions.ToSingle(Packet.DecodeBody(14));
            this.m_rxMsg.Velocity = Conversions.ToSingle(Packet.DecodeBody(15));
            this.m_rxMsg.Acceleration = Conversions.ToSingle(Packet.DecodeBody(16));
            this.m_rxMsg.JointVel = Conversions.ToSingle(Packet.DecodeBody(17));
            this.m_rxMsg.JointAcc = Conversions.ToSingle(Packet.DecodeBody(18));
            this.m_rxMsg.AtHome = Conversions.ToInteger(Packet.DecodeBody(19));
            this.m_rxMsg.AtStart = Conversions.ToInteger(Packet.DecodeBody(20));
            this.m_rxMsg.MsgCount = Conversions.ToInteger(Packet.DecodeBody(21));
            this.m_rxMsg.ErrorCode = Conversions.ToInteger(Packet.DecodeBody(22));
            this.m_rxMsg.Measurement = Conversions.ToInteger(Packet.DecodeBody(23));
            this.m_rxMsg.Solution = Conversions.ToInteger(Packet.DecodeBody(24));
            this.m_rxMsg.StatusOK = Conversions.ToInteger(Packet.DecodeBody(25));
            this.m_rxMsg.RealVal1 = Conversions.ToSingle(Packet.DecodeBody(26));
            this.m_rxMsg.RealVal2 = Conversions.ToSingle(Packet.DecodeBody(27));
            this.m_rxMsg.RealVal3 = Conversions.ToSingle(Packet.DecodeBody(28));
            this.m_rxMsg.RealVal4 = Conversions.ToSingle(Packet.DecodeBody(29));
            this.m_rxMsg.IntVal1 = Conversions.ToInteger(Packet.DecodeBody(30));
            this.m_rxMsg.IntVal2 = Conversions.ToInteger(Packet.DecodeBody(31));
            // The string is the last record item, at index 32. It matches slot 32, just before the
            // flag in slot 33.
            this.m_rxMsg.ErrorStr = Conversions.ToString(Packet.DecodeBody(32));
            // There is no try in this method. An exception from a conversion or from the handler
            // leaves the callback, and SendData is not reached for that packet.
            this.m_eventHandler.PacketEvent();
            this.SendData();
        }

        /// <summary>
        /// Writes all of m_txMsg in one scattered update, with GARSALIA_NEW_DATA set to 1 in the same
        /// batch. On failure it rebuilds the mapping once and resends.
        /// </summary>
        private void SendData()
        {
            try
            {
                // If the mapping was never built or has been cleared, this first assignment throws
                // a NullReferenceException, and the catch below handles it like a failed update.
                this.m_vars[0].Value = this.m_txMsg.MsgType;
                this.m_vars[1].Value = this.m_txMsg.CalId;
                this.m_vars[2].Value = this.m_txMsg.ToolId;
                this.m_vars[3].Value = this.m_txMsg.PosData[0];
                this.m_vars[4].Value = this.m_txMsg.PosData[1];
                this.m_vars[5].Value = this.m_txMsg.PosData[2];
                this.m_vars[6].Value = this.m_txMsg.PosData[3];
                this.m_vars[7].Value = this.m_txMsg.PosData[4];
                this.m_vars[8].Value = this.m_txMsg.PosData[5];
                this.m_vars[9].Value = this.m_txMsg.JointData[0];
                this.m_vars[10].Value = this.m_txMsg.JointData[1];
                this.m_vars[11].Value = this.m_txMsg.JointData[2];
                this.m_vars[12].Value = this.m_txMsg.JointData[3];
                this.m_vars[13].Value = this.m_txMsg.JointData[4];
                this.m_vars[14].Value = this.m_txMsg.JointData[5];
                this.m_vars[15].Value = this.m_txMsg.Velocity;
                this.m_vars[16].Value = this.m_txMsg.Acceleration;
                this.m_vars[17].Value = this.m_txMsg.JointVel;
                this.m_vars[18].Value = this.m_txMsg.JointAcc;
                this.m_vars[19].Value = this.m_txMsg.AtHome;
                this.m_vars[20].Value = this.m_txMsg.AtStart;
                this.m_vars[21].Value = this.m_txMsg.MsgCount;
                this.m_vars[22].Value = this.m_txMsg.ErrorCode;
                this.m_vars[23].Value = this.m_txMsg.Measurement;
                this.m_vars[24].Value = this.m_txMsg.Solution;
                this.m_vars[25].Value = this.m_txMsg.StatusOK;
                this.m_vars[26].Value = this.m_txMsg.RealVal1;
                this.m_vars[27].Value = this.m_txMsg.RealVal2;
                this.m_vars[28].Value = this.m_txMsg.RealVal3;
                this.m_vars[29].Value = this.m_txMsg.RealVal4;
                this.m_vars[30].Value = this.m_txMsg.IntVal1;
                this.m_vars[31].Value = this.m_txMsg.IntVal2;
                this.m_vars[32].Value = this.m_txMsg.ErrorStr;
                // Nothing in this class writes any value other than 1 to this slot.
                this.m_vars[33].Value = 1;
                this.m_sa.Update();
                // Only a completed Update resets the retry counter.
                this.m_retryCount = 0;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                // Allows one retry per run of failures. The counter goes from 0 to 1 before the
                // recursive call, so a failure inside that call passes through here without
                // recursing. For example, Update throws, the counter becomes 1, the mapping is
                // rebuilt and SendData runs again. If that succeeds, the counter returns to 0.
                if (this.m_retryCount == 0)
                {
                    this.m_connectionInitialized = false;
                    // Clearing the flag lets InitializeConnection past its guard, so it maps the
                    // variables again and rebuilds the scattered access.
                    this.m_sa = null;
                    // If remapping fails, InitializeConnection takes its reconnect path, which can
                    // leave m_vars empty. The resend then throws, and the nested catch absorbs it.
                    this.InitializeConnection();
                    this.m_retryCount++;
                    this.SendData();
                }
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Builds the text from the alarm's ErrorMnemonic, a space, then ErrorMessage, both read
        /// late bound, and passes it to the handler. If the alarm object lacks either property,
        /// this callback throws.
        /// </summary>
        private void m_alarm_AlarmNotify(object Alarm)
        {
            string str = string.Format("{0} {1}", RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(Alarm, null, "ErrorMnemonic", new object[0], null, null, null)), RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(Alarm, null, "ErrorMessage", new object[0], null, null, null)));
            this.m_eventHandler.AlarmEvent(str);
        }

        #endregion PRIVATE EVENTS

        /// <summary>
        /// Registers a real robot by name and IP under the "GARSALIA Body Shop" / "GARSALIA Real
        /// Robots" groups. Missing groups are created. Nothing is added when a robot with the same
        /// name and IP is already there. Null or empty arguments return without change, and errors
        /// appear in a message box.
        /// </summary>
        public void AddRealRobot(string RobotStr, string IpStr)
        {
            object Current;
            IEnumerator shopEnumerator = default(IEnumerator);
            IEnumerator groupEnumerator = default(IEnumerator);
            IEnumerator robotEnumerator = default(IEnumerator);
            // Each call creates its own neighbourhood object and does not use m_rn, so it does not
            // depend on Connect having run.
            FRCRobotNeighborhood robotNeighborhood = (FRCRobotNeighborhood) Interaction.CreateObject("QuaneMexNeighborhood.FRCRobotNeighborhood");
            try
            {
                if (robotNeighborhood == null)
                {
                    return;
                }
                if (string.IsNullOrEmpty(RobotStr) | string.IsNullOrEmpty(IpStr))
                {
                    return;
                }
                // If a group matches, the loop breaks with shopGroup set. A group that does not
                // match resets it to null, so after the loop it is null unless the exact name was
                // found. Names are compared case-sensitively.
                FRCRNRobots shopGroup = null;
                try
                {
                    shopEnumerator = robotNeighborhood.Robots.GetEnumerator();
                    while (shopEnumerator.MoveNext())
                    {
                        Current = shopEnumerator.Current;
                        if (Current is FRCRNRobots)
                        {
                            shopGroup = (FRCRNRobots)Current;
                            if (Operators.CompareString(shopGroup.Name, "GARSALIA Body Shop", false) == 0)
                            {
                                break;
                            }
                            shopGroup = null;
                        }
                    }
                }
                finally
                {
                    if (shopEnumerator is IDisposable)
                    {
                        (shopEnumerator as IDisposable).Dispose();
                    }
                }
                if (shopGroup == null)
                {
                    shopGroup = robotNeighborhood.Robots.AddRobots("GARSALIA Body Shop");
                }
                FRCRNRobots realRobotsGroup = null;
                try
                {
                    groupEnumerator = shopGroup.GetEnumerator();
                    while (groupEnumerator.MoveNext())
                    {
                        Current = groupEnumerator.Current;
                        if (Current is FRCRNRobots)
                        {
                            realRobotsGroup = (FRCRNRobots) Current;
                            if (Operators.CompareString(realRobotsGroup.Name, "GARSALIA Real Robots", false) == 0)
                            {
                                break;
                            }
                            realRobotsGroup = null;
                        }
                    }
                }
                finally
                {
                    if (groupEnumerator is IDisposable)
                    {
                        (groupEnumerator as IDisposable).Dispose();
                    }
                }
                if (realRobotsGroup == null)
                {
                    realRobotsGroup = shopGroup.AddRobots("GARSALIA Real Robots");
                }
                FRCRNRealRobot robot = null;
                try
                {
                    robotEnumerator = realRobotsGroup.GetEnumerator();
                    while (robotEnumerator.MoveNext())
                    {
                        Current = robotEnumerator.Current;
                        if (Current is FRCRNRealRobot)
                        {
                            robot = (FRCRNRealRobot)Current;
                            // Both the name and the IP must match for a robot to count as present.
                            // A robot with the same name but a different IP is not a match, so
                            // AddRealRobot is still called for it.
                            if ((Operators.CompareString(robot.Name, RobotStr, false) == 0) & (Operators.CompareString(robot.IPAddress, IpStr, false) == 0))
                            {
                                break;
                            }
                            robot = null;
                        }
                    }
                }
                finally
                {
                    if (robotEnumerator is IDisposable)
                    {
                        (robotEnumerator as IDisposable).Dispose();
                    }
                }
                if (robot == null)
                {
                    realRobotsGroup.AddRealRobot(RobotStr, IpStr);
                }
                robotNeighborhood = null;
                realRobotsGroup = null;
                robot = null;
                shopGroup = null;
                Current = null;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                MessageBox.Show("FANUC add robot error: \r\n" + ex.Message);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Removes the first real robot with the given name from the GARSALIA groups. Missing groups
        /// or an empty name leave the neighbourhood unchanged.
        /// </summary>
        public void RemoveRealRobot(string RobotStr)
        {
            object Current;
            IEnumerator shopEnumerator = default(IEnumerator);
            IEnumerator groupEnumerator = default(IEnumerator);
            IEnumerator robotEnumerator = default(IEnumerator);
            FRCRobotNeighborhood robotNeighborhood = (FRCRobotNeighborhood) Interaction.CreateObject("QuaneMexNeighborhood.FRCRobotNeighborhood");
            try
            {
                if (robotNeighborhood == null)
                {
                    return;
                }
                if (string.IsNullOrEmpty(RobotStr))
                {
                    return;
                }
                FRCRNRobots shopGroup = null;
                try
                {
                    shopEnumerator = robotNeighborhood.Robots.GetEnumerator();
                    while (shopEnumerator.MoveNext())
                    {
                        Current = shopEnumerator.Current;
                        if (Current is FRCRNRobots)
                        {
                            shopGroup = (FRCRNRobots)Current;
                            if (Operators.CompareString(shopGroup.Name, "GARSALIA Body Shop", false) == 0)
                            {
                                break;
                            }
                            shopGroup = null;
                        }
                    }
                }
                finally
                {
                    if (shopEnumerator is IDisposable)
                    {
                        (shopEnumerator as IDisposable).Dispose();
                    }
                }
                if (shopGroup == null)
                {
                }
                else
                {
                    FRCRNRobots realRobotsGroup = null;
                    try
                    {
                        groupEnumerator = shopGroup.GetEnumerator();
                        while (groupEnumerator.MoveNext())
                        {
                            Current = groupEnumerator.Current;
                            if (Current is FRCRNRobots)
                            {
                                realRobotsGroup = (FRCRNRobots) Current;
                                if (Operators.CompareString(realRobotsGroup.Name, "GARSALIA Real Robots", false) == 0)
                                {
                                    break;
                                }
                                realRobotsGroup = null;
                            }
                        }
                    }
                    finally
                    {
                        if (groupEnumerator is IDisposable)
                        {
                            (groupEnumerator as IDisposable).Dispose();
                        }
                    }
                    if (realRobotsGroup == null)
                    {
                    }
                    else
                    {
                        FRCRNRealRobot robot = null;
                        try
                        {
                            robotEnumerator = realRobotsGroup.GetEnumerator();
                            while (robotEnumerator.MoveNext())
                            {
                                Current = robotEnumerator.Current;
                                if (Current is FRCRNRealRobot)
                                {
                                    robot = (FRCRNRealRobot)Current;
                                    // Only the name is compared here, unlike in AddRealRobot, so
                                    // an entry with any IP matches.
                                    if (Operators.CompareString(robot.Name, RobotStr, false) == 0)
                                    {
                                        // The loop breaks right after Remove, so the enumerator
                                        // does not move on over the collection it has just
                                        // changed. Remove is given the name rather than the found
                                        // object.
                                        realRobotsGroup.Remove(RobotStr, -1);
                                        break;
                                    }
                                }
                            }
                        }
                        finally
                        {
                            if (robotEnumerator is IDisposable)
                            {
                                (robotEnumerator as IDisposable).Dispose();
                            }
                        }
                        robotNeighborhood = null;
                        realRobotsGroup = null;
                        robot = null;
                        shopGroup = null;
                        Current = null;
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                MessageBox.Show("FANUC remove robot error: \r\n" + ex.Message);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Fills the caller's list with a GARSALIAFanucRobot for every real robot in the GARSALIA
        /// group. The list is cleared first. If either group is missing, the list is left empty; if
        /// the list is null, nothing is done.
        /// </summary>
        public void ListRealRobots(ref ArrayList Robots)
        {
            object Current;
            IEnumerator shopEnumerator = default(IEnumerator);
            IEnumerator groupEnumerator = default(IEnumerator);
            IEnumerator robotEnumerator = default(IEnumerator);
            FRCRobotNeighborhood robotNeighborhood = (FRCRobotNeighborhood) Interaction.CreateObject("QuaneMexNeighborhood.FRCRobotNeighborhood");
            try
            {
                GARSALIAFanucRobot robot;
                // A null list returns before any search, leaving the reference null, so the caller
                // must pass an existing list.
                if (Robots == null)
                {
                    return;
                }
                if (robotNeighborhood == null)
                {
                    return;
                }
                // The list is cleared before the group search, so its earlier contents are gone
                // even if a group is missing. After an error it holds the robots added up to that
                // point.
                Robots.Clear();
                FRCRNRobots shopGroup = null;
                try
                {
                    shopEnumerator = robotNeighborhood.Robots.GetEnumerator();
                    while (shopEnumerator.MoveNext())
                    {
                        Current = shopEnumerator.Current;
                        if (Current is FRCRNRobots)
                        {
                            shopGroup = (FRCRNRobots)Current;
                            if (Operators.CompareString(shopGroup.Name, "GARSALIA Body Shop", false) == 0)
                            {
                                break;
                            }
                            shopGroup = null;
                        }
                    }
                }
                finally
                {
                    if (shopEnumerator is IDisposable)
                    {
                        (shopEnumerator as IDisposable).Dispose();
                    }
                }
                if (shopGroup == null)
                {
                    return;
                }
                FRCRNRobots realRobotsGroup = null;
                try
                {
                    groupEnumerator = shopGroup.GetEnumerator();
                    while (groupEnumerator.MoveNext())
                    {
                        Current = groupEnumerator.Current;
                        if (Current is FRCRNRobots)
                        {
                            realRobotsGroup = (FRCRNRobots) Current;
                            if (Operators.CompareString(realRobotsGroup.Name, "GARSALIA Real Robots", false) == 0)
                            {
                                break;
                            }
                            realRobotsGroup = null;
                        }
                    }
                }
                finally
                {
                    if (groupEnumerator is IDisposable)
                    {
                        (groupEnumerator as IDisposable).Dispose();
                    }
                }
                if (realRobotsGroup == null)
                {
                    return;
                }
                FRCRNRealRobot realRobot = null;
                try
                {
                    robotEnumerator = realRobotsGroup.GetEnumerator();
                    while (robotEnumerator.MoveNext())
                    {
                        Current = robotEnumerator.Current;
                        // Only the group's direct real-robot entries are listed. Nested groups and
                        // other entry kinds are skipped.
                        if (Current is FRCRNRealRobot)
                        {
                            realRobot = (FRCRNRealRobot)Current;
                            robot = new GARSALIAFanucRobot();
                            // Each value is rebuilt from its characters into a new string object
                            // with the same text as the neighbourhood value.
                            robot.PathStr = new string(Conversions.ToCharArrayRankOne(realRobot.PathName));
                            robot.NameStr = new string(Conversions.ToCharArrayRankOne(realRobot.Name));
                            robot.IpStr = new string(Conversions.ToCharArrayRankOne(realRobot.IPAddress));
                            Robots.Add(robot);
                        }
                    }
                }
                finally
                {
                    if (robotEnumerator is IDisposable)
                    {
                        (robotEnumerator as IDisposable).Dispose();
                    }
                }
                robotNeighborhood = null;
                realRobotsGroup = null;
                realRobot = null;
                shopGroup = null;
                robot = null;
                Current = null;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                MessageBox.Show("FANUC list robot error: \r\n" + ex.Message);
                ProjectData.ClearProjectError();
            }
        }
    }

    #endregion VBFANUCCLASS

}
