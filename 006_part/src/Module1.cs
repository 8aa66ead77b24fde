/*
 * Static helpers that work on raw pointers to native MFC- and ATL-style structures: array bounds
 * and element access, button and combo-box messages, a driver-info cursor, a hardware-lock key
 * record, stack-or-heap temporary buffers and robot calibration callbacks. The driver helpers
 * share one cursor field, so ResetIterator has to run before IterateNext walks the records.
 * CreateDriverRecord packs a HardwareLock's arrays, times and flag fields into its m_KeyData
 * block, with Init setting that block's defaults beforehand. The calibration setters write into
 * the shared pLandalia object, while the acknowledgement wrappers mark a LandaliaRobot as
 * acknowledged and forward the call to the managed object held in its m_robot root.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows.Forms;
using ATL;
using Microsoft.VisualC;

internal unsafe partial class Module1
{
    /// <summary>
    /// Win32 message, command and show values used with SendMessage, ShowWindow and the
    /// system-command check below.
    /// </summary>
    private const uint BM_GETCHECK = 0x00F0;
    private const uint BM_SETCHECK = 0x00F1;
    private const uint WM_SETREDRAW = 0x000B;
    private const uint CB_GETCURSEL = 0x0147;
    private const uint SC_CLOSE = 0xF060;
    private const int SW_HIDE = 0;
    private const int SW_SHOW = 5;
    /// <summary>
    /// HRESULT that ThrowOLEException maps to a memory exception instead of an OLE exception.
    /// </summary>
    private const int E_OUTOFMEMORY = unchecked((int)0x8007000E);
    private const uint ERROR_ARITHMETIC_OVERFLOW = 534;
    /// <summary>
    /// Number of bytes that Init and Clean zero, starting at the first byte of a CDriverInfoData.
    /// </summary>
    private const uint DriverInfosSize = 4718592;
    /// <summary>
    /// Dialog item IDs for the two combo boxes and the check button used by data exchange and
    /// OnChangeDriver.
    /// </summary>
    private const int IDC_COMBO_RECOGNIZED_LIST = 1004;
    private const int IDC_COMBO_INSTALLED_ADAPTERS = 1140;
    private const int ID_USE_RECOGNIZED = 1149;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsIndexValid(CObArrayOfCObject* array, UInt32 i)
    {
        // The empty check must come first: with zero elements GetUpperBound computes -1, which
        // casts to UInt32.MaxValue and would accept every index.
        if (GetSize(array) < 1)
            return false;
        // UInt32.MaxValue is the "no position" sentinel, so it is rejected even when it lies
        // inside the range.
        if (i == GetELEMENT_POSITION_INVALID())
            return false;
        // For an array of 3 elements the upper bound is 2, so 0, 1 and 2 pass and 3 fails.
        return i >= 0 && i <= GetUpperBound(array);
    }

    internal static UInt32 GetINTARRAY_ELEMENT_POSITION_INVALID()
    {
        return UInt32.MaxValue;
    }

    internal static UInt32 GetELEMENT_POSITION_INVALID()
    {
        return UInt32.MaxValue;
    }

    internal static UInt32 GetUpperBound(CIntArray* array)
    {
        // The signed upper bound is cast to unsigned, so an empty array yields UInt32.MaxValue
        // here.
        return (UInt32)GetUpperBound(&array->m_ptrarr);
    }

    internal static UInt32 GetUpperBound(CObArrayOfCObject* array)
    {
        return (UInt32)GetUpperBound(&array->m_ptrarr);
    }

    internal static Int32 GetUpperBound(CObArray* ptrArr)
    {
        // Last valid index, which is one less than the element count, so it is -1 when the array
        // is empty.
        return ptrArr->m_nSize - 1;
    }

    internal static Int32 GetCheck(CButton* b)
    {
        // Returns the button state that BM_GETCHECK reports; 0 means unchecked.
        return SendMessage(b->m_hWnd, BM_GETCHECK, 0u, 0);
    }

    internal static void ApplyStatus(CWnd* win, int bShow, UInt32 nStatus)
    {
        // Only cancels the window's pending modes; bShow and nStatus are not read.
        AfxCancelModes(win);
    }

    internal static void ApplyTileBars(CWnd* win, tagWINDOWPOS* lpwndpos)
    {
        // Only cancels pending modes; the window-position data is not read.
        AfxCancelModes(win);
    }

    internal static HINSTANCE__* AfxGetResourceHandle()
    {
        // Returns the resource handle from the current MFC module state, so it follows whatever
        // module state is active.
        return AfxGetModuleState()->m_hCurrentResourceHandle;
    }

    internal static CTime* SetTicks(CTime* csTime, long time)
    {
        // Stores the raw time value unchanged and returns the same object so the call can be
        // chained.
        csTime->m_time = time;
        return csTime;
    }

    internal static CTime* GetCurrentTime(CTime* csTime)
    {
        // Fills the object with the current time as _time64 reports it, in seconds.
        SetTicks(csTime, _time64(null));
        return csTime;
    }

    internal static void SetRedraw(CWnd* win, int bRedraw)
    {
        // wParam 0 stops the window from repainting and a nonzero value allows it again.
        SendMessage(win->m_hWnd, WM_SETREDRAW, (uint)bRedraw, 0);
    }

    internal static void ThrowOLEException(int hr)
    {
        // Out-of-memory is raised as an MFC memory exception; every other HRESULT becomes an OLE
        // exception that carries hr.
        if (hr == E_OUTOFMEMORY)
        {
            AfxThrowMemoryException();
        }
        else
        {
            AfxThrowOleException(hr);
        }
    }

    internal static void SetCheck(CButton* b, Int32 nCheck)
    {
        SendMessage(b->m_hWnd, BM_SETCHECK, (uint)nCheck, 0);
    }

    internal static void ApplyButton(CWnd* win, UInt32 nChar, UInt32 nRepCnt, UInt32 nFlags)
    {
        // Only cancels pending modes; the key code, repeat count and flags are not read.
        AfxCancelModes(win);
    }

    internal static CRuntimeClass* GetThisClass()
    {
        return GetDRobSelClass();
    }

    internal static AFX_MSGMAP* GetThisMessageMap(DCRMRobotCalSettings /*not used*/ *pThis)
    {
        return GetSettingsThisMessageMap();
    }

    internal static CDriverInfoData* Init(CDriverInfoData* pInfoData)
    {
        pInfoData->m_szDriverInfos = 0;
        pInfoData->m_szMemoryPointer = 0;
        // Zeroes DriverInfosSize bytes from the start of the structure, which also covers the two
        // counters set just above.
        memset(pInfoData, 0, DriverInfosSize);
        return pInfoData;
    }

    internal static void Clean(CDriverInfoData* pInfoData)
    {
        memset(pInfoData, 0, DriverInfosSize);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ResetIterator(CDriverInfoData* pInfoData, tagDRIVERINFO_STRUCT* pDriverInfo)
    {
        // Moves the cursor back to the first record before fetching it, so a new walk can start
        // after an earlier one has finished.
        pInfoData->m_szMemoryPointer = 0;

        if (pInfoData->m_szDriverInfos > 0)
        {
            // With two records, ResetIterator returns record 0, the next IterateNext returns
            // record 1, and the call after that returns false.
            return (IterateNext(pInfoData, pDriverInfo));
        }

        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IterateNext(CDriverInfoData* pInfoData, tagDRIVERINFO_STRUCT* pDriverInfo)
    {
        if (pInfoData->m_szDriverInfos > 0)
        {
            // The cursor stays below m_szDriverInfos, so it indexes only records that were filled
            // in.
            if (pInfoData->m_szMemoryPointer < pInfoData->m_szDriverInfos)
            {
                // Each field must be no longer than its slot; wcscpy does no bounds checking. The
                // first field takes bytes 0-127, which is 64 UTF-16 chars.
                wcscpy(pDriverInfo->m_driver_directory, pInfoData->m_DriverInfos[pInfoData->m_szMemoryPointer].m_driver_directory);
                // The remaining fields are copied the same way, each from the record at the
                // current cursor into the caller's structure.
                wcscpy(pDriverInfo->m_driver_butler_name, pInfoData->m_DriverInfos[pInfoData->m_szMemoryPointer].m_driver_butler_name);
                wcscpy(pDriverInfo->m_driver_dll_path, pInfoData->m_DriverInfos[pInfoData->m_szMemoryPointer].m_driver_dll_path);
                wcscpy(pDriverInfo->m_driver_xml_fullpath, pInfoData->m_DriverInfos[pInfoData->m_szMemoryPointer].m_driver_xml_fullpath);
                wcscpy(pDriverInfo->m_driver_name, pInfoData->m_DriverInfos[pInfoData->m_szMemoryPointer].m_driver_name);
                wcscpy(pDriverInfo->m_driver_country, pInfoData->m_DriverInfos[pInfoData->m_szMemoryPointer].m_driver_country);

                // The cursor only moves after a record has been copied, so the next call returns
                // the following record.
                pInfoData->m_szMemoryPointer++;

                return true;
            }
        }

        return false;
    }

    internal static int GetNumberOfDrivers(CDriverInfoData* pInfoData)
    {
        // Returns the stored record count, not the cursor position.
        return pInfoData->m_szDriverInfos;
    }

    internal static ushort* wcsstr(ushort* _Str, ushort* _SubStr)
    {
        // Same call shape as the C library wcsstr, carried out by FindWideString on 16-bit
        // character strings.
        return FindWideString(_Str, _SubStr);
    }

    internal static UInt32 GetEnvironmentVariable(ushort* lpName, ushort* lpBuffer, UInt32 nSize)
    {
        // Passes the call on to the wide-character Win32 function, which returns the value's
        // length or the buffer size it needs.
        return GetEnvironmentVariableW(lpName, lpBuffer, nSize);
    }

    internal static void ResetEvent(DRobSel /*not used*/ *pThis)
    {
    }

    internal static void OnAdapterChange(DRobSel* pThis)
    {
    }

    internal static CRuntimeClass* GetRuntimeClass()
    {
        return GetDRobSelClass();
    }

    internal static void DoDataExchangeRecognized(DRobSel* pThis, CDataExchange* pDX)
    {
        // Runs the base exchange before binding this dialog's own controls.
        DoDataExchange((CWnd*)pThis, pDX);

        // Each combo box is first bound to its member control, then its selected index is moved to
        // or from the int field in the direction pDX sets.
        DDX_Control(pDX, IDC_COMBO_RECOGNIZED_LIST, (CWnd*)&pThis->m_ctrlRecognizedListBox);
        DDX_CBIndex(pDX, IDC_COMBO_RECOGNIZED_LIST, &pThis->m_iSelectDriver);

        DDX_Control(pDX, IDC_COMBO_INSTALLED_ADAPTERS, (CWnd*)&pThis->m_ctrlAvailibleAdapterListBox);
        DDX_CBIndex(pDX, IDC_COMBO_INSTALLED_ADAPTERS, &pThis->m_iSelectAdapter);
    }

    internal static AFX_MSGMAP* GetDRobSelMessageMap(DRobSel* pThis)
    {
        return GetDRobSelThisMessageMap();
    }

    internal static void OnSysCommandWrapper(DRobSel* pThis, UInt32 nID, Int32 lParam)
    {
        // The low four bits of nID are masked off before comparing. For example, 0xF063 & 0xFFF0
        // gives 0xF060, so it counts as a close and cancels the dialog instead of reaching the
        // default handler.
        if ((nID & 0xFFF0) == SC_CLOSE)
        {
            OnCancel((CDialog*)pThis);
        }
        else
        {
            OnSysCommand((CWnd*)pThis, nID, lParam);
        }
    }

    internal static void OnChangeDriver(DRobSel* pThis)
    {
        // The cast assumes the item with this ID is a button.
        CButton* button = (CButton*)GetDlgItem((CWnd*)pThis, ID_USE_RECOGNIZED);

        // Changing the driver always clears the check box and the manual-override flag, whether or
        // not the button stays visible.
        SetCheck(button, 0);
        pThis->m_bManualOverride = 0;

        // The button is shown only when the recognized-list combo has index 3 selected; any other
        // selection, including no selection, hides it.
        if (GetCurSel(&pThis->m_ctrlRecognizedListBox) == 3)
        {
            ShowWindow((CWnd*)button, SW_SHOW);
        }
        else
        {
            ShowWindow((CWnd*)button, SW_HIDE);
        }
    }

    internal static Int32 GetCurSel(CComboBox* pThis)
    {
        // Returns the selected index, or the combo box's no-selection value when nothing is
        // selected.
        return SendMessage(pThis->m_hWnd, CB_GETCURSEL, 0u, 0);
    }

    internal static CStringT* GetAt(CStringArray* pThis, Int32 nIndex)
    {
        // Indexes below 0 or at or past the size throw instead of returning a pointer.
        if (nIndex < 0 || nIndex >= GetSize(pThis))
            AfxThrowInvalidArgException();

        // Returns a pointer into the array's own storage, so the caller can change the element in
        // place.
        return pThis->m_pData + nIndex;
    }

    internal static CStringT* ElementAt(CStringArray* pThis, Int32 nIndex)
    {
        return GetAt(pThis, nIndex);
    }

    internal static int GetSize(CStringArray* pThis)
    {
        return pThis->m_nSize;
    }

    internal static void CleanupService(HardwareLockCleanup* pThis)
    {
        RNBOsproCleanup();
    }

    internal static void SetupKeyLibrary()
    {
        // Registers CleanupKeyLibrary to run at process exit.
        _atexit_m((delegate*<void>)&CleanupKeyLibrary);
    }

    internal static void Init(HardwareLock* pThis)
    {
        // Clears the 92-byte key record before the defaults are set.
        memset(&pThis->m_KeyData, 0, 92u);

        // Some proper defaults.
        pThis->m_KeyData.m_chStopTimePeriod = 100;
        pThis->m_KeyData.m_chParallelOrFollow = 2;
    }

    internal static int CreateDriverRecord(HardwareLock* pThis)
    {
        // Clears the 50 one-byte slots of the driver-info field that the loops below fill.
        memset(pThis->m_KeyData.m_DriverInfo, 0, 50u);

        int systemIndex = 0;
        int recordIndex = 0;

        // Layout: system entries, a zero separator, hardware-table entries, then a zero
        // terminator, all inside 50 slots. With 3 systems and 2 table entries, slots 0-2 hold
        // systems, 3 is zero, 4-5 hold table entries and 6 is zero.
        while (systemIndex < GetSize(&pThis->m_DriverSystems) && recordIndex < 50)
        {
            pThis->m_KeyData.m_DriverInfo[recordIndex] = (sbyte)GetAt(&pThis->m_DriverSystems, systemIndex);
            systemIndex++;
            recordIndex++;
        }

        // If the system entries already fill all 50 slots, no separator is written and the
        // hardware table is skipped.
        if (recordIndex < 50)
        {
            pThis->m_KeyData.m_DriverInfo[recordIndex] = 0;
            recordIndex++;

            int compTableIndex = 0;
            while (compTableIndex < GetSize(&pThis->m_HardwareCompTable) && recordIndex < 50)
            {
                pThis->m_KeyData.m_DriverInfo[recordIndex] = (sbyte)GetAt(&pThis->m_HardwareCompTable, compTableIndex);
                ++compTableIndex;
                ++recordIndex;
            }

            if (recordIndex < 50)
            {
                pThis->m_KeyData.m_DriverInfo[recordIndex] = 0;
                ++recordIndex;
            }
        }

        // The 64-bit start and expiry times are truncated to int to fit the key record.
        pThis->m_KeyData.m_startTime = (int)GetTicks(&pThis->m_StartTime);
        pThis->m_KeyData.m_expiryTime = (int)GetTicks(&pThis->m_ExpiryTime);

        pThis->m_KeyData.m_uiMechTypeOptions = 0;

        // Bit 0 takes the low bit of m_dwParallelDelta and bit 1 takes the low bit of
        // m_dwErectorPal; with values 1 and 3 the options word becomes 3.
        pThis->m_KeyData.m_uiMechTypeOptions |= (ushort)((pThis->m_dwParallelDelta << 0) & 1);
        pThis->m_KeyData.m_uiMechTypeOptions |= (ushort)((pThis->m_dwErectorPal << 1) & (1 << 1));

        // Reset to the same value Init stores, so the record has this value whatever happened
        // before.
        pThis->m_KeyData.m_chParallelOrFollow = 2;

        pThis->m_KeyData.m_genericByte1 = 0;
        pThis->m_KeyData.m_genericByte2 = 0;

        // Each generic byte stays 0 unless the array holds enough entries to supply it.
        if (GetSize(&pThis->m_genericByteArray) >= 1)
        {
            pThis->m_KeyData.m_genericByte1 = (sbyte)GetAt(&pThis->m_genericByteArray, 0);
        }

        if (GetSize(&pThis->m_genericByteArray) >= 2)
        {
            pThis->m_KeyData.m_genericByte2 = (sbyte)GetAt(&pThis->m_genericByteArray, 1);
        }

        pThis->m_KeyData.m_genericShort = pThis->m_genericShort;

        int genericSelect = 0;

        // Packs the low bit of elements 0-47 of m_genericBitArray into three 16-bit words. Element
        // k sets bit k % 16 of word k / 16, so element 17 becomes bit 1 of word 1.
        for (int nAxes = 0; nAxes < 3; ++nAxes)
        {
            for (int nBit = 0; nBit < 16; ++nBit)
            {
                // Clears the target bit and then ORs in the source bit, so earlier contents of the
                // word are overwritten bit by bit.
                pThis->m_KeyData.m_genericBits1[nAxes] = (ushort)((pThis->m_KeyData.m_genericBits1[nAxes] & ~(1 << nBit)) | ((pThis->m_genericBitArray[genericSelect] & 1) << nBit));
                ++genericSelect;
            }
        }

        // The second array is read from its start, so the counter is reset.
        genericSelect = 0;

        // Same packing for ten words, taking the low bit of elements 0-159 of m_genericLongArray.
        for (int nIndices = 0; nIndices < 10; ++nIndices)
        {
            for (int nBit = 0; nBit < 16; ++nBit)
            {
                pThis->m_KeyData.m_genericBits2[nIndices] = (ushort)((pThis->m_KeyData.m_genericBits2[nIndices] & ~(1 << nBit)) | ((pThis->m_genericLongArray[genericSelect] & 1) << nBit));
                ++genericSelect;
            }
        }

        // Every path reaches this point, so the result is always 1.
        return 1;
    }

    internal static int WriteLicense(HardwareLock* pThis)
    {
        // Writes the key record that CreateDriverRecord filled, so that call has to come first for
        // the record to be current.
        return WriteLicense(pThis, &pThis->m_KeyData);
    }

    internal static int SetLockedOn(HardwareLock* pThis, int count)
    {
        int systemIndex = 0;

        // Returns 0 as soon as any check fails and 1 only after count checks have all passed; a
        // count of zero or less returns 1 without any check.
        while (systemIndex < count)
        {
            if (HasDriverLicence(pThis) == 0)
                return 0;

            ++systemIndex;
        }

        return 1;
    }

    internal static CTime* SetTime(CTime* csTime, long time)
    {
        // Same as SetTicks: stores the raw value and returns the object for chaining.
        csTime->m_time = time;
        return csTime;
    }

    internal static long GetTicks(CTime* csTime)
    {
        return csTime->m_time;
    }

    internal static CTime* ResetTicks(CTime* csTime)
    {
        // Sets the stored time to zero.
        csTime->m_time = 0;
        return csTime;
    }

    internal static void* Clear(CDriverInfoData* rInfoData, uint uFlags)
    {
        // The structure is always zeroed; it is also released only when bit 0 of uFlags is set.
        Clean(rInfoData);

        if ((uFlags & 1) != 0)
        {
            OperatorDelete(rInfoData);
        }

        // The same pointer that was passed in is returned in both cases.
        return rInfoData;
    }

    internal static CRuntimeClass* GetHardwareLockFullRuntimeClass()
    {
        return GetHardwareLockFullClass();
    }

    internal static CArchive* ReadHardwareLockFull(CArchive* ar, HardwareLockFull** pOb)
    {
        (*pOb) = (HardwareLockFull*)ReadObject(ar, GetHardwareLockFullThisClass());
        return (ar);
    }

    internal static void UpdateLicense(HardwareLockFull* pThis)
    {
        // All three update flags are set only when the lock is valid; otherwise nothing changes.
        if (pThis->m_bValid != 0)
        {
            pThis->m_bKey4Updated = 1;
            pThis->m_bWriteKey4 = 1;
            pThis->m_bSynchronize = 1;
        }
    }

    internal static void AppendLicences(HardwareLockFull* pThis, NRKCByteArray* modArray, bool* bAppend)
    {
        // When appending is off the array is emptied first, so afterwards it lists only the
        // licences set now.
        if (!*bAppend)
        {
            RemoveAll((CByteArray*)modArray);
        }

        // Adds the index of every nonzero slot among the 48 licences that the array does not
        // already contain. With {5} already stored and slots 5 and 7 set, the result is {5, 7}.
        for (int lic = 0; lic < 48; ++lic)
        {
            if (pThis->m_Licences[lic] != 0)
            {
                int modLic = 0;
                bool bExists = false;

                while (modLic < GetSize((CByteArray*)modArray))
                {
                    // The scan keeps going after a match; bExists only records whether any match
                    // was seen.
                    if (*ElementAt((CByteArray*)modArray, modLic) == lic)
                    {
                        bExists = true;
                    }

                    ++modLic;
                }

                if (!bExists)
                {
                    Add((CByteArray*)modArray, (byte)lic);
                }
            }
        }
    }

    internal static HardwareLockFull* GetAt(CHardwareLockFullArray* pThis, int nIndex)
    {
        // Fetches the element through the base object array and casts it, so the caller relies on
        // the array holding only HardwareLockFull objects.
        return (HardwareLockFull*)GetAt((CObArray*)pThis, nIndex);
    }

    internal static int Add(CHardwareLockFullArray* pThis, HardwareLockFull* newElement)
    {
        return Add((CObArray*)pThis, (CObject*)newElement);
    }

    internal static CTempBufferA* ConstructTempBuffer(CTempBufferA* pThis, uint nElements)
    {
        // Starting from null means m_p never holds an old value before Allocate sets it.
        pThis->m_p = null;
        Allocate(pThis, nElements);
        return pThis;
    }

    internal static void DestroyTempBuffer(CTempBufferA* pThis)
    {
        // Only heap storage is freed; a buffer that points at its own fixed array owns nothing to
        // free.
        if (pThis->m_p != (sbyte*)pThis->m_abFixedBuffer)
        {
            FreeHeap(pThis);
        }
    }

    internal static sbyte* GetBuffer(CTempBufferA* pThis)
    {
        return pThis->m_p;
    }

    internal static CTempBufferW* ConstructTempBuffer(CTempBufferW* pThis, uint nElements)
    {
        pThis->m_p = null;
        Allocate(pThis, nElements);
        return pThis;
    }

    internal static void DestroyTempBuffer(CTempBufferW* pThis)
    {
        if (pThis->m_p != (ushort*)pThis->m_abFixedBuffer)
        {
            FreeHeap(pThis);
        }
    }

    internal static ushort* GetBuffer(CTempBufferW* pThis)
    {
        return pThis->m_p;
    }

    internal static sbyte* Allocate(CTempBufferA* pThis, uint nElements)
    {
        // The byte count is the element count times 1, computed by AtlMultiplyThrow.
        return AllocateBytes(pThis, AtlMultiplyThrow(nElements, 1u));
    }

    internal static void FreeHeap(CTempBufferA* pThis)
    {
        FreeMemory(pThis->m_p);
    }

    internal static ushort* Allocate(CTempBufferW* pThis, uint nElements)
    {
        // Wide elements take 2 bytes each, so 64 elements need 128 bytes and 65 need 130.
        return AllocateBytes(pThis, AtlMultiplyThrow(nElements, 2u));
    }

    internal static void FreeHeap(CTempBufferW* pThis)
    {
        FreeMemory(pThis->m_p);
    }

    internal static sbyte* AllocateBytes(CTempBufferA* pThis, uint nBytes)
    {
        // Requests up to 128 bytes use the embedded fixed buffer; larger ones go to the heap.
        // DestroyTempBuffer depends on this split to decide whether to free.
        if (nBytes > 128u)
        {
            AllocateHeap(pThis, nBytes);
        }
        else
        {
            pThis->m_p = (sbyte*)pThis->m_abFixedBuffer;
        }

        return pThis->m_p;
    }

    internal static ushort* AllocateBytes(CTempBufferW* pThis, uint nBytes)
    {
        // Same 128-byte split as the narrow version: 64 wide characters stay in the fixed buffer
        // and 65 go to the heap.
        if (nBytes > 128u)
        {
            AllocateHeap(pThis, nBytes);
        }
        else
        {
            pThis->m_p = (ushort*)pThis->m_abFixedBuffer;
        }

        return pThis->m_p;
    }

    internal static void AllocateHeap(CTempBufferA* pThis, uint nBytes)
    {
        sbyte* p = (sbyte*)AllocateMemory(nBytes);

        // A failed allocation is raised as E_OUTOFMEMORY, which ThrowOLEException turns into a
        // memory exception.
        if (p == null)
        {
            ThrowOLEException(E_OUTOFMEMORY);
        }

        pThis->m_p = p;
    }

    internal static void AllocateHeap(CTempBufferW* pThis, uint nBytes)
    {
        ushort* p = (ushort*)AllocateMemory(nBytes);

        // Same failure handling as the narrow version: a null pointer becomes a memory exception.
        if (p == null)
        {
            ThrowOLEException(E_OUTOFMEMORY);
        }

        pThis->m_p = p;
    }

    internal static void* AllocateMemory(uint nBytes)
    {
        return malloc(nBytes);
    }

    internal static void FreeMemory(void* p)
    {
        free(p);
    }

    internal static int HRESULT_FROM_WIN32(uint x)
    {
        // Zero and values with the top bit already set pass through unchanged, so success and
        // existing HRESULTs keep their value.
        if ((int)x <= 0)
        {
            return (int)x;
        }

        // Keeps the low 16 bits, adds facility 7 and sets the failure bit; for error 534 (0x216)
        // this gives 0x80070216.
        return (int)((x & 0x0000FFFFu) | 0x00070000u | 0x80000000u);
    }

    internal static int AtlMultiply(uint* piResult, uint iLeft, uint iRight)
    {
        // The product is computed in 64 bits so it cannot wrap before it is checked.
        ulong result = (ulong)iLeft * (ulong)iRight;

        // For example, 0x10000 times 0x10000 is 2^32, which is above UInt32.MaxValue, so the
        // overflow HRESULT is returned and *piResult is left untouched.
        if (result > UInt32.MaxValue)
        {
            return HRESULT_FROM_WIN32(ERROR_ARITHMETIC_OVERFLOW);
        }

        *piResult = (uint)result;
        // The result is written only on success, which is signalled by returning 0.
        return 0;
    }

    internal static void RemoveAll(CByteArray* pThis)
    {
        // Resizes the array to zero elements; -1 is passed as the growth argument.
        SetSize(pThis, 0, -1);
    }

    internal static uint* GetAt(CUIntArray* pThis, int nIndex)
    {
        // Same bounds rule as the string array: an out-of-range index throws.
        if (nIndex < 0 || nIndex >= pThis->m_nSize)
            AfxThrowInvalidArgException();

        return pThis->m_pData + nIndex;
    }

    internal static uint* ElementAt(CUIntArray* pThis, int nIndex)
    {
        return GetAt(pThis, nIndex);
    }

    internal static int GetSize(CUIntArray* pThis)
    {
        return pThis->m_nSize;
    }

    internal static int Add(CStringArray* pThis, ushort* newElement)
    {
        // The current size is the index the new element gets; SetAtGrow extends the array by one
        // to store it there.
        int nIndex = pThis->m_nSize;

        SetAtGrow(pThis, nIndex, newElement);
        return nIndex;
    }

    internal static void DeleteThis(CException* pThis)
    {
        DestroyObject((CObject*)pThis);
    }

    internal static int GetSize(CByteArray* rThis)
    {
        return rThis->m_nSize;
    }

    internal static void AddCalibrationPoint(Robot* pThis)
    {
    }

    internal static void CalibrationStep2(Robot* pThis)
    {
    }

    internal static void SetCalibrationStep1Data(double x, double y, double z,
                                                 double A, double B, double C,
                                                 int Status,
                                                 int Turn,
                                                 [MarshalAs(UnmanagedType.U1)] bool motionComplete)
    {
        // Marks the shared robot state as acknowledged before the calibration point is stored.
        pLandalia->m_acknowledged = 1;
        // Each position value is divided by 25.4, so 254 is stored as 10; the angles are stored
        // unchanged.
        pLandalia->point1.m_x = x / 25.4;
        pLandalia->point1.m_y = y / 25.4;
        pLandalia->point1.m_z = z / 25.4;
        pLandalia->point1.m_a = A;
        pLandalia->point1.m_b = B;
        pLandalia->point1.m_c = C;
        pLandalia->point1.m_status = Status;
        pLandalia->point1.m_turn = Turn;

        // motionComplete can only set the flag, never clear it, so a false argument leaves an
        // earlier true value in place.
        if (motionComplete)
        {
            pLandalia->m_motionComplete = true;
        }
    }

    internal static void SetCalibrationStep2Data(double a1,
                                                 double a2,
                                                 double a3,
                                                 double a4,
                                                 double a5,
                                                 double a6,
                                                 [MarshalAs(UnmanagedType.U1)] bool motionComplete)
    {
        // The six axis values are stored unconverted, unlike the divided positions of step 1.
        pLandalia->axisPoint1.m_a1 = a1;
        pLandalia->axisPoint1.m_a2 = a2;
        pLandalia->axisPoint1.m_a3 = a3;
        pLandalia->axisPoint1.m_a4 = a4;
        pLandalia->axisPoint1.m_a5 = a5;
        pLandalia->axisPoint1.m_a6 = a6;

        if (motionComplete)
        {
            pLandalia->m_motionComplete = true;
        }
    }

    internal static void SetRefinementStep1Data(double x, double y, double z,
                                                double A, double B, double C,
                                                int Status,
                                                int Turn)
    {
        // Same division by 25.4 as step 1, but into the second point; Status and Turn are not
        // stored.
        pLandalia->point2.m_x = x / 25.4;
        pLandalia->point2.m_y = y / 25.4;
        pLandalia->point2.m_z = z / 25.4;
        pLandalia->point2.m_a = A;
        pLandalia->point2.m_b = B;
        pLandalia->point2.m_c = C;
    }

    internal static void SetRefinementStep2Data(double a1,
                                                double a2,
                                                double a3,
                                                double a4,
                                                double a5,
                                                double a6)
    {
        // Stores the six axis values of the second point unconverted.
        pLandalia->axisPoint2.m_a1 = a1;
        pLandalia->axisPoint2.m_a2 = a2;
        pLandalia->axisPoint2.m_a3 = a3;
        pLandalia->axisPoint2.m_a4 = a4;
        pLandalia->axisPoint2.m_a5 = a5;
        pLandalia->axisPoint2.m_a6 = a6;
    }

    internal static void AppendCalibrationData(double x, double y, double z,
                                               double A, double B, double C,
                                               double a1,
                                               double a2,
                                               double a3,
                                               double a4,
                                               double a5,
                                               double a6)
    {
        // Only the positions and angles are stored, with the same 25.4 division; the six axis
        // arguments are not read.
        pLandalia->deltaData.m_x = x / 25.4;
        pLandalia->deltaData.m_y = y / 25.4;
        pLandalia->deltaData.m_z = z / 25.4;
        pLandalia->deltaData.m_a = A;
        pLandalia->deltaData.m_b = B;
        pLandalia->deltaData.m_c = C;

        // Flags that delta data is waiting in the shared robot state.
        pLandalia->m_appendData = true;
    }

    internal static void SetConnected([MarshalAs(UnmanagedType.U1)] bool connected)
    {
        RobotSetConnected(pLandalia, connected);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AbortRobotProgram(LandaliaRobot* pThis)
    {
        // Forwards the abort to the managed robot object and reports true whatever that call does.
        GcRootGet(&pThis->m_robot).AbortRobotProgram();
        return true;
    }

    internal static void CalibrationCmpltWrapper(LandaliaRobot* pThis, [MarshalAs(UnmanagedType.U1)] bool success)
    {
        GcRootGet(&pThis->m_robot).CalibrationMeasurementComplete(success);
    }

    internal static void SolutionCompleteWrapper(LandaliaRobot* pThis, [MarshalAs(UnmanagedType.U1)] bool success, double rms, double robustness)
    {
        GcRootGet(&pThis->m_robot).SolutionComplete(success, rms, robustness);
    }

    internal static void SetAckErrorCodeWrapper(LandaliaRobot* pThis, int errorCode)
    {
        // Only sets the error code; unlike the acknowledgement wrappers below, it does not set
        // m_acknowledged.
        GcRootGet(&pThis->m_robot).AckErrorCode = errorCode;
    }

    internal static void ErrorConditionAck(LandaliaRobot* pThis)
    {
        // Each acknowledgement sets the native flag first and then notifies the managed robot
        // object.
        pThis->m_acknowledged = 1;
        GcRootGet(&pThis->m_robot).ErrorConditionAck();
    }

    internal static void DefaultActionAck(LandaliaRobot* pThis)
    {
        pThis->m_acknowledged = 1;
        GcRootGet(&pThis->m_robot).DefaultActionAck();
    }

    internal static void OpenCalibration_Ack(LandaliaRobot* pThis)
    {
        pThis->m_acknowledged = 1;
        GcRootGet(&pThis->m_robot).OpenCalibrationAck();
    }

    internal static void ClearCalibrationAck(LandaliaRobot* pThis)
    {
        pThis->m_acknowledged = 1;
        GcRootGet(&pThis->m_robot).ClearCalibrationAck();
    }

    internal static void SolveCalibrationAck(LandaliaRobot* pThis)
    {
        pThis->m_acknowledged = 1;
        GcRootGet(&pThis->m_robot).SolveCalibrationAck();
    }

    internal static void CloseCalibrationAck(LandaliaRobot* pThis)
    {
        pThis->m_acknowledged = 1;
        GcRootGet(&pThis->m_robot).CloseCalibrationAck();
    }

    internal static void SelectCalibrationAck(LandaliaRobot* pThis)
    {
        pThis->m_acknowledged = 1;
        GcRootGet(&pThis->m_robot).SelectCalibrationAck();
    }

    internal static void AddToolDataAck(LandaliaRobot* pThis)
    {
        pThis->m_acknowledged = 1;
        GcRootGet(&pThis->m_robot).AddToolDataAck();
    }

    internal static void AddCalibrationPointAck(LandaliaRobot* pThis)
    {
        pThis->m_acknowledged = 1;
        GcRootGet(&pThis->m_robot).AddCalibrationPointAck();
    }

    internal static void RefineTargetPointAckWrapper(LandaliaRobot* pThis,
                double x,
                double y,
                double z,
                double a,
                double b,
                double c,
                int momentPolarity)
    {
        pThis->m_acknowledged = 1;
        // The refined target values and moment polarity are passed on unchanged to the managed
        // robot object.
        GcRootGet(&pThis->m_robot).RefineTargetPointAck(x,
                                                       y,
                                                       z,
                                                       a,
                                                       b,
                                                       c,
                                                       momentPolarity);
    }
}
