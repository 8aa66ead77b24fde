/*
 * Declares the managed view of a COM dual interface. The runtime supplies every member, so each
 * call goes through a runtime-callable wrapper to the underlying COM object. Most members are
 * read-only properties that return further interop interfaces, strings, ints or bools, and a few
 * enum and bool properties can also be set. The methods pass strings, enums, VARIANTs and arrays
 * of VARIANTs to the COM side unchanged. No member uses PreserveSig, so a failing HRESULT from any
 * call is thrown as a COMException instead of being returned.
 */
namespace QuaneMex {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid must equal the COM interface's IID, because casting a COM object to IRobot2 calls
    /// QueryInterface with it and fails with InvalidCastException when the object lacks that IID.
    /// Early-bound calls use vtable slots in declaration order, with a property's getter and setter
    /// each taking a slot, so members must not be reordered or inserted in the middle.
    /// </summary>
    [ComImport(), Guid("A6861F10-5F34-4053-ABE4-55C55F595814"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRobot2 {
        
        /// <summary>
        /// Late-bound callers reach members only by these dispatch IDs, so each one must match the
        /// type library. The property and its accessors carry the same ID.
        /// </summary>
        [DispId(101)]
        string HostName {
            // The marshaler converts the returned BSTR to a managed string and frees the native
            // copy.
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(101)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(102)]
        FRCCurPosition CurPosition {
            // Each read crosses into COM and wraps the returned interface pointer in a
            // runtime-callable wrapper. Nothing is cached on the managed side, so repeated reads
            // each make a COM call.
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(102)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(103)]
        object Devices {
            // The result is typed only as IDispatch, so callers must use dynamic, reflection or a
            // cast to a known interface to reach its members.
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
        /// An enum property has no MarshalAs attribute, so its value crosses as the enum's
        /// underlying integer. The getter takes one vtable slot and the setter takes the next.
        /// </summary>
        [DispId(108)]
        FRERemoteMotionMasterConstants RemoteMotionMaster {
            [DispId(108)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            // The setter sends the value into COM only, and no validation happens on the managed
            // side.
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
        
        /// <summary>
        /// In COM interop a bool is marshaled as VARIANT_BOOL by default, so true and false cross
        /// as -1 and 0.
        /// </summary>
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
        /// This property is read-only, so the only member here that changes the connection state is
        /// a method call such as Connect, ConnectEx or OfflineConnect.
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
        /// The host name is passed as a BSTR. The method returns nothing, so a failed connection
        /// shows up only as a thrown COMException.
        /// </summary>
        [DispId(151)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Connect([In(), MarshalAs(UnmanagedType.BStr)] string HostName);
        
        /// <summary>
        /// The ref array crosses as a SAFEARRAY of VARIANTs passed by reference, so the callee may
        /// return a different array. Callers must pass an assignable variable, not an expression.
        /// </summary>
        [DispId(152)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void PostAlarm([In()] FREAlarmSeverityConstants ErrorSeverity, [In()] int ErrorFacility, [In()] int ErrorNumber, [In()] int CauseFacility, [In()] int CauseNumber, [In()] ref object[] ArgumentsForError);
        
        [DispId(153)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Load([In(), MarshalAs(UnmanagedType.BStr)] string FileName, [In()] FRELoadOptionConstants Option);
        
        /// <summary>
        /// Each Optional object parameter is a VARIANT. When a C# caller omits one, Missing.Value
        /// is passed and arrives on the COM side as a missing argument rather than as null.
        /// </summary>
        [DispId(154)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FRCPacketEvent CreatePacketEvent([In(), Optional(), MarshalAs(UnmanagedType.Struct)] object SubSystemCode, [In(), Optional(), MarshalAs(UnmanagedType.Struct)] object RequestCode, [In(), Optional(), MarshalAs(UnmanagedType.Struct)] object PacketID);
        
        /// <summary>
        /// All four arguments are untyped VARIANTs, so the compiler accepts any boxed value and
        /// only the COM side checks the types.
        /// </summary>
        [DispId(155)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OfflineConnect([In(), Optional(), MarshalAs(UnmanagedType.Struct)] object HostName, [In(), Optional(), MarshalAs(UnmanagedType.Struct)] object MDPath, [In(), Optional(), MarshalAs(UnmanagedType.Struct)] object FRSPath, [In(), Optional(), MarshalAs(UnmanagedType.Struct)] object IgnoreVersion);
        
        /// <summary>
        /// The returned error-info object comes from a separate COM call. It is not filled from the
        /// COMException thrown by an earlier failing call.
        /// </summary>
        [DispId(156)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FRCRobotErrorInfo GetErrorInfo();
        
        [DispId(157)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void EventLoggerConnect();
        
        /// <summary>
        /// Both arguments are passed through unchanged: the command as a BSTR and Wait as a
        /// VARIANT_BOOL.
        /// </summary>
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
        /// NumRetries and Period are plain ints with no range check on the managed side, so zero or
        /// negative values reach the COM object as given.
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
        /// The object list follows the same by-reference SAFEARRAY rules as PostAlarm's argument
        /// array, and the returned interface is wrapped like the property results.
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
        /// The default argument is 0, so a caller who omits it passes an empty group
        /// mask.
        /// </summary>
        [DispId(166)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FRCIndPosition CreateIndependentPosition([In()] FREGroupBitMaskConstants GroupBitMask = 0);
        
        /// <summary>
        /// The int is returned directly from the COM getter and is not checked or cached on the
        /// managed side.
        /// </summary>
        [DispId(167)]
        int ProcessID {
            [DispId(167)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// This is the last vtable slot, so new members must be appended after it to keep earlier
        /// slots in place.
        /// </summary>
        [DispId(168)]
        FRCVars RegStrings {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(168)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    }
}
