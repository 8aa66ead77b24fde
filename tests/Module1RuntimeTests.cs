/*
 * Calls Module1's runtime helpers directly on native structures made with New<T> and on UTF-16
 * strings made with Native, and checks their results and side effects. Pointers inside these
 * structures are stored as 32-bit ints, so tests that build structures by hand write them that
 * way. Tests that change Module1's static start-up and exit fields set them to known values first,
 * and some put them back afterwards.
 */
using System;
using System.IO;
using System.Threading;
using Xunit;
using static NativeMemory;

// The 006 part's runtime support (Module1): temporary buffers, ATL arithmetic, the MFC
// arrays, the vector<ushort> helpers, time, critical sections, files and environment, wcsstr,
// ToGuid, archive reading and the module start and exit state. Native objects come from the C
// runtime stand-in's low heap, as the program's do.
public unsafe class Module1RuntimeTests
{
    /// <summary>
    /// The fixed buffer holds 128 bytes. 128 narrow elements fit exactly, 129 do not, and 65 wide
    /// elements need 130 bytes, so they go to the heap.
    /// </summary>
    [Theory]
    [InlineData(false, 128u, true)]
    [InlineData(false, 129u, false)]
    [InlineData(true, 65u, false)]
    public void TempBufferIsInlineUpTo128Bytes(bool wide, uint elements, bool inline)
    {
        if (wide)
        {
            ATL.CTempBufferW* buffer = New<ATL.CTempBufferW>();
            ushort* p = Module1.GetBuffer(Module1.ConstructTempBuffer(buffer, elements));
            Assert.Equal(inline, p == (ushort*)buffer->m_abFixedBuffer);
            // The last element is written to show that the whole requested range can be written,
            // inline or not.
            p[elements - 1] = 7;
            Module1.DestroyTempBuffer(buffer);
        }
        else
        {
            ATL.CTempBufferA* buffer = New<ATL.CTempBufferA>();
            sbyte* p = Module1.GetBuffer(Module1.ConstructTempBuffer(buffer, elements));
            Assert.Equal(inline, p == (sbyte*)buffer->m_abFixedBuffer);
            p[elements - 1] = 7;
            Module1.DestroyTempBuffer(buffer);
        }
    }

    [Fact]
    public void TempBufferSizeOverflowThrows()
    {
        ATL.CTempBufferW* buffer = New<ATL.CTempBufferW>();
        // 0x80000000 wide elements of 2 bytes each need 2^32 bytes, which does not fit in 32 bits.
        // The constructor throws with the same HRESULT that HRESULT_FROM_WIN32(534) gives below.
        COleException e = Assert.Throws<COleException>(() => Module1.ConstructTempBuffer(buffer, 0x80000000u));
        Assert.Equal(unchecked((int)0x80070216), e.m_sc);
    }

    /// <summary>
    /// 3 × 4 returns 0 and stores 12. 0x10000 × 0x10000 is 2^32, so it returns the overflow HRESULT
    /// and leaves the output at its old 99. 0xFFFFFFFF × 1 still fits.
    /// </summary>
    [Theory]
    [InlineData(3u, 4u, 0, 12u)]
    [InlineData(0x10000u, 0x10000u, unchecked((int)0x80070216), 99u)]
    [InlineData(0xFFFFFFFFu, 1u, 0, 0xFFFFFFFFu)]
    public void AtlMultiplyReportsOverflowAndLeavesTheResult(uint left, uint right, int hr, uint result)
    {
        uint value = 99;
        Assert.Equal(hr, Module1.AtlMultiply(&value, left, right));
        Assert.Equal(result, value);
    }

    /// <summary>
    /// Zero stays 0. A positive code gets severity bit 0x80000000 and facility 7 added above its
    /// low 16 bits, so 534 (0x216) becomes 0x80070216. A value already negative as an int, such as
    /// 0x80004005, is returned unchanged.
    /// </summary>
    [Theory]
    [InlineData(0u, 0)]
    [InlineData(5u, unchecked((int)0x80070005))]
    [InlineData(534u, unchecked((int)0x80070216))]
    [InlineData(0x80004005u, unchecked((int)0x80004005))]
    public void HresultFromWin32(uint error, int hr)
    {
        Assert.Equal(hr, Module1.HRESULT_FROM_WIN32(error));
    }

    [Fact]
    public void ArraysAddGrowAndRemove()
    {
        // Each Add returns the index of the new element. After 40 adds of i × 3, the size is 40,
        // the upper bound is 39, element 39 is 117 and element 1 is 3.
        CWordArray* words = New<CWordArray>();
        for (int i = 0; i < 40; ++i)
            Assert.Equal(i, Module1.WordArrayAdd(words, (ushort)(i * 3)));
        Assert.Equal(40, Module1.WordArrayGetSize(words));
        Assert.Equal(39, Module1.WordArrayGetUpperBound(words));
        Assert.Equal((ushort)117, *Module1.WordArrayItem(words, 39));
        Assert.Equal((ushort)3, *Module1.WordArrayItem(words, 1));

        CUIntArray* uints = New<CUIntArray>();
        Module1.UIntArrayAdd(uints, 5);
        Module1.UIntArrayAdd(uints, 6);
        Assert.Equal(6u, *Module1.ElementAt(uints, 1));
        Module1.UIntArrayRemoveAll(uints);
        Assert.Equal(0, Module1.GetSize(uints));

        CStringArray* strings = New<CStringArray>();
        // The second Add returns index 1; the stored strings are read back as UTF-16 through
        // m_pszData.
        Module1.Add(strings, Native("one"));
        Assert.Equal(1, Module1.Add(strings, Native("two")));
        Assert.Equal("two", new string((char*)Module1.StringArrayElementAt(strings, 1)->m_pszData));
        Assert.Equal("one", new string((char*)Module1.GetAt(strings, 0)->m_pszData));

        CByteArray* bytes = New<CByteArray>();
        Module1.Add(bytes, 9);
        Module1.RemoveAll(bytes);
        Assert.Equal(0, Module1.GetSize(bytes));
    }

    [Fact]
    public void ObjectArrayIndexesAndUpperBound()
    {
        // On an empty array, index 0 is not valid and the upper bound, size minus one, reads as
        // uint.MaxValue.
        CObArrayOfCObject* array = New<CObArrayOfCObject>();
        Assert.False(Module1.IsIndexValid(array, 0));
        Assert.Equal(uint.MaxValue, Module1.GetUpperBound(array));

        CObject* first = New<CObject>(), second = New<CObject>();
        // The casts reuse the same array object through the HardwareLockFull overloads.
        Module1.Add((CHardwareLockFullArray*)array, (HardwareLockFull*)first);
        Module1.Add((CHardwareLockFullArray*)array, (HardwareLockFull*)second);
        Assert.Equal(1u, Module1.GetUpperBound(array));
        Assert.True(Module1.IsIndexValid(array, 1));
        Assert.False(Module1.IsIndexValid(array, 2));
        Assert.False(Module1.IsIndexValid(array, Module1.GetELEMENT_POSITION_INVALID()));
        // The pointer slot is read as a 32-bit int and compared with the second object's address.
        Assert.Equal((int)second, *(int*)Module1.ObjectArrayItem(&array->m_ptrarr, 1));
        Assert.True((HardwareLockFull*)first == Module1.GetAt((CHardwareLockFullArray*)array, 0));

        // After the destructor runs, the array reports a size of 0.
        Module1.ObjectArrayDestruct(array);
        Assert.Equal(0, Module1.GetSize(array));
    }

    [Fact]
    public void ArrayIndexOutsideTheArrayThrows()
    {
        // With two elements, index 2 is one past the end. The DWORD array stays empty.
        const int index = 2;
        CWordArray* words = New<CWordArray>();
        CDWordArray* dwords = New<CDWordArray>();
        CStringArray* strings = New<CStringArray>();
        CObArray* objects = New<CObArray>();
        CUIntArray* uints = New<CUIntArray>();
        for (int i = 0; i < 2; ++i)
        {
            Module1.WordArrayAdd(words, 1);
            Module1.Add(strings, Native("s"));
            Module1.Add(objects, null);
            Module1.UIntArrayAdd(uints, 1);
        }
        Assert.Throws<CInvalidArgException>(() => Module1.WordArrayElementAt(words, index));
        Assert.Throws<CInvalidArgException>(() => Module1.DWordArrayElementAt(dwords, index));
        Assert.Throws<CInvalidArgException>(() => Module1.StringArrayElementAt(strings, index));
        Assert.Throws<CInvalidArgException>(() => Module1.ObjectArrayElementAt(objects, index));
        Assert.Throws<CInvalidArgException>(() => Module1.GetAt(uints, index));
    }

    [Fact]
    public void VectorHelpersFillCopyGrowAndTidy()
    {
        std.vector* v = New<std.vector>();
        Module1.VectorValConstruct((std._Vector_val*)v, null);
        // Ten elements are allocated through the allocator found 12 bytes into the vector, and the
        // three pointer fields are set by hand.
        ushort* data = Module1.AllocatorAllocate((std.allocator*)((byte*)v + 12), 10);
        v->_Myfirst = (int)data;
        v->_Myend = (int)(data + 10);
        ushort seven = 7;
        // Filling six elements with 7 gives a size of 6 inside a capacity of 10.
        v->_Mylast = (int)Module1.VectorUfill(v, data, 6, &seven);
        Assert.Equal(6u, Module1.VectorSize(v));
        Assert.Equal(10u, Module1.VectorCapacity(v));
        // Growth adds half the current capacity when that is enough: 10 + 5 = 15 covers 11. A
        // request of 20 is more than 15, so 20 is taken as it is.
        Assert.Equal(15u, Module1.VectorGrowTo(v, 11));
        Assert.Equal(20u, Module1.VectorGrowTo(v, 20));

        *Module1.VectorAt(v, 0) = 1;
        *Module1.VectorAt(v, 1) = 2;
        // The copy behaves as if through a temporary. {1,2,7,7,7,7} with [0,3) copied to index 1
        // gives {1,1,2,7,7}, and the end of the destination, data + 4, is returned.
        ushort* end = Module1.CopyElements(data, data + 3, data + 1);
        Assert.True(end == data + 4);
        Assert.Equal(new ushort[] { 1, 1, 2, 7, 7 }, new[] { data[0], data[1], data[2], data[3], data[4] });
        // The two elements {1,2} are copied so that they end at data + 6, landing at indexes 4 and
        // 5. The start of the destination is returned.
        Assert.True(Module1.CopyElementsBackward(data + 1, data + 3, data + 6) == data + 4);
        Assert.Equal(new ushort[] { 1, 2 }, new[] { data[4], data[5] });
        ushort nine = 9;
        // Indexes 0 and 1 become 9, and index 2 keeps its 2.
        Module1.FillRange(data, data + 2, &nine);
        Assert.Equal(new ushort[] { 9, 9, 2 }, new[] { data[0], data[1], data[2] });
        // The allocator argument is null here, and the allocation still succeeds. The copy of all
        // six elements returns one past its last, and copy[5] is the 2 placed at data[5].
        ushort* copy = Module1.AllocatorAllocate(null, 6);
        Assert.True(Module1.VectorUcopy(v, data, data + 6, copy) == copy + 6);
        Assert.Equal(2, copy[5]);

        std._Vector_iterator begin, last;
        Module1.VectorBegin(v, &begin);
        Module1.VectorEnd(v, &last);
        int steps = 0;
        // Stepping from begin to end one element at a time takes six steps, the vector's size.
        for (; Module1.ConstIteratorNotEqual((std._Vector_const_iterator*)&begin, (std._Vector_const_iterator*)&last); Module1.VectorIteratorAdvance(&begin, 1))
            ++steps;
        Assert.Equal(6, steps);

        // Tidy leaves size and capacity at 0 and the first pointer at zero.
        Module1.VectorTidy(v);
        Assert.Equal(0u, Module1.VectorSize(v));
        Assert.Equal(0u, Module1.VectorCapacity(v));
        Assert.Equal(0, v->_Myfirst);
    }

    [Fact]
    public void TimeSpanDays()
    {
        ATL.CTimeSpan* span = New<ATL.CTimeSpan>();
        // 90000 seconds is 25 hours, and the whole days come to 1.
        Assert.Equal(1L, Module1.TimeSpanGetDays(Module1.TimeSpanConstruct(span, 90000L)));
    }

    [Fact]
    public void CurrentTimeIsNowInSeconds()
    {
        ATL.CTime* time = New<ATL.CTime>();
        long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        // Ticks are Unix seconds; two seconds of slack cover the time between the two reads.
        Assert.InRange(Module1.GetTicks(Module1.GetCurrentTime(time)), now - 2, now + 2);
        // ResetTicks sets the ticks back to zero.
        Assert.Equal(0L, Module1.GetTicks(Module1.ResetTicks(time)));
    }

    [Fact]
    public void CriticalSectionKeepsOtherThreadsOut()
    {
        CCriticalSection* section = New<CCriticalSection>();
        Assert.Equal(0, Module1.CriticalSectionInit(section));
        // The section can be entered twice by the same thread, first with a timeout and then
        // without, and each entry must be left.
        Assert.Equal(1, Module1.CriticalSectionLock(section, 100));
        Assert.Equal(1, Module1.CriticalSectionLock(section));
        bool entered = false;
        Thread other = new Thread(() =>
        {
            Module1.CriticalSectionLock(section);
            entered = true;
            Module1.CriticalSectionUnlock(section);
        });
        other.Start();
        // One unlock still leaves the section held, so the other thread stays blocked for the 200
        // ms.
        Module1.CriticalSectionUnlock(section);
        Assert.False(other.Join(200));
        Assert.False(entered);
        // The second unlock frees the section, and the other thread then enters and leaves.
        Module1.CriticalSectionUnlock(section);
        Assert.True(other.Join(5000));
        Assert.True(entered);
        // The CComCriticalSection lies 8 bytes into the CCriticalSection and is terminated there.
        Module1.ComCriticalSectionTerm((ATL.CComCriticalSection*)((byte*)section + 8));
    }

    [Fact]
    public void MoveAndDeleteFiles()
    {
        string dir = Path.Combine(Path.GetTempPath(), "m1rt" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        string a = Path.Combine(dir, "a.txt"), b = Path.Combine(dir, "b.txt");
        File.WriteAllText(a, "x");

        // MoveFile and DeleteFile return 1 on success and 0 on failure, with the cause read from
        // GetLastError.
        Assert.Equal(1, Module1.MoveFile(Native(a), Native(b)));
        Assert.False(File.Exists(a));
        File.WriteAllText(a, "y");
        // The target b already exists, so the move fails with error 183.
        Assert.Equal(0, Module1.MoveFile(Native(a), Native(b)));
        Assert.Equal(183u, Module1.GetLastError());
        Assert.Equal(1, Module1.DeleteFile(Native(b)));
        Assert.Equal(0, Module1.DeleteFile(Native(b)));
        // Deleting a file that is gone, or moving a missing source, fails with error 2.
        Assert.Equal(2u, Module1.GetLastError());
        Assert.Equal(0, Module1.MoveFile(Native(b), Native(a)));
        Assert.Equal(2u, Module1.GetLastError());
        Directory.Delete(dir, true);
    }

    [Theory]
    [InlineData("value", 16u, 5u, "value")]
    [InlineData("value", 5u, 6u, "")]
    [InlineData(null, 16u, 0u, "")]
    public void EnvironmentVariableFitsTheBufferOrTellsTheSize(string value, uint size, uint result, string read)
    {
        // Results for "value", which is five characters long: a 16-character buffer gets the text
        // and returns 5, its length without the terminator. A 5-character buffer is left empty and
        // the call returns 6, the size needed with the terminator. An unset variable returns 0.
        Environment.SetEnvironmentVariable("M1RT_VARIABLE", value);
        ushort* buffer = Native(new string('\0', 16));
        Assert.Equal(result, Module1.GetEnvironmentVariable(Native("M1RT_VARIABLE"), buffer, size));
        Assert.Equal(read, new string((char*)buffer));
        Environment.SetEnvironmentVariable("M1RT_VARIABLE", null);
    }

    [Theory]
    [InlineData("robot arm", "arm", 6)]
    [InlineData("robot arm", "army", -1)]
    [InlineData("robot", "", 0)]
    public void WcsstrFindsTheFirstOccurrence(string text, string sought, int index)
    {
        ushort* p = Native(text);
        // "arm" starts at character 6 of "robot arm". No match gives null, written as -1 here, and
        // an empty search string matches at the start.
        ushort* found = Module1.wcsstr(p, Native(sought));
        Assert.Equal(index, found == null ? -1 : (int)(found - p));
    }

    [Fact]
    public void ToGuidReadsTheNativeLayout()
    {
        Guid guid = new Guid("0b2f1c3d-4e5f-6071-8293-a4b5c6d7e8f9");
        _GUID* native = New<_GUID>();
        // Guid.ToByteArray gives the native memory layout, with the first three fields
        // little-endian, so the 16 bytes copied in form the same GUID.
        byte[] bytes = guid.ToByteArray();
        for (int i = 0; i < 16; ++i)
            ((byte*)native)[i] = bytes[i];
        Assert.Equal(guid, Module1.ToGuid(native));
    }

    /// <summary>
    /// Builds a loading archive over a copy of the bytes: mode 1 is the MFC load mode, and reading
    /// stops at m_lpBufMax.
    /// </summary>
    private static CArchive* Archive(params byte[] data)
    {
        byte* buffer = (byte*)Module1.malloc((uint)data.Length);
        for (int i = 0; i < data.Length; ++i)
            buffer[i] = data[i];
        CArchive* ar = New<CArchive>();
        ar->m_nMode = 1;
        ar->m_lpBufCur = buffer;
        ar->m_lpBufMax = buffer + data.Length;
        return ar;
    }

    private static byte[] NewClassTag(string name)
    {
        byte[] tag = new byte[6 + name.Length];
        // The tag starts with 0xFFFF, the MFC new-class tag, followed by schema 1 as a 16-bit word
        // and the name length as a 16-bit word, then the name's bytes. The length takes only one
        // byte, so names longer than 255 characters are not covered.
        tag[0] = tag[1] = 0xFF;
        tag[2] = 1;
        tag[4] = (byte)name.Length;
        for (int i = 0; i < name.Length; ++i)
            tag[6 + i] = (byte)name[i];
        return tag;
    }

    [Fact]
    public void ArchiveReadsNewKnownAndRepeatedObjects()
    {
        byte[] data = new byte[0];
        // Stream: the new class gives the first object. Then 0x8001, class index 1 with the high
        // bit set, gives a second object of the known class. Then 2, the first object's map index
        // (the class took 1), gives that object again, and 0 gives null.
        foreach (byte[] part in new[] { NewClassTag("HardwareLockFull"), new byte[] { 0x01, 0x80, 0x02, 0x00, 0x00, 0x00 } })
        {
            Array.Resize(ref data, data.Length + part.Length);
            part.CopyTo(data, data.Length - part.Length);
        }
        CArchive* ar = Archive(data);
        HardwareLockFull* first, second, again, none;
        Module1.ReadHardwareLockFull(ar, &first);
        Module1.ReadHardwareLockFull(ar, &second);
        Module1.ReadHardwareLockFull(ar, &again);
        Module1.ReadHardwareLockFull(ar, &none);
        Assert.True(first != null && second != null && first != second);
        Assert.True(again == first);
        Assert.True(none == null);
        // Once the data is used up, a fifth read throws endOfFile; the fresh slot only receives
        // the result.
        HardwareLockFull** slot = (HardwareLockFull**)Module1.malloc(8);
        CArchiveException e = Assert.Throws<CArchiveException>(() => Module1.ReadHardwareLockFull(ar, slot));
        Assert.Equal(CArchiveException.endOfFile, e.m_cause);
    }

    [Fact]
    public void ArchiveReadsDerivedClassesAndRefusesOthers()
    {
        // Both classes are registered first so that their names in the stream can be found.
        Module1.AfxClassInit(Module1.GetLandaliaRobotClass());
        Module1.AfxClassInit(Module1.GetHardwareLockFullClass());
        Robot* robot = null;
        Module1.ReadObject(Archive(NewClassTag("LandaliaRobot")), &robot);
        Assert.True(robot != null);

        RobInterface** robInterface = (RobInterface**)New<long>();
        // A HardwareLockFull cannot be read into a RobInterface pointer, so badClass is thrown.
        CArchiveException e = Assert.Throws<CArchiveException>(() => Module1.ReadObject(Archive(NewClassTag("HardwareLockFull")), robInterface));
        Assert.Equal(CArchiveException.badClass, e.m_cause);
        // Tag 5 names an object index that nothing has been stored under, so badIndex is thrown.
        e = Assert.Throws<CArchiveException>(() => Module1.ReadObject(Archive(0x05, 0x00), robInterface));
        Assert.Equal(CArchiveException.badIndex, e.m_cause);
    }

    [Theory]
    [InlineData(uint.MaxValue, uint.MaxValue, true)]
    [InlineData(1u, uint.MaxValue, false)]
    [InlineData(0u, uint.MaxValue, false)]
    [InlineData(2u, uint.MaxValue, true)]
    [InlineData(1u, 0u, true)]
    public void NativeStartupIsAllowedOutsideProcessAttachAndDetach(uint dllmainReason, uint vcclritReason, bool allowed)
    {
        // Start-up is refused when the reason is 1 (process attach) or 0 (process detach), unless
        // the second reason is 0. Any other value, or uint.MaxValue, allows it.
        Module1.__native_dllmain_reason = dllmainReason;
        Module1.__native_vcclrit_reason = vcclritReason;
        Assert.Equal(allowed, Module1.IsNativeStartupAllowed());
        // Both reasons are put back to uint.MaxValue so the next cases start from the same state.
        Module1.__native_dllmain_reason = Module1.__native_vcclrit_reason = uint.MaxValue;
    }

    /// <summary>
    /// Counts the calls of CountExit. It is static because _atexit_m takes a pointer to a static
    /// method.
    /// </summary>
    private static int exitCalls;

    private static void CountExit() => ++exitCalls;

    [Fact]
    public void DomainInitialisesOnceAndExitResetsTheState()
    {
        // With the per-process flag cleared, native initialisation is needed until
        // InitializeDefaultDomain sets it.
        Module1.DefaultDomainInitializedPerProcess = false;
        Assert.True(Module1.NeedsNativeInitialization());
        Module1.InitializeDefaultDomain(New<CrtImplementationDetails.LanguageSupport>());
        Assert.False(Module1.NeedsNativeInitialization());

        exitCalls = 0;
        // The exit function is registered, and every flag is set, so that the exit callback can be
        // seen clearing them.
        Module1._atexit_m(&CountExit);
        Module1.DefaultDomainInitializedNativeFromCCTOR = true;
        Module1.DefaultDomainInitializedNative = true;
        Module1.__native_startup_state = __enative_startup_state.__initialized;
        // The callback returns 0, calls the registered function once, clears all three flags and
        // returns the start-up state to uninitialised.
        Assert.Equal(0, Module1.DomainExitCallback(null));
        Assert.Equal(1, exitCalls);
        Assert.False(Module1.DefaultDomainInitializedPerProcess || Module1.DefaultDomainInitializedNative || Module1.DefaultDomainInitializedNativeFromCCTOR);
        Assert.Equal(__enative_startup_state.__uninitialized, Module1.__native_startup_state);
        Assert.True(Module1.NeedsNativeInitialization());
        // A second exit does not call the function again, so the count stays at 1.
        Module1.DomainExitCallback(null);
        Assert.Equal(1, exitCalls);
    }

    [Fact]
    public void ResetsReturnTheProgressToNotStarted()
    {
        // Every field starts in its finished or set state, so each reset can be seen clearing its
        // own field.
        Module1.InitializedVtables = Module1.InitializedNative = Module1.InitializedPerProcess = Module1.InitializedPerAppDomain = CrtImplementationDetails.Progress.State.Finished;
        Module1.bhq = Module1.bhg = 1;
        Module1.Uninitialized = true;
        Module1.ResetVtablesProgress();
        Module1.ResetNativeProgress();
        Module1.ResetProcessProgress();
        Module1.ResetDomainProgress();
        Module1.ResetStartupFlag();
        Module1.ResetProcessFlag();
        Module1.ResetUnloadFlag();
        Assert.Equal(new[] { CrtImplementationDetails.Progress.State.NotStarted, CrtImplementationDetails.Progress.State.NotStarted, CrtImplementationDetails.Progress.State.NotStarted, CrtImplementationDetails.Progress.State.NotStarted },
            new[] { Module1.InitializedVtables, Module1.InitializedNative, Module1.InitializedPerProcess, Module1.InitializedPerAppDomain });
        Assert.Equal(0, Module1.bhq + Module1.bhg);
        Assert.False(Module1.Uninitialized);
    }

    [Fact]
    public void ModuleLoadExceptionsCarryTheirCauses()
    {
        Exception inner = new InvalidOperationException("inner"), nested = new ArgumentException("nested");
        // With a cause given, the exception keeps it as InnerException. Without one, only the
        // message "failed" is carried.
        CrtImplementationDetails.ModuleLoadException load = Assert.Throws<CrtImplementationDetails.ModuleLoadException>(() => Module1.ThrowModuleLoadException("failed", inner));
        Assert.Same(inner, load.InnerException);
        Assert.Equal("failed", Assert.Throws<CrtImplementationDetails.ModuleLoadException>(() => Module1.ThrowModuleLoadException("failed")).Message);
        // The handler exception keeps both the original exception and the one raised while
        // handling it.
        CrtImplementationDetails.ModuleLoadExceptionHandlerException handler = Assert.Throws<CrtImplementationDetails.ModuleLoadExceptionHandlerException>(() => Module1.ThrowNestedModuleLoadException(inner, nested));
        Assert.Same(inner, handler.InnerException);
        Assert.Same(nested, handler.NestedException);
    }
}
