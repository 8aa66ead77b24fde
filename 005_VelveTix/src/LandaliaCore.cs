/*
 * Runs a TCP server for one robot controller connection and turns the XML messages it exchanges
 * into .NET events and replies. ConnectAndListen loads an XML template into SendXML and starts a
 * background thread. That thread accepts one client on port 6008 and then loops: it sends SendXML
 * whenever DataReadyToSend is set, and it gathers received text until "/RACData" appears. It then
 * parses the message and, based on MsgType, calls a private Fire method that converts tag strings
 * to numbers and raises a public event. Public setters and Ack methods write tags into the shared
 * SendXML and set DataReadyToSend, so the receive thread sends that document on its next pass.
 * ConnectAndListen must run before any method that touches SendXML.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Collections;
using System.Text;
using System.Xml;

namespace VelveTix
{
	/// <summary>
	/// Only the end of the receive thread raises this, and always with false; AbortRobotProgram
	/// suppresses it.
	/// </summary>
	public delegate void ConnectionStatusChangeHandler(bool connected);
	/// <summary>
	/// Receives the ProgNum tag of an incoming ERROR_CONDITION message, parsed as an integer.
	/// </summary>
	public delegate void ErrorConditionHandler(Int32 errIndex);
    /// <summary>
    /// Raised for NO_ACTION and for any MsgType the receive loop has no case for.
    /// </summary>
    public delegate void DefaultActionHandler();
    /// <summary>
    /// Raised for FORWARD_KINEMATICS. x, y and z come from XPos, YPos and ZPos; rx, ry and rz come
    /// from APos, BPos and CPos in that order; status and turn come from the Status and Turn tags.
    /// </summary>
    public delegate void ForwardKinematicsHandler(double x, double y, double z, double rx, double ry, double rz, Int32 status, Int32 turn);
	public delegate void InverseKinematicsHandler(double j1, double j2, double j3, double j4, double j5, double j6);
    /// <summary>
    /// calibrationInstance comes from the InspectionIndex tag and ToolNo from the ProgNum tag;
    /// GetToolFrameAck sends the answer.
    /// </summary>
    public delegate void GetToolFrameHandler(Int32 calibrationInstance, Int32 ToolNo);
    public delegate void UpdatePositionHandler(double x, double y, double z, double rx, double ry, double rz, Int32 status, Int32 turn, bool motionComplete);
    public delegate void UpdateJointsHandler(double j1, double j2, double j3, double j4, double j5, double j6, bool motionComplete);
    /// <summary>
    /// Raised for PROGRAM_READY, MOTION_COMPLETE and STATUS_UPDATE; motionComplete is true only for
    /// MOTION_COMPLETE.
    /// </summary>
    public delegate void UpdateFullPositionHandler(double j1, double j2, double j3, double j4, double j5, double j6, 
												   double x, double y, double z, double rx, double ry, double rz, 
												   Int32 status, Int32 turn, bool motionComplete);
	/// <summary>
	/// Cartesian values come first here, while FireJointRangeUpdate receives joints first and
	/// reorders them; the two percentages come from the JtVelocity and JtAcceleration tags.
	/// </summary>
	public delegate void UpdateJointRangeInfoHandler(double x, double y, double z, double rx, double ry, double rz, 
											         double j1, double j2, double j3, double j4, double j5, double j6,
											         double JtVelocityPct, double JtAccelerationPct);	
	public delegate void OpenCalibrationHandler(Int32 calibrationInstance);
	public delegate void ClearCalibrationHandler(Int32 calibrationInstance);
	/// <summary>
	/// calibrationMode is read from the incoming Status tag.
	/// </summary>
	public delegate void SolveCalibrationHandler(Int32 calibrationInstance, Int32 calibrationMode, double x, double y, double z, double rx, double ry, double rz);
	public delegate void CloseCalibrationHandler(Int32 calibrationInstance, Int32 calibrationStatus);
	public delegate void SelectCalibrationHandler(Int32 calibrationInstance);
    /// <summary>
    /// mass comes from the Velocity tag and cx through jz from A1 through A6, the same layout
    /// GetToolFrameAck writes back.
    /// </summary>
    public delegate void AddToolDataHandler(Int32 calibrationInstance, Int32 ToolNo, double x, double y, double z, double rx, double ry, double rz, 
										    double mass, double cx, double cy, double cz, double jx, double jy, double jz);
	/// <summary>
	/// pointId is read from the Status tag and tcpMode from the AtHome tag.
	/// </summary>
	public delegate void AddCalibrationPointHandler(Int32 calibrationInstance, Int32 ToolNo, Int32 pointId, double x, double y, double z, double rx, double ry, double rz, 
													double j1, double j2, double j3, double j4, double j5, double j6, Int32 tcpMode);
	public delegate void RefineTargetPointHandler(Int32 calibrationInstance, Int32 ToolNo, double x, double y, double z, double rx, double ry, double rz, 
												  double j1, double j2, double j3, double j4, double j5, double j6);
	/// <summary>
	/// Fed from the same tags as AddCalibrationPointHandler: pointId from Status and tcpMode from
	/// AtHome.
	/// </summary>
	public delegate void CheckTargetPointHandler(Int32 calibrationInstance, Int32 ToolNo, Int32 pointId, double x, double y, double z, double rx, double ry, double rz, 
												 double j1, double j2, double j3, double j4, double j5, double j6, Int32 tcpMode);
	/// <summary>
	/// Answered by GetBaseFrameAck, which echoes the calibration instance in InspectionIndex.
	/// </summary>
	public delegate void GetBaseFrameHandler(Int32 calibrationInstance);
	/// <summary>
	/// The six joint values come from A1 through A6 and ToolNo from ProgNum; GetRefinedTcpFrameAck
	/// sends the reply.
	/// </summary>
	public delegate void GetRefinedTcpFrameHandler(Int32 calibrationInstance, Int32 ToolNo, double j1, double j2, double j3, double j4, double j5, double j6);
	/// <summary>
	/// Fed from A1 through A6 and ProgNum; SetRefinedFlangeFrameAck sends the reply.
	/// </summary>
	public delegate void SetRefinedFlangeFrameHandler(Int32 calibrationInstance, Int32 ToolNo, double j1, double j2, double j3, double j4, double j5, double j6);

    /// <summary>
    /// Fed from InspectionIndex, ProgNum and A1 through A6; GetDeflectionDataAck sends the reply.
    /// </summary>
    public delegate void GetDeflectionDataHandler(Int32 calibrationInstance, Int32 ToolNo, double j1, double j2, double j3, double j4, double j5, double j6);

    /// <summary>
    /// Each event is raised on the receive thread started by ConnectAndListen, so handlers run
    /// there and must marshal to a UI thread themselves. A handler that calls an Ack method has its
    /// reply sent on the next loop pass.
    /// </summary>
    public class LandaliaCore
    {
		/// <summary>
		/// Written by SetStatus from the receive thread and returned by IsConnected.
		/// </summary>
		string sConnectionState			= "";

        /// <summary>
        /// Integer codes carried in the MsgType tag in both directions; replies echo the code of
        /// the message they answer. Codes with no case in the receive switch, such as
        /// PROGRAM_ABORT, MOVE_TO_POSITION or HIT_ESTOP, fall through to the default branch when
        /// received.
        /// </summary>
        public enum ELandaliaMsg
        {
            ERROR_CONDITION = -1,
            NO_ACTION = 0,
            PROGRAM_READY = 1,
            MOTION_COMPLETE = 2,
            STATUS_UPDATE = 3,
            PROGRAM_COMPLETE = 4,
            PROGRAM_ABORT = 6,
            MOVE_TO_POSITION = 8,
            MOVE_JOINTS = 9,
            SET_PARAMETER = 10,
            HIT_ESTOP = 11,
            JOINT_RANGE_INFO = 12,
            FORWARD_KINEMATICS = 13,
	        INVERSE_KINEMATICS = 14,
	        GET_TOOL_FRAME = 15,
	        SET_TOOL_FRAME = 16,
	        ADD_TO_FRAME_ARRAY = 17,
	        DO_SPLINE = 18,
	        DO_MULTILINE = 19,
			OPEN_CALIBRATION = 20,
			CLEAR_CALIBRATION = 21,
			SOLVE_CALIBRATION = 22,
			CLOSE_CALIBRATION = 23,
			SELECT_CALIBRATION = 24,
			ADD_TOOL_DATA = 25,
			ADD_CALIBRATION_POINT = 26,
			REFINE_TARGET_POINT = 27,
			GET_BASE_FRAME = 28,
			CHECK_TARGET_POINT = 29,
			GET_REFINED_TCP_FRAME = 30,
			SET_REFINED_FLANGE_FRAME = 31,
            GET_DEFLECTION_DATA = 32
        };

		/// <summary>
		/// Written as an integer into the outgoing Status tag by CalibrationMeasurementComplete;
		/// AddCalibrationPointAck and CheckTargetPointAck write 0 there, the PENDING value.
		/// </summary>
		public enum EMeasurementStatus { MEASUREMENT_FAILED = -1, MEASUREMENT_PENDING = 0, MEASUREMENT_COMPLETE = 1 }
		/// <summary>
		/// Written into the outgoing Turn tag by SolutionComplete; FireSolveCalibration presets
		/// Turn to 0, the PENDING value, before raising its event.
		/// </summary>
		public enum ESolutionStatus { SOLUTION_FAILED = -1, SOLUTION_PENDING = 0, SOLUTION_COMPLETE = 1 }

		// Callback declarations and handlers
        public event UpdatePositionHandler       PositionUpdateCallback;
        public event UpdateJointsHandler         JointsUpdateCallback;
		public event UpdateFullPositionHandler   FullPositionUpdateCallback;
		public event UpdateJointRangeInfoHandler JointRangeInfoCallback;
		/// <summary>
		/// Only FireConnectionStatusUpdate raises this, and only with false.
		/// </summary>
		public event ConnectionStatusChangeHandler       ConnectionStatusCallback;
        public event ForwardKinematicsHandler    ForwardKinematicsCallback;
        public event InverseKinematicsHandler    InverseKinematicsCallback;
		/// <summary>
		/// Receives the ProgNum value of an ERROR_CONDITION message, not its ErrorCode tag.
		/// </summary>
		public event ErrorConditionHandler		 ErrorConditionCallback;
		/// <summary>
		/// Raised for NO_ACTION and for unhandled message codes; after it returns, SendXML is sent
		/// again as it stands.
		/// </summary>
		public event DefaultActionHandler		 DefaultActionCallback;
		public event OpenCalibrationHandler 	 OpenCalibrationCallback;
		public event ClearCalibrationHandler 	 ClearCalibrationCallback;
		public event SolveCalibrationHandler 	 SolveCalibrationCallback;
		public event CloseCalibrationHandler 	 CloseCalibrationCallback;
		public event SelectCalibrationHandler 	 SelectCalibrationCallback;
		public event AddToolDataHandler 		 AddToolDataCallback;
		public event AddCalibrationPointHandler  AddCalibrationPointCallback;
		public event RefineTargetPointHandler 	 RefineTargetPointCallback;
		public event CheckTargetPointHandler 	 CheckTargetPointCallback;
		public event GetToolFrameHandler 		 GetToolFrameCallback;
		public event GetBaseFrameHandler 		 GetBaseFrameCallback;
		public event GetRefinedTcpFrameHandler 	 GetRefinedTcpFrameCallback;
		public event SetRefinedFlangeFrameHandler SetRefinedFlangeFrameCallback;
        public event GetDeflectionDataHandler     GetDeflectionDataCallback;

		/// <summary>
		/// Set true once a client is accepted and false when the receive thread exits; the accept
		/// loop stops as soon as it is true.
		/// </summary>
		private bool bConnected;
		/// <summary>
		/// Set only by AbortRobotProgram. When it is true, the Fire methods that check it return
		/// before raising events, and the receive thread ends without reporting a disconnect.
		/// </summary>
		private bool shuttingDown = false;
		public bool Connected
		{
			get { return this.bConnected; }
			set { this.bConnected = value; }
		}

		/// <summary>
		/// Both loops of the receive thread test this on every pass, and the thread sets it true
		/// itself on exit. Setting it from outside stops the thread within about one poll interval.
		/// </summary>
		private bool bAbortRcvThread;
		public bool AbortRcvThread
		{
			get { return this.bAbortRcvThread; }
			set { this.bAbortRcvThread = value; }
		}

		/// <summary>
		/// Reset to 0 before each received message is dispatched. SimpleAck writes it into both
		/// ErrorStr and ErrorCode, so a handler can set it before calling an Ack to report an error
		/// in the reply.
		/// </summary>
		private int iAckErrorCode;
		public int AckErrorCode  
		{
			get { return this.iAckErrorCode; }
			set { this.iAckErrorCode = value; }
		}

		/// <summary>
		/// Parsed from the ErrorCode tag of every complete message; a non-zero value is logged even
		/// when verbose logging is off.
		/// </summary>
		private int iRcvErrorCode;
		public int RcvErrorCode  
		{
			get { return this.iRcvErrorCode; }
			set { this.iRcvErrorCode = value; }
		}

		/// <summary>
		/// Send handshake between callers and the receive thread. Callers set it after filling
		/// SendXML; the thread clears it before serializing, so a write that sets it again during
		/// serialization causes another send on the next pass.
		/// </summary>
		private bool bDataReadyToSend;
		public bool DataReadyToSend
		{
			get { return this.bDataReadyToSend; }
			set { this.bDataReadyToSend = value; }
		}

		/// <summary>
		/// Taken from the MsgCount tag of each complete message and echoed by SimpleAck, so each
		/// reply carries the count of the message it answers.
		/// </summary>
		private int iLastMessageCount;
		public int LastMsgCount
		{
			get { return this.iLastMessageCount; }
			set { this.iLastMessageCount = value; }
		}

        private void FirePositionUpdate(string x, string y, string z, string A, string B, string C, string Status, string Turn, bool motionComplete)
		{
			if (this.DebugVerbose == true)
			{
				DebugMessage("FirePositionUpdate -> start");
			}

			// Nothing is raised when there are no subscribers, but the strings are still required
			// to be present by the caller.
			if (PositionUpdateCallback != null)
				PositionUpdateCallback(Convert.ToDouble(x), 
									   Convert.ToDouble(y), 
									   Convert.ToDouble(z),
									   Convert.ToDouble(A),
									   Convert.ToDouble(B),
									   Convert.ToDouble(C),
									   Convert.ToInt32 (Status),
									   Convert.ToInt32 (Turn), motionComplete);

			if (this.DebugVerbose == true)
			{
				DebugMessage("FirePositionUpdate -> done");
			}
		}

        private void FireJointsUpdate(string a1, string a2, string a3, string a4, string a5, string a6, bool motionComplete)
		{
			if (this.DebugVerbose == true)
			{
				DebugMessage("FireJointsUpdate -> start");
			}

			if (JointsUpdateCallback != null)
				JointsUpdateCallback(Convert.ToDouble(a1),
									 Convert.ToDouble(a2),
									 Convert.ToDouble(a3),
									 Convert.ToDouble(a4),
									 Convert.ToDouble(a5),
									 Convert.ToDouble(a6), motionComplete);

			if (this.DebugVerbose == true)
			{
				DebugMessage("FireJointsUpdate -> done");
			}
		}

		/// <summary>
		/// Joint strings come first and Cartesian strings after them, matching the handler's
		/// parameter order. When shutting down, it returns after the start log line but before the
		/// done line.
		/// </summary>
		private void FireFullPositionUpdate(string a1, string a2, string a3, string a4, string a5, string a6,
											string x, string y, string z, string A, string B, string C, string Status, string Turn, bool motionComplete)
		{
			if (this.DebugVerbose == true)
			{
				DebugMessage("FireFullPositionUpdate -> start");
			}

			// Early return leaves the verbose log with a start entry and no matching done entry.
			if (shuttingDown)
				return;

			if (FullPositionUpdateCallback != null)
				FullPositionUpdateCallback(Convert.ToDouble(a1),
									 Convert.ToDouble(a2),
									 Convert.ToDouble(a3),
									 Convert.ToDouble(a4),
									 Convert.ToDouble(a5),
									 Convert.ToDouble(a6),
									 Convert.ToDouble(x),
									 Convert.ToDouble(y),
									 Convert.ToDouble(z),
									 Convert.ToDouble(A),
									 Convert.ToDouble(B),
									 Convert.ToDouble(C),
									 Convert.ToInt32 (Status),
									 Convert.ToInt32 (Turn), motionComplete);

			if (this.DebugVerbose == true)
			{
				DebugMessage("FireFullPositionUpdate -> done");
			}
		}

		/// <summary>
		/// Receives joints first but raises the event with Cartesian values first, matching
		/// UpdateJointRangeInfoHandler.
		/// </summary>
		private void FireJointRangeUpdate(string a1, string a2, string a3, string a4, string a5, string a6,
										  string x, string y, string z, string A, string B, string C, 
										  string JtVelocityPct, string JtAccelerationPct)
		{
			if (this.DebugVerbose == true)
			{
				DebugMessage("FireJointRangeUpdate -> start");
			}

			if (shuttingDown)
				return;

			// Converts all fourteen strings inside the call, so any one that fails to parse means
			// no subscriber is notified.
			if (JointRangeInfoCallback != null)
				JointRangeInfoCallback(Convert.ToDouble(x  ), Convert.ToDouble(y  ), Convert.ToDouble(z  ), Convert.ToDouble(A  ), Convert.ToDouble(B  ), Convert.ToDouble(C  ), 
									   Convert.ToDouble(a1 ), Convert.ToDouble(a2 ), Convert.ToDouble(a3 ), Convert.ToDouble(a4 ), Convert.ToDouble(a5 ), Convert.ToDouble(a6 ),
									   Convert.ToDouble(JtVelocityPct), Convert.ToDouble(JtAccelerationPct));

			if (this.DebugVerbose == true)
			{
				DebugMessage("FireJointRangeUpdate -> done");
			}
		}

		/// <summary>
		/// Passes Status and Turn through as integers; a decimal string in either throws in
		/// Convert.ToInt32.
		/// </summary>
		private void FireForwardKinematicsUpdate(string x, string y, string z, string A, string B, string C, string Status, string Turn)
		{
			if (this.DebugVerbose == true)
			{
				DebugMessage("FireForwardKinematicsUpdate -> start");
			}

			if (shuttingDown)
				return;

			if (ForwardKinematicsCallback != null)
				ForwardKinematicsCallback(Convert.ToDouble(x),
										  Convert.ToDouble(y),
										  Convert.ToDouble(z),
										  Convert.ToDouble(A),
										  Convert.ToDouble(B),
										  Convert.ToDouble(C),
										  Convert.ToInt32 (Status),
									      Convert.ToInt32 (Turn));

			if (this.DebugVerbose == true)
			{
				DebugMessage("FireForwardKinematicsUpdate -> done");
			}
		}

		/// <summary>
		/// Raised only for INVERSE_KINEMATICS messages, which the receive loop acknowledges right
		/// after this returns.
		/// </summary>
		private void FireInverseKinematicsUpdate(string a1, string a2, string a3, string a4, string a5, string a6)
		{
			if (this.DebugVerbose == true)
			{
				DebugMessage("FireInverseKinematicsUpdate -> start");
			}

			if (shuttingDown)
				return;

			if (InverseKinematicsCallback != null)
				InverseKinematicsCallback(Convert.ToDouble(a1),
										  Convert.ToDouble(a2),
										  Convert.ToDouble(a3),
										  Convert.ToDouble(a4),
										  Convert.ToDouble(a5),
										  Convert.ToDouble(a6));

			if (this.DebugVerbose == true)
			{
				DebugMessage("FireInverseKinematicsUpdate -> done");
			}
		}

        /// <summary>
        /// Sends no reply itself; a reply goes out only when GetToolFrameAck, or another method
        /// that sets DataReadyToSend, is called.
        /// </summary>
        private void FireGetToolFrame(string calId, string toolNo)
		{
			if (this.DebugVerbose == true)
			{
				DebugMessage("FireGetToolFrame -> start");
			}

			if (shuttingDown)
				return;

            if (GetToolFrameCallback != null)
                GetToolFrameCallback(Convert.ToInt32(calId), Convert.ToInt32(toolNo));

			if (this.DebugVerbose == true)
			{
				DebugMessage("FireGetToolFrame -> done");
			}
		}

		/// <summary>
		/// After the event it sets DataReadyToSend, so SendXML is sent again. It goes out unchanged
		/// unless the handler edited it, for example through ErrorConditionAck.
		/// </summary>
		private void FireErrorCondition(string errCode)
		{
			if (this.DebugVerbose == true)
			{
				DebugMessage("FireErrorCondition -> start");
			}

			if (shuttingDown)
				return;

			if (ErrorConditionCallback != null)
				ErrorConditionCallback(Convert.ToInt32(errCode));

            // Set even when there are no subscribers, so the robot always gets some reply to an
            // error condition.
            DataReadyToSend = true;

			if (this.DebugVerbose == true)
			{
				DebugMessage("FireErrorCondition -> done");
			}
		}

        /// <summary>
        /// Like FireErrorCondition, it forces a resend of SendXML whether or not a handler wrote
        /// anything new.
        /// </summary>
        private void FireDefaultAction()
		{
			if (this.DebugVerbose == true)
			{
				DebugMessage("FireDefaultAction -> start");
			}

			if (shuttingDown)
				return;

			if (DefaultActionCallback != null)
				DefaultActionCallback();

            // Without this, an unknown or NO_ACTION message would get no reply unless a handler
            // called DefaultActionAck.
            DataReadyToSend = true;

			if (this.DebugVerbose == true)
			{
				DebugMessage("FireDefaultAction -> done");
			}
		}

		/// <summary>
		/// The calibration instance comes from InspectionIndex; OpenCalibrationAck sends the reply.
		/// </summary>
		private void FireOpenCalibration(string calId)
		{
			if (this.DebugVerbose == true)
			{
				DebugMessage("FireOpenCalibration -> start");
			}

			if (shuttingDown)
				return;

            if (OpenCalibrationCallback != null)
                OpenCalibrationCallback(Convert.ToInt32(calId));

			if (this.DebugVerbose == true)
			{
				DebugMessage("FireOpenCalibration -> done");
			}
		}

		/// <summary>
		/// No reply is sent here; ClearCalibrationAck must be called.
		/// </summary>
		private void FireClearCalibration(string calId)
		{
			if (this.DebugVerbose == true)
			{
				DebugMessage("FireClearCalibration -> start");
			}

			if (shuttingDown)
				return;

			if (ClearCalibrationCallback != null)
				ClearCalibrationCallback(Convert.ToInt32(calId));

			if (this.DebugVerbose == true)
			{
				DebugMessage("FireClearCalibration -> done");
			}
		}

		/// <summary>
		/// calMode carries the incoming Status tag. The outgoing Turn tag is reset before the event
		/// is raised.
		/// </summary>
		private void FireSolveCalibration(string calId, string calMode, string x, string y, string z, string A, string B, string C)
		{
			if (this.DebugVerbose == true)
			{
				DebugMessage("FireSolveCalibration -> start");
			}

			if (shuttingDown)
				return;

            // Presets the outgoing Turn tag to 0 (SOLUTION_PENDING). A SolveCalibrationAck sent
            // before SolutionComplete runs therefore reports pending, not a leftover status from
            // an earlier solve.
            XmlNodeList nlTurn = SendXML.GetElementsByTagName("Turn");
            nlTurn[0].InnerText = 0.ToString();

			if (SolveCalibrationCallback != null)
                SolveCalibrationCallback(Convert.ToInt32(calId), Convert.ToInt32(calMode),
                                         Convert.ToDouble (x  ), Convert.ToDouble(y  ), Convert.ToDouble(z  ), Convert.ToDouble(A  ), Convert.ToDouble(B  ), Convert.ToDouble(C  ));

			if (this.DebugVerbose == true)
			{
				DebugMessage("FireSolveCalibration -> done");
			}
		}

		/// <summary>
		/// calStatus is the incoming Status tag; CloseCalibrationAck sends the reply.
		/// </summary>
		private void FireCloseCalibration(string calId, string calStatus)
		{
			if (this.DebugVerbose == true)
			{
				DebugMessage("FireCloseCalibration -> start");
			}

			if (shuttingDown)
				return;

            if (CloseCalibrationCallback != null)
                CloseCalibrationCallback(Convert.ToInt32(calId), Convert.ToInt32(calStatus));

			if (this.DebugVerbose == true)
			{
				DebugMessage("FireCloseCalibration -> done");
			}
		}

		/// <summary>
		/// No reply is sent here; SelectCalibrationAck must be called.
		/// </summary>
		private void FireSelectCalibration(string calId)
		{
			if (this.DebugVerbose == true)
			{
				DebugMessage("FireSelectCalibration -> start");
			}

			if (shuttingDown)
				return;

            if (SelectCalibrationCallback != null)
                SelectCalibrationCallback(Convert.ToInt32(calId));

			if (this.DebugVerbose == true)
			{
				DebugMessage("FireSelectCalibration -> done");
			}
		}

        /// <summary>
        /// mass arrives in the Velocity tag and cx, cy, cz, jx, jy, jz in A1 through A6, as
        /// dispatched by the ADD_TOOL_DATA case.
        /// </summary>
        private void FireAddToolData(string calId, string toolNo, string x, string y, string z, string A, string B, string C, 
									 string mass, string cx, string cy, string cz, string jx, string jy, string jz)
		{
			if (this.DebugVerbose == true)
			{
				DebugMessage("FireAddToolData -> start");
			}

			if (shuttingDown)
				return;

            if (AddToolDataCallback != null)
                AddToolDataCallback(Convert.ToInt32(calId), Convert.ToInt32(toolNo),
                                    Convert.ToDouble (x   ), Convert.ToDouble(y   ), Convert.ToDouble(z   ), Convert.ToDouble(A   ), Convert.ToDouble(B   ), Convert.ToDouble(C ),
                                    Convert.ToDouble (mass), Convert.ToDouble(cx  ), Convert.ToDouble(cy  ), Convert.ToDouble(cz  ), Convert.ToDouble(jx  ), Convert.ToDouble(jy), Convert.ToDouble(jz));

			if (this.DebugVerbose == true)
			{
				DebugMessage("FireAddToolData -> done");
			}
		}

		/// <summary>
		/// pointId arrives in the Status tag and tcpMode in AtHome; AddCalibrationPointAck sends
		/// the reply.
		/// </summary>
		private void FireAddCalibrationPoint(string calId, string toolNo, string pointId, string x, string y, string z, string A, string B, string C, 
										     string a1, string a2, string a3, string a4, string a5, string a6, string tcpMode)
		{
			if (this.DebugVerbose == true)
			{
				DebugMessage("FireAddCalibrationPoint -> start");
			}

			if (shuttingDown)
				return;

            if (AddCalibrationPointCallback != null)
                AddCalibrationPointCallback(Convert.ToInt32(calId), Convert.ToInt32(toolNo), Convert.ToInt32(pointId), 
                                            Convert.ToDouble (x    ), Convert.ToDouble(y  ), Convert.ToDouble(z  ), Convert.ToDouble(A  ), Convert.ToDouble(B  ), Convert.ToDouble(C),
                                            Convert.ToDouble (a1   ), Convert.ToDouble(a2 ), Convert.ToDouble(a3 ), Convert.ToDouble(a4 ), Convert.ToDouble(a5 ), Convert.ToDouble(a6), Convert.ToInt32(tcpMode));

			if (this.DebugVerbose == true)
			{
				DebugMessage("FireAddCalibrationPoint -> done");
			}
		}

		/// <summary>
		/// RefineTargetPointAck sends the reply, writing the refined joints back into A1 through
		/// A6.
		/// </summary>
		private void FireRefineTargetPoint(string calId, string toolNo, string x, string y, string z, string A, string B, string C, 
										   string a1, string a2, string a3, string a4, string a5, string a6)
		{
			if (this.DebugVerbose == true)
			{
				DebugMessage("FireRefineTargetPoint -> start");
			}

			if (shuttingDown)
				return;

            if (RefineTargetPointCallback != null)
                RefineTargetPointCallback(Convert.ToInt32(calId), Convert.ToInt32(toolNo),
                                          Convert.ToDouble (x  ), Convert.ToDouble(y  ), Convert.ToDouble(z  ), Convert.ToDouble(A  ), Convert.ToDouble(B  ), Convert.ToDouble(C),
                                          Convert.ToDouble (a1 ), Convert.ToDouble(a2 ), Convert.ToDouble(a3 ), Convert.ToDouble(a4 ), Convert.ToDouble(a5 ), Convert.ToDouble(a6));

			if (this.DebugVerbose == true)
			{
				DebugMessage("FireRefineTargetPoint -> done");
			}
		}

		/// <summary>
		/// Uses the same tag layout as FireAddCalibrationPoint; CheckTargetPointAck sends the
		/// reply.
		/// </summary>
		private void FireCheckTargetPoint(string calId, string toolNo, string pointId, string x, string y, string z, string A, string B, string C, 
										  string a1, string a2, string a3, string a4, string a5, string a6, string tcpMode)
		{
			if (this.DebugVerbose == true)
			{
				DebugMessage("FireCheckTargetPoint -> start");
			}

			if (shuttingDown)
				return;

            if (CheckTargetPointCallback != null)
                CheckTargetPointCallback(Convert.ToInt32(calId), Convert.ToInt32(toolNo), Convert.ToInt32(pointId), 
                                         Convert.ToDouble (x    ), Convert.ToDouble(y  ), Convert.ToDouble(z  ), Convert.ToDouble(A  ), Convert.ToDouble(B  ), Convert.ToDouble(C),
                                         Convert.ToDouble (a1   ), Convert.ToDouble(a2 ), Convert.ToDouble(a3 ), Convert.ToDouble(a4 ), Convert.ToDouble(a5 ), Convert.ToDouble(a6), Convert.ToInt32(tcpMode));

			if (this.DebugVerbose == true)
			{
				DebugMessage("FireCheckTargetPoint -> done");
			}
		}

		/// <summary>
		/// Only the calibration instance is passed; GetBaseFrameAck writes the frame and sends it.
		/// </summary>
		private void FireGetBaseFrame(string calId)
		{
			if (this.DebugVerbose == true)
			{
				DebugMessage("FireGetBaseFrame -> start");
			}

			if (shuttingDown)
				return;

            if (GetBaseFrameCallback != null)
                GetBaseFrameCallback(Convert.ToInt32(calId));

			if (this.DebugVerbose == true)
			{
				DebugMessage("FireGetBaseFrame -> done");
			}
		}

		/// <summary>
		/// Joint values arrive in A1 through A6; GetRefinedTcpFrameAck sends the frame together
		/// with a Turn value.
		/// </summary>
		private void FireGetRefinedTcpFrame(string calId, string toolNo, string a1, string a2, string a3, string a4, string a5, string a6)
		{
			if (this.DebugVerbose == true)
			{
				DebugMessage("FireGetRefinedTcpFrame -> start");
			}

			if (shuttingDown)
				return;

            if (GetRefinedTcpFrameCallback != null)
                GetRefinedTcpFrameCallback(Convert.ToInt32(calId), Convert.ToInt32(toolNo), 
                                           Convert.ToDouble(a1), Convert.ToDouble(a2), Convert.ToDouble(a3), 
                                           Convert.ToDouble(a4), Convert.ToDouble(a5), Convert.ToDouble(a6));

			if (this.DebugVerbose == true)
			{
				DebugMessage("FireGetRefinedTcpFrame -> done");
			}
		}

		/// <summary>
		/// SetRefinedFlangeFrameAck sends the reply with the frame in the position tags.
		/// </summary>
		private void FireSetRefinedFlangeFrame(string calId, string toolNo, string a1, string a2, string a3, string a4, string a5, string a6)
		{
			if (this.DebugVerbose == true)
			{
				DebugMessage("FireSetRefinedFlangeFrame -> start");
			}

			if (shuttingDown)
				return;

            if (SetRefinedFlangeFrameCallback != null)
                SetRefinedFlangeFrameCallback(Convert.ToInt32(calId), Convert.ToInt32(toolNo), 
                                              Convert.ToDouble(a1), Convert.ToDouble(a2), Convert.ToDouble(a3), 
                                              Convert.ToDouble(a4), Convert.ToDouble(a5), Convert.ToDouble(a6));

			if (this.DebugVerbose == true)
			{
				DebugMessage("FireSetRefinedFlangeFrame -> done");
			}
		}

        /// <summary>
        /// GetDeflectionDataAck sends the reply, with a Turn value beside the frame.
        /// </summary>
        private void FireGetDeflectionData(string calId, string toolNo, string a1, string a2, string a3, string a4, string a5, string a6)
        {
            if (this.DebugVerbose == true)
            {
                DebugMessage("FireGetDeflectionData -> start");
            }

            if (shuttingDown)
                return;

            if (GetDeflectionDataCallback != null)
                GetDeflectionDataCallback(Convert.ToInt32(calId), Convert.ToInt32(toolNo),
                                           Convert.ToDouble(a1), Convert.ToDouble(a2), Convert.ToDouble(a3),
                                           Convert.ToDouble(a4), Convert.ToDouble(a5), Convert.ToDouble(a6));

            if (this.DebugVerbose == true)
            {
                DebugMessage("FireGetDeflectionData -> done");
            }
        }

		/// <summary>
		/// Has no shuttingDown check; its only caller skips it while shutting down.
		/// </summary>
		private void FireConnectionStatusUpdate(bool connected)
		{
			if (this.DebugVerbose == true)
			{
				DebugMessage("FireConnectionStatusUpdate -> start");
			}

			if (ConnectionStatusCallback != null)
				ConnectionStatusCallback(connected);

			if (this.DebugVerbose == true)
			{
				DebugMessage("FireConnectionStatusUpdate -> done");
			}
		}

		/// <summary>
		/// One template document reused for every outgoing message. Each method overwrites only the
		/// tags it needs, so the others keep values from earlier messages. Every write takes
		/// element [0] of a tag lookup, so the template must contain each tag used, or the write
		/// fails with an exception.
		/// </summary>
		private XmlDocument SendXML;
        /// <summary>
        /// Defaults to the application base directory; SetDebugFileName may move it to a fixed data
        /// folder when that folder exists.
        /// </summary>
        private static string LandaliaDebugFileName = AppDomain.CurrentDomain.BaseDirectory + "LandaliaDebugFile.txt";
		/// <summary>
		/// Static, so debug writes from all instances and threads in the process take turns on the
		/// one file.
		/// </summary>
		private static Mutex debugLock = new Mutex();
		private bool bDebugVerbose;
		private Thread RcvThread;
		// 100 msec

		private const Int32 WAIT_100_MSEC = 100000;
		public bool DebugVerbose
		{
			get { return this.bDebugVerbose; }
			set { this.bDebugVerbose = value; }
		}

		/// <summary>
		/// Returns as soon as the thread starts; the connection is made later, so callers poll
		/// IsConnected or wait for events. A missing or malformed template makes Load throw here,
		/// before any thread exists.
		/// </summary>
		public void ConnectAndListen()
		{
			Connected = false;
			AbortRcvThread = false;

			this.SendXML = new XmlDocument();
            // Keeps the template's inner whitespace in InnerXml; the send path trims only leading
            // and trailing whitespace.
            this.SendXML.PreserveWhitespace = true;
            this.SendXML.Load(AppDomain.CurrentDomain.BaseDirectory + "SARCAData.xml");

			RcvThread = new Thread(new ThreadStart(MsgReceiverThread));
			RcvThread.Start();
        }

		/// <summary>
		/// Copies the latest status text into state and returns the flag; both are read without
		/// locking.
		/// </summary>
		public bool IsConnected(ref string state)
		{
			state = sConnectionState;
			return Connected;
		}

        /// <summary>
        /// Keeps the part of the base directory before the first backslash and appends a fixed data
        /// folder. For "C:\App\bin\", index is 2, sPath becomes "C:", and the log moves there only
        /// if that folder exists. A path with no backslash, or one starting with a backslash, keeps
        /// the default.
        /// </summary>
        public static void SetDebugFileName()
        {
            string sPath = AppDomain.CurrentDomain.BaseDirectory;
            int index = sPath.IndexOf('\\');
            if (index > 0)
            {
                sPath = sPath.Substring(0, index);
                sPath += "\\Example Metrology\\SA Robot Calibration Appliance\\Data\\";
                if (Directory.Exists(sPath) == true)
                {
                    LandaliaDebugFileName = sPath + "LandaliaDebugFile.txt";
                }
            }
        }

		/// <summary>
		/// Opens, writes one line and closes the file on every call; append false truncates it
		/// first. Any exception is swallowed so logging never breaks the caller, and the mutex is
		/// released after the catch. It writes whatever the DebugVerbose setting, so callers test
		/// that flag themselves.
		/// </summary>
		public static void DebugMessage(string message, bool append)
		{
			StreamWriter debugFile;
			debugLock.WaitOne();
			try
			{
				debugFile = new StreamWriter(LandaliaDebugFileName, append);
				debugFile.WriteLine(message);
				debugFile.Close();
			}
			catch (System.Exception)
			{}
			debugLock.ReleaseMutex();
		}

		/// <summary>
		/// Always appends.
		/// </summary>
		public static void DebugMessage(string message)
		{
			DebugMessage(message, true);
		}

		/// <summary>
		/// Only sets flags: the socket is not closed and the thread is not joined. The thread sees
		/// the flags within one 50 ms accept sleep or one 100 ms Select wait, then exits without
		/// raising ConnectionStatusCallback.
		/// </summary>
		public void AbortRobotProgram()
		{
			AbortRcvThread = true;
			shuttingDown   = true;
		}

		/// <summary>
		/// Locks on the current string instance, which is replaced inside the lock, so successive
		/// calls may lock different objects.
		/// </summary>
		private void SetStatus(string text)
		{
			lock (sConnectionState)
			{
				sConnectionState = text;
			}
		}

		/// <summary>
		/// Runs the whole connection lifetime: it sets up the listener, accepts a client, then
		/// sends and receives until abort, peer close or a non-WouldBlock socket error. It ends by
		/// closing the socket and, unless shutting down, raising the disconnect event.
		/// </summary>
		private void MsgReceiverThread()
		{
            // Fixes the log path before the first write below.
            SetDebugFileName();

			// In verbose mode the first line appends to any earlier log; otherwise append false
			// starts a fresh file for each connection attempt.
			if (this.DebugVerbose == true)
			{
				DebugMessage("MsgReceiverThread: Initializing connection...", true);
				DebugMessage("Debugging in verbose mode");
			}
			else
			{
				DebugMessage("MsgReceiverThread: Initializing connection...", false);
			}

			SetStatus("Initializing connection...");
            Socket realServer;
			Socket handler = null;
			// Create a new byte array large enough to receive a message
			Byte[] recvBytes = new Byte[1024];
			// Our Server ip address or loopback
			IPEndPoint serverEP;
			// Our Server port. This number must match the
			// remote port used by the RAS the robot is running
			int Port = 6008;

			// Create a new IP endpoint with our local IP and port
			try
			{
				// IPAddress.Any listens on every IPv4 interface of this machine.
				serverEP = new IPEndPoint(IPAddress.Any, Port);
				// Create a new socket to accept incoming
				// socket connections
				realServer = new Socket(AddressFamily.InterNetwork,
										  SocketType.Stream,
										  ProtocolType.Tcp);
			}
			catch (System.Exception e)
			{
				SetStatus("Server Thread failed to create listener socket.  Error: " + e.Message);
				return;
			}

			SetStatus("Waiting for connection...");
			// Associate our server socket with the server IP and port
			try
			{
				// A backlog of 1 keeps at most one pending connection queued.
				realServer.Bind(serverEP);
				// Server can have only 1 connection
				realServer.Listen(1);
				// Non-blocking, so Accept returns at once and throws WouldBlock when no client is
				// waiting; the catch ignores that code and the loop sleeps 50 ms, which lets the
				// abort flags be checked between attempts.
				realServer.Blocking = false;
			}
			catch (System.Exception e)
			{
				SetStatus("Server Thread failed to create socket.  Error: " + e.Message);
				if (realServer != null)
					realServer.Close();
				return;
			}

			// Repeats until a client is accepted or an abort is requested.
			while (!AbortRcvThread && !Connected)
			{
				if (shuttingDown)
				{
					AbortRcvThread = true;
					break;
				}

				try
				{
					// Try to accept an incoming connection
					handler = realServer.Accept();
					if (handler == null)
					{
						SetStatus("Error establishing connection (1).  Server Terminated.");
						realServer.Close();
						return;
					}

					if (handler.Connected == false)
					{
						SetStatus("Error establishing connection (2).  Server Terminated.");
						realServer.Close();
						return;
					}

					SetStatus("Handler Socket Connected");
					Connected = true;
				}
				catch (SocketException se)
				{
					// WouldBlock only means no client is pending yet; any other socket error
					// closes the sockets and ends the thread.
					if (se.ErrorCode != (int)SocketError.WouldBlock)
					{
						SetStatus("Server Thread failed to create socket.  Error: " + se.Message);
						if (realServer != null)
							realServer.Close();
						if (handler != null)
							handler.Close();
						return;
					}
				}
				catch (System.Exception e)
				{
					SetStatus("Server Thread failed to create socket.  Error: " + e.Message);
					if (realServer != null)
						realServer.Close();
					if (handler != null)
						handler.Close();
					return;
				}
				// Poll interval for Accept; it also bounds how quickly an abort is noticed before
				// a client connects.
				Thread.Sleep(50);
			}

			// Returning here skips the cleanup at the end of the method, so neither Connected nor
			// the disconnect event changes.
			if (AbortRcvThread)
			{
				SetStatus("Server Thread terminated by user.");
                if (realServer != null)
                    realServer.Close();
                if (handler != null)
                    handler.Close();
				return;
			}

            SetStatus("Connection established.");
            // The listener closes once a client is accepted, so a dropped connection is not
            // re-accepted; a new ConnectAndListen call is needed.
            realServer.Close();
			// Null, not empty; concatenating onto null yields just the first chunk.
			string recvStr = null;
			ArrayList rcvChecker = new ArrayList();
			// Discards any send requested before the connection existed, so a setter called before
			// a client connects is never transmitted.
			DataReadyToSend = false;
			while (!AbortRcvThread)
			{
				if (shuttingDown)
				{
					AbortRcvThread = true;
					break;
				}

				try
				{
					// Sending comes before receiving on each pass. A reply written by an event
					// handler during dispatch therefore goes out at the start of the next pass.
					if (DataReadyToSend)
					{
						DataReadyToSend = false;
						string SendStr = SendXML.InnerXml;

						if (this.DebugVerbose == true)
						{
							StringBuilder sb = new StringBuilder();
							sb.Append(Environment.NewLine);
							sb.Append("Sending message" + Environment.NewLine);
							sb.Append("##############     Outgoing     ###################" + Environment.NewLine);
							sb.Append(SendStr);
							sb.Append("###################################################");
							DebugMessage(sb.ToString());
						}

						// Encoding.ASCII replaces any non-ASCII character with '?', so the
						// template and written values must stay within ASCII.
						SendStr = SendStr.Trim();		  // Remove leading and trailing whitespace
						Byte[] sendBytes = Encoding.ASCII.GetBytes(SendStr);
						handler.Send(sendBytes, 0, sendBytes.Length, SocketFlags.None);
					}

					// Clear the checker array
					rcvChecker.Clear();
					// Check for received data
					rcvChecker.Add(handler);
					// Select removes sockets that are not readable, so a count of 1 means data or
					// a close is waiting.
					Socket.Select(rcvChecker, null, null, WAIT_100_MSEC);
					if (rcvChecker.Count == 1)
					{
						// Receive Blocks until we get some data
						Int32 rcvSize = handler.Receive(recvBytes);
						// A zero-byte read means the peer closed the connection, which ends the
						// loop.
						if (rcvSize == 0)
						{
							// The robot program closed the connection.
							break;
						}

						// Messages may arrive split across reads, so chunks build up until the end
						// marker appears.
						recvStr += Encoding.ASCII.GetString(recvBytes, 0, rcvSize);
						// The end marker is searched anywhere in the buffered text. Without it the
						// loop continues and any pending send still happens before the next read.
						if (recvStr.LastIndexOf("/RACData") == -1)
						{
							if (this.DebugVerbose == true)
							{
								DebugMessage(Environment.NewLine + "Partial message received");
							}
							continue;
						}

						if (this.DebugVerbose == true)
						{
							DebugMessage(Environment.NewLine + "Full message received");
						}

						XmlDocument recvXML = new XmlDocument();
						// Keeps the parser from fetching external entities or DTDs while it loads
						// the received text.
						recvXML.XmlResolver = null;
						// The whole buffer is parsed as one document with a single root; a parse
						// failure reaches the general catch, which logs it and empties the buffer.
						recvXML.InnerXml = recvStr;

						// XML data tags
						XmlNodeList MsgType			  = recvXML.GetElementsByTagName("MsgType");
						XmlNodeList ProgNum			  = recvXML.GetElementsByTagName("ProgNum");
						XmlNodeList InspectionIndex	  = recvXML.GetElementsByTagName("InspectionIndex");
						XmlNodeList Position		  = recvXML.GetElementsByTagName("Position");
						XmlNodeList XPos			  = recvXML.GetElementsByTagName("XPos");
						XmlNodeList YPos			  = recvXML.GetElementsByTagName("YPos");
						XmlNodeList ZPos			  = recvXML.GetElementsByTagName("ZPos");
						XmlNodeList APos			  = recvXML.GetElementsByTagName("APos");
						XmlNodeList BPos			  = recvXML.GetElementsByTagName("BPos");
						XmlNodeList CPos			  = recvXML.GetElementsByTagName("CPos");
						XmlNodeList Closure			  = recvXML.GetElementsByTagName("Closure");
						XmlNodeList Status			  = recvXML.GetElementsByTagName("Status");
						XmlNodeList Config			  = recvXML.GetElementsByTagName("Config");
						XmlNodeList Turn			  = recvXML.GetElementsByTagName("Turn");
						XmlNodeList Joints			  = recvXML.GetElementsByTagName("Joints");
						XmlNodeList A1				  = recvXML.GetElementsByTagName("A1");
						XmlNodeList A2				  = recvXML.GetElementsByTagName("A2");
						XmlNodeList A3				  = recvXML.GetElementsByTagName("A3");
						XmlNodeList A4				  = recvXML.GetElementsByTagName("A4");
						XmlNodeList A5				  = recvXML.GetElementsByTagName("A5");
						XmlNodeList A6				  = recvXML.GetElementsByTagName("A6");
						XmlNodeList Velocity		  = recvXML.GetElementsByTagName("Velocity");
						XmlNodeList Acceleration      = recvXML.GetElementsByTagName("Acceleration");
						XmlNodeList JtVelocity		  = recvXML.GetElementsByTagName("JtVelocity");
						XmlNodeList JtAcceleration    = recvXML.GetElementsByTagName("JtAcceleration");
						XmlNodeList AtHome			  = recvXML.GetElementsByTagName("AtHome");
						XmlNodeList AtStart			  = recvXML.GetElementsByTagName("AtStart");
						XmlNodeList ErrorStr		  = recvXML.GetElementsByTagName("ErrorStr");
						XmlNodeList ErrorCode		  = recvXML.GetElementsByTagName("ErrorCode");
                        XmlNodeList MsgCount          = recvXML.GetElementsByTagName("MsgCount");

						// The verbose dump reads element [0] of most tags, so in verbose mode a
						// message missing any of them fails before dispatch.
						if (this.DebugVerbose == true)
						{
							StringBuilder sb = new StringBuilder();
							sb.Append("********* Full message (parsed) **********" + Environment.NewLine);
							sb.Append("    MsgType         : " + MsgType[0].InnerText + Environment.NewLine);
							sb.Append("    ProgNum         : " + ProgNum[0].InnerText + Environment.NewLine);
							sb.Append("    InspectionIndex : " + InspectionIndex[0].InnerText + Environment.NewLine);
							sb.Append("    XPos            : " + XPos[0].InnerText + Environment.NewLine);
							sb.Append("    YPos            : " + YPos[0].InnerText + Environment.NewLine);
							sb.Append("    ZPos            : " + ZPos[0].InnerText + Environment.NewLine);
							sb.Append("    APos            : " + APos[0].InnerText + Environment.NewLine);
							sb.Append("    BPos            : " + BPos[0].InnerText + Environment.NewLine);
							sb.Append("    CPos            : " + CPos[0].InnerText + Environment.NewLine);
							sb.Append("    Closure         : " + Closure[0].InnerText + Environment.NewLine);
							sb.Append("    Status          : " + Status[0].InnerText + Environment.NewLine);
							sb.Append("    Turn            : " + Turn[0].InnerText + Environment.NewLine);
							sb.Append("    A1              : " + A1[0].InnerText + Environment.NewLine);
							sb.Append("    A2              : " + A2[0].InnerText + Environment.NewLine);
							sb.Append("    A3              : " + A3[0].InnerText + Environment.NewLine);
							sb.Append("    A4              : " + A4[0].InnerText + Environment.NewLine);
							sb.Append("    A5              : " + A5[0].InnerText + Environment.NewLine);
							sb.Append("    A6              : " + A6[0].InnerText + Environment.NewLine);
							sb.Append("    Velocity        : " + Velocity[0].InnerText + Environment.NewLine);
							sb.Append("    Acceleration    : " + Acceleration[0].InnerText + Environment.NewLine);
							sb.Append("    JtVelocity      : " + JtVelocity[0].InnerText + Environment.NewLine);
							sb.Append("    JtAcceleration  : " + JtAcceleration[0].InnerText + Environment.NewLine);
							sb.Append("    AtHome          : " + AtHome[0].InnerText + Environment.NewLine);
							sb.Append("    AtStart         : " + AtStart[0].InnerText + Environment.NewLine);
							sb.Append("    ErrorStr        : " + ErrorStr[0].InnerText + Environment.NewLine);
							sb.Append("    ErrorCode       : " + ErrorCode[0].InnerText + Environment.NewLine);
							sb.Append("    MsgCount        : " + MsgCount[0].InnerText + Environment.NewLine);
							sb.Append("******************************************");
							DebugMessage(sb.ToString());
						}

                        // Latest error code from robot
						RcvErrorCode     = Int32.Parse(ErrorCode[0].InnerText);
                        // Latest message count from robot
						LastMsgCount     = Int32.Parse(MsgCount[0].InnerText);
						// The default ack error report
						AckErrorCode     =  0;

						// If an error occurred in reception, simply report it
						if (RcvErrorCode != 0)
						{
							// Logged even without verbose mode; dispatch below still goes ahead
							// for the message.
							DebugMessage(Environment.NewLine + "Error: MsgType[" + MsgType[0].InnerText + "], MsgCount[" + MsgCount[0].InnerText + 
										 "], ErrorCode[" + ErrorCode[0].InnerText + "], ErrorStr[" + ErrorStr[0].InnerText + "]");
						}

						// Decode/handle the various messages from LANDALIA robot
						switch (Int32.Parse(MsgType[0].InnerText))
						{
							case (Int32)ELandaliaMsg.ERROR_CONDITION:
								if (this.DebugVerbose == true)
								{
									DebugMessage("ERROR_CONDITION");
								}
								// ProgNum, not ErrorCode, is passed as the error index;
								// FireErrorCondition then requests a resend of SendXML.
								FireErrorCondition(ProgNum[0].InnerText);
								break;
							case (Int32)ELandaliaMsg.NO_ACTION:
								if (this.DebugVerbose == true)
								{
									DebugMessage("NO_ACTION");
								}
								FireDefaultAction();
								break;

							case (Int32)ELandaliaMsg.PROGRAM_READY:
								if (this.DebugVerbose == true)
								{
									DebugMessage("PROGRAM_READY");
								}
								// Raises the full position event with motionComplete false, then
								// acknowledges with code 1 and the received MsgCount.
								FireFullPositionUpdate(A1[0].InnerText, A2[0].InnerText, A3[0].InnerText, A4[0].InnerText, A5[0].InnerText, A6[0].InnerText, XPos[0].InnerText, YPos[0].InnerText, ZPos[0].InnerText, APos[0].InnerText, BPos[0].InnerText, CPos[0].InnerText, Status[0].InnerText, Turn[0].InnerText, false);
								SimpleAck((int)ELandaliaMsg.PROGRAM_READY);
                                SetStatus("Program is ready for execution.");
								break;

							case (Int32)ELandaliaMsg.MOTION_COMPLETE:
								if (this.DebugVerbose == true)
								{
									DebugMessage("MOTION_COMPLETE");
								}
								// The only full position update that passes motionComplete true.
								FireFullPositionUpdate(A1[0].InnerText, A2[0].InnerText, A3[0].InnerText, A4[0].InnerText, A5[0].InnerText, A6[0].InnerText, XPos[0].InnerText, YPos[0].InnerText, ZPos[0].InnerText, APos[0].InnerText, BPos[0].InnerText, CPos[0].InnerText, Status[0].InnerText, Turn[0].InnerText, true);
								SimpleAck((int)ELandaliaMsg.MOTION_COMPLETE);
								break;
							
							case (Int32)ELandaliaMsg.STATUS_UPDATE:
								if (this.DebugVerbose == true)
								{
									DebugMessage("STATUS_UPDATE");
								}
								FireFullPositionUpdate(A1[0].InnerText, A2[0].InnerText, A3[0].InnerText, A4[0].InnerText, A5[0].InnerText, A6[0].InnerText, XPos[0].InnerText, YPos[0].InnerText, ZPos[0].InnerText, APos[0].InnerText, BPos[0].InnerText, CPos[0].InnerText, Status[0].InnerText, Turn[0].InnerText, false);
								SimpleAck((int)ELandaliaMsg.STATUS_UPDATE);
								break;

							// Logs only: no event is raised and no reply is sent, since
							// DataReadyToSend stays unchanged.
							case (Int32)ELandaliaMsg.PROGRAM_COMPLETE:
								if (this.DebugVerbose == true)
								{
									DebugMessage("PROGRAM_COMPLETE");
								}
								break;

							case (Int32)ELandaliaMsg.JOINT_RANGE_INFO:
								if (this.DebugVerbose == true)
								{
									DebugMessage("JOINT_RANGE_INFO");
								}
								// The percentages come from the JtVelocity and JtAcceleration tags
								// of the incoming message; the status text is set before the ack.
								FireJointRangeUpdate(A1[0].InnerText, A2[0].InnerText, A3[0].InnerText, A4[0].InnerText, A5[0].InnerText, A6[0].InnerText, XPos[0].InnerText, YPos[0].InnerText, ZPos[0].InnerText, APos[0].InnerText, BPos[0].InnerText, CPos[0].InnerText, JtVelocity[0].InnerText, JtAcceleration[0].InnerText);
								SetStatus("Joint Range Info has been retrieved.");
								SimpleAck((int)ELandaliaMsg.JOINT_RANGE_INFO);
								break;

							case (Int32)ELandaliaMsg.FORWARD_KINEMATICS:
								if (this.DebugVerbose == true)
								{
									DebugMessage("FORWARD_KINEMATICS");
								}
								FireForwardKinematicsUpdate(XPos[0].InnerText, YPos[0].InnerText, ZPos[0].InnerText, APos[0].InnerText, BPos[0].InnerText, CPos[0].InnerText, Status[0].InnerText, Turn[0].InnerText);
								SimpleAck((int)ELandaliaMsg.FORWARD_KINEMATICS);
								break;

							case (Int32)ELandaliaMsg.INVERSE_KINEMATICS:
								if (this.DebugVerbose == true)
								{
									DebugMessage("INVERSE_KINEMATICS");
								}
								FireInverseKinematicsUpdate(A1[0].InnerText, A2[0].InnerText, A3[0].InnerText, A4[0].InnerText, A5[0].InnerText, A6[0].InnerText);
								SimpleAck((int)ELandaliaMsg.INVERSE_KINEMATICS);
								break;

                            // No automatic reply here; the GetToolFrameCallback subscriber answers
                            // through GetToolFrameAck.
                            case (int)ELandaliaMsg.GET_TOOL_FRAME:
							{
								if (this.DebugVerbose == true)
								{
									DebugMessage("GET_TOOL_FRAME");
								}
                                // Response message
                                FireGetToolFrame(InspectionIndex[0].InnerText, ProgNum[0].InnerText);
								break;
							}

							// Calibration messages from here down are not acknowledged by the
							// loop; each needs its matching Ack method called, usually from the
							// event handler.
							case (Int32)ELandaliaMsg.OPEN_CALIBRATION:
							{
								if (this.DebugVerbose == true)
								{
									DebugMessage("OPEN_CALIBRATION");
								}
								FireOpenCalibration(InspectionIndex[0].InnerText);
								break;
							}

							case (Int32)ELandaliaMsg.CLEAR_CALIBRATION:
							{
								if (this.DebugVerbose == true)
								{
									DebugMessage("CLEAR_CALIBRATION");
								}
								FireClearCalibration(InspectionIndex[0].InnerText);
								break;
							}

							case (Int32)ELandaliaMsg.SOLVE_CALIBRATION:
							{
								if (this.DebugVerbose == true)
								{
									DebugMessage("SOLVE_CALIBRATION");
								}
								// The Status tag carries the solve mode for this message.
								FireSolveCalibration(InspectionIndex[0].InnerText, Status[0].InnerText, 
													 XPos[0].InnerText, YPos[0].InnerText, ZPos[0].InnerText, APos[0].InnerText, BPos[0].InnerText, CPos[0].InnerText);
								break;
							}

							case (Int32)ELandaliaMsg.CLOSE_CALIBRATION:
							{
								if (this.DebugVerbose == true)
								{
									DebugMessage("CLOSE_CALIBRATION");
								}
								FireCloseCalibration(InspectionIndex[0].InnerText, Status[0].InnerText);
								break;
							}

							case (Int32)ELandaliaMsg.SELECT_CALIBRATION:
							{
								if (this.DebugVerbose == true)
								{
									DebugMessage("SELECT_CALIBRATION");
								}
								FireSelectCalibration(InspectionIndex[0].InnerText);
								break;
							}

							case (Int32)ELandaliaMsg.ADD_TOOL_DATA:
							{
								if (this.DebugVerbose == true)
								{
									DebugMessage("ADD_TOOL_DATA");
								}
								// Velocity carries the mass and A1 through A6 carry cx, cy, cz,
								// jx, jy, jz for this message type.
								FireAddToolData(InspectionIndex[0].InnerText, ProgNum[0].InnerText, 
												XPos[0].InnerText, YPos[0].InnerText, ZPos[0].InnerText, APos[0].InnerText, BPos[0].InnerText, CPos[0].InnerText, 
												Velocity[0].InnerText, 
												A1[0].InnerText, A2[0].InnerText, A3[0].InnerText, A4[0].InnerText, A5[0].InnerText, A6[0].InnerText);
								break;
							}

							case (Int32)ELandaliaMsg.ADD_CALIBRATION_POINT:
							{
								if (this.DebugVerbose == true)
								{
									DebugMessage("ADD_CALIBRATION_POINT");
								}
								// Status carries the point id and AtHome carries the tcp mode.
								FireAddCalibrationPoint(InspectionIndex[0].InnerText, ProgNum[0].InnerText, Status[0].InnerText,
														XPos[0].InnerText, YPos[0].InnerText, ZPos[0].InnerText, APos[0].InnerText, BPos[0].InnerText, CPos[0].InnerText, 
														A1[0].InnerText, A2[0].InnerText, A3[0].InnerText, A4[0].InnerText, A5[0].InnerText, A6[0].InnerText, AtHome[0].InnerText);
								break;
							}

							case (Int32)ELandaliaMsg.REFINE_TARGET_POINT:
							{
								if (this.DebugVerbose == true)
								{
									DebugMessage("REFINE_TARGET_POINT");
								}
								FireRefineTargetPoint(InspectionIndex[0].InnerText, ProgNum[0].InnerText,  
													  XPos[0].InnerText, YPos[0].InnerText, ZPos[0].InnerText, APos[0].InnerText, BPos[0].InnerText, CPos[0].InnerText, 
													  A1[0].InnerText, A2[0].InnerText, A3[0].InnerText, A4[0].InnerText, A5[0].InnerText, A6[0].InnerText);
								break;
							}

							case (Int32)ELandaliaMsg.CHECK_TARGET_POINT:
							{
								if (this.DebugVerbose == true)
								{
									DebugMessage("CHECK_TARGET_POINT");
								}
								// Same tag layout as ADD_CALIBRATION_POINT.
								FireCheckTargetPoint(InspectionIndex[0].InnerText, ProgNum[0].InnerText, Status[0].InnerText, 
													 XPos[0].InnerText, YPos[0].InnerText, ZPos[0].InnerText, APos[0].InnerText, BPos[0].InnerText, CPos[0].InnerText, 
													 A1[0].InnerText, A2[0].InnerText, A3[0].InnerText, A4[0].InnerText, A5[0].InnerText, A6[0].InnerText, AtHome[0].InnerText);
								break;
							}

							case (Int32)ELandaliaMsg.GET_BASE_FRAME:
							{
								if (this.DebugVerbose == true)
								{
									DebugMessage("GET_BASE_FRAME");
								}
                                // Only InspectionIndex is needed; the Cartesian frame is supplied
                                // later through GetBaseFrameAck.
                                FireGetBaseFrame(InspectionIndex[0].InnerText);
								break;
							}

							case (Int32)ELandaliaMsg.GET_REFINED_TCP_FRAME:
							{
								if (this.DebugVerbose == true)
								{
									DebugMessage("GET_REFINED_TCP_FRAME");
								}
								FireGetRefinedTcpFrame(InspectionIndex[0].InnerText, ProgNum[0].InnerText, 
													   A1[0].InnerText, A2[0].InnerText, A3[0].InnerText, A4[0].InnerText, A5[0].InnerText, A6[0].InnerText);
								break;
							}

							case (Int32)ELandaliaMsg.SET_REFINED_FLANGE_FRAME:
							{
								if (this.DebugVerbose == true)
								{
									DebugMessage("SET_REFINED_FLANGE_FRAME");
								}
								FireSetRefinedFlangeFrame(InspectionIndex[0].InnerText, ProgNum[0].InnerText, 
														  A1[0].InnerText, A2[0].InnerText, A3[0].InnerText, A4[0].InnerText, A5[0].InnerText, A6[0].InnerText);
								break;
							}

                            case (Int32)ELandaliaMsg.GET_DEFLECTION_DATA:
                            {
                                if (this.DebugVerbose == true)
                                {
                                    DebugMessage("GET_DEFLECTION_DATA");
                                }
                                FireGetDeflectionData(InspectionIndex[0].InnerText, ProgNum[0].InnerText,
                                                      A1[0].InnerText, A2[0].InnerText, A3[0].InnerText, A4[0].InnerText, A5[0].InnerText, A6[0].InnerText);
                                break;
                            }

							// Covers NO_ACTION-like fallbacks and codes this class only sends,
							// such as HIT_ESTOP or SET_PARAMETER, should the robot send them back.
							default:
								if (this.DebugVerbose == true)
								{
									DebugMessage("DEFAULT_ACTION");
								}
								FireDefaultAction();
								break;
						}

						// Cleared only after a full message is handled; the general catch also
						// clears it when parsing or dispatch throws.
						recvStr = string.Empty;
					}
					else if (handler.Connected == false)
					{
						break;
					}
				}
				catch (SocketException se)
				{
					// A WouldBlock error leaves the buffered text in place and simply polls again.
					if (se.ErrorCode != (int)SocketError.WouldBlock)
					{
						DebugMessage("Try-catch: Receiver server thread terminated - " + se.Message);
						break;
					}
				}
				catch (System.Exception e)
				{
					// Parse, conversion or handler exceptions end up here; the partial message is
					// dropped but the connection stays open.
					DebugMessage("Try-catch: Exception receiving data - " + e.Message);
					recvStr = "";
				}
			}
			// Reached after peer close, socket error or abort; AbortRcvThread is set true so later
			// checks see the thread as stopped.
			if (handler != null)
				handler.Close();
			Connected = false;
			AbortRcvThread = true;
			if (shuttingDown == false)
			{
				// Raised on this thread just before it ends, after Connected is already false.
				FireConnectionStatusUpdate(false);
			}
		}

        /// <summary>
        /// Writes only MsgType, so every other tag goes out with the values left by the previous
        /// message. It always returns true and sends nothing until a client is connected.
        /// </summary>
        public bool HitRobotEStop()
        {
            XmlNodeList MsgType = SendXML.GetElementsByTagName("MsgType");
            MsgType[0].InnerText    = ((int)ELandaliaMsg.HIT_ESTOP).ToString();
			DataReadyToSend			= true;
			return true;
		}

        /// <summary>
        /// These four values start at 20 and are written together into every SET_PARAMETER message.
        /// </summary>
        private double VelocityPct		        = 20;
		private double AccelerationPct	        = 20;
        private double JtVelocityPct            = 20;
        private double JtAccelerationPct        = 20;

        /// <summary>
        /// Each of the four setters stores its own value and then writes all four tags. For
        /// example, SetVelocityPct(50) at start sends Velocity 50, Acceleration 20, JtVelocity 20,
        /// JtAcceleration 20. double.ToString uses the current culture, so the decimal separator
        /// follows the machine settings.
        /// </summary>
        public void SetVelocityPct(double velPct)
        {
            VelocityPct				= velPct;
            
            XmlNodeList MsgType	  	= SendXML.GetElementsByTagName("MsgType");
			MsgType[0].InnerText	= ((int)ELandaliaMsg.SET_PARAMETER).ToString();
			XmlNodeList Velocity	= SendXML.GetElementsByTagName("Velocity");
			Velocity[0].InnerText	= VelocityPct.ToString();
			XmlNodeList Acceleration= SendXML.GetElementsByTagName("Acceleration");
			Acceleration[0].InnerText=AccelerationPct.ToString();
            XmlNodeList JtVelocity	= SendXML.GetElementsByTagName("JtVelocity");
            JtVelocity[0].InnerText = JtVelocityPct.ToString();
            XmlNodeList JtAcceleration = SendXML.GetElementsByTagName("JtAcceleration");
            JtAcceleration[0].InnerText=JtAccelerationPct.ToString();
			DataReadyToSend			= true;
		}

		/// <summary>
		/// Writes the same four tags as SetVelocityPct, with the new acceleration value in
		/// Acceleration.
		/// </summary>
		public void SetAccelerationPct(double accelPct)
		{
			AccelerationPct			= accelPct;
            
			XmlNodeList MsgType	    = SendXML.GetElementsByTagName("MsgType");
			MsgType[0].InnerText    = ((int)ELandaliaMsg.SET_PARAMETER).ToString();
			XmlNodeList Velocity    = SendXML.GetElementsByTagName("Velocity");
			Velocity[0].InnerText   = VelocityPct.ToString();
			XmlNodeList Acceleration= SendXML.GetElementsByTagName("Acceleration");
			Acceleration[0].InnerText=AccelerationPct.ToString();
            XmlNodeList JtVelocity	= SendXML.GetElementsByTagName("JtVelocity");
            JtVelocity[0].InnerText = JtVelocityPct.ToString();
            XmlNodeList JtAcceleration = SendXML.GetElementsByTagName("JtAcceleration");
            JtAcceleration[0].InnerText=JtAccelerationPct.ToString();
			DataReadyToSend			= true;
		}

        /// <summary>
        /// Writes all four tags, with the new joint velocity in JtVelocity.
        /// </summary>
        public void SetJtVelocityPct(double velPct)
        {
            JtVelocityPct            = velPct;

            XmlNodeList MsgType		= SendXML.GetElementsByTagName("MsgType");
            MsgType[0].InnerText	= ((int)ELandaliaMsg.SET_PARAMETER).ToString();
            XmlNodeList Velocity	= SendXML.GetElementsByTagName("Velocity");
            Velocity[0].InnerText	= VelocityPct.ToString();
            XmlNodeList Acceleration= SendXML.GetElementsByTagName("Acceleration");
            Acceleration[0].InnerText=AccelerationPct.ToString();
            XmlNodeList JtVelocity	= SendXML.GetElementsByTagName("JtVelocity");
            JtVelocity[0].InnerText = JtVelocityPct.ToString();
            XmlNodeList JtAcceleration = SendXML.GetElementsByTagName("JtAcceleration");
            JtAcceleration[0].InnerText=JtAccelerationPct.ToString();
            DataReadyToSend			= true;
        }

        /// <summary>
        /// Writes all four tags, with the new joint acceleration in JtAcceleration.
        /// </summary>
        public void SetJtAccelerationPct(double accelPct)
        {
            JtAccelerationPct            = accelPct;

            XmlNodeList MsgType		= SendXML.GetElementsByTagName("MsgType");
            MsgType[0].InnerText	= ((int)ELandaliaMsg.SET_PARAMETER).ToString();
            XmlNodeList Velocity	= SendXML.GetElementsByTagName("Velocity");
            Velocity[0].InnerText	= VelocityPct.ToString();
            XmlNodeList Acceleration= SendXML.GetElementsByTagName("Acceleration");
            Acceleration[0].InnerText=AccelerationPct.ToString();
            XmlNodeList JtVelocity	= SendXML.GetElementsByTagName("JtVelocity");
            JtVelocity[0].InnerText = JtVelocityPct.ToString();
            XmlNodeList JtAcceleration = SendXML.GetElementsByTagName("JtAcceleration");
            JtAcceleration[0].InnerText=JtAccelerationPct.ToString();
            DataReadyToSend			= true;
        }

        /// <summary>
        /// Sends a GET_TOOL_FRAME request with whatever the other tags hold; the answer arrives as
        /// a GET_TOOL_FRAME message raising GetToolFrameCallback. Always returns true.
        /// </summary>
        public bool GetRobotTCPFrameInRobotFlangeFrame()
        {
            XmlNodeList MsgType		= SendXML.GetElementsByTagName("MsgType");
            MsgType[0].InnerText	= ((int)ELandaliaMsg.GET_TOOL_FRAME).ToString();
            DataReadyToSend			= true;
            return true;
        }

		/// <summary>
		/// Rotations are written in reverse order: rz to APos, ry to BPos and rx to CPos, the same
		/// mapping the Ack methods below use. Always returns true.
		/// </summary>
		public bool SetRobotTCPFrameInRobotFlangeFrame(double x, double y, double z, double rx, double ry, double rz)
        {
            XmlNodeList MsgType		= SendXML.GetElementsByTagName("MsgType");
            MsgType[0].InnerText	= ((int)ELandaliaMsg.SET_TOOL_FRAME).ToString();
            XmlNodeList nlXPos		= SendXML.GetElementsByTagName("XPos");
            nlXPos[0].InnerText		= x.ToString();
			XmlNodeList nlYPos		= SendXML.GetElementsByTagName("YPos");
            nlYPos[0].InnerText		= y.ToString();
			XmlNodeList nlZPos		= SendXML.GetElementsByTagName("ZPos");
            nlZPos[0].InnerText		= z.ToString();
			XmlNodeList nlAPos		= SendXML.GetElementsByTagName("APos");
			nlAPos[0].InnerText		= rz.ToString();
			XmlNodeList nlBPos		= SendXML.GetElementsByTagName("BPos");
			nlBPos[0].InnerText		= ry.ToString();
			XmlNodeList nlCPos		= SendXML.GetElementsByTagName("CPos");
			nlCPos[0].InnerText		= rx.ToString();
            DataReadyToSend			= true;
            return true;
        }

		/// <summary>
		/// Writes the echoed code into MsgType, AckErrorCode into both ErrorStr and ErrorCode, and
		/// LastMsgCount into MsgCount, then requests a send. For a MOTION_COMPLETE with MsgCount 17
		/// and no error, the reply holds MsgType 2, ErrorStr 0, ErrorCode 0 and MsgCount 17. Other
		/// tags keep earlier values.
		/// </summary>
		public void SimpleAck(Int32 ackId)
		{
            XmlNodeList MsgType		= SendXML.GetElementsByTagName("MsgType");
            MsgType[0].InnerText	= ackId.ToString();
			XmlNodeList ErrorStr	= SendXML.GetElementsByTagName("ErrorStr");
			ErrorStr[0].InnerText	= AckErrorCode.ToString();
			XmlNodeList ErrorCode	= SendXML.GetElementsByTagName("ErrorCode");
			ErrorCode[0].InnerText	= AckErrorCode.ToString();
			XmlNodeList MessageCount= SendXML.GetElementsByTagName("MsgCount");
			MessageCount[0].InnerText = LastMsgCount.ToString();
			DataReadyToSend		= true;
        }

		/// <summary>
		/// Replies with code -1; FireErrorCondition has already requested a send, so this only
		/// changes what goes out.
		/// </summary>
		public void ErrorConditionAck()
		{
			SimpleAck((Int32)ELandaliaMsg.ERROR_CONDITION);
		}

		/// <summary>
		/// Replies with code 0.
		/// </summary>
		public void DefaultActionAck()	
		{
			SimpleAck((Int32)ELandaliaMsg.NO_ACTION);
		}	

		/// <summary>
		/// Each calibration Ack from here echoes its message code with the current AckErrorCode and
		/// LastMsgCount; the data tags are left as they are.
		/// </summary>
		public void OpenCalibrationAck()
		{
			SimpleAck((Int32)ELandaliaMsg.OPEN_CALIBRATION);
		}

		public void ClearCalibrationAck()
		{
            SimpleAck((Int32)ELandaliaMsg.CLEAR_CALIBRATION);
		}

		/// <summary>
		/// Sends whatever Turn, Velocity and Acceleration hold, so SolutionComplete should run
		/// first for the result to be included.
		/// </summary>
		public void SolveCalibrationAck()
		{
			SimpleAck((Int32)ELandaliaMsg.SOLVE_CALIBRATION);
		}

		public void CloseCalibrationAck()
		{
            SimpleAck((Int32)ELandaliaMsg.CLOSE_CALIBRATION);
		}

		public void SelectCalibrationAck()
		{
            SimpleAck((Int32)ELandaliaMsg.SELECT_CALIBRATION);
		}

		public void AddToolDataAck()
		{
            SimpleAck((Int32)ELandaliaMsg.ADD_TOOL_DATA);
		}

        /// <summary>
        /// Resets Status to 0, replacing any value written earlier by
        /// CalibrationMeasurementComplete, before the acknowledgement.
        /// </summary>
        public void AddCalibrationPointAck()
        {
            XmlNodeList Status = SendXML.GetElementsByTagName("Status");
            Status[0].InnerText = 0.ToString();
            SimpleAck((Int32)ELandaliaMsg.ADD_CALIBRATION_POINT);
        }

        /// <summary>
        /// Writes the refined joints into A1 through A6 and momentPolarity into Turn, then
        /// acknowledges REFINE_TARGET_POINT.
        /// </summary>
        public void RefineTargetPointAck(double a1, double a2, double a3, double a4, double a5, double a6, Int32 momentPolarity)
        {
            XmlNodeList A1 = SendXML.GetElementsByTagName("A1");	
			A1[0].InnerText = a1.ToString();  
			XmlNodeList A2= SendXML.GetElementsByTagName("A2");	
			A2[0].InnerText = a2.ToString();  
            XmlNodeList A3 = SendXML.GetElementsByTagName("A3");
			A3[0].InnerText = a3.ToString();  
            XmlNodeList A4 = SendXML.GetElementsByTagName("A4");
            A4[0].InnerText = a4.ToString();  
            XmlNodeList A5 = SendXML.GetElementsByTagName("A5");
            A5[0].InnerText = a5.ToString();  
            XmlNodeList A6 = SendXML.GetElementsByTagName("A6");
            A6[0].InnerText = a6.ToString();  

            XmlNodeList Turn = SendXML.GetElementsByTagName("Turn");
            Turn[0].InnerText = momentPolarity.ToString();

            SimpleAck((Int32)ELandaliaMsg.REFINE_TARGET_POINT);
        }

		/// <summary>
		/// Like AddCalibrationPointAck, it resets Status to 0 before acknowledging.
		/// </summary>
		public void CheckTargetPointAck()
		{
			XmlNodeList Status = SendXML.GetElementsByTagName("Status");
			Status[0].InnerText = 0.ToString();
			SimpleAck((Int32)ELandaliaMsg.CHECK_TARGET_POINT);
		}

        /// <summary>
        /// Uses the same tag layout as an incoming ADD_TOOL_DATA message: frame in the position
        /// tags with rz in APos and rx in CPos, mass in Velocity, and cx through jz in A1 through
        /// A6. calId goes in InspectionIndex and toolNo in ProgNum.
        /// </summary>
        public void GetToolFrameAck(Int32 calId, Int32 toolNo, double x, double y, double z, double rx, double ry, double rz, 
									double mass, double cx, double cy, double cz, double jx, double jy, double jz)
        {
			XmlNodeList InspectionIndex = SendXML.GetElementsByTagName("InspectionIndex"); InspectionIndex[0].InnerText = calId.ToString();
			XmlNodeList nlProgNum = SendXML.GetElementsByTagName("ProgNum"); nlProgNum[0].InnerText = toolNo.ToString();
			XmlNodeList nlXPos = SendXML.GetElementsByTagName("XPos"); nlXPos[0].InnerText = x.ToString();
			XmlNodeList nlYPos = SendXML.GetElementsByTagName("YPos"); nlYPos[0].InnerText = y.ToString();
			XmlNodeList nlZPos = SendXML.GetElementsByTagName("ZPos"); nlZPos[0].InnerText = z.ToString();
			XmlNodeList nlAPos = SendXML.GetElementsByTagName("APos"); nlAPos[0].InnerText = rz.ToString();
			XmlNodeList nlBPos = SendXML.GetElementsByTagName("BPos"); nlBPos[0].InnerText = ry.ToString();
			XmlNodeList nlCPos = SendXML.GetElementsByTagName("CPos"); nlCPos[0].InnerText = rx.ToString();
			XmlNodeList nlA1 = SendXML.GetElementsByTagName("A1"); nlA1[0].InnerText = cx.ToString();
			XmlNodeList nlA2 = SendXML.GetElementsByTagName("A2"); nlA2[0].InnerText = cy.ToString();
			XmlNodeList nlA3 = SendXML.GetElementsByTagName("A3"); nlA3[0].InnerText = cz.ToString();
			XmlNodeList nlA4 = SendXML.GetElementsByTagName("A4"); nlA4[0].InnerText = jx.ToString();
			XmlNodeList nlA5 = SendXML.GetElementsByTagName("A5"); nlA5[0].InnerText = jy.ToString();
			XmlNodeList nlA6 = SendXML.GetElementsByTagName("A6"); nlA6[0].InnerText = jz.ToString();
			XmlNodeList nlVel = SendXML.GetElementsByTagName("Velocity"); nlVel[0].InnerText = mass.ToString();
			SimpleAck((Int32)ELandaliaMsg.GET_TOOL_FRAME);
		}

		/// <summary>
		/// Writes calId and the frame with rotations reversed into APos through CPos, then
		/// acknowledges GET_BASE_FRAME.
		/// </summary>
		public void GetBaseFrameAck(Int32 calId, double x, double y, double z, double rx, double ry, double rz)
		{
			XmlNodeList InspectionIndex = SendXML.GetElementsByTagName("InspectionIndex"); InspectionIndex[0].InnerText = calId.ToString();
			XmlNodeList nlXPos = SendXML.GetElementsByTagName("XPos"); nlXPos[0].InnerText = x.ToString();
			XmlNodeList nlYPos = SendXML.GetElementsByTagName("YPos"); nlYPos[0].InnerText = y.ToString();
			XmlNodeList nlZPos = SendXML.GetElementsByTagName("ZPos"); nlZPos[0].InnerText = z.ToString();
			XmlNodeList nlAPos = SendXML.GetElementsByTagName("APos"); nlAPos[0].InnerText = rz.ToString();
			XmlNodeList nlBPos = SendXML.GetElementsByTagName("BPos"); nlBPos[0].InnerText = ry.ToString();
			XmlNodeList nlCPos = SendXML.GetElementsByTagName("CPos"); nlCPos[0].InnerText = rx.ToString();
			SimpleAck((Int32)ELandaliaMsg.GET_BASE_FRAME);
		}

		/// <summary>
		/// Same frame layout as GetBaseFrameAck, plus momentPolarity in Turn.
		/// </summary>
		public void GetRefinedTcpFrameAck(Int32 calId, double x, double y, double z, double rx, double ry, double rz, Int32 momentPolarity)
		{
			XmlNodeList InspectionIndex = SendXML.GetElementsByTagName("InspectionIndex"); InspectionIndex[0].InnerText = calId.ToString();
			XmlNodeList nlXPos = SendXML.GetElementsByTagName("XPos"); nlXPos[0].InnerText = x.ToString();
			XmlNodeList nlYPos = SendXML.GetElementsByTagName("YPos"); nlYPos[0].InnerText = y.ToString();
			XmlNodeList nlZPos = SendXML.GetElementsByTagName("ZPos"); nlZPos[0].InnerText = z.ToString();
			XmlNodeList nlAPos = SendXML.GetElementsByTagName("APos"); nlAPos[0].InnerText = rz.ToString();
			XmlNodeList nlBPos = SendXML.GetElementsByTagName("BPos"); nlBPos[0].InnerText = ry.ToString();
			XmlNodeList nlCPos = SendXML.GetElementsByTagName("CPos"); nlCPos[0].InnerText = rx.ToString();
			XmlNodeList Turn = SendXML.GetElementsByTagName("Turn"); Turn[0].InnerText = momentPolarity.ToString();
			SimpleAck((Int32)ELandaliaMsg.GET_REFINED_TCP_FRAME);
        }

		/// <summary>
		/// Same layout as GetBaseFrameAck, acknowledged with SET_REFINED_FLANGE_FRAME.
		/// </summary>
		public void SetRefinedFlangeFrameAck(Int32 calId, double x, double y, double z, double rx, double ry, double rz)
		{
			XmlNodeList InspectionIndex = SendXML.GetElementsByTagName("InspectionIndex"); InspectionIndex[0].InnerText = calId.ToString();
			XmlNodeList nlXPos = SendXML.GetElementsByTagName("XPos"); nlXPos[0].InnerText = x.ToString();
			XmlNodeList nlYPos = SendXML.GetElementsByTagName("YPos"); nlYPos[0].InnerText = y.ToString();
			XmlNodeList nlZPos = SendXML.GetElementsByTagName("ZPos"); nlZPos[0].InnerText = z.ToString();
			XmlNodeList nlAPos = SendXML.GetElementsByTagName("APos"); nlAPos[0].InnerText = rz.ToString();
			XmlNodeList nlBPos = SendXML.GetElementsByTagName("BPos"); nlBPos[0].InnerText = ry.ToString();
			XmlNodeList nlCPos = SendXML.GetElementsByTagName("CPos"); nlCPos[0].InnerText = rx.ToString();
			SimpleAck((Int32)ELandaliaMsg.SET_REFINED_FLANGE_FRAME);
		}

		/// <summary>
		/// Only writes Status as 1 or -1 and does not request a send; the value goes out with the
		/// next message. AddCalibrationPointAck and CheckTargetPointAck overwrite it with 0.
		/// </summary>
		public void CalibrationMeasurementComplete(bool success)
		{
			XmlNodeList Status	= SendXML.GetElementsByTagName("Status");
			if (success == true)
			{
				Status[0].InnerText   =  ((Int32)EMeasurementStatus.MEASUREMENT_COMPLETE).ToString();
			}
			else
			{
				Status[0].InnerText   =  ((Int32)EMeasurementStatus.MEASUREMENT_FAILED).ToString();
			}
		}

		/// <summary>
		/// Writes Turn as 1 or -1, with rmsError in Velocity and robustness in Acceleration; on
		/// failure both become "0.0". Nothing is sent until an Ack such as SolveCalibrationAck
		/// runs, and the next SET_PARAMETER rewrites Velocity and Acceleration.
		/// </summary>
		public void SolutionComplete(bool success, double rmsError, double robustness)
		{
			XmlNodeList Turn			= SendXML.GetElementsByTagName("Turn");
			XmlNodeList Velocity		= SendXML.GetElementsByTagName("Velocity");
			XmlNodeList Acceleration	= SendXML.GetElementsByTagName("Acceleration");
			if (success == true)
			{
				Turn[0].InnerText			= ((Int32)ESolutionStatus.SOLUTION_COMPLETE).ToString();
				Velocity[0].InnerText		= rmsError.ToString();
				Acceleration[0].InnerText	= robustness.ToString();
			}
			else
			{
				Turn[0].InnerText			= ((Int32)ESolutionStatus.SOLUTION_FAILED).ToString();
				Velocity[0].InnerText		= "0.0";
				Acceleration[0].InnerText	= "0.0";
			}
		}

        /// <summary>
        /// Same layout as GetRefinedTcpFrameAck: calId, the frame with reversed rotations, and
        /// momentPolarity in Turn, acknowledged with GET_DEFLECTION_DATA.
        /// </summary>
        public void GetDeflectionDataAck(Int32 calId, double x, double y, double z, double rx, double ry, double rz, Int32 momentPolarity)
        {
            XmlNodeList InspectionIndex = SendXML.GetElementsByTagName("InspectionIndex"); InspectionIndex[0].InnerText = calId.ToString();
            XmlNodeList nlXPos = SendXML.GetElementsByTagName("XPos"); nlXPos[0].InnerText = x.ToString();
            XmlNodeList nlYPos = SendXML.GetElementsByTagName("YPos"); nlYPos[0].InnerText = y.ToString();
            XmlNodeList nlZPos = SendXML.GetElementsByTagName("ZPos"); nlZPos[0].InnerText = z.ToString();
            XmlNodeList nlAPos = SendXML.GetElementsByTagName("APos"); nlAPos[0].InnerText = rz.ToString();
            XmlNodeList nlBPos = SendXML.GetElementsByTagName("BPos"); nlBPos[0].InnerText = ry.ToString();
            XmlNodeList nlCPos = SendXML.GetElementsByTagName("CPos"); nlCPos[0].InnerText = rx.ToString();
            XmlNodeList Turn = SendXML.GetElementsByTagName("Turn"); Turn[0].InnerText = momentPolarity.ToString();
            SimpleAck((Int32)ELandaliaMsg.GET_DEFLECTION_DATA);
        }
    }
}
