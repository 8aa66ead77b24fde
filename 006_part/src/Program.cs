using System;
using System.Threading;

// The program's start. The module initialises itself and the application object is made, as they
// are before the main dialog of a C++/CLI MFC program. Then comes the licence check: the key
// stand-in refuses, so the program reports that no licence key was found and exits with 1. Behind
// the check the program connects the robot and runs the main dialog until the robot link closes or
// a periodic check fails.

internal static unsafe partial class Module1
{
    private const uint IDD_SACALIBRATEDROBOT_DIALOG = 102;

    internal static int Main(string[] args)
    {
        // The module's start: its per-process initializers and its unload handler, then the module
        // counts as initialised.
        CrtImplementationDetails.LanguageSupport languageSupport = default;
        InitializeDefaultDomain(&languageSupport);
        InitializeUninitializer(&languageSupport);
        Initialized = true;
        WinAppConstruct(&((CSACalibratedRobotApp*)malloc((uint)sizeof(CSACalibratedRobotApp)))->m_base);

        ModuleWrapper* wrapper = ModuleWrapperConstruct((ModuleWrapper*)malloc((uint)sizeof(ModuleWrapper)));
        int licensed = ModuleWrapperCheck(wrapper);
        if (licensed != 0)
            licensed = Run(wrapper);
        if (licensed == 0)
        {
            for (int i = 0; i < StringArrayGetSize(&wrapper->m_text); ++i)
                Console.WriteLine(new string((char*)GetAt(&wrapper->m_text, i)->m_pszData));
            return 1;
        }
        return 0;
    }

    /// <summary>
    /// Connects the robot and runs the main dialog: timer 1 runs the periodic licence check and the
    /// dialog closes when it fails. Returns the last check's result.
    /// </summary>
    private static int Run(ModuleWrapper* wrapper)
    {
        LandaliaRobot* robot = LandaliaRobotConstruct((LandaliaRobot*)malloc((uint)sizeof(LandaliaRobot)));
        LandaliaRobotConnect(robot);

        CSACalibratedRobotDlg* dlg = (CSACalibratedRobotDlg*)malloc((uint)sizeof(CSACalibratedRobotDlg));
        memset(dlg, 0, (uint)sizeof(CSACalibratedRobotDlg));
        DialogCreate(&dlg->m_base, IDD_SACALIBRATEDROBOT_DIALOG, null);
        CDataExchange dx = new CDataExchange { m_pDlgWnd = (CWnd*)dlg };
        MainDlgDoDataExchange(dlg, &dx);
        dlg->m_bStartTimer = 1;
        MainDlgOnStartTimer(dlg, 0, 0);

        int licensed = 1;
        WindowEntry window = Windows[dlg->m_base.m_hWnd];
        while (!window.Ended && !GcRootGet(&robot->m_robot).AbortRcvThread)
        {
            Thread.Sleep((int)window.Timers[1]);
            licensed = ModuleWrapperPeriodicCheck(wrapper);
            if (licensed == 0)
                OnCancel(&dlg->m_base);
        }

        AbortRobotProgram(robot);
        DialogDestruct(&dlg->m_base);
        LandaliaRobotDestruct(robot);
        return licensed;
    }
}
