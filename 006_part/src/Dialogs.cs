using System.Runtime.InteropServices;

// The program's dialogs and application class: the main dialog, the robot selection dialog, the
// settings dialog and the about box.

[StructLayout(LayoutKind.Sequential)]
internal struct CSACalibratedRobotApp
{
    public CWinApp m_base;
}

[StructLayout(LayoutKind.Explicit, Size = 388)]
internal struct CSACalibratedRobotDlg
{
    [FieldOffset(0)] public CDialog m_base;
    [FieldOffset(148)] public CWnd m_control1007;
    [FieldOffset(264)] public CWnd m_control1008;
    // Set when the dialog runs the periodic licence check on timer 1.
    [FieldOffset(380)] public sbyte m_bStartTimer;
    [FieldOffset(384)] public int m_hIcon;
}

[StructLayout(LayoutKind.Sequential)]
internal struct CAboutDlg
{
    public CDialog m_base;
}

[StructLayout(LayoutKind.Sequential)]
internal struct DCRMRobotCalSettings
{
    public CDialog m_base;
}

[StructLayout(LayoutKind.Sequential)]
internal struct DRobSel
{
    public CDialog m_base;
    public CComboBox m_ctrlRecognizedListBox;
    public int m_iSelectDriver;
    public CComboBox m_ctrlAvailibleAdapterListBox;
    public int m_iSelectAdapter;
    public int m_bManualOverride;
}

[StructLayout(LayoutKind.Explicit, Size = 48)]
internal struct CAInstrument { }
