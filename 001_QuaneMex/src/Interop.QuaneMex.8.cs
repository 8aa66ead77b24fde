namespace QuaneMex {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// Delegate types for the COM event sources; ComVisible(false) keeps them out of any type
    /// library exported from this assembly, so they exist only for managed subscribers.
    /// </summary>
    [ComVisible(false)]
    public delegate void IRobotEvents_ConnectEventHandler();
    
    [ComVisible(false)]
    public delegate void IRobotEvents_DisconnectEventHandler();
    
    /// <summary>
    /// The error object arrives as a COM interface pointer, so handlers receive a runtime-callable
    /// wrapper rather than a managed copy.
    /// </summary>
    [ComVisible(false)]
    public delegate void IRobotEvents_ErrorEventHandler([MarshalAs(UnmanagedType.Interface)] FRCRobotErrorInfo Error);
    
    [ComVisible(false)]
    public delegate void ISelectedLinesEvents_BeginCutEventHandler();
    
    [ComVisible(false)]
    public delegate void ISelectedLinesEvents_BeginPasteEventHandler();
    
    [ComVisible(false)]
    public delegate void ISelectedLinesEvents_CopyEventHandler();
    
    [ComVisible(false)]
    public delegate void ISelectedLinesEvents_EndCutEventHandler();
    
    [ComVisible(false)]
    public delegate void ISelectedLinesEvents_EndPasteEventHandler();

    /// <summary>
    /// Dual interface of the robot object. Every member is InternalCall with no body, so the
    /// runtime routes each call through COM to the component; the DispId values must match the type
    /// library exactly or late-bound callers reach the wrong member.
    /// </summary>
    [ComImport(), Guid("A6861F10-5F34-4053-ABE4-55C55F595814"), TypeLibType(((short)(4176)))]
    public interface IRobot2 {
        
        /// <summary>
        /// Returned as a BSTR; the marshaler turns it into a managed string and frees the native
        /// buffer.
        /// </summary>
        [DispId(101)]
        string HostName {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(101)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(102)]
        FRCCurPosition CurPosition {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(102)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Typed only as IDispatch, so callers must cast or use late binding to reach members of
        /// the returned object.
        /// </summary>
        [DispId(103)]
        object Devices {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(103)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(104)]
        FRCPrograms Programs {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(104)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(105)]
        FRCSysPositions RegPositions {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(105)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(106)]
        FRCVars RegNumerics {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(106)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(107)]
        FRCVars SysVariables {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(107)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read-write enum property: the setter is marked In, so the value flows only to the
        /// component.
        /// </summary>
        [DispId(108)]
        FRERemoteMotionMasterConstants RemoteMotionMaster {
            [DispId(108)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In()]
            [DispId(108)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispId(109)]
        FRCAlarms Alarms {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(109)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(110)]
        FRCIOTypes IOTypes {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(110)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(111)]
        FRCTPScreen TPScreen {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(111)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(112)]
        FRELanguageConstants Language {
            [DispId(112)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In()]
            [DispId(112)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispId(113)]
        FRCSysPositions ToolFrames {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(113)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(114)]
        FRCSysPositions UserFrames {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(114)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(115)]
        FRCSysPositions JogFrames {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(115)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(116)]
        FRCTasks Tasks {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(116)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(117)]
        FRCSynchData SynchData {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(117)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(118)]
        FRCApplications Applications {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(118)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(119)]
        bool TPMotionSource {
            [DispId(119)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In()]
            [DispId(119)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Read-only flags; the interface exposes no setter, so they can change only through the
        /// component's own connect methods.
        /// </summary>
        [DispId(120)]
        bool IsOffline {
            [DispId(120)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(121)]
        bool IsEventLogger {
            [DispId(121)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Members from DispId 151 upward are methods, kept apart from the property range that
        /// starts at 101. Without PreserveSig, a failing HRESULT from any call here is thrown as a
        /// managed exception instead of being returned.
        /// </summary>
        [DispId(151)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Connect([In(), MarshalAs(UnmanagedType.BStr)] string HostName);
        
        /// <summary>
        /// ArgumentsForError is passed by reference as a SAFEARRAY of VARIANTs, so the component
        /// may replace the array the caller supplied.
        /// </summary>
        [DispId(152)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void PostAlarm([In()] FREAlarmSeverityConstants ErrorSeverity, [In()] int ErrorFacility, [In()] int ErrorNumber, [In()] int CauseFacility, [In()] int CauseNumber, [In()] ref object[] ArgumentsForError);
        
        [DispId(153)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Load([In(), MarshalAs(UnmanagedType.BStr)] string FileName, [In()] FRELoadOptionConstants Option);
        
        /// <summary>
        /// Optional object parameters marshal as VARIANT; an omitted argument is sent as a
        /// missing-parameter VARIANT, not as null, so the component can tell "not given" from an
        /// empty value.
        /// </summary>
        [DispId(154)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FRCPacketEvent CreatePacketEvent([In(), Optional(), MarshalAs(UnmanagedType.Struct)] object SubSystemCode, [In(), Optional(), MarshalAs(UnmanagedType.Struct)] object RequestCode, [In(), Optional(), MarshalAs(UnmanagedType.Struct)] object PacketID);
        
        /// <summary>
        /// All four arguments are optional VARIANTs, so any subset may be left out when connecting
        /// offline.
        /// </summary>
        [DispId(155)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OfflineConnect([In(), Optional(), MarshalAs(UnmanagedType.Struct)] object HostName, [In(), Optional(), MarshalAs(UnmanagedType.Struct)] object MDPath, [In(), Optional(), MarshalAs(UnmanagedType.Struct)] object FRSPath, [In(), Optional(), MarshalAs(UnmanagedType.Struct)] object IgnoreVersion);
        
        [DispId(156)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FRCRobotErrorInfo GetErrorInfo();
        
        [DispId(157)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void EventLoggerConnect();
        
        [DispId(158)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void KCL([In(), MarshalAs(UnmanagedType.BStr)] string Command, [In()] bool Wait);
        
        [DispId(159)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SPRUNCMD([In(), MarshalAs(UnmanagedType.BStr)] string FileName);
        
        [DispId(160)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OutputDebugMessage([In(), MarshalAs(UnmanagedType.BStr)] string Message);
        
        /// <summary>
        /// NoWait, NumRetries and Period are passed straight to the component; this interface puts
        /// no range checks on them.
        /// </summary>
        [DispId(161)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ConnectEx([In(), MarshalAs(UnmanagedType.BStr)] string HostName, [In()] bool NoWait, [In()] int NumRetries, [In()] int Period);
        
        [DispId(162)]
        bool IsConnected {
            [DispId(162)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// ObjectList is a by-reference SAFEARRAY of VARIANTs holding the objects to be read or
        /// written together through the returned accessor.
        /// </summary>
        [DispId(163)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FRCScatteredAccess CreateScatteredAccess([In()] ref object[] ObjectList);
        
        [DispId(164)]
        FRCSysInfo SysInfo {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(164)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(165)]
        FRCPipes Pipes {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(165)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Default argument 0 is cast to the enum, so a caller who omits it passes an empty group
        /// mask.
        /// </summary>
        [DispId(166)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FRCIndPosition CreateIndependentPosition([In()] FREGroupBitMaskConstants GroupBitMask = ((FREGroupBitMaskConstants)(0)));
        
        [DispId(167)]
        int ProcessID {
            [DispId(167)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(168)]
        FRCVars RegStrings {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(168)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    }

    /// <summary>
    /// Dispatch-only source interface (InterfaceType 2) for connection events. PreserveSig on each
    /// member means the runtime makes no HRESULT-to-exception conversion on these callbacks.
    /// </summary>
    [ComImport(), TypeLibType(((short)(4112))), Guid("52A6CF60-4732-11D2-8738-00C04F98D092"), InterfaceType(((short)(2)))]
    public interface IRobotEvents {
        
        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Connect();
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Disconnect();
        
        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Error([MarshalAs(UnmanagedType.Interface)] FRCRobotErrorInfo Error);
    }

    /// <summary>
    /// Monitoring extension of an I/O signal. Refresh and Update use DispIds 252 and 253, which
    /// must not clash with ids inherited from IIOSignal.
    /// </summary>
    [ComImport(), Guid("714CC926-B4E5-11D0-A073-00A02436CF7E"), TypeLibType(((short)(4176)))]
    public interface IRobotIOSignal : IIOSignal {
        
        /// <summary>
        /// Latency is a plain int passed to the component unchecked.
        /// </summary>
        [DispId(150)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void StartMonitor(int Latency);
        
        [DispId(151)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void StopMonitor();
        
        [DispId(252)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Refresh();
        
        [DispId(253)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Update();
    }

    /// <summary>
    /// Batched access: Refresh and Update act on the whole object list given to
    /// CreateScatteredAccess, not on one item.
    /// </summary>
    [ComImport(), Guid("6F33A4D2-91F3-11D3-877C-00C04F81118D"), TypeLibType(((short)(4176)))]
    public interface IScatteredAccess : IRobotObject {
        
        [DispId(101)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Refresh();
        
        [DispId(102)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Update();
    }

    [ComImport(), Guid("12585150-9394-11D2-877C-00C04FB9C401"), TypeLibType(((short)(4176)))]
    public interface ISelectedLines : IRobotObject {
        
        /// <summary>
        /// EndLine is marked Optional but is a value type, so a managed caller must still supply
        /// it; only late-bound callers can leave it out.
        /// </summary>
        [DispId(251)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Add([In()] int StartLine, [In()] [Optional()] int EndLine);
        
        [DispId(252)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Copy();
        
        [DispId(253)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Cut();
        
        /// <summary>
        /// PasteType is a raw int rather than an enum, so no value checks happen on the managed
        /// side.
        /// </summary>
        [DispId(254)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Paste([In()] int LineNum, [In()] int PasteType);
        
        [DispId(255)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Remove([In()] int LineNum);
        
        [DispId(256)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveAll();
    }

    /// <summary>
    /// Events for selected-line editing. Cut and Paste each raise a Begin/End pair, while Copy
    /// raises a single event.
    /// </summary>
    [ComImport(), TypeLibType(((short)(4112))), InterfaceType(((short)(2))), Guid("26466EE1-9393-11D2-877C-00C04FB9C401")]
    public interface ISelectedLinesEvents {
        
        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Copy();
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void BeginCut();
        
        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void EndCut();
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void BeginPaste();
        
        [DispId(5)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void EndPaste();
    }

    /// <summary>
    /// Collection of application data items that can be enumerated with foreach.
    /// </summary>
    [ComImport(), TypeLibType(((short)(4176))), Guid("8FAFC8E7-B2B8-11D1-B705-00C04FA3BD85")]
    public interface ISynchApplData : IRobotObject, System.Collections.IEnumerable {
        
        /// <summary>
        /// DispId -4 is the standard COM id for _NewEnum; the custom marshaler wraps the returned
        /// IEnumVARIANT as a managed IEnumerator. The new modifier hides IEnumerable.GetEnumerator
        /// so that this COM slot is the one used.
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// ApplicationID is an optional VARIANT placed between required BSTR parameters, so callers
        /// using positional arguments must pass a value or Type.Missing for it.
        /// </summary>
        [DispId(150)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FRCSynchApplDataItem Add([In(), MarshalAs(UnmanagedType.BStr)] string Name, [In(), Optional(), MarshalAs(UnmanagedType.Struct)] object ApplicationID, [In(), MarshalAs(UnmanagedType.BStr)] string ApplProgID, [In(), MarshalAs(UnmanagedType.BStr)] string EditProgID);
        
        /// <summary>
        /// An item is identified by Name together with an optional ApplicationID, in the same way
        /// as in Add.
        /// </summary>
        [DispId(151)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Remove([In(), MarshalAs(UnmanagedType.BStr)] string Name, [In(), Optional(), MarshalAs(UnmanagedType.Struct)] object ApplicationID);
    }
}
