namespace QuaneMex {
    using System.Runtime.InteropServices;

    /// <summary>
    /// Dual interface: DispIds 251 to 263 must match the type library, because late-bound callers
    /// dispatch by id.
    /// </summary>
    [Guid("E494B8E1-A59A-11D2-8724-00C04F918427")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IPosition2 : IRobotObject {
        [DispId(251)]
        void Update();

        [DispId(252)]
        void Refresh();

        [DispId(253)]
        void Moveto();

        [DispId(254)]
        void Record();

        [DispId(255)]
        void StartMonitor([In] int Latency);

        [DispId(256)]
        void StopMonitor();

        [DispId(257)]
        void Uninitialize();

        /// <summary>
        /// Both operands are marshalled as IDispatch, so they must be COM position objects, not
        /// managed values; the result is written into this position.
        /// </summary>
        [DispId(258)]
        void MatMul(
            [In,
            MarshalAs(UnmanagedType.IDispatch)] object LeftPos,
            [In,
            MarshalAs(UnmanagedType.IDispatch)] object RightPos);

        /// <summary>
        /// The input is passed as IDispatch and the result lands in this position rather than being
        /// returned.
        /// </summary>
        [DispId(259)]
        void MatInv([In, MarshalAs(UnmanagedType.IDispatch)] object InputPos);

        /// <summary>
        /// Exposed as a get_ method rather than a property because the property takes an argument;
        /// C# properties cannot carry parameters, so the accessor stays a plain method.
        /// </summary>
        [DispId(260)]
        bool get_IsEqualTo([In, MarshalAs(UnmanagedType.IDispatch)] object TargetPos);

        /// <summary>
        /// Each optional VARIANT parameter marshalled as Struct may be left out, and the callee
        /// then sees a missing argument. MoType defaults to joint motion and OrientType to world
        /// orientation. MotionErrorInfo defaults to null when no error detail is returned.
        /// </summary>
        [DispId(261)]
        bool get_IsReachable(
            [In,
            Optional,
            MarshalAs(UnmanagedType.Struct)] object From,
            [In,
            Optional,
            DefaultParameterValue(FREMotionTypeConstants.frJointMotionType)] FREMotionTypeConstants MoType,
            [In,
            Optional,
            DefaultParameterValue(FREOrientTypeConstants.frAESWorldOrientType)] FREOrientTypeConstants OrientType,
            [In,
            Optional,
            MarshalAs(UnmanagedType.Struct)] object Destination,
            [Optional,
            MarshalAs(UnmanagedType.Interface),
            DefaultParameterValue(null)] out FRCMotionErrorInfo MotionErrorInfo);

        [DispId(262)]
        void Copy([In, MarshalAs(UnmanagedType.IDispatch)] object Position);

        /// <summary>
        /// Same parameter list, defaults and marshalling as get_IsReachable under its own DispId;
        /// the two signatures must stay in step for callers that switch between them.
        /// </summary>
        [DispId(263)]
        bool CheckReach(
            [In,
            Optional,
            MarshalAs(UnmanagedType.Struct)] object From,
            [In,
            Optional,
            DefaultParameterValue(FREMotionTypeConstants.frJointMotionType)] FREMotionTypeConstants MoType,
            [In,
            Optional,
            DefaultParameterValue(FREOrientTypeConstants.frAESWorldOrientType)] FREOrientTypeConstants OrientType,
            [In,
            Optional,
            MarshalAs(UnmanagedType.Struct)] object Destination,
            [Optional,
            MarshalAs(UnmanagedType.Interface),
            DefaultParameterValue(null)] out FRCMotionErrorInfo MotionErrorInfo);
    }

    [Guid("D6219FE0-87A0-11D1-B765-00C04FBBE42A")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPositionEvents {
        /// <summary>
        /// PreserveSig on event sink methods keeps them as void dispatch calls with no HRESULT
        /// rewriting; the DispIds must match the source interface the controller fires.
        /// </summary>
        [PreserveSig]
        [DispId(1)]
        void Change();
    }

    /// <summary>
    /// ComVisible(false) keeps these delegates out of the exported type library; they are only the
    /// managed shape for event subscriptions.
    /// </summary>
    [ComVisible(false)]
    public delegate void IPositionEvents_ChangeEventHandler();
    [Guid("8C8ACC99-4F57-11D0-BC32-444553540000")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [System.Reflection.DefaultMember("Name")]
    public interface IProgram : IRobotObject {
        /// <summary>
        /// DispId 0 makes Name the default member, so a program object used without a member
        /// yields its name.
        /// </summary>
        [DispId(0)]
        string Name {
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(101)]
        FRCVars Variables {
            [DispId(101)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// The getter and setter share DispId 117 because they are the two halves of one indexed
        /// COM property keyed by IgnoreConstant; giving them different ids would dispatch the
        /// setter to another member.
        /// </summary>
        [DispId(117)]
        bool get_IgnoreAbort([In] FRETaskIgnoreConstants IgnoreConstant);
        [DispId(117)]
        void set_IgnoreAbort(
            [In] FRETaskIgnoreConstants IgnoreConstant,
            [In] bool IgnoreAbort);

        /// <summary>
        /// Like IgnoreAbort, the getter and setter share DispId 118 as one indexed property, so
        /// they must keep the same id.
        /// </summary>
        [DispId(118)]
        bool get_IgnorePause([In] FRETaskIgnoreConstants IgnoreConstant);
        [DispId(118)]
        void set_IgnorePause(
            [In] FRETaskIgnoreConstants IgnoreConstant,
            [In] bool IgnorePause);

        [DispId(150)]
        void ReOpen(
            [In] FREAccessModeConstants AccessMode,
            [In] FRERejectModeConstants RejectMode);

        [DispId(151)]
        void Save(
            [In,
            MarshalAs(UnmanagedType.BStr)] string FileName,
            [In,
            Optional,
            MarshalAs(UnmanagedType.Struct)] object Option,
            [In,
            Optional,
            MarshalAs(UnmanagedType.Struct)] object SaveClass);
    }

    [ComVisible(false)]
    public delegate void IProgramEvents_AttrChangeEventHandler(FREAttributeConstants Attr);
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    [Guid("18254511-DC4C-11D0-A083-00A02436CF7E")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IProgramEvents {
        [PreserveSig]
        [DispId(1)]
        void Delete();

        [PreserveSig]
        [DispId(2)]
        void AttrChange(FREAttributeConstants Attr);

        [PreserveSig]
        [DispId(3)]
        void Refresh();

        [PreserveSig]
        [DispId(4)]
        void RefreshVars();
    }

    [ComVisible(false)]
    public delegate void IProgramEvents_DeleteEventHandler();
    [ComVisible(false)]
    public delegate void IProgramEvents_RefreshEventHandler();
    [ComVisible(false)]
    public delegate void IProgramEvents_RefreshVarsEventHandler();
    [Guid("D42AB5D9-8FFB-11D0-94CC-0020AF68F0A3")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IProgramObject : IRobotObject {
        [DispId(1)]
        FRCRobot Robot {
            [DispId(1)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(101)]
        IProgram Program {
            [DispId(101)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

    [Guid("18F67740-46A8-11D0-8901-0020AF68F0A3")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IPrograms : IRobotObject, System.Collections.IEnumerable {
        /// <summary>
        /// Only Name is required; the optional arguments are marshalled as VARIANT and, when
        /// omitted, are sent to the controller as missing.
        /// </summary>
        [DispId(0)]
        IProgram this[
            [In,
            MarshalAs(UnmanagedType.Struct)] object Name,
            [In,
            Optional,
            MarshalAs(UnmanagedType.Struct)] object NewReference,
            [In,
            Optional,
            MarshalAs(UnmanagedType.Struct)] object AccessMode,
            [In,
            Optional,
            MarshalAs(UnmanagedType.Struct)] object RejectMode] {
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// DispId -4 is the COM DISPID_NEWENUM slot, so foreach over IPrograms reaches this member;
        /// the custom marshaler wraps the returned IEnumVARIANT as a .NET IEnumerator, and removing
        /// it breaks enumeration.
        /// </summary>
        [DispId(-4)]
        [return:
        MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler," +
            " " +
            "CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d5" +
            "0a3a")]
        new System.Collections.IEnumerator GetEnumerator();

        [DispId(150)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IProgram Add(
            [In,
            MarshalAs(UnmanagedType.BStr)] string Name,
            [In] FREProgramTypeConstants Type);

        [DispId(151)]
        void Remove([In, MarshalAs(UnmanagedType.BStr)] string Name);

        /// <summary>
        /// Returns a bool instead of throwing when the name is not found. Program is an out
        /// parameter and is meaningful only when the call returns true.
        /// </summary>
        [DispId(152)]
        bool TryItem(
            [In, MarshalAs(UnmanagedType.BStr)] string Name,
            [In,
            Optional,
            MarshalAs(UnmanagedType.Struct)] object NewReference,
            [In,
            Optional,
            MarshalAs(UnmanagedType.Struct)] object AccessMode,
            [In,
            Optional,
            MarshalAs(UnmanagedType.Struct)] object RejectMode,
            [MarshalAs(UnmanagedType.Interface)] out IProgram Program);
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("BB944831-DB7C-11D0-A083-00A02436CF7E")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface IProgramsEvents {
        [PreserveSig]
        [DispId(1)]
        void Create([MarshalAs(UnmanagedType.Interface)] IProgram Program);

        [PreserveSig]
        [DispId(2)]
        void Delete([MarshalAs(UnmanagedType.Interface)] IProgram Program);

        [PreserveSig]
        [DispId(3)]
        void AttrChange(
            [MarshalAs(UnmanagedType.Interface)] IProgram Program,
            FREAttributeConstants Attr);

        [PreserveSig]
        [DispId(4)]
        void Select();

        [PreserveSig]
        [DispId(5)]
        void Rename([MarshalAs(UnmanagedType.Interface)] IProgram Program);

        /// <summary>
        /// Unlike the other program events, this one passes the concrete FRCTPProgram rather than
        /// IProgram; SubTypeChange2 below carries the IProgram form.
        /// </summary>
        [PreserveSig]
        [DispId(6)]
        void SubTypeChange(
            [MarshalAs(UnmanagedType.Interface)] FRCTPProgram Program);

        [PreserveSig]
        [DispId(7)]
        void Refresh([MarshalAs(UnmanagedType.Interface)] IProgram Program);

        [PreserveSig]
        [DispId(8)]
        void RefreshVars([MarshalAs(UnmanagedType.Interface)] IProgram Program);

        [PreserveSig]
        [DispId(9)]
        void SubTypeChange2([MarshalAs(UnmanagedType.Interface)] IProgram Program);
    }

    [ComVisible(false)]
    public delegate void IProgramsEvents_AttrChangeEventHandler(
        [MarshalAs(UnmanagedType.Interface)] IProgram Program,
        FREAttributeConstants Attr);
    [ComVisible(false)]
    public delegate void IProgramsEvents_CreateEventHandler([MarshalAs(
        UnmanagedType.Interface)] IProgram Program);
    [ComVisible(false)]
    public delegate void IProgramsEvents_DeleteEventHandler([MarshalAs(
        UnmanagedType.Interface)] IProgram Program);
    [ComVisible(false)]
    public delegate void IProgramsEvents_RefreshEventHandler([MarshalAs(
        UnmanagedType.Interface)] IProgram Program);
    [ComVisible(false)]
    public delegate void IProgramsEvents_RefreshVarsEventHandler([MarshalAs(
        UnmanagedType.Interface)] IProgram Program);
    [ComVisible(false)]
    public delegate void IProgramsEvents_RenameEventHandler([MarshalAs(
        UnmanagedType.Interface)] IProgram Program);
    [ComVisible(false)]
    public delegate void IProgramsEvents_SelectEventHandler();
    [ComVisible(false)]
    public delegate void IProgramsEvents_SubTypeChange2EventHandler([
        MarshalAs(UnmanagedType.Interface)] IProgram Program);
    [ComVisible(false)]
    public delegate void IProgramsEvents_SubTypeChangeEventHandler([MarshalAs(
        UnmanagedType.Interface)] FRCTPProgram Program);
    [Guid("53D6E5D1-F5E2-11D3-9F35-00500409FF06")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FRestricted | TypeLibTypeFlags.FDispatchable)]
    public interface IRobManProxy {
        [DispId(102)]
        int ReleaseRobot();
    }

    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    [Guid("53D6E5D3-F5E2-11D3-9F35-00500409FF06")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IRobManProxyEvents {
        /// <summary>
        /// Answer is passed by reference so a handler can write a reply back to the event source;
        /// the member is hidden in the type library but must keep DispId 4.
        /// </summary>
        [PreserveSig]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(4)]
        void TerminateRobot(ref int Answer);

        [PreserveSig]
        [DispId(1)]
        void Connect();

        [PreserveSig]
        [DispId(2)]
        void Disconnect();

        [PreserveSig]
        [DispId(3)]
        void Error([MarshalAs(UnmanagedType.Interface)] FRCRobotErrorInfo Error);
    }

    [ComVisible(false)]
    public delegate void IRobManProxyEvents_ConnectEventHandler();
    [ComVisible(false)]
    public delegate void IRobManProxyEvents_DisconnectEventHandler();
    [ComVisible(false)]
    public delegate void IRobManProxyEvents_ErrorEventHandler([MarshalAs(UnmanagedType.Interface)] FRCRobotErrorInfo Error);
    [ComVisible(false)]
    public delegate void IRobManProxyEvents_TerminateRobotEventHandler(ref int Answer);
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
        /// ArgumentsForError goes by reference as a SAFEARRAY of VARIANTs, so each element must be
        /// a type COM can marshal.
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

        /// <summary>
        /// Every filter argument is an optional VARIANT; any that are left out go over as missing
        /// arguments.
        /// </summary>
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

        [DispId(158)]
        void KCL(
            [In, MarshalAs(UnmanagedType.BStr)] string Command,
            [In] bool Wait);

        [DispId(159)]
        void SPRUNCMD([In, MarshalAs(UnmanagedType.BStr)] string FileName);

        [DispId(160)]
        void OutputDebugMessage([In, MarshalAs(UnmanagedType.BStr)] string Message);

        /// <summary>
        /// NoWait, NumRetries and Period are passed straight through to the controller's connect
        /// call.
        /// </summary>
        [DispId(161)]
        void ConnectEx(
            [In, MarshalAs(UnmanagedType.BStr)] string HostName,
            [In] bool NoWait,
            [In] int NumRetries,
            [In] int Period);

        [DispId(162)]
        bool IsConnected {
            [DispId(162)]
            get;
        }

        /// <summary>
        /// ObjectList is marshalled as a SAFEARRAY of VARIANTs by reference; its elements must be
        /// COM objects the controller recognises.
        /// </summary>
        [DispId(163)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FRCScatteredAccess CreateScatteredAccess(
            [In] ref object[] ObjectList);

        /// <summary>
        /// The default(FREGroupBitMaskConstants) argument is the zero value of the enum.
        /// </summary>
        [DispId(166)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FRCIndPosition CreateIndependentPosition([In] FREGroupBitMaskConstants GroupBitMask = default(FREGroupBitMaskConstants));
    }

}
