using System.Collections;
using System.Runtime.InteropServices;
using QuaneMex;

namespace QuaneMex
{
    /// <summary>
    /// Each value is a COM HRESULT with the failure bit set. -2147221504 is 0x80040000, and the
    /// codes are grouped in blocks of about one hundred, so frProgramNotLoaded at -2147221404 is
    /// 0x80040064. A COMException raised by the interfaces below can be matched by casting its
    /// HResult to this enum. The Guid ties the enum to its type-library entry, so it must not
    /// change.
    /// </summary>
    [Guid("714CC941-B4E5-11D0-A073-00A02436CF7E")]
    public enum FRERobotErrors : int
    {
        quaneMexNotConnected = -2147221504,
        frCantStartPMON = -2147221500,
        quaneMexAlreadyConnected = -2147221499,
        frConnectionRefused = -2147221498,
        frCantConnect = -2147221497,
        frCantConnectOfflineRunning = -2147221496,
        frCantStartOfflineServer = -2147221495,
        frFailedStartupOfOfflineServer = -2147221494,
        frTimeoutStartupOfOfflineServer = -2147221493,
        frNotAvailableAsEventLogger = -2147221492,
        frInvLanguage = -2147221491,
        frPCIFNotLoaded = -2147221488,
        frObjectNotValid = -2147221490,
        frObjectNotSet = -2147221489,
        quaneMexError = -2147221484,
        frNumRetriesOOR = -2147221483,
        frPeriodOOR = -2147221482,
        quaneMexConnecting = -2147221481,
        quaneMexConnectionFailed = -2147221480,
        frExternalObject = -2147221479,
        frLicenseNotValid = -2147221478,
        frProgramNotLoaded = -2147221404,
        frProgTypeNotSupported = -2147221403,
        frInvProgIndex = -2147221402,
        frProgramReOpenNotAllowed = -2147221401,
        frProgramReOpenFailed = -2147221400,
        frInvIndex = -2147221399,
        frObjAlreadyExists = -2147221398,
        frKeyNotFound = -2147221397,
        frNotNewRef = -2147221396,
        frInvalidLineNum = -2147221304,
        frInvalidMnCode = -2147221303,
        frInvalidLineObj = -2147221302,
        frLineNoSupportBinary = -2147221204,
        frLineErrFromBinary = -2147221203,
        frLineNoSupportTPLineHelper = -2147221202,
        frLineCantCreate = -2147221201,
        frLineDeletedFromProg = -2147221200,
        frInvalidDateTime = -2147221104,
        frProgInvalidParam = -2147221103,
        frProgParamRange = -2147221102,
        frInvVarName = -2147221004,
        frInvVarIndex = -2147221003,
        frNotAStringVar = -2147221002,
        frStrValueTooLong = -2147221001,
        frUninit = -2147221000,
        frNoAccessError = -2147220999,
        frNoWriteAccessError = -2147220998,
        frNotNoUpdate = -2147220997,
        frRegNotInteger = -2147220904,
        frRegNotReal = -2147220903,
        frInvPositionType = -2147220804,
        frInvCurPosDisplayType = -2147220803,
        frNotChangePosType = -2147220802,
        frFrameRange = -2147220801,
        frInvPosId = -2147220800,
        frInvTurnNumber = -2147220799,
        frInvTurnIndex = -2147220798,
        frInvConfigString = -2147220797,
        frNotAPosition = -2147220796,
        frMoTypeNotSupported = -2147220795,
        frGroupIndexRange = -2147220704,
        frGroupNotSupported = -2147220703,
        frAxesRange = -2147220702,
        frExtAxesNotSupported = -2147220701,
        frInvVectIndex = -2147220700,
        frExtAxesRange = -2147220699,
        frTPPosAlreadyExists = -2147220698,
        frInvTPPosId = -2147220697,
        frInvTPBinayPosData = -2147220696,
        frInvTPLblId = -2147220604,
        frCantCreateSyncDir = -2147220503,
        frCantChangeToSyncDir = -2147220502,
        frRegCantOpenValue = -2147220402,
        frInvVarType = -2147220204,
        frInvVarClass = -2147220203,
        frUnimpVarType = -2147220202,
        frUseRobotRegPositions = -2147220201,
        frFloatRange = -2147220200,
        frInvForSysvars = -2147220199,
        frInvArrayIndex = -2147220198,
        frInvParamRange = -2147220197,
        frAlmIndexBounds = -2147220004,
        frAlmMaxSiz = -2147220003,
        frAlmOutMem = -2147220002,
        frCantPostLocalAlarms = -2147220001,
        frInvalidErrorSeverity = -2147220000,
        frInvalidErrorFacility = -2147219999,
        frInvalidErrorNumber = -2147219998,
        frIOStatBadTypeIndex = -2147219904,
        frIOStatBadSignalIndex = -2147219903,
        frIOStatBadUserIndex = -2147219902,
        frIOStatBadConfigIndex = -2147219901,
        frIOStatDupUserType = -2147219900,
        frIOStatDupUserSignal = -2147219899,
        frIOStatUserTypeLocked = -2147219898,
        frIOStatNotUserType = -2147219897,
        frIOSaveBadFileExtension = -2147219896,
        frIOTPOutIsAlwaysFresh = -2147219895,
        frTPScrnUnknownKeys = -2147219804,
        frTaskInvalidParam = -2147219704,
        frTaskParamRange = -2147219703,
        frTaskNoName = -2147219702,
        frPacketEventInvSSC = -2147219604,
        frPacketEventInvReqC = -2147219603,
        frPacketEventNoSuchItem = -2147219601,
        frPacketEventBodyCorrupt = -2147219600,
        frFeatureBadIndex = -2147219504,
        frFeatureBadOrderNum = -2147219503,
        frTPInstructionBadLMCode = -2147219502,
        frTPInstructionBadIndex = -2147219501,
        frTPInstructionBadOptCode = -2147219500,
        frSynchApplDataItemBadIndex = -2147219499,
        frSynchApplDataItemBadID = -2147219498,
        frFeatureNotSupported = -2147219497,
        frInvalidApplData = -2147219304,
        frTPApplAlreadyExists = -2147219303,
        frInvalidApplSynch = -2147219302,
        frCantOpenClipboard = -2147219204,
        frCantCopyClipboard = -2147219203,
        frClipboardNoLines = -2147219202,
        frScattAccNoItems = -2147219104,
        frScattAccInvType = -2147219103,
        frInvStartMode = -2147219054,
        frSynchLoadErr = -2147220504,
        frPipeBadPipeID = -2147219029,
        frPipeBadPipeIndex = -2147219028,
        frPipeInvalidDataType = -2147219027,
        frPipeInvalidFieldName = -2147219026,
        frPipeInvalidFieldIndex = -2147219025,
        frPipeCantCreateMonitor = -2147219024,
        frPipeDAQNotLoaded = -2147219023,
        frPipeNotRegisteredForEvents = -2147219022,
    }

    /// <summary>
    /// Save classes are plain selectors numbered 0 to 12 and are not bit flags, so pass exactly
    /// one.
    /// </summary>
    [Guid("9FDD3E10-9F03-11D1-B73D-00C04FB9E76B")]
    public enum FRESaveClassConstants : int
    {
        frAllSaveClass = 0,
        frMajoritySaveClass = 1,
        frMasterSaveClass = 2,
        frServroSaveClass = 3,
        frNoSaveClass = 4,
        frMacroSaveClass = 5,
        frSpotSaveClass = 6,
        frProfibusSaveClass = 7,
        frProfibusFMSSaveClass = 8,
        frPasswordSaveClass = 9,
        frHostSaveClass = 10,
        frFTPAccessSaveClass = 11,
        frPMCSaveClass = 12,
    }

    [Guid("15EC9152-9F02-11D1-B73D-00C04FB9E76B")]
    public enum FRESaveOptionConstants : int
    {
        frStandardSave = 0,
        frOverwriteSave = 1,
    }

    /// <summary>
    /// The unit selects how a speed value is read. Percent is 0, so a zeroed field means a
    /// percentage.
    /// </summary>
    [Guid("88602476-52F9-4A43-8DA4-5C152C7C521B")]
    public enum FRESpeedUnitConstants : int
    {
        frPercentSpeedUnit = 0,
        frMillimetersPerSecondSpeedUnit = 1,
        frCentimetersPerMinuteSpeedUnit = 2,
        frInchesPerMinuteSpeedUnit = 3,
        frDegreesPerSecondSpeedUnit = 4,
        frSecondsSpeedUnit = 5,
        frMillisecondsSpeedUnit = 6,
    }

    /// <summary>
    /// The values are not contiguous (16, 128, 255), so compare them for equality and do not use
    /// them as a range or as array indices.
    /// </summary>
    [Guid("B1D8EF21-AEFF-11D3-8783-00C04F81118D")]
    public enum FREStartModeConstants : int
    {
        frInitStart = 0,
        frControlStart = 1,
        frColdStart = 2,
        frHotStart = 3,
        frConfigStart = 16,
        /// <summary>
        /// The value 255 is the largest value that fits in one byte.
        /// </summary>
        frNotStarted = 255,
        /// <summary>
        /// The value 128 is the top bit of a byte.
        /// </summary>
        frClockStopped = 128,
    }

    [Guid("85D062F8-464E-11D1-B745-00C04FBBE42A")]
    public enum FREStatusTypeConstants : int
    {
        frStatusTypeAll = 0,
        frStatusTypeTask = 1,
        frStatusTypeStepType = 2,
    }

    /// <summary>
    /// -1 stands for no step type. The real step types count up from 0.
    /// </summary>
    [Guid("220CFD08-464E-11D1-B745-00C04FBBE42A")]
    public enum FREStepTypeConstants : int
    {
        frStepNone = -1,
        frStepStatement = 0,
        frStepMotion = 1,
        frStepRoutine = 2,
        frStepTPMotion = 3,
    }

    [Guid("461ADE87-1EF8-11D1-B6F7-00C04FB9E76B")]
    public enum FRESysPositionConstants : int
    {
        frRegSysPosition = 0,
        frToolFrameSysPosition = 1,
        frJogFrameSysPosition = 2,
        frUserFrameSysPosition = 3,
        frBaseFrameSysPosition = 4,
    }

    /// <summary>
    /// The key codes are not sequential: F1 is 129 but F2 is 131, and Usr7 is 210 while Usr6 is
    /// 178. Always send the named member instead of doing arithmetic on the codes.
    /// </summary>
    [Guid("8AE92502-F24A-11D0-B6F2-00C04FBBE42A")]
    public enum FRETPKeyConstants : int
    {
        frTPKeyUpArw = 212,
        frTPKeyDnArw = 213,
        frTPKeyRtArw = 208,
        frTPKeyLfArw = 209,
        frTPKeyShfUpArw = 204,
        frTPKeyShfDnArw = 205,
        frTPKeyShfRtArw = 206,
        frTPKeyShfLfArw = 207,
        frTPKeyPrev = 128,
        frTPKeyF1 = 129,
        frTPKeyF2 = 131,
        frTPKeyF3 = 132,
        frTPKeyF4 = 133,
        frTPKeyF5 = 134,
        frTPKeyNext = 135,
        frTPKeyShfPrev = 136,
        frTPKeyShfF1 = 137,
        frTPKeyShfF2 = 138,
        frTPKeyShfF3 = 139,
        frTPKeyShfF4 = 140,
        frTPKeyShfF5 = 141,
        frTPKeyShfNext = 142,
        frTPKeyUsr1 = 173,
        frTPKeyUsr2 = 174,
        frTPKeyUsr3 = 175,
        frTPKeyUsr4 = 176,
        frTPKeyUsr5 = 177,
        frTPKeyUsr6 = 178,
        frTPKeyUsr7 = 210,
        frTPKeyShfUsr1 = 179,
        frTPKeyShfUsr2 = 180,
        frTPKeyShfUsr3 = 181,
        frTPKeyShfUsr4 = 182,
        frTPKeyShfUsr5 = 183,
        frTPKeyShfUsr6 = 184,
        frTPKeyShfUsr7 = 211,
        frTPKeyItem = 148,
        frTPKeyStep = 152,
        frTPKeyShfItem = 154,
        frTPKeyShfStep = 157,
        /// <summary>
        /// Enter and Backspace use the ASCII control codes 13 and 8. The other keys sit at 128 and
        /// above, outside the ASCII range.
        /// </summary>
        frTPKeyEnter = 13,
        frTPKeyBackspace = 8,
    }

    [Guid("716B9DE1-9098-11D3-877C-00C04F81118D")]
    public enum FRETPOutSignalConstants : int
    {
        frTPOutFault = 1,
        frTPOutHold = 2,
        frTPOutStep = 3,
        frTPOutBusy = 4,
        frTPOutRunning = 5,
        frTPOutApp1 = 6,
        frTPOutApp2 = 7,
        frTPOutApp3 = 8,
    }

    [Guid("88A4C7AC-ED94-11D0-B6EF-00C04FBBE42A")]
    public enum FRETPScreenConstants : int
    {
        /// <summary>
        /// Values 8 to 13 match the ASCII control characters of the same names. Screen commands
        /// begin at 128, so they cannot collide with printable text sent in the same stream.
        /// </summary>
        frTPScrnBackspace = 8,
        frTPScrnTab = 9,
        frTPScrnLinefeed = 10,
        frTPScrnVertTab = 11,
        frTPScrnFormfeed = 12,
        frTPScrnCR = 13,
        frTPScrnClear = 128,
        frTPScrnClearEOL = 129,
        frTPScrnClearEOW = 130,
        frTPScrnCUP = 131,
        frTPScrnReturn = 132,
        frTPScrnCursorDown = 133,
        frTPScrnCursorUp = 134,
        frTPScrnNewLine = 135,
        frTPScrnCursorBack = 136,
        frTPScrnCursorHome = 137,
        frTPScrnBlink = 138,
        frTPScrnReverseVid = 139,
        frTPScrnBold = 140,
        frTPScrnUnderscore = 141,
        frTPScrnWideSize = 142,
        frTPScrnNormal = 143,
        frTPScrnNoBlink = 144,
        frTPScrnNoReverseVid = 145,
        frTPScrnGraphics = 146,
        frTPScrnASCII = 147,
        frTPScrnHighSize = 148,
        frTPScrnNormalSize = 153,
        frTPScrnCursorForward = 156,
        frTPScrnScroll = 157,
        frTPScrnEuropean = 158,
        frTPScrnKatakana = 159,
    }

    /// <summary>
    /// The members are listed out of numeric order and 1 to 9 are all used, so look storage types
    /// up by value and not by declaration position.
    /// </summary>
    [Guid("B26E7529-53CE-465B-AD62-AE53EB860DD9")]
    public enum FRETPStorageTypeConstants : int
    {
        frCMOSStorageType = 1,
        frFileStorageType = 3,
        frFileDRAMStorageType = 6,
        frFileCMOSStorageType = 7,
        frShadowStorageType = 2,
        frShadowCMOSStorageType = 5,
        frShadowOnDemandStorageType = 4,
        frShadowOnDemandDRAMStorageType = 9,
        frShadowOnDemandCMOSStorageType = 8,
    }

    [Guid("827A5981-4DFF-11D0-8901-0020AF68F0A3")]
    public enum FRETPSubTypeConstants : int
    {
        frNoneTPSubType = 0,
        frJobTPSubType = 1,
        frProcessTPSubType = 2,
        frMacroTPSubType = 3,
        frConditionTPSubType = 4,
    }

    [Guid("91A6AFD1-464E-11D1-B745-00C04FBBE42A")]
    public enum FRETaskAttributeConstants : int
    {
        frTaskAttrAllAtr = 100,
        frTaskAttrTaskName = 101,
        frTaskAttrTaskPri = 102,
        frTaskAttrDuration = 103,
        frTaskAttrEPTIndex = 104,
        frTaskAttrProgType = 105,
        frTaskAttrCurLine = 106,
        frTaskAttrTaskSt = 107,
        frTaskAttrTskHld = 108,
        frTaskAttrStkSize = 109,
        frTaskAttrIgnoreAbort = 110,
        frTaskAttrIgnorePause = 111,
        frTaskAttrBusyLampOff = 112,
        frTaskAttrStepTask = 113,
        frTaskAttrTraceEnb = 114,
        frTaskAttrTPMotion = 115,
        frTaskAttrSuperMotion = 116,
        frTaskAttrNumChild = 117,
        frTaskAttrTraceLength = 118,
        frTaskAttrParenNum = 119,
        frTaskAttrInvisibleTask = 120,
        frTaskAttrSystemTask = 121,
        frTaskAttrVarWriteEnable = 122,
        frTaskAttrPauseOnShift = 123,
        frTaskAttrTCDStatus = 124,
        frTaskAttrCircMotion = 125,
        frTaskAttrLockedArm = 126,
        frTaskAttrMotionCtl = 127,
        frTaskAttrNumOutMMR = 128,
        frTaskAttrERPrgName = 129,
        frTaskAttrUserTaskID = 130,
        frTaskAttrProgName = 131,
        frTaskAttrRoutName = 132,
    }

    /// <summary>
    /// Each value is a distinct power of two (1, 2, 4, 8, 16), so several can be OR-ed together
    /// into a single mask. For example, frIgnoreError | frIgnoreTP gives 5.
    /// </summary>
    [Guid("F537A53C-2C87-11D2-B7B5-00C04FBBE42A")]
    public enum FRETaskIgnoreConstants : int
    {
        frIgnoreError = 1,
        frIgnoreCommand = 2,
        frIgnoreTP = 4,
        frIgnorePauseAbort = 8,
        frIgnoreErrorAbort = 16,
    }

    [Guid("91A6AFD0-464E-11D1-B745-00C04FBBE42A")]
    public enum FRETaskStatusConstants : int
    {
        /// <summary>
        /// -32768 is the smallest 16-bit signed value. The running and aborting states are at or
        /// below zero, so an ordering test such as "status &gt; 0" will not single out idle.
        /// </summary>
        frStatusIdle = -32768,
        frStatusRunAccept = -2,
        frStatusAborting = -1,
        frStatusRun = 0,
        frStatusPaused = 1,
        frStatusAborted = 2,
    }

    [Guid("4FD22BD0-1104-11D2-86F4-00C04F9184DB")]
    public enum FRETermTypeConstants : int
    {
        frFineTermType = 1,
        frCoarseTermType = 2,
        frNoSettleTermType = 3,
        frNoDecelTermType = 4,
        frVarDecelTermType = 5,
    }

    /// <summary>
    /// The type codes are not contiguous. The string, structure and array codes (209, 210 and 215)
    /// are far above the numeric and register codes (16 to 39).
    /// </summary>
    [Guid("D3840541-51CB-11D0-8901-0020AF68F0A3")]
    public enum FRETypeCodeConstants : int
    {
        frTransform = 1,
        frXyzWpr = 2,
        frXyzAes = 3,
        frXyz456 = 4,
        frExtTransform = 5,
        frExtXyzWpr = 6,
        frExtXyzAes = 7,
        frExtXyz456 = 8,
        frJoint = 9,
        frIntegerType = 16,
        frRealType = 17,
        frBooleanType = 18,
        frVectorType = 19,
        frCommonAssocType = 20,
        frShortType = 23,
        frByteType = 24,
        frStringType = 209,
        frConfigType = 28,
        frFileType = 29,
        frGroupAssocType = 30,
        frPathType = 31,
        frArrayType = 215,
        frStructureType = 210,
        frRegPositionType = 37,
        frRegNumericType = 38,
        frRegStringType = 39,
    }

    /// <summary>
    /// The values overlap by bits: read-write is 3, which is 1 | 2 and so includes the read bit,
    /// and field protection is 5, which is 1 | 4. A bit test for read therefore also matches
    /// read-write.
    /// </summary>
    [Guid("696E5F60-DD09-11D0-9F9F-00A024329125")]
    public enum FREVarAccessCodeConstants : int
    {
        frVarNoAccess = 0,
        frVarReadAccess = 1,
        frVarReadWriteAccess = 3,
        frVarFieldProtectionAccess = 5,
        frVarMotionControlAccess = 8,
        frVarApplicationControlAccess = 16,
    }

    [Guid("DA1D7C70-C693-11D2-8727-00C04F81118D")]
    public enum FREVarOverrideConstants : int
    {
        frVarNoOverride = 0,
        frVarAccessOverride = 1,
        frVarLimitOverride = 2,
        frRefreshSysvarsOverride = 4,
        /// <summary>
        /// The value -1 has every bit set, so it contains the access (1), limit (2) and refresh (4)
        /// overrides at once.
        /// </summary>
        frVarAllOverride = -1,
    }

    [Guid("E3731021-BDC9-11D1-B74A-00C04FB9E76B")]
    public enum FREVarStorageClassConstants : int
    {
        frVarDRAM = 0,
        /// <summary>
        /// The CMOS classes use the high byte values 252 and 253, while DRAM is 0.
        /// </summary>
        frVarCMOS = 253,
        frVarFastCMOS = 252,
    }

    /// <summary>
    /// This is a dispatch-only source interface. The controller side calls it by DispId, so the
    /// DispId on each method must stay as declared, while its position in the interface does not
    /// matter.
    /// </summary>
    [ComImport]
    [Guid("7DD25A00-AC49-11D0-8B7F-0020AF39BE5A")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IAlarmNotify
    {
        /// <summary>
        /// PreserveSig stops the runtime from converting a returned HRESULT into an exception
        /// inside the callback. An exception escaping a handler would otherwise come back through
        /// the COM caller.
        /// </summary>
        [PreserveSig]
        [DispId(1)]
        void AlarmNotify([MarshalAs(UnmanagedType.IDispatch)] object Alarm);
    }

    /// <summary>
    /// The delegate is excluded from COM visibility because it only carries the event to .NET
    /// subscribers. Its parameter must keep the same IDispatch marshaling as AlarmNotify so the
    /// alarm object passes through unchanged.
    /// </summary>
    [ComVisible(false)]
    public delegate void IAlarmNotify_AlarmNotifyEventHandler([MarshalAs(UnmanagedType.IDispatch)] object Alarm);

    /// <summary>
    /// This interface is dual, so the vtable slots follow the declaration order after the members
    /// inherited from IRobotObject. Members must not be reordered, inserted or removed, or
    /// early-bound calls will reach the wrong slot.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("7C37F232-A494-11D0-A37F-0020AF39BE5A")]
    public interface IAlarms : IRobotObject, IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard COM new-enumerator id. The custom marshaler wraps the returned
        /// IEnumVARIANT as an IEnumerator, which is what lets foreach walk the collection. The
        /// "new" modifier makes that COM slot take the place of the one inherited from IEnumerable.
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();

        [DispId(205)]
        void Reset();
    }

    [ComImport]
    [Guid("714CC921-B4E5-11D0-A073-00A02436CF7E")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IAnalogIOSignal : IIOSignal
    {
        /// <summary>
        /// StartMonitor and StopMonitor occupy DispIds 150 and 151 on this interface. The DispIds
        /// for Refresh and Update begin at 252 instead.
        /// </summary>
        [DispId(150)]
        void StartMonitor(int Latency);

        [DispId(151)]
        void StopMonitor();

        [DispId(252)]
        void Refresh();

        [DispId(253)]
        void Update();
    }

    [ComImport]
    [Guid("78063945-E50A-11D1-B778-00C04FB99C75")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IApplications : IRobotObject, IEnumerable
    {
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();

        /// <summary>
        /// The object is passed as a raw IDispatch and the key as a BSTR. Remove then finds the
        /// entry by that same key.
        /// </summary>
        [DispId(151)]
        void Add([In] [MarshalAs(UnmanagedType.IDispatch)] object AppObject, [In] [MarshalAs(UnmanagedType.BStr)] string Key);

        [DispId(152)]
        void Remove([In] [MarshalAs(UnmanagedType.BStr)] string Key);
    }

    [ComImport]
    [Guid("035505A0-1C41-11D0-8901-0020AF68F0A3")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IAxesCollection : IRobotObject, IEnumerable
    {
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
    }

    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("75CEF1D6-1E43-11D1-B6FF-00C04FB9C401")]
    public interface ICurGroupPosition : IPosition
    {
        /// <summary>
        /// Dispatch ids belong to each interface separately. Update and Refresh here are 251 and
        /// 252, while IAnalogIOSignal uses 253 and 252 for the same names, so values must not be
        /// copied between interfaces.
        /// </summary>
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

        [DispId(258)]
        void MatMul([In] [MarshalAs(UnmanagedType.IDispatch)] object LeftPos, [In] [MarshalAs(UnmanagedType.IDispatch)] object RightPos);

        [DispId(259)]
        void MatInv([In] [MarshalAs(UnmanagedType.IDispatch)] object InputPos);

        [DispId(302)]
        bool get_IsEqualTo([In] [MarshalAs(UnmanagedType.IDispatch)] object TargetPos);

        /// <summary>
        /// Every parameter is optional. From and Destination are marshaled as VARIANTs, so leaving
        /// them out sends a missing value instead of null. MoType defaults to joint motion and
        /// OrientType to AES world orientation. Details of a failure, if any, come back through
        /// MotionErrorInfo.
        /// </summary>
        [DispId(303)]
        bool get_IsReachable(
            [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object From,
            [In] [Optional] [DefaultParameterValue(FREMotionTypeConstants.frJointMotionType)] FREMotionTypeConstants MoType,
            [In] [Optional] [DefaultParameterValue(FREOrientTypeConstants.frAESWorldOrientType)] FREOrientTypeConstants OrientType,
            [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Destination,
            [Optional] [MarshalAs(UnmanagedType.Interface)] out FRCMotionErrorInfo MotionErrorInfo);

        [DispId(304)]
        void Copy([In] [MarshalAs(UnmanagedType.IDispatch)] object Position);

        /// <summary>
        /// This method takes the same parameters with the same defaults as get_IsReachable but has
        /// its own DispId, so the two cannot share a dispatch entry.
        /// </summary>
        [DispId(305)]
        bool CheckReach(
            [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object From,
            [In] [Optional] [DefaultParameterValue(FREMotionTypeConstants.frJointMotionType)] FREMotionTypeConstants MoType,
            [In] [Optional] [DefaultParameterValue(FREOrientTypeConstants.frAESWorldOrientType)] FREOrientTypeConstants OrientType,
            [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Destination,
            [Optional] [MarshalAs(UnmanagedType.Interface)] out FRCMotionErrorInfo MotionErrorInfo);
    }

    /// <summary>
    /// Source interface for position change events. Change carries no arguments, so a handler has
    /// to read the position again to learn the new value.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("2BF7E386-87A9-11D1-B765-00C04FBBE42A")]
    public interface ICurGroupPositionEvents
    {
        [PreserveSig]
        [DispId(1)]
        void Change();
    }

    /// <summary>
    /// This delegate has no parameters, to match the argument-less Change dispatch method.
    /// </summary>
    [ComVisible(false)]
    public delegate void ICurGroupPositionEvents_ChangeEventHandler();
}
