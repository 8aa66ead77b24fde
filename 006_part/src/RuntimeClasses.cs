// The runtime-class records (DECLARE_DYNAMIC/DECLARE_SERIAL) and message maps of the program's
// classes, each created once in native memory.

internal static unsafe partial class Module1
{
    private static CRuntimeClass* s_DRobSelClass;
    private static CRuntimeClass* s_HardwareLockFullClass;
    private static CRuntimeClass* s_RobInterfaceClass;
    private static CRuntimeClass* s_RobotClass;
    private static CRuntimeClass* s_LandaliaRobotClass;

    private static AFX_MSGMAP* s_DRobSelMessageMap;
    private static AFX_MSGMAP* s_SettingsMessageMap;
    private static AFX_MSGMAP* s_AppMessageMap;
    private static AFX_MSGMAP* s_AboutDlgMessageMap;
    private static AFX_MSGMAP* s_MainDlgMessageMap;

    // IMPLEMENT_SERIAL: the record, registered with the module's classes (AFX_CLASSINIT).
    private static CRuntimeClass* RuntimeClass(ref CRuntimeClass* record, string className, int objectSize, CRuntimeClass* baseClass)
    {
        if (record == null)
        {
            record = NewRuntimeClass(className, objectSize, 1, baseClass);
            AfxClassInit(record);
        }
        return record;
    }

    private static AFX_MSGMAP* MessageMap(ref AFX_MSGMAP* map)
    {
        if (map == null)
        {
            AFX_MSGMAP* created = (AFX_MSGMAP*)malloc((uint)sizeof(AFX_MSGMAP));
            memset(created, 0, (uint)sizeof(AFX_MSGMAP));
            map = created;
        }
        return map;
    }

    internal static CRuntimeClass* GetDRobSelClass() => RuntimeClass(ref s_DRobSelClass, "DRobSel", sizeof(DRobSel), GetCObjectClass());

    internal static CRuntimeClass* GetHardwareLockFullClass() => RuntimeClass(ref s_HardwareLockFullClass, "HardwareLockFull", sizeof(HardwareLockFull), GetCObjectClass());

    internal static CRuntimeClass* GetHardwareLockFullThisClass() => GetHardwareLockFullClass();

    internal static CRuntimeClass* GetLandaliaRobotClass() => RuntimeClass(ref s_LandaliaRobotClass, "LandaliaRobot", sizeof(LandaliaRobot), GetRobotClass());

    internal static CRuntimeClass* GetRobotClass() => RuntimeClass(ref s_RobotClass, "Robot", sizeof(Robot), GetRobInterfaceClass());

    internal static CRuntimeClass* GetRobInterfaceClass() => RuntimeClass(ref s_RobInterfaceClass, "RobInterface", sizeof(RobInterface), GetCObjectClass());

    internal static CRuntimeClass* GetRobInterfaceThisClass() => GetRobInterfaceClass();

    internal static AFX_MSGMAP* GetDRobSelThisMessageMap() => MessageMap(ref s_DRobSelMessageMap);

    internal static AFX_MSGMAP* GetSettingsThisMessageMap() => MessageMap(ref s_SettingsMessageMap);

    internal static AFX_MSGMAP* GetAppThisMessageMap() => MessageMap(ref s_AppMessageMap);

    internal static AFX_MSGMAP* GetAboutDlgThisMessageMap() => MessageMap(ref s_AboutDlgMessageMap);

    internal static AFX_MSGMAP* GetMainDlgThisMessageMap() => MessageMap(ref s_MainDlgMessageMap);
}
