// Stand-in for the Win32 window manager (user32/gdi32) that the program's MFC windows sit on: a
// small in-memory table of windows keyed by handle. A dialog item exists once GetDlgItem asks for
// it; SendMessage keeps check state, combo selection and redraw; ShowWindow, the system commands,
// timers, menus and device contexts keep their state here too.
using System.Collections.Generic;

internal static unsafe partial class Module1
{
    private const uint WM_SYSCOMMAND = 0x0112;
    private const uint CB_SETCURSEL = 0x014E;
    private const int CB_ERR = -1;
    private const uint SC_SIZE = 0xF000, SC_MOVE = 0xF010, SC_MINIMIZE = 0xF020, SC_MAXIMIZE = 0xF030, SC_RESTORE = 0xF120;
    private const uint MF_GRAYED = 0x1, MF_DISABLED = 0x2, MF_CHECKED = 0x8, MF_POPUP = 0x10, MF_BYPOSITION = 0x400, MF_SEPARATOR = 0x800;

    internal sealed class WindowEntry
    {
        public int Parent;
        public int Id;
        public bool Visible = true;
        public bool Iconic;
        public bool Redraw = true;
        public int Check;
        public readonly List<string> Items = new List<string>();
        public int CurSel = CB_ERR;
        public readonly Dictionary<uint, uint> Timers = new Dictionary<uint, uint>();
        public int SystemMenu;
        public bool Ended;
        public int Result;
    }

    internal sealed class MenuItem
    {
        public uint Id;
        public uint Flags;
        public int SubMenu;
    }

    internal sealed class DeviceContext
    {
        public int LastY;
    }

    internal static readonly Dictionary<int, WindowEntry> Windows = new Dictionary<int, WindowEntry>();
    internal static readonly Dictionary<int, List<MenuItem>> Menus = new Dictionary<int, List<MenuItem>>();
    internal static readonly Dictionary<int, DeviceContext> DeviceContexts = new Dictionary<int, DeviceContext>();
    // CWnd and CMenu objects standing for a handle (MFC's handle maps).
    private static readonly Dictionary<int, int> windowObjects = new Dictionary<int, int>();
    private static readonly Dictionary<int, int> menuObjects = new Dictionary<int, int>();
    private static int nextHandle = 0x1000;

    private static int NewHandle() => nextHandle += 4;

    private static WindowEntry FindWindow(int hWnd) => Windows.TryGetValue(hWnd, out WindowEntry w) ? w : null;

    internal static int CreateWindowEntry(int hWndParent, int nID)
    {
        int hWnd = NewHandle();
        Windows.Add(hWnd, new WindowEntry { Parent = hWndParent, Id = nID });
        return hWnd;
    }

    internal static int DestroyWindow(int hWnd)
    {
        if (FindWindow(hWnd) == null)
            return 0;
        foreach (KeyValuePair<int, WindowEntry> child in new List<KeyValuePair<int, WindowEntry>>(Windows))
        {
            if (child.Value.Parent == hWnd)
                DestroyWindow(child.Key);
        }
        Windows.Remove(hWnd);
        if (windowObjects.TryGetValue(hWnd, out int wnd))
        {
            ((CWnd*)wnd)->m_hWnd = 0;
            windowObjects.Remove(hWnd);
        }
        return 1;
    }

    internal static int IsIconic(int hWnd) => FindWindow(hWnd)?.Iconic == true ? 1 : 0;

    internal static int GetDlgItem(int hDlg, int nIDDlgItem)
    {
        if (FindWindow(hDlg) == null)
            return 0;
        foreach (KeyValuePair<int, WindowEntry> child in Windows)
        {
            if (child.Value.Parent == hDlg && child.Value.Id == nIDDlgItem)
                return child.Key;
        }
        // Windows returns NULL for an id the dialog lacks, but here any id gets a new child entry.
        return CreateWindowEntry(hDlg, nIDDlgItem);
    }

    internal static int SendMessage(int hWnd, uint Msg, uint wParam, int lParam)
    {
        WindowEntry w = FindWindow(hWnd);
        if (w == null)
            return 0;
        switch (Msg)
        {
            case BM_GETCHECK:
                return w.Check;
            case BM_SETCHECK:
                w.Check = (int)wParam;
                return 0;
            case WM_SETREDRAW:
                w.Redraw = wParam != 0;
                return 0;
            case CB_GETCURSEL:
                return w.CurSel;
            case CB_SETCURSEL:
                // An index outside the list (-1 included) clears the selection and reports CB_ERR.
                w.CurSel = (int)wParam >= 0 && (int)wParam < w.Items.Count ? (int)wParam : CB_ERR;
                return w.CurSel;
            case WM_SYSCOMMAND:
                return DefSysCommand(w, wParam);
        }
        // Every other message, CB_ADDSTRING among them, does nothing and gives 0, so Items is
        // never filled through SendMessage.
        return 0;
    }

    private static int DefSysCommand(WindowEntry w, uint nID)
    {
        // Only the minimized flag changes. SC_CLOSE, SC_MOVE and SC_SIZE do nothing, where Windows
        // would send WM_CLOSE or start a move or size.
        switch (nID & 0xFFF0)
        {
            case SC_MINIMIZE:
                w.Iconic = true;
                break;
            case SC_MAXIMIZE:
            case SC_RESTORE:
                w.Iconic = false;
                break;
        }
        return 0;
    }

    internal static int ShowWindow(int hWnd, int nCmdShow)
    {
        WindowEntry w = FindWindow(hWnd);
        if (w == null)
            return 0;
        int wasVisible = w.Visible ? 1 : 0;
        // Only visibility follows nCmdShow; unlike Windows, SW_MINIMIZE and the other show
        // commands leave Iconic as it is.
        w.Visible = nCmdShow != SW_HIDE;
        return wasVisible;
    }

    internal static int EndDialog(int hDlg, int nResult)
    {
        WindowEntry w = FindWindow(hDlg);
        if (w == null)
            return 0;
        w.Ended = true;
        w.Result = nResult;
        w.Visible = false;
        return 1;
    }

    internal static uint SetTimer(int hWnd, uint nIDEvent, uint uElapse, int lpTimerFunc)
    {
        WindowEntry w = FindWindow(hWnd);
        if (w == null)
            return 0;
        // The timer is only recorded: no WM_TIMER is ever posted and lpTimerFunc is ignored, so
        // nothing fires.
        w.Timers[nIDEvent] = uElapse;
        return nIDEvent;
    }

    internal static int KillTimer(int hWnd, uint uIDEvent)
    {
        WindowEntry w = FindWindow(hWnd);
        return w != null && w.Timers.Remove(uIDEvent) ? 1 : 0;
    }

    internal static int DrawIcon(int hDC, int X, int Y, HICON__* hIcon)
    {
        if (!DeviceContexts.TryGetValue(hDC, out DeviceContext dc))
            return 0;
        // Nothing is drawn; only Y is recorded, and X and hIcon are ignored.
        dc.LastY = Y;
        return 1;
    }

    internal static int CreatePopupMenu()
    {
        int hMenu = NewHandle();
        Menus.Add(hMenu, new List<MenuItem>());
        return hMenu;
    }

    internal static int AppendMenuW(int hMenu, uint uFlags, uint uIDNewItem, ushort* lpNewItem)
    {
        if (!Menus.TryGetValue(hMenu, out List<MenuItem> items))
            return 0;
        bool popup = (uFlags & MF_POPUP) != 0;
        // Unlike Windows, the item text in lpNewItem is not kept.
        items.Add(new MenuItem
        {
            Id = popup ? uint.MaxValue : uIDNewItem,
            Flags = uFlags & ~MF_BYPOSITION,
            SubMenu = popup ? (int)uIDNewItem : 0,
        });
        return 1;
    }

    // Finds an item by position, or by command id through the sub-menus too.
    private static MenuItem FindMenuItem(int hMenu, uint uItem, uint uFlags)
    {
        if (!Menus.TryGetValue(hMenu, out List<MenuItem> items))
            return null;
        if ((uFlags & MF_BYPOSITION) != 0)
            return uItem < (uint)items.Count ? items[(int)uItem] : null;
        foreach (MenuItem item in items)
        {
            if (item.SubMenu != 0)
            {
                MenuItem inner = FindMenuItem(item.SubMenu, uItem, uFlags);
                if (inner != null)
                    return inner;
            }
            else if (item.Id == uItem && (item.Flags & MF_SEPARATOR) == 0)
                return item;
        }
        return null;
    }

    internal static uint CheckMenuItem(int hMenu, uint uIDCheckItem, uint uCheck)
    {
        MenuItem item = FindMenuItem(hMenu, uIDCheckItem, uCheck);
        if (item == null)
            return uint.MaxValue;
        uint previous = item.Flags & MF_CHECKED;
        item.Flags = (item.Flags & ~MF_CHECKED) | (uCheck & MF_CHECKED);
        return previous;
    }

    internal static int EnableMenuItem(int hMenu, uint uIDEnableItem, uint uEnable)
    {
        MenuItem item = FindMenuItem(hMenu, uIDEnableItem, uEnable);
        if (item == null)
            return -1;
        uint previous = item.Flags & (MF_GRAYED | MF_DISABLED);
        item.Flags = (item.Flags & ~(MF_GRAYED | MF_DISABLED)) | (uEnable & (MF_GRAYED | MF_DISABLED));
        return (int)previous;
    }

    // A sub-menu reports its item count in the high byte.
    internal static uint GetMenuState(int hMenu, uint uId, uint uFlags)
    {
        MenuItem item = FindMenuItem(hMenu, uId, uFlags);
        if (item == null)
            return uint.MaxValue;
        if (item.SubMenu != 0)
            return ((uint)Menus[item.SubMenu].Count << 8) | (item.Flags & 0xFF);
        return item.Flags;
    }

    internal static int GetSubMenu(int hMenu, int nPos)
    {
        if (!Menus.TryGetValue(hMenu, out List<MenuItem> items) || nPos < 0 || nPos >= items.Count)
            return 0;
        return items[nPos].SubMenu;
    }

    // The window's copy of the system menu, made on first use; bRevert puts the default back.
    internal static int GetSystemMenu(int hWnd, int bRevert)
    {
        WindowEntry w = FindWindow(hWnd);
        if (w == null)
            return 0;
        if (bRevert != 0)
        {
            if (w.SystemMenu != 0)
                Menus.Remove(w.SystemMenu);
            w.SystemMenu = 0;
            return 0;
        }
        // The items and their gray states are fixed when the copy is made and do not follow the
        // window's state, as the Windows system menu's do.
        if (w.SystemMenu == 0)
        {
            w.SystemMenu = CreatePopupMenu();
            List<MenuItem> items = Menus[w.SystemMenu];
            items.Add(new MenuItem { Id = SC_RESTORE, Flags = MF_GRAYED });
            items.Add(new MenuItem { Id = SC_MOVE });
            items.Add(new MenuItem { Id = SC_SIZE });
            items.Add(new MenuItem { Id = SC_MINIMIZE });
            items.Add(new MenuItem { Id = SC_MAXIMIZE });
            items.Add(new MenuItem { Id = 0, Flags = MF_SEPARATOR });
            items.Add(new MenuItem { Id = SC_CLOSE });
        }
        return w.SystemMenu;
    }
}
