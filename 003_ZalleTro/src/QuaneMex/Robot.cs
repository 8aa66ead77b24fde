namespace QuaneMex
{
    using System.Collections;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System;

    /// <summary>
    /// Values are passed to CreatePacketEvent; the Wild values act as filters that match any
    /// subsystem, request code or packet ID.
    /// </summary>
    [TypeIdentifier("6c779f21-4383-11d0-8901-0020af68f0a3", "QuaneMex.FREPacketEventConstants"), Guid("223932BF-DAA1-11D1-B777-00C04FB99C75")]
    public enum FREPacketEventConstants
    {
        frSSC_KAREL = 0x73,
        frSSC_Wild = 0xff,
        frReqC_Wild = 0xff,
        /// <summary>
        /// The packet ID wildcard is -1 rather than 0xff, so it is not interchangeable with the
        /// byte-sized wildcards above.
        /// </summary>
        frPID_Wild = -1,
    }

    [TypeIdentifier("6c779f21-4383-11d0-8901-0020af68f0a3", "QuaneMex.IAlarmNotify_AlarmNotifyEventHandler")]
    public delegate void IAlarmNotify_AlarmNotifyEventHandler([MarshalAs(UnmanagedType.IDispatch)] object Alarm);

    [TypeIdentifier("6c779f21-4383-11d0-8901-0020af68f0a3", "QuaneMex.IPacketEventEvents_ReceiveEventHandler")]
    public delegate void IPacketEventEvents_ReceiveEventHandler([MarshalAs(UnmanagedType.Interface)] ref FRCPacket Packet);

    /// <summary>
    /// DispId 0 makes Name the default member, so a program object used without a member yields its
    /// name.
    /// </summary>
    [DefaultMember("Name"), Guid("8c8acc99-4f57-11d0-bc32-444553540000"), TypeIdentifier]
    [ComImport]
    public interface IProgram : IRobotObject
    {
        [DispId(0)]
        string Name { [DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x65)]
        FRCVars Variables { [DispId(0x65)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    [Guid("18f67740-46a8-11d0-8901-0020af68f0a3"), TypeIdentifier, ComImport]
    public interface IPrograms : IRobotObject, IEnumerable
    {
        /// <summary>
        /// Only Name is required; the optional arguments are marshalled as VARIANT and, when
        /// omitted, are sent to the controller as missing.
        /// </summary>
        [DispId(0)]
        IProgram this[[In, MarshalAs(UnmanagedType.Struct)] object Name, [In, Optional, MarshalAs(UnmanagedType.Struct)] object NewReference, [In, Optional, MarshalAs(UnmanagedType.Struct)] object AccessMode, [In, Optional, MarshalAs(UnmanagedType.Struct)] object RejectMode] { [DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    [ComImport, Guid("6C779F22-4383-11D0-8901-0020AF68F0A3"), TypeIdentifier]
    public interface IRobot
    {
        [DispId(0x68)]
        FRCPrograms Programs { [DispId(0x68)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x9a)]
        FRCPacketEvent CreatePacketEvent([In, Optional, MarshalAs(UnmanagedType.Struct)] object SubSystemCode, [In, Optional, MarshalAs(UnmanagedType.Struct)] object RequestCode, [In, Optional, MarshalAs(UnmanagedType.Struct)] object PacketID);

        [DispId(0xa2)]
        bool IsConnected { [DispId(0xa2)] get; }

        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0xa3)]
        FRCScatteredAccess CreateScatteredAccess([In] ref object[] ObjectList);
    }

    [Guid("88B57BCA-D0CA-11CF-959F-00A024329125"), TypeIdentifier, ComImport]
    public interface IVars : IVarObject, IEnumerable
    {
        /// <summary>
        /// Name and Index are both optional VARIANTs; the result is an IDispatch, so callers must
        /// cast it to the concrete variable type.
        /// </summary>
        [DispId(0)]
        object this[[In, Optional, MarshalAs(UnmanagedType.Struct)] object Name, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Index] { [return: MarshalAs(UnmanagedType.IDispatch)] [DispId(0)] get; }
    }
}
