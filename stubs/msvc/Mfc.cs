// Stand-in for the MFC library the program links (CWnd, CDialog, CMenu, DDX, CWinApp, the module
// state, CObject runtime classes, CArchive::ReadObject and the AfxThrow functions), over the
// window table in User32.cs and the heap in Crt.cs.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal class CInvalidArgException : Exception
{
    public CInvalidArgException() : base("Invalid argument.") { }
}

internal class COleException : Exception
{
    public readonly int m_sc;

    public COleException(int sc) : base("OLE error 0x" + sc.ToString("X8") + ".") { m_sc = sc; }
}

internal class CArchiveException : Exception
{
    public const int endOfFile = 3, writeOnly = 4, badIndex = 5, badClass = 6, badSchema = 7;
    public readonly int m_cause;

    public CArchiveException(int cause) : base("Archive error " + cause + ".") { m_cause = cause; }
}

internal static unsafe partial class Module1
{
    private const int IDCANCEL = 2;

    private static AFX_MODULE_STATE* moduleState;
    private static CRuntimeClass* cobjectClass;
    private static readonly List<int> registeredClasses = new List<int>();

    internal static void AfxThrowInvalidArgException() => throw new CInvalidArgException();

    internal static void AfxThrowMemoryException() => throw new CMemoryException();

    internal static void AfxThrowOleException(int sc) => throw new COleException(sc);

    internal static void AfxThrowArchiveException(int cause) => throw new CArchiveException(cause);

    internal static AFX_MODULE_STATE* AfxGetModuleState()
    {
        if (moduleState == null)
        {
            moduleState = (AFX_MODULE_STATE*)OperatorNew((uint)sizeof(AFX_MODULE_STATE));
            *moduleState = default;
            // The program's own module is where its resources come from.
            moduleState->m_hCurrentResourceHandle = (HINSTANCE__*)NewHandle();
        }
        return moduleState;
    }

    internal static CWinApp* AfxGetApp() => AfxGetModuleState()->m_pCurrentWinApp;

    // CWinApp::CWinApp: the application object becomes the module's current application.
    internal static CWinApp* WinAppConstruct(CWinApp* pThis)
    {
        *pThis = default;
        AfxGetModuleState()->m_pCurrentWinApp = pThis;
        return pThis;
    }

    // CCmdTarget::BeginWaitCursor
    internal static void BeginWaitCursor(CCmdTarget* pThis)
    {
        ++AfxGetApp()->m_nWaitCursorCount;
    }

    internal static void DestroyObject(CObject* pObject)
    {
        OperatorDelete(pObject);
    }

    // CWnd::FromHandle: the CWnd attached to the handle, or a new one standing for it.
    internal static CWnd* WndFromHandle(int hWnd)
    {
        if (hWnd == 0)
            return null;
        if (!windowObjects.TryGetValue(hWnd, out int wnd))
        {
            CWnd* p = (CWnd*)OperatorNew((uint)sizeof(CWnd));
            *p = default;
            p->m_hWnd = hWnd;
            windowObjects.Add(hWnd, wnd = (int)p);
        }
        return (CWnd*)wnd;
    }

    private static void Attach(CWnd* pWnd, int hWnd)
    {
        pWnd->m_hWnd = hWnd;
        windowObjects[hWnd] = (int)pWnd;
    }

    // CDialog::Create (modeless): the dialog gets its window.
    internal static int DialogCreate(CDialog* pThis, uint nIDTemplate, CWnd* pParentWnd)
    {
        int hWndParent = pParentWnd == null ? 0 : pParentWnd->m_hWnd;
        pThis->m_pParentWnd = (int)pParentWnd;
        Attach((CWnd*)pThis, CreateWindowEntry(hWndParent, (int)nIDTemplate));
        return 1;
    }

    // CDialog::~CDialog
    internal static void DialogDestruct(CDialog* pThis)
    {
        if (pThis->m_hWnd != 0)
            DestroyWindow(pThis->m_hWnd);
    }

    internal static CWnd* GetDlgItem(CWnd* pThis, int nID) => WndFromHandle(GetDlgItem(pThis->m_hWnd, nID));

    internal static int ShowWindow(CWnd* pThis, int nCmdShow) => ShowWindow(pThis->m_hWnd, nCmdShow);

    // CWnd::SetTimer
    internal static uint SetTimer(CWnd* pThis, uint nIDEvent, uint nElapse, int lpfnTimer) => SetTimer(pThis->m_hWnd, nIDEvent, nElapse, lpfnTimer);

    // CDialog::OnCancel
    internal static void OnCancel(CDialog* pThis)
    {
        EndDialog(pThis->m_hWnd, IDCANCEL);
    }

    // CWnd::OnSysCommand: the default window procedure.
    internal static void OnSysCommand(CWnd* pThis, uint nID, int lParam)
    {
        SendMessage(pThis->m_hWnd, WM_SYSCOMMAND, nID, lParam);
    }

    // No window holds the mouse capture here, so there is no tracking mode to cancel.
    internal static void AfxCancelModes(CWnd* pWndRcvr)
    {
    }

    // CMenu::FromHandle
    internal static CMenu* MenuFromHandle(int hMenu)
    {
        if (hMenu == 0)
            return null;
        if (!menuObjects.TryGetValue(hMenu, out int menu))
        {
            CMenu* p = (CMenu*)OperatorNew((uint)sizeof(CMenu));
            *p = default;
            p->m_hMenu = hMenu;
            menuObjects.Add(hMenu, menu = (int)p);
        }
        return (CMenu*)menu;
    }

    // CWnd::DoDataExchange and CDialog::DoDataExchange exchange nothing themselves.
    internal static void DoDataExchange(CWnd* pThis, CDataExchange* pDX)
    {
    }

    private static int PrepareCtrl(CDataExchange* pDX, int nIDC)
    {
        int hWndCtrl = GetDlgItem(pDX->m_pDlgWnd->m_hWnd, nIDC);
        pDX->m_idLastControl = nIDC;
        pDX->m_bEditLastControl = 0;
        return hWndCtrl;
    }

    // DDX_Control: the member control takes the dialog item's window the first time.
    internal static void DDX_Control(CDataExchange* pDX, int nIDC, CWnd* rControl)
    {
        if (rControl->m_hWnd == 0)
            Attach(rControl, PrepareCtrl(pDX, nIDC));
    }

    internal static void DDX_CBIndex(CDataExchange* pDX, int nIDC, int* index)
    {
        int hWndCtrl = PrepareCtrl(pDX, nIDC);
        if (pDX->m_bSaveAndValidate != 0)
            *index = SendMessage(hWndCtrl, CB_GETCURSEL, 0u, 0);
        else
            SendMessage(hWndCtrl, CB_SETCURSEL, (uint)*index, 0);
    }

    internal static CRuntimeClass* GetCObjectClass()
    {
        if (cobjectClass == null)
            cobjectClass = NewRuntimeClass("CObject", sizeof(CObject), 0xFFFF, null);
        return cobjectClass;
    }

    // A runtime class record in the low block (what IMPLEMENT_DYNAMIC/SERIAL lay down).
    internal static CRuntimeClass* NewRuntimeClass(string name, int objectSize, uint schema, CRuntimeClass* baseClass)
    {
        CRuntimeClass* c = (CRuntimeClass*)OperatorNew((uint)sizeof(CRuntimeClass));
        *c = default;
        sbyte* text = (sbyte*)OperatorNew((uint)name.Length + 1);
        for (int i = 0; i < name.Length; ++i)
            text[i] = (sbyte)name[i];
        text[name.Length] = 0;
        c->m_lpszClassName = text;
        c->m_nObjectSize = objectSize;
        c->m_wSchema = schema;
        c->m_pBaseClass = baseClass;
        return c;
    }

    // AFX_CLASSINIT: the class joins the module's list, where the archive finds it by name.
    internal static void AfxClassInit(CRuntimeClass* pNewClass)
    {
        if (!registeredClasses.Contains((int)pNewClass))
            registeredClasses.Add((int)pNewClass);
    }

    internal static bool IsDerivedFrom(CRuntimeClass* pThis, CRuntimeClass* pBaseClass)
    {
        for (CRuntimeClass* c = pThis; c != null; c = c->m_pBaseClass)
        {
            if (c == pBaseClass)
                return true;
        }
        return false;
    }

    private static uint ArchiveRead(CArchive* ar, int nBytes)
    {
        if (ar->m_lpBufMax - ar->m_lpBufCur < nBytes)
            AfxThrowArchiveException(CArchiveException.endOfFile);
        uint value = 0;
        for (int i = 0; i < nBytes; ++i)
            value |= (uint)*ar->m_lpBufCur++ << (8 * i);
        return value;
    }

    // One entry of an archive's load map: a class read, or an object read and its class.
    private sealed class ArchiveLoadEntry
    {
        public CRuntimeClass* Class;
        public CObject* Object;
        public bool IsClass;
    }

    // CArchive::ReadObject: a null tag, a new class (schema, name) followed by a new object of it, a
    // known class index (0x8000 | index) followed by a new object, or a back reference to an object
    // read before. The load map holds classes and objects in the order they were read.
    internal static CObject* ReadObject(CArchive* ar, CRuntimeClass* pClassRefRequested)
    {
        if ((ar->m_nMode & 1) == 0)
            AfxThrowArchiveException(CArchiveException.writeOnly);
        if (ar->m_pLoadArray == 0)
            ar->m_pLoadArray = (int)GCHandle.ToIntPtr(GCHandle.Alloc(new List<ArchiveLoadEntry> { new ArchiveLoadEntry() }));
        var loadArray = (List<ArchiveLoadEntry>)GCHandle.FromIntPtr(new IntPtr(ar->m_pLoadArray)).Target;

        uint wTag = ArchiveRead(ar, 2);
        uint obTag = wTag == 0x7FFF ? ArchiveRead(ar, 4) : ((wTag & 0x8000) << 16) | (wTag & 0x7FFF);
        CRuntimeClass* pClassRef = null;
        if (wTag == 0xFFFF)
        {
            uint nSchema = ArchiveRead(ar, 2);
            char[] name = new char[ArchiveRead(ar, 2)];
            for (int i = 0; i < name.Length; ++i)
                name[i] = (char)ArchiveRead(ar, 1);
            pClassRef = FindRuntimeClass(new string(name), pClassRefRequested);
            if (pClassRef == null)
                AfxThrowArchiveException(CArchiveException.badClass);
            if (pClassRef->m_wSchema != nSchema)
                AfxThrowArchiveException(CArchiveException.badSchema);
            loadArray.Add(new ArchiveLoadEntry { Class = pClassRef, IsClass = true });
        }
        else if ((obTag & 0x80000000u) != 0)
        {
            uint nClassIndex = obTag & 0x7FFFFFFFu;
            if (nClassIndex >= (uint)loadArray.Count || !loadArray[(int)nClassIndex].IsClass)
                AfxThrowArchiveException(CArchiveException.badIndex);
            pClassRef = loadArray[(int)nClassIndex].Class;
        }

        CObject* pOb;
        if (pClassRef == null)
        {
            if (obTag >= (uint)loadArray.Count || loadArray[(int)obTag].IsClass)
                AfxThrowArchiveException(CArchiveException.badIndex);
            ArchiveLoadEntry known = loadArray[(int)obTag];
            pOb = known.Object;
            if (pOb != null && pClassRefRequested != null && !IsDerivedFrom(known.Class, pClassRefRequested))
                AfxThrowArchiveException(CArchiveException.badClass);
        }
        else
        {
            if (pClassRefRequested != null && !IsDerivedFrom(pClassRef, pClassRefRequested))
                AfxThrowArchiveException(CArchiveException.badClass);
            pOb = (CObject*)OperatorNew((uint)pClassRef->m_nObjectSize);
            memset(pOb, 0, (uint)pClassRef->m_nObjectSize);
            loadArray.Add(new ArchiveLoadEntry { Class = pClassRef, Object = pOb });
        }
        ar->m_nMapCount = (uint)loadArray.Count;
        return pOb;
    }

    private static CRuntimeClass* FindRuntimeClass(string name, CRuntimeClass* pClassRefRequested)
    {
        List<int> candidates = new List<int>(registeredClasses);
        if (pClassRefRequested != null)
            candidates.Add((int)pClassRefRequested);
        candidates.Add((int)GetCObjectClass());
        foreach (int c in candidates)
        {
            if (new string(((CRuntimeClass*)c)->m_lpszClassName) == name)
                return (CRuntimeClass*)c;
        }
        return null;
    }
}
