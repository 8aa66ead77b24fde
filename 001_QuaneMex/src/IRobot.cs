/*
 * COM import of the main robot interface. It gives the robot's programs and alarms and reports the
 * connection state. It connects by host name, with a retrying ConnectEx form and an offline form,
 * and can post alarms and load files. It runs command strings and can create packet events,
 * scattered-access objects and independent positions. Calls are routed through the DispIds
 * declared on each member.
 */
namespace QuaneMex {
    using System.Runtime.InteropServices;

    [Guid("6C779F22-4383-11D0-8901-0020AF68F0A3")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRobot {
        [DispId(104)]
        FRCPrograms Programs {
            [DispId(104)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(109)]
        FRCAlarms Alarms {
            [DispId(109)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(151)]
        void Connect([In, MarshalAs(UnmanagedType.BStr)] string HostName);

        /// <summary>
        /// The error and cause pairs are plain ints; ArgumentsForError is passed by reference as an
        /// array of objects.
        /// </summary>
        [DispId(152)]
        void PostAlarm(
            [In] FREAlarmSeverityConstants ErrorSeverity,
            [In] int ErrorFacility,
            [In] int ErrorNumber,
            [In] int CauseFacility,
            [In] int CauseNumber,
            [In] ref object[] ArgumentsForError);

        [DispId(153)]
        void Load(
            [In, MarshalAs(UnmanagedType.BStr)] string FileName,
            [In] FRELoadOptionConstants Option);

        [DispId(154)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FRCPacketEvent CreatePacketEvent(
            [In,
            Optional,
            MarshalAs(UnmanagedType.Struct)] object SubSystemCode,
            [In,
            Optional,
            MarshalAs(UnmanagedType.Struct)] object RequestCode,
            [In,
            Optional,
            MarshalAs(UnmanagedType.Struct)] object PacketID);

        /// <summary>
        /// All four arguments are optional VARIANTs, so any subset can be left out.
        /// </summary>
        [DispId(155)]
        void OfflineConnect(
            [In,
            Optional,
            MarshalAs(UnmanagedType.Struct)] object HostName,
            [In,
            Optional,
            MarshalAs(UnmanagedType.Struct)] object MDPath,
            [In,
            Optional,
            MarshalAs(UnmanagedType.Struct)] object FRSPath,
            [In,
            Optional,
            MarshalAs(UnmanagedType.Struct)] object IgnoreVersion);

        [DispId(156)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FRCRobotErrorInfo GetErrorInfo();

        [DispId(157)]
        void EventLoggerConnect();

        /// <summary>
        /// Wait is passed through as a bool along with the command string.
        /// </summary>
        [DispId(158)]
        void KCL(
            [In, MarshalAs(UnmanagedType.BStr)] string Command,
            [In] bool Wait);

        [DispId(159)]
        void SPRUNCMD([In, MarshalAs(UnmanagedType.BStr)] string FileName);

        [DispId(160)]
        void OutputDebugMessage([In, MarshalAs(UnmanagedType.BStr)] string Message);

        /// <summary>
        /// Unlike Connect, this takes NoWait, a retry count and a period as separate arguments.
        /// </summary>
        [DispId(161)]
        void ConnectEx(
            [In, MarshalAs(UnmanagedType.BStr)] string HostName,
            [In] bool NoWait,
            [In] int NumRetries,
            [In] int Period);

        /// <summary>
        /// Read-only; the property has only a getter, also at DispId 162.
        /// </summary>
        [DispId(162)]
        bool IsConnected {
            [DispId(162)]
            get;
        }

        /// <summary>
        /// The object list is passed by reference as an object array.
        /// </summary>
        [DispId(163)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FRCScatteredAccess CreateScatteredAccess(
            [In] ref object[] ObjectList);

        /// <summary>
        /// If GroupBitMask is left out, the enum's zero value is passed.
        /// </summary>
        [DispId(166)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FRCIndPosition CreateIndependentPosition([In] FREGroupBitMaskConstants GroupBitMask = default(FREGroupBitMaskConstants));
    }
}
