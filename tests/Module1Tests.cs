/*
 * Drives the Module1 functions directly on natively allocated structs: dialogs are created through
 * DialogCreate and exchanged through CDataExchange records, and windows, menus and device contexts
 * are then checked through Module1's own handle tables (Windows, Menus, DeviceContexts). The
 * driver-list tests fill entries in place and walk them with the reset/next iterator. The licence
 * tests build HardwareLock and ModuleWrapper records and check how settings are packed into the
 * key data, how the driver record is cut to fifty bytes, and how a refused key fails every check.
 * Each test allocates its own objects, so no state is shared between tests except the Module1
 * tables.
 */
using System;
using System.Linq;
using Xunit;
using static NativeMemory;

// The 006 part's own code (Module1): dialogs, driver list, licence record and modules. Every native
// object is allocated through the C runtime stand-in's malloc, as the program does.
public unsafe class Module1Tests
{
    /// <summary>
    /// Reads a null-terminated UTF-16 field of a native struct back into a managed string.
    /// </summary>
    private static string Text(ushort* field) => new string((char*)field);

    /// <summary>
    /// Creates any dialog struct through DialogCreate with template 100 and no parent, then returns
    /// its handle. The casts rely on the dialog structs starting with the CDialog and CWnd layout.
    /// </summary>
    private static int Dialog<T>(T* dlg) where T : unmanaged
    {
        Module1.DialogCreate((CDialog*)dlg, 100, null);
        return ((CWnd*)dlg)->m_hWnd;
    }

    private static CDataExchange* Exchange(void* dlg, int save)
    {
        // Save 0 makes the exchange move member values into the controls; save 1 reads the
        // controls back into the members.
        CDataExchange* dx = New<CDataExchange>();
        dx->m_bSaveAndValidate = save;
        dx->m_pDlgWnd = (CWnd*)dlg;
        return dx;
    }

    // The main dialog, the about box and the window helpers.
    [Theory]
    [InlineData(1, true)]
    [InlineData(0, false)]
    public void MainDialogBindsItsControlsAndStartsTheTimerWhenAsked(sbyte flag, bool started)
    {
        CSACalibratedRobotDlg* dlg = New<CSACalibratedRobotDlg>();
        int h = Dialog(dlg);
        dlg->m_hIcon = 128;
        dlg->m_bStartTimer = flag;

        // The load direction binds controls 1007 and 1008 to their dialog items, and the timer
        // call then acts on m_bStartTimer.
        Module1.MainDlgDoDataExchange(dlg, Exchange(dlg, 0));
        Assert.Equal(0, Module1.MainDlgOnStartTimer(dlg, 0, 0));

        Assert.Equal(Module1.GetDlgItem(h, 1007), dlg->m_control1007.m_hWnd);
        Assert.Equal(Module1.GetDlgItem(h, 1008), dlg->m_control1008.m_hWnd);
        Assert.NotEqual(dlg->m_control1007.m_hWnd, dlg->m_control1008.m_hWnd);
        Assert.Equal(dlg->m_hIcon, (int)Module1.MainDlgGetIcon(dlg));
        // Only flag 1 should leave timer id 1 registered with a 1000 ms period.
        Assert.Equal(started, Module1.Windows[h].Timers.TryGetValue(1, out uint elapse) && elapse == 1000);
        // The return is 1 only when a timer existed; in both cases the window's timer table must
        // be empty afterward.
        Assert.Equal(started ? 1 : 0, Module1.WndKillTimer((CWnd*)dlg, 1));
        Assert.Empty(Module1.Windows[h].Timers);
    }

    [Fact]
    public void AboutBoxExchangesNothingAndDestroysItsWindow()
    {
        CAboutDlg* about = New<CAboutDlg>();
        int h = Dialog(about);
        Module1.AboutDlgDoDataExchange(about, Exchange(about, 1));
        Module1.AboutDlgDestruct(about);
        // Destroying the about box removes its handle from the Windows table.
        Assert.False(Module1.Windows.ContainsKey(h));
    }

    [Fact]
    public void WindowHelpersReachTheirWindow()
    {
        CAboutDlg* dlg = New<CAboutDlg>();
        int h = Dialog(dlg);
        CWnd* wnd = (CWnd*)dlg;
        Module1.SetRedraw(wnd, 0);
        Assert.False(Module1.Windows[h].Redraw);
        Assert.Equal(0, Module1.WndIsIconic(wnd));
        Module1.Windows[h].Iconic = true;
        Assert.Equal(1, Module1.WndIsIconic(wnd));

        CDC* dc = New<CDC>();
        // The device context is registered under the window's handle so that DcDrawIcon finds it;
        // LastY then holds the y coordinate of 4.
        Module1.DeviceContexts.Add(dc->m_hDC = h, new Module1.DeviceContext());
        Assert.Equal(dc->m_hDC, (int)Module1.DcGetSafeHdc(dc));
        Assert.True(Module1.DcGetSafeHdc(null) == null);
        Assert.Equal(1, Module1.DcDrawIcon(dc, 3, 4, (HICON__*)128));
        Assert.Equal(4, Module1.DeviceContexts[dc->m_hDC].LastY);

        CRect* r = New<CRect>();
        *r = new CRect { left = 10, top = 20, right = 4, bottom = 50 };
        // Width and height are plain differences with no normalising: 4 - 10 gives -6 and 50 - 20
        // gives 30.
        Assert.Equal(new[] { -6, 30 }, new[] { Module1.RectWidth(r), Module1.RectHeight(r) });
    }

    [Fact]
    public void MenuHelpersWorkOnTheSystemMenu()
    {
        CAboutDlg* dlg = New<CAboutDlg>();
        Dialog(dlg);
        CMenu* system = Module1.WndGetSystemMenu((CWnd*)dlg, 0);
        // The system menu starts with 7 items, so the popup appended below lands at index 7.
        Assert.Equal(7, Module1.Menus[system->m_hMenu].Count);

        CMenu* popup = Module1.MenuFromHandle(Module1.CreatePopupMenu());
        Assert.Equal(1, Module1.MenuAppend(popup, 0, 16, Native("About")));
        Assert.Equal(1, Module1.MenuAppend(system, 0x10 /* MF_POPUP */, (uint)popup->m_hMenu, null));
        Assert.Equal(popup->m_hMenu, Module1.MenuGetSubMenu(system, 7)->m_hMenu);

        // Command 16 is found on the system menu through its popup. Both calls return the previous
        // state, 0, and set the checked and grayed flags.
        Assert.Equal(0u, Module1.MenuCheckItem(system, 16, 8 /* MF_CHECKED */));
        Assert.Equal(0u, Module1.MenuEnableItem(system, 16, 1 /* MF_GRAYED */));
        // The popup's item now has state 8 | 1 = 9; an unknown command such as 99 gives
        // uint.MaxValue.
        Assert.Equal(9u, Module1.MenuGetState(popup, 16, 0));
        Assert.Equal(uint.MaxValue, Module1.MenuGetState(system, 99, 0));
    }

    // The robot selection dialog.
    private static DRobSel* RobotSelection(int drivers)
    {
        DRobSel* sel = New<DRobSel>();
        int h = Dialog(sel);
        foreach (int id in new[] { 1004, 1140 })
        {
            for (int i = 0; i < drivers; ++i)
            {
                // Both combo lists, 1004 and 1140, get the same number of entries, so indexes set
                // by the tests stay in range.
                Module1.Windows[Module1.GetDlgItem(h, id)].Items.Add("driver " + i);
            }
        }
        return sel;
    }

    [Fact]
    public void SelectionDialogExchangesBothIndexesBothWays()
    {
        DRobSel* sel = RobotSelection(4);
        sel->m_iSelectDriver = 2;
        sel->m_iSelectAdapter = 1;
        // Loading pushes the driver index 2 and adapter index 1 into the two combos; the later
        // save reads the combos' 3 and 0 back into the members.
        Module1.DoDataExchangeRecognized(sel, Exchange(sel, 0));
        Assert.Equal(new[] { 2, 1 }, new[] { Module1.GetCurSel(&sel->m_ctrlRecognizedListBox), Module1.GetCurSel(&sel->m_ctrlAvailibleAdapterListBox) });

        Module1.SendMessage(sel->m_ctrlRecognizedListBox.m_hWnd, 0x14E /* CB_SETCURSEL */, 3, 0);
        Module1.SendMessage(sel->m_ctrlAvailibleAdapterListBox.m_hWnd, 0x14E, 0, 0);
        Module1.DoDataExchangeRecognized(sel, Exchange(sel, 1));
        Assert.Equal(new[] { 3, 0 }, new[] { sel->m_iSelectDriver, sel->m_iSelectAdapter });
    }

    [Theory]
    [InlineData(3, true)]
    [InlineData(2, false)]
    public void ChangingTheDriverClearsTheOverrideAndShowsItOnlyForEntryThree(int entry, bool shown)
    {
        DRobSel* sel = RobotSelection(4);
        Module1.DoDataExchangeRecognized(sel, Exchange(sel, 0));
        Module1.SendMessage(sel->m_ctrlRecognizedListBox.m_hWnd, 0x14E /* CB_SETCURSEL */, (uint)entry, 0);
        // Control 1149 is the manual override button; it is checked and the flag is set so that
        // the driver change has something to clear.
        CButton* overrideButton = (CButton*)Module1.GetDlgItem((CWnd*)sel, 1149);
        Module1.SetCheck(overrideButton, 1);
        sel->m_bManualOverride = 1;

        Module1.OnChangeDriver(sel);

        Assert.Equal(0, Module1.GetCheck(overrideButton));
        Assert.Equal(0, sel->m_bManualOverride);
        // Whatever the entry, the check and the flag are cleared; the button is visible only when
        // entry 3 is selected.
        Assert.Equal(shown, Module1.Windows[overrideButton->m_hWnd].Visible);
    }

    [Theory]
    [InlineData(0xF060u, true, false)]
    [InlineData(0xF020u, false, true)]
    public void SystemCloseGoesToTheCancelPathAndTheRestToTheDefault(uint command, bool cancelled, bool iconic)
    {
        DRobSel* sel = RobotSelection(0);
        int h = ((CWnd*)sel)->m_hWnd;
        // The first command value ends the dialog with result 2, the cancel path; the other goes
        // to default handling, which only makes the window iconic.
        Module1.OnSysCommandWrapper(sel, command, 0);
        Assert.Equal(cancelled, Module1.Windows[h].Ended && Module1.Windows[h].Result == 2);
        Assert.Equal(iconic, Module1.Windows[h].Iconic);
    }

    // The driver list.
    [Fact]
    public void DriverListIteratesEveryDriverThenStops()
    {
        CDriverInfoData* list = (CDriverInfoData*)Module1.malloc(4718592);
        // Entries are written straight into m_DriverInfos after Init, so m_szDriverInfos is set by
        // hand below.
        Module1.Init(list);
        for (int i = 0; i < 2; ++i)
        {
            tagDRIVERINFO_STRUCT* d = &list->m_DriverInfos[i];
            SetText(d->m_driver_directory, "dir" + i);
            SetText(d->m_driver_butler_name, "butler" + i);
            SetText(d->m_driver_dll_path, "dll" + i);
            SetText(d->m_driver_xml_fullpath, "xml" + i);
            SetText(d->m_driver_name, "name" + i);
            SetText(d->m_driver_country, "country" + i);
        }
        list->m_szDriverInfos = 2;
        tagDRIVERINFO_STRUCT info;

        Assert.Equal(2, Module1.GetNumberOfDrivers(list));
        // ResetIterator copies entry 0 into info and returns true; IterateNext copies the next
        // entry and returns false once past the last one.
        Assert.True(Module1.ResetIterator(list, &info));
        Assert.Equal(new[] { "dir0", "butler0", "dll0", "xml0", "name0", "country0" },
            new[] { Text(info.m_driver_directory), Text(info.m_driver_butler_name), Text(info.m_driver_dll_path),
                    Text(info.m_driver_xml_fullpath), Text(info.m_driver_name), Text(info.m_driver_country) });
        Assert.True(Module1.IterateNext(list, &info));
        Assert.Equal("country1", Text(info.m_driver_country));
        Assert.False(Module1.IterateNext(list, &info));
        // Resetting starts again from entry 0 after the iterator was exhausted.
        Assert.True(Module1.ResetIterator(list, &info));
        Assert.Equal("name0", Text(info.m_driver_name));

        // After Clean the count is 0 and ResetIterator fails; Clear(list, 1) then releases the
        // list.
        Module1.Clean(list);
        Assert.Equal(0, Module1.GetNumberOfDrivers(list));
        Assert.False(Module1.ResetIterator(list, &info));
        Module1.Clear(list, 1);
    }

    // The licence record and the modules.
    private static HardwareLock* NewLock()
    {
        HardwareLock* l = New<HardwareLock>();
        Module1.Init(l);
        return l;
    }

    private static void AddBytes(CByteArray* array, params byte[] values)
    {
        foreach (byte v in values)
            Module1.Add(array, v);
    }

    [Fact]
    public void DriverRecordPacksEverySetting()
    {
        HardwareLock* l = NewLock();
        // Init sets the key's defaults: a stop time period of 100 and a parallel-or-follow value
        // of 2.
        Assert.Equal(100, l->m_KeyData.m_chStopTimePeriod);
        Assert.Equal(2, l->m_KeyData.m_chParallelOrFollow);
        AddBytes(&l->m_DriverSystems, 1, 2, 200);
        AddBytes(&l->m_HardwareCompTable, 7);
        Module1.SetTime(&l->m_StartTime, 1000);
        Module1.SetTime(&l->m_ExpiryTime, 0x1_0000_0005);
        l->m_dwParallelDelta = 3;
        l->m_dwErectorPal = 1;
        AddBytes(&l->m_genericByteArray, 5, 250);
        l->m_genericShort = -3;
        l->m_genericBitArray[17] = 1;
        l->m_genericBitArray[47] = 3;
        l->m_genericLongArray[0] = 2;
        l->m_genericLongArray[159] = 5;
        l->m_KeyData.m_genericBits1[0] = 0xFFFF;

        Assert.Equal(1, Module1.CreateDriverRecord(l));

        HardwareLockKeyData* k = &l->m_KeyData;
        // The layout is: systems 1, 2 and 200 (which is -56 as sbyte), a 0 separator, the
        // component byte 7, then zeros.
        Assert.Equal(new sbyte[] { 1, 2, -56, 0, 7, 0, 0 }, Bytes(k->m_DriverInfo, 7));
        Assert.Equal(1000, k->m_startTime);
        // Only the low 32 bits of the expiry time are kept: 0x1_0000_0005 becomes 5.
        Assert.Equal(5, k->m_expiryTime);
        Assert.Equal(3, k->m_uiMechTypeOptions);
        // Generic byte 250 reads back as -6 once stored as sbyte.
        Assert.Equal(new sbyte[] { 5, -6 }, new[] { k->m_genericByte1, k->m_genericByte2 });
        Assert.Equal(-3, k->m_genericShort);
        // The 0xFFFF set before the call is overwritten. Bit index 17 ends up as bit 1 of word 1,
        // giving 2, and bit index 47 as bit 15 of word 2, giving 0x8000.
        Assert.Equal(new ushort[] { 0, 2, 0x8000 }, new[] { k->m_genericBits1[0], k->m_genericBits1[1], k->m_genericBits1[2] });
        Assert.Equal(0, k->m_genericBits2[0]);
        // The long array entry 159 (5) sets bit 15 of word 9, while entry 0 (2) leaves word 0 at
        // 0.
        Assert.Equal(0x8000, k->m_genericBits2[9]);
    }

    private static sbyte[] Bytes(sbyte* p, int n)
    {
        var r = new sbyte[n];
        for (int i = 0; i < n; ++i)
            r[i] = p[i];
        return r;
    }

    [Theory]
    [InlineData(50, 0, new sbyte[] { 9, 9, 9 })]
    [InlineData(49, 1, new sbyte[] { 9, 9, 0 })]
    [InlineData(48, 1, new sbyte[] { 9, 0, 4 })]
    [InlineData(46, 2, new sbyte[] { 4, 4, 0 })]
    public void DriverRecordIsCutAtFifty(int systems, int comps, sbyte[] lastThree)
    {
        HardwareLock* l = NewLock();
        for (int i = 0; i < systems; ++i)
            AddBytes(&l->m_DriverSystems, 9);
        for (int i = 0; i < comps; ++i)
            AddBytes(&l->m_HardwareCompTable, 4);

        Module1.CreateDriverRecord(l);

        // Systems, a 0 separator and then components fill 50 bytes and are cut there. With 50
        // systems, bytes 47–49 are all 9. With 49, byte 49 is the separator. With 48, the
        // separator is at 48 and the component at 49. With 46 systems and 2 components, bytes
        // 47–49 are 4, 4, 0.
        Assert.Equal(lastThree, Bytes(l->m_KeyData.m_DriverInfo + 47, 3));
        // In every case the first 46 bytes hold system bytes of 9.
        Assert.Equal(new sbyte[46], Bytes(l->m_KeyData.m_DriverInfo, 46).Select(b => (sbyte)(b - 9)).ToArray());
    }

    [Fact]
    public void RefusedKeyFailsEveryLicenceCheck()
    {
        HardwareLock* l = NewLock();
        Module1.CreateDriverRecord(l);
        // With no key accepted, writing the licence and the driver licence check both return 0.
        Assert.Equal(0, Module1.WriteLicense(l));
        Assert.Equal(0, Module1.HasDriverLicence(l));

        ModuleWrapper* w = Module1.ModuleWrapperConstruct(New<ModuleWrapper>());
        Assert.Equal(0, Module1.ModuleWrapperCheck(w));
        CStringArray* text = New<CStringArray>();
        // GetText still returns true here, because the failed check left a message for the caller.
        Assert.True(Module1.ModuleWrapperGetText(w, text));
        Assert.Equal("No licence key was found.", new string((char*)Module1.GetAt(text, 0)->m_pszData));
        Assert.Equal(0, Module1.ModuleWrapperHasModule(w, 35));
    }

    [Theory]
    [InlineData(0, 1)]
    [InlineData(1, 0)]
    public void SetLockedOnChecksTheKeyCountTimes(int count, int expected)
    {
        // A count of 0 performs no key checks and succeeds; a count of 1 checks the refused key
        // and fails.
        Assert.Equal(expected, Module1.SetLockedOn(NewLock(), count));
    }

    [Theory]
    [InlineData(0, 0)]
    [InlineData(1, 1)]
    public void UpdateLicenseOnlyWhenValid(int valid, int updated)
    {
        HardwareLockFull* l = New<HardwareLockFull>();
        l->m_bValid = valid;
        Module1.UpdateLicense(l);
        // The three update flags follow m_bValid together.
        Assert.Equal(new[] { updated, updated, updated }, new[] { l->m_bKey4Updated, l->m_bWriteKey4, l->m_bSynchronize });
    }

    [Theory]
    [InlineData(false, new byte[] { 3, 47 })]
    [InlineData(true, new byte[] { 47, 9, 3 })]
    public void AppendLicencesReplacesOrAppendsWithoutDuplicates(bool append, byte[] expected)
    {
        HardwareLockFull* l = New<HardwareLockFull>();
        l->m_Licences[3] = 1;
        l->m_Licences[47] = 1;
        NRKCByteArray* modules = New<NRKCByteArray>();
        AddBytes(&modules->m_base, 47, 9);

        // Licence indexes 3 and 47 are set. Without append the list is replaced by {3, 47}; with
        // append only 3 is added after {47, 9}, since 47 is already present.
        Module1.AppendLicences(l, modules, &append);

        var got = new byte[Module1.GetSize(&modules->m_base)];
        for (int i = 0; i < got.Length; ++i)
            got[i] = Module1.ByteArrayItem(&modules->m_base, i);
        Assert.Equal(expected, got);
        Assert.True(Module1.CheckModule(modules, 3));
        Assert.False(Module1.CheckModule(modules, 4));
    }

    [Fact]
    public void ModulesAreFoundInTheModuleList()
    {
        ModuleWrapper* w = Module1.ModuleWrapperConstruct(New<ModuleWrapper>());
        CUIntArray* wanted = New<CUIntArray>();
        Module1.ModuleWrapperAddModules(w, wanted);
        Assert.Equal(1, Module1.GetSize(wanted));
        // The wrapper asks for exactly one module, 35.
        Assert.Equal(35u, *Module1.GetAt(wanted, 0));

        Assert.Equal(0, Module1.ModuleWrapperHasModule(w, 35));
        AddBytes(&w->m_modules.m_base, 35, 2);
        // HasModule looks only at the bytes in m_modules: 35 is found and 3 is not; an empty list
        // finds nothing.
        Assert.Equal(1, Module1.ModuleWrapperHasModule(w, 35));
        Assert.Equal(0, Module1.ModuleWrapperHasModule(w, 3));
        Assert.False(Module1.CheckModule(New<NRKCByteArray>(), 0));
    }

    [Fact]
    public void PeriodicCheckCountsUpThenChecksAndDrawsANewLimit()
    {
        ModuleWrapper* w = Module1.ModuleWrapperConstruct(New<ModuleWrapper>());
        w->m_checkLimit = 5;
        for (int call = 1; call <= 4; ++call)
        {
            // Each call below the limit only increments m_checkCount and returns 1.
            Assert.Equal(1, Module1.ModuleWrapperPeriodicCheck(w));
            Assert.Equal(call, w->m_checkCount);
        }
        // The fifth call reaches the limit of 5 and runs the real check, which fails with no key.
        // It resets the count and draws a new limit between 5 and 20.
        Assert.Equal(0, Module1.ModuleWrapperPeriodicCheck(w));
        Assert.Equal(0, w->m_checkCount);
        Assert.InRange(w->m_checkLimit, 5, 20);
    }

    [Fact]
    public void GetTextLeavesTheCallersArrayWhenThereIsNoText()
    {
        ModuleWrapper* w = Module1.ModuleWrapperConstruct(New<ModuleWrapper>());
        CStringArray* text = New<CStringArray>();
        // With no check run there is no text, so GetText returns false and the caller's array
        // stays empty.
        Assert.False(Module1.ModuleWrapperGetText(w, text));
        Assert.Equal(0, Module1.GetSize(text));
    }
}
