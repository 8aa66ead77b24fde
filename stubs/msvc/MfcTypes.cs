// Stand-in for the MFC and Win32 declarations (afxwin.h, afxcoll.h, windef.h, winnt.h) that the
// decompiled program names: plain structs in the 32-bit layout the code reads by offset. A pointer
// slot is a 4-byte int holding an address in the low block (see Crt.cs); a typed property gives it
// where Module1 reads the field by name.
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Explicit, Size = 4)]
internal struct HINSTANCE__ { }

[StructLayout(LayoutKind.Explicit, Size = 4)]
internal struct HICON__ { }

[StructLayout(LayoutKind.Explicit, Size = 4)]
internal struct HDC__ { }

[StructLayout(LayoutKind.Explicit, Size = 16)]
internal struct _GUID
{
    [FieldOffset(0)] public uint Data1;
    [FieldOffset(4)] public ushort Data2;
    [FieldOffset(6)] public ushort Data3;
    [FieldOffset(8)] public unsafe fixed byte Data4[8];
}

/// <summary>
/// Only the 28-byte size of Win32's WINDOWPOS is kept here. Its hwnd, hwndInsertAfter, x, y, cx, cy
/// and flags members have no fields, so they can be reached only by offset.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 28)]
internal struct tagWINDOWPOS { }

// RecursionCount, OwningThread, LockSemaphore and SpinCount, after DebugInfo and LockCount. The
// lock object behind the section is a GCHandle kept in the LockSemaphore slot.
[StructLayout(LayoutKind.Explicit, Size = 24)]
internal struct _RTL_CRITICAL_SECTION
{
    [FieldOffset(8)] public int RecursionCount;
    [FieldOffset(12)] public int OwningThread;
    [FieldOffset(16)] public int LockSemaphore;
    [FieldOffset(20)] public uint SpinCount;
}

[StructLayout(LayoutKind.Explicit, Size = 4)]
internal struct CObject { [FieldOffset(0)] public int vfptr; }

[StructLayout(LayoutKind.Explicit, Size = 12)]
internal struct CException
{
    [FieldOffset(0)] public CObject m_base;
}

[StructLayout(LayoutKind.Explicit, Size = 32)]
internal struct CCmdTarget { [FieldOffset(0)] public CObject m_base; }

[StructLayout(LayoutKind.Explicit, Size = 116)]
internal struct CWnd
{
    [FieldOffset(0)] public CCmdTarget m_base;
    [FieldOffset(32)] public int m_hWnd;
}

[StructLayout(LayoutKind.Explicit, Size = 116)]
internal struct CButton
{
    [FieldOffset(0)] public CWnd m_base;
    [FieldOffset(32)] public int m_hWnd;
}

[StructLayout(LayoutKind.Explicit, Size = 116)]
internal struct CComboBox
{
    [FieldOffset(0)] public CWnd m_base;
    [FieldOffset(32)] public int m_hWnd;
}

[StructLayout(LayoutKind.Explicit, Size = 148)]
internal struct CDialog
{
    [FieldOffset(0)] public CWnd m_base;
    [FieldOffset(32)] public int m_hWnd;
    [FieldOffset(136)] public int m_pParentWnd;
}

[StructLayout(LayoutKind.Explicit, Size = 200)]
internal struct CWinApp
{
    [FieldOffset(0)] public CCmdTarget m_base;
    [FieldOffset(172)] public int m_dwRestartManagerSupportFlags;
    [FieldOffset(176)] public int m_nWaitCursorCount;
}

[StructLayout(LayoutKind.Explicit, Size = 16)]
internal unsafe struct CDataExchange
{
    [FieldOffset(0)] public int m_bSaveAndValidate;
    [FieldOffset(4)] private int m_pDlgWndSlot;
    [FieldOffset(8)] public int m_idLastControl;
    [FieldOffset(12)] public int m_bEditLastControl;

    public CWnd* m_pDlgWnd { get => (CWnd*)m_pDlgWndSlot; set => m_pDlgWndSlot = (int)value; }
}

[StructLayout(LayoutKind.Explicit, Size = 8)]
internal struct AFX_MSGMAP { }

/// <summary>
/// MFC's CRuntimeClass also has m_pfnCreateObject at +12, and m_pNextClass and m_pClassInit after
/// m_pBaseClass. Here only the 28-byte size stands for them, with no slots.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 28)]
internal unsafe struct CRuntimeClass
{
    [FieldOffset(0)] private int m_lpszClassNameSlot;
    [FieldOffset(4)] public int m_nObjectSize;
    [FieldOffset(8)] public uint m_wSchema;
    [FieldOffset(16)] private int m_pBaseClassSlot;

    public sbyte* m_lpszClassName { get => (sbyte*)m_lpszClassNameSlot; set => m_lpszClassNameSlot = (int)value; }
    public CRuntimeClass* m_pBaseClass { get => (CRuntimeClass*)m_pBaseClassSlot; set => m_pBaseClassSlot = (int)value; }
}

// The archive reads from a buffer: m_lpBufCur is the next byte, m_lpBufMax the end. The objects
// read so far (for back references) are kept behind the GCHandle in m_pLoadArray.
[StructLayout(LayoutKind.Explicit, Size = 24)]
internal unsafe struct CArchive
{
    [FieldOffset(0)] public int m_nMode;
    [FieldOffset(4)] private int m_lpBufCurSlot;
    [FieldOffset(8)] private int m_lpBufMaxSlot;
    [FieldOffset(12)] public int m_pLoadArray;
    [FieldOffset(16)] public uint m_nMapCount;

    public byte* m_lpBufCur { get => (byte*)m_lpBufCurSlot; set => m_lpBufCurSlot = (int)value; }
    public byte* m_lpBufMax { get => (byte*)m_lpBufMaxSlot; set => m_lpBufMaxSlot = (int)value; }
}

/// <summary>
/// Only the current app and the resource handle are kept, at +0 and +4. MFC's AFX_MODULE_STATE is
/// far larger, starts with a vtable pointer and holds the instance handle between these two, so its
/// offsets do not carry over.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 8)]
internal unsafe struct AFX_MODULE_STATE
{
    [FieldOffset(0)] private int m_pCurrentWinAppSlot;
    [FieldOffset(4)] private int m_hCurrentResourceHandleSlot;

    public CWinApp* m_pCurrentWinApp { get => (CWinApp*)m_pCurrentWinAppSlot; set => m_pCurrentWinAppSlot = (int)value; }
    public HINSTANCE__* m_hCurrentResourceHandle { get => (HINSTANCE__*)m_hCurrentResourceHandleSlot; set => m_hCurrentResourceHandleSlot = (int)value; }
}

[StructLayout(LayoutKind.Explicit, Size = 8)]
internal struct CMenu
{
    [FieldOffset(0)] public CObject m_base;
    [FieldOffset(4)] public int m_hMenu;
}

[StructLayout(LayoutKind.Explicit, Size = 16)]
internal struct CDC
{
    [FieldOffset(0)] public CObject m_base;
    [FieldOffset(4)] public int m_hDC;
}

[StructLayout(LayoutKind.Explicit, Size = 16)]
internal struct CRect
{
    [FieldOffset(0)] public int left;
    [FieldOffset(4)] public int top;
    [FieldOffset(8)] public int right;
    [FieldOffset(12)] public int bottom;
}

/// <summary>
/// MFC's CSyncObject also holds the m_hObject handle at +4, which has no field here; only the
/// 8-byte size keeps its place.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 8)]
internal struct CSyncObject
{
    [FieldOffset(0)] public CObject m_base;
}

[StructLayout(LayoutKind.Explicit, Size = 32)]
internal struct CCriticalSection
{
    [FieldOffset(0)] public CSyncObject m_base;
    [FieldOffset(8)] public _RTL_CRITICAL_SECTION m_sect;
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CWaitCursor { }

// The MFC arrays: vfptr, m_pData (+4), m_nSize (+8), m_nMaxSize (+12), m_nGrowBy (+16).
[StructLayout(LayoutKind.Explicit, Size = 20)]
internal unsafe struct CObArray
{
    [FieldOffset(0)] public CObject m_base;
    [FieldOffset(4)] private int m_pDataSlot;
    [FieldOffset(8)] public int m_nSize;
    [FieldOffset(12)] public int m_nMaxSize;
    [FieldOffset(16)] public int m_nGrowBy;

    public CObject** m_pData { get => (CObject**)m_pDataSlot; set => m_pDataSlot = (int)value; }
}

[StructLayout(LayoutKind.Explicit, Size = 20)]
internal unsafe struct CByteArray
{
    [FieldOffset(0)] public CObject m_base;
    [FieldOffset(4)] private int m_pDataSlot;
    [FieldOffset(8)] public int m_nSize;
    [FieldOffset(12)] public int m_nMaxSize;
    [FieldOffset(16)] public int m_nGrowBy;

    public byte* m_pData { get => (byte*)m_pDataSlot; set => m_pDataSlot = (int)value; }
}

[StructLayout(LayoutKind.Explicit, Size = 20)]
internal unsafe struct CWordArray
{
    [FieldOffset(0)] public CObject m_base;
    [FieldOffset(4)] private int m_pDataSlot;
    [FieldOffset(8)] public int m_nSize;
    [FieldOffset(12)] public int m_nMaxSize;
    [FieldOffset(16)] public int m_nGrowBy;

    public ushort* m_pData { get => (ushort*)m_pDataSlot; set => m_pDataSlot = (int)value; }
}

[StructLayout(LayoutKind.Explicit, Size = 20)]
internal unsafe struct CDWordArray
{
    [FieldOffset(0)] public CObject m_base;
    [FieldOffset(4)] private int m_pDataSlot;
    [FieldOffset(8)] public int m_nSize;
    [FieldOffset(12)] public int m_nMaxSize;
    [FieldOffset(16)] public int m_nGrowBy;

    public uint* m_pData { get => (uint*)m_pDataSlot; set => m_pDataSlot = (int)value; }
}

[StructLayout(LayoutKind.Explicit, Size = 20)]
internal unsafe struct CUIntArray
{
    [FieldOffset(0)] public CObject m_base;
    [FieldOffset(4)] private int m_pDataSlot;
    [FieldOffset(8)] public int m_nSize;
    [FieldOffset(12)] public int m_nMaxSize;
    [FieldOffset(16)] public int m_nGrowBy;

    public uint* m_pData { get => (uint*)m_pDataSlot; set => m_pDataSlot = (int)value; }
}

[StructLayout(LayoutKind.Explicit, Size = 20)]
internal unsafe struct CStringArray
{
    [FieldOffset(0)] public CObject m_base;
    [FieldOffset(4)] private int m_pDataSlot;
    [FieldOffset(8)] public int m_nSize;
    [FieldOffset(12)] public int m_nMaxSize;
    [FieldOffset(16)] public int m_nGrowBy;

    public ATL.CStringT* m_pData { get => (ATL.CStringT*)m_pDataSlot; set => m_pDataSlot = (int)value; }
}
