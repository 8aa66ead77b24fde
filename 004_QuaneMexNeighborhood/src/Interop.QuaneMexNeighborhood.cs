namespace QuaneMexNeighborhood {
  using System;
  using System.Runtime.InteropServices;
  
  
  /// <summary>
  ///Die Schnittstelle <c>IRNServices</c> stellt einen Enumerator bereit, der vom Visual Basic <c>for each</c> Konstrukt genutzt wird.
  ///</summary>
  [ComImport()]
  [Guid("6B117BF8-3A13-4FAF-BFC1-40CC2716B92E")]
  [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
  public interface IRNServices : System.Collections.IEnumerable {
    /// <summary>
    /// DispId -4 is the standard COM enumerator slot. The custom marshaler wraps the returned
    /// IEnumVARIANT as an IEnumerator, which is what lets foreach work on this interface.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [DispId(-4)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cus" +
        "tomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" +
        "")]
    new System.Collections.IEnumerator GetEnumerator();
  }
  
  /// <summary>
  ///Die Schnittstelle <c>IRNVirtualRobot</c> repräsentiert einen virtuellen Roboter, der kopiert, gesichert, gestartet und gestoppt werden kann.
  ///</summary>
  [ComImport()]
  [Guid("67909ED3-ECFC-4AAF-886C-38B74F321E09")]
  [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
  public interface IRNVirtualRobot {
    
    /// <summary>
    /// DispIds on this interface are not contiguous (17, 21, 22, 23). Binding is by these numbers,
    /// so they must match the component exactly and must not be renumbered.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [DispId(17)]
    void Copy();
    
    /// <summary>
    /// The path is marshalled as a BSTR. Omitting it sends an empty string, so the component, not
    /// this declaration, decides where the backup goes.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [DispId(21)]
    void Backup([In, MarshalAs(UnmanagedType.BStr)] [Optional, DefaultParameterValue("")] string BackupPath);
    
    /// <summary>
    /// Returns the start mode the controller actually used, which may differ from
    /// RequestedStartMode. Check the result instead of assuming the request was honoured. The
    /// defaults of true and an empty path apply when late-bound or optional-aware callers omit the
    /// arguments.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [DispId(22)]
    [return: ComAliasName("QuaneMexNeighborhood.FRERNStartModeConstants")]
    FRERNStartModeConstants Start([In, ComAliasName("QuaneMexNeighborhood.FRERNStartModeConstants")] FRERNStartModeConstants RequestedStartMode, [In, Optional, DefaultParameterValue(true)] bool AutoRecover, [In, MarshalAs(UnmanagedType.BStr)] [Optional, DefaultParameterValue("")] string BackupPath);
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [DispId(23)]
    void Stop();
  }

  
  /// <summary>
  ///Die <c>_IRNRDMResponsesEvents</c> Schnittstelle enthält die Events des RDMResponses.
  ///</summary>
  [ComImport()]
  [Guid("A62511CC-B61C-4F50-BC6D-996622C48078")]
  [TypeLibType(TypeLibTypeFlags.FDispatchable)]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface _IRNRDMResponsesEvents {
    
    /// <summary>
    /// Source interfaces are dispatch-only (InterfaceIsIDispatch): events are delivered by DispId.
    /// The three handlers must keep IDs 1 to 3 to line up with the RDMResponses event IDs in the
    /// identifier enum.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [DispId(1)]
    void OnChange([In, MarshalAs(UnmanagedType.Interface)] FRCRNRDMResponse RDMResponse);
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [DispId(2)]
    void OnExpire([In, MarshalAs(UnmanagedType.Interface)] FRCRNRDMResponse RDMResponse);
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [DispId(3)]
    void OnNew([In, MarshalAs(UnmanagedType.Interface)] FRCRNRDMResponse RDMResponse);
  }

  
  /// <summary>
  ///Die Schnittstelle <c>_IRNRobotEvents</c> enthält die Events des Robotobjektes.
  ///</summary>
  [ComImport()]
  [Guid("10F4DC48-EEA4-48D4-8E2B-A71124817484")]
  [TypeLibType(TypeLibTypeFlags.FDispatchable)]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface _IRNRobotEvents {
    
    /// <summary>
    /// A single event with DispId 1, matching the robot connection-status event ID. NewStatus takes
    /// values from the connection-state enum, including the 255 sentinel.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [DispId(1)]
    void OnConnectionStatusChange([ComAliasName("QuaneMexNeighborhood.FRERNConnectionStatusConstants")] FRERNConnectionStatusConstants NewStatus);
  }

  
  /// <summary>
  ///Die <c>_IRNRobotsEvents</c> Schnittstelle enthält die Events des Collectionobjekts (<c>Robots</c>).
  ///</summary>
  [ComImport()]
  [Guid("06E0C937-6AC1-4C34-9254-9F9882F9A5BB")]
  [TypeLibType(TypeLibTypeFlags.FDispatchable)]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface _IRNRobotsEvents {
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [DispId(1)]
    void OnOrganizationChange();
    
    /// <summary>
    /// PathName identifies which robot in the collection changed, because this event is raised on
    /// the collection rather than on the robot itself.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [DispId(2)]
    void OnRobotConnectionStatusChange([MarshalAs(UnmanagedType.BStr)] string PathName, [ComAliasName("QuaneMexNeighborhood.FRERNConnectionStatusConstants")] FRERNConnectionStatusConstants NewStatus);
  }

  
  /// <summary>
  ///Die Schnittstelle <c>_IRNServiceEvents</c> enthält die Events des Objekts <c>Service</c>.
  ///</summary>
  [ComImport()]
  [Guid("1F9317DE-1A2F-4705-AEBD-7BAE4BCB2FD6")]
  [TypeLibType(TypeLibTypeFlags.FDispatchable)]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface _IRNServiceEvents {
    
    /// <summary>
    /// State carries service states, where 0 means unknown rather than stopped.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [DispId(1)]
    void OnStateChange([ComAliasName("QuaneMexNeighborhood.FRERNServiceStateConstants")] FRERNServiceStateConstants State);
  }

  /// <summary>
  ///Die <c>_IRNVirtualRobotEvents</c> stellt die Events eines virtuellen Roboters dar.
  ///</summary>
  [ComImport()]
  [Guid("9FB97FB3-4F01-49B6-B23A-69E87E0FF2FC")]
  [TypeLibType(TypeLibTypeFlags.FDispatchable)]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface _IRNVirtualRobotEvents {
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [DispId(1)]
    void OnConnectionStatusChange([ComAliasName("QuaneMexNeighborhood.FRERNConnectionStatusConstants")] FRERNConnectionStatusConstants NewStatus);
    
    /// <summary>
    /// This reports progress through the start sequence as a plain int. The declaration gives no
    /// range.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [DispId(2)]
    void OnStartSequenceChange([In] int SequenceNumber);
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [DispId(3)]
    void OnStartModeChange([In, ComAliasName("QuaneMexNeighborhood.FRERNStartModeConstants")] FRERNStartModeConstants StartMode);
    
    /// <summary>
    /// ErrorCode is a plain int and may hold one of the failing HRESULT values from the error enum.
    /// Description arrives as a BSTR.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [DispId(4)]
    void OnError([In] int ErrorCode, [In, MarshalAs(UnmanagedType.BStr)] string Description);
  }

  /// <summary>
  ///Container für die <c>Event</c> Deklarationen der Schnittstelle <c>_IRNRDMResponsesEvents</c>.
  ///</summary>
  [ComVisible(false)]
  public delegate void _IRNRDMResponsesEvents_OnChangeEventHandler([In, MarshalAs(UnmanagedType.Interface)] FRCRNRDMResponse RDMResponse);

  /// <summary>
  ///Container für die <c>Event</c> Deklarationen der Schnittstelle <c>_IRNRDMResponsesEvents</c>.
  ///</summary>
  [ComVisible(false)]
  public delegate void _IRNRDMResponsesEvents_OnExpireEventHandler([In, MarshalAs(UnmanagedType.Interface)] FRCRNRDMResponse RDMResponse);

  /// <summary>
  ///Container für die <c>Event</c> Deklarationen der Schnittstelle <c>_IRNRDMResponsesEvents</c>.
  ///</summary>
  [ComVisible(false)]
  public delegate void _IRNRDMResponsesEvents_OnNewEventHandler([In, MarshalAs(UnmanagedType.Interface)] FRCRNRDMResponse RDMResponse);
  
  /// <summary>
  ///Container für die <c>Event</c> Deklarationen der Schnittstelle <c>_IRNRobotEvents</c>.
  ///</summary>
  [ComVisible(false)]
  public delegate void _IRNRobotEvents_OnConnectionStatusChangeEventHandler([ComAliasName("QuaneMexNeighborhood.FRERNConnectionStatusConstants")] FRERNConnectionStatusConstants NewStatus);

  /// <summary>
  ///Container für die <c>Event</c> Deklarationen der Schnittstelle <c>_IRNRobotsEvents</c>.
  ///</summary>
  [ComVisible(false)]
  public delegate void _IRNRobotsEvents_OnOrganizationChangeEventHandler();
  
  /// <summary>
  ///Container für die <c>Event</c> Deklarationen der Schnittstelle <c>_IRNRobotsEvents</c>.
  ///</summary>
  [ComVisible(false)]
  public delegate void _IRNRobotsEvents_OnRobotConnectionStatusChangeEventHandler([MarshalAs(UnmanagedType.BStr)] string PathName, [ComAliasName("QuaneMexNeighborhood.FRERNConnectionStatusConstants")] FRERNConnectionStatusConstants NewStatus);

  /// <summary>
  ///Container für die <c>Event</c> Deklarationen der Schnittstelle <c>_IRNServiceEvents</c>.
  ///</summary>
  [ComVisible(false)]
  public delegate void _IRNServiceEvents_OnStateChangeEventHandler([ComAliasName("QuaneMexNeighborhood.FRERNServiceStateConstants")] FRERNServiceStateConstants State);

  /// <summary>
  ///Container für die <c>Event</c> Deklarationen der Schnittstelle <c>_IRNVirtualRobotEvents</c>.
  ///</summary>
  [ComVisible(false)]
  public delegate void _IRNVirtualRobotEvents_OnConnectionStatusChangeEventHandler([ComAliasName("QuaneMexNeighborhood.FRERNConnectionStatusConstants")] FRERNConnectionStatusConstants NewStatus);

  /// <summary>
  ///Container für die <c>Event</c> Deklarationen der Schnittstelle <c>_IRNVirtualRobotEvents</c>.
  ///</summary>
  [ComVisible(false)]
  public delegate void _IRNVirtualRobotEvents_OnErrorEventHandler([In] int ErrorCode, [In, MarshalAs(UnmanagedType.BStr)] string Description);

  /// <summary>
  ///Container für die <c>Event</c> Deklarationen der Schnittstelle <c>_IRNVirtualRobotEvents</c>.
  ///</summary>
  [ComVisible(false)]
  public delegate void _IRNVirtualRobotEvents_OnStartModeChangeEventHandler([In, ComAliasName("QuaneMexNeighborhood.FRERNStartModeConstants")] FRERNStartModeConstants StartMode);

  /// <summary>
  ///Container für die <c>Event</c> Deklarationen der Schnittstelle <c>_IRNVirtualRobotEvents</c>.
  ///</summary>
  [ComVisible(false)]
  public delegate void _IRNVirtualRobotEvents_OnStartSequenceChangeEventHandler([In] int SequenceNumber);

  /// <summary>
  ///Die Aufzählung <c>__MIDL___MIDL_itf_QuaneMexNeighborhood_0000_0002</c> enthält die zulässigen Status, die ein Robot annehmen kann.
  ///</summary>
  public enum __MIDL___MIDL_itf_QuaneMexNeighborhood_0000_0002 {
    
    /// <summary>
    /// Zero means available, so a default-initialised status reads as available rather than
    /// unknown.
    /// </summary>
    frRNAvailable = 0,
    
    frRNUnavailable = 1,
    
    frRNConnecting = 2,
    
    frRNConnected = 3,
    
    frRNHeartbeatLost = 4,
    
    frRNDisconnecting = 5,
    
    /// <summary>
    /// This is a sentinel outside the 0 to 5 range. Handlers should expect it and not treat the set
    /// as dense.
    /// </summary>
    frRNUnknown = 255,
  }

  /// <summary>
  ///Die Aufzählung <c>__MIDL___MIDL_itf_QuaneMexNeighborhood_0000_0003</c> enthält die zulässigen Robotertypen.
  ///</summary>
  public enum __MIDL___MIDL_itf_QuaneMexNeighborhood_0000_0003 {
    
    frRNRealRobotType = 0,
    
    frRNVirtualRobotType = 1,
  }

  /// <summary>
  ///Die Aufzählung <c>__MIDL___MIDL_itf_QuaneMexNeighborhood_0000_0004</c> stellt die zulässigen Start-Modi dar.
  ///</summary>
  public enum __MIDL___MIDL_itf_QuaneMexNeighborhood_0000_0004 {
    
    /// <summary>
    /// Values 0 to 3 are the requestable start modes. A default-initialised value therefore means
    /// an init start.
    /// </summary>
    frRNInitStartMode = 0,
    
    frRNControlledStartMode = 1,
    
    frRNColdStartMode = 2,
    
    frRNHotStartMode = 3,
    
    /// <summary>
    /// This value is not contiguous with 0 to 3. Code that maps modes by array index or range check
    /// must treat it separately.
    /// </summary>
    frRNConfigStartMode = 16,
    
    /// <summary>
    /// This value, and the two after it, report progress or absence of a start rather than a mode
    /// that can be requested.
    /// </summary>
    frRNRecoveryInProgress = 252,
    
    /// <summary>
    /// Passed as a request, this leaves the choice of start mode to the controller. It is a request
    /// value, not a state.
    /// </summary>
    frRNDontCareStartMode = 253,
    
    frRNStartupInProgress = 254,
    
    /// <summary>
    /// This is reported for a controller that has not been started at all.
    /// </summary>
    frRNNotStarted = 255,
  }

  /// <summary>
  ///Die Aufzählung <c>__MIDL___MIDL_itf_QuaneMexNeighborhood_0000_0005</c> Stellt die Konstanten zur Beschreibungen von Diensten zur Verfügung.
  ///</summary>
  public enum __MIDL___MIDL_itf_QuaneMexNeighborhood_0000_0005 {
    
    /// <summary>
    /// IDs are sparse, fixed numbers that identify services to the component. Keep them as given
    /// rather than renumbering.
    /// </summary>
    frRNWebServiceID = 1,
    
    frRNTeachPendantServiceID = 2,
    
    frRNSMONServiceID = 4,
    
    frRNKCLServiceID = 5,
    
    frRNRPCMainServiceID = 7,
    
    frRNTelnetServiceID = 8,
    
    frRNFTPServiceID = 9,
    
    frRNCGTPServiceID = 15,
    
    frRNTP_INPUTServiceID = 16,
    
    frRNRDMServiceID = 17,
    
    frRNHTTCServiceID = 18,
    
    frRNSNPXServiceID = 19,
    
    frRNRobotIFServiceID = 20,
    
    /// <summary>
    /// This is a sentinel meaning no service was given. The real IDs have gaps, for example 3 and
    /// 6, so they cannot be used as array indices.
    /// </summary>
    frRNServiceIDNotSupplied = 255,
  }

  /// <summary>
  ///Die Aufzählung <c>__MIDL___MIDL_itf_QuaneMexNeighborhood_0000_0006</c> stellt alle zulässigen Status einer Instanz der Klasse <c>Service</c> dar.
  ///</summary>
  public enum __MIDL___MIDL_itf_QuaneMexNeighborhood_0000_0006 {
    
    /// <summary>
    /// Zero is unknown, so a default-initialised field of this enum type reads as unknown, not
    /// stopped.
    /// </summary>
    frRNServiceStateUnknown = 0,
    
    frRNServiceStateStopped = 1,
    
    frRNServiceStateStarted = 2,
  }

  /// <summary>
  ///Die Aufzählung <c>__MIDL___MIDL_itf_QuaneMexNeighborhood_0000_0007</c> führt alle möglichen Fehlercodes auf, die beim Zugriff auf die Bibliothek auftreten können.
  ///</summary>
  public enum __MIDL___MIDL_itf_QuaneMexNeighborhood_0000_0007 {
    
    /// <summary>
    /// Each value is a failing HRESULT with the high bit set, so it is negative as an int. Through
    /// COM interop these arrive as a COMException; compare its ErrorCode property against these
    /// values rather than the exception message.
    /// </summary>
    frRNTheClipboardIsEmpty = -2147209135,
    
    frRNItemIsNotAChildOfThisObject = -2147209134,
    
    frRNParameterIsOutOfRange = -2147209133,
    
    frRNItemNotFound = -2147209132,
    
    frRNIndexIsInvalid = -2147209131,
    
    frRNHasNoParent = -2147209130,
    
    frRNNameAlreadyExists = -2147209129,
    
    frRNNameIsInvalid = -2147209128,
    
    frRNVirtualLocationIsInvalid = -2147209127,
    
    frRNHostNameIsInvalid = -2147209126,
    
    frRNItemIsInUse = -2147209125,
    
    frRNLicenseIsInvalid = -2147209122,
    
    frRNConcurrentRequests = -2147209121,
    
    frRNSystemError = -2147209120,
    
    frRNUnknownXmlStructure = -2147209119,
    
    frRNVirtualVersionCorrupt = -2147209118,
    
    frRNVirtualControllerNotStarted = -2147209117,
    
    frRNRequestedStartModeNotSupported = -2147209116,
    
    frRNIncompatibleStartModeRequested = -2147209115,
    
    frRNVirtualStartRequestFailed = -2147209114,
    
    frRNRegistryAccessDenied = -2147209113,
    
    frRNVirtualBackupPathIsInvalid = -2147209112,
    
    frRNVirtualControllerIsStarted = -2147209111,
    
    frRNVirtualBackupCannotBeFound = -2147209110,
    
    frRNUnexpectedVirtualControllerError = -2147209109,
    
    frRNVirtualLocationIsInUse = -2147209108,
    
    frRNVirtualFatalErrorDuringRecovery = -2147209107,
    
    frRNVirtualVersionNotSupported = -2147209106,
    
    frRNVirtualRevisionMismatch = -2147209105,
    
    frRNNoIPAddress = -2147209104,
    
    frRNRDMNetworkError = -2147209103,
    
    frRNRDMResponsePacketIsCorrupt = -2147209102,
  }

  /// <summary>
  ///Die Aufzählung <c>__MIDL___MIDL_itf_QuaneMexNeighborhood_0000_0008</c> enthält die Identifikatoren der einzelnen Ereignisse.
  ///</summary>
  public enum __MIDL___MIDL_itf_QuaneMexNeighborhood_0000_0008 {
    
    /// <summary>
    /// These values repeat the DispId of each event on its own source interface, so the numbering
    /// restarts per interface and several names share 1, 2 or 3. Pair an ID with its interface
    /// before comparing, and keep it equal to the matching DispId attribute if either changes.
    /// </summary>
    frRNServiceOnStateChangeEventID = 1,
    
    frRNVirtualRobotOnConnectionStatusChangeEventID = 1,
    
    frRNVirtualRobotOnStartSequenceChangeEventID = 2,
    
    frRNVirtualRobotOnStartModeChangeEventID = 3,
    
    frRNVirtualRobotOnErrorEventID = 4,
    
    frRNRobotOnConnectionStatusChangeEventID = 1,
    
    frRNRobotsOnOrganizationChangeEventID = 1,
    
    frRNRobotsOnRobotConnectionStatusChangeEventID = 2,
    
    frRNRDMResponsesOnChangeEventID = 1,
    
    frRNRDMResponsesOnExpireEventID = 2,
    
    frRNRDMResponsesOnNewEventID = 3,
  }

  /// <summary>
  ///Die Aufzählung <c>__MIDL___MIDL_itf_QuaneMexNeighborhood_0000_0009</c> stellt die zulässigen Filter-Attribute im Umfeld des RDMs dar.
  ///</summary>
  public enum __MIDL___MIDL_itf_QuaneMexNeighborhood_0000_0009 {
    
    /// <summary>
    /// Each value is a single bit, so filters combine with bitwise OR and are tested with AND. For
    /// example, FTP (2) | HTTP (8) = 10. A new flag must take an unused power of two, or it will
    /// overlap an existing filter.
    /// </summary>
    frRNRDMPCIFFlag = 1,
    
    frRNRDMFTPFlag = 2,
    
    frRNRDMTelnetFlag = 4,
    
    frRNRDMHTTPFlag = 8,
    
    frRNRDMDNSFlag = 16,
    
    frRNRDMDHCPFlag = 32,
    
    frRNRDMPRXYFlag = 64,
    
    frRNRDMSKMGFlag = 128,
    
    frRNRDMSNPXFlag = 256,
    
    frRNRDMECBRFlag = 512,
    
    frRNRDMWebPlusFlag = 1024,
    
    frRNRDMIPCCFlag = 2048,
    
    frRNRDMCGTPFlag = 4096,
    
    frRNRDMPLCIOFlag = 8192,
    
    frRNRDMProfiMSFlag = 16384,
    
    /// <summary>
    /// Values here are not in ascending order, so find the next free bit by value, not by position
    /// in the list.
    /// </summary>
    frRNRDMProfiSFlag = 65536,
    
    frRNRDMProfiMFlag = 32768,
    
    frRNRDMCNetFlag = 131072,
    
    frRNRDMDNetFlag = 262144,
    
    frRNRDMEGDFlag = 524288,
    
    frRNRDMRlinkSFlag = 1048576,
    
    frRNRDMRlinkCFlag = 2097152,
    
    frRNRDMRlinkAFlag = 4194304,
    
    frRNRDMEIPFlag = 8388608,
  }
}
