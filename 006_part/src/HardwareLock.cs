using System;
using System.Runtime.InteropServices;
using ATL;

// The licence key classes: the 92-byte key record, HardwareLock, HardwareLockFull, their arrays, the
// module wrapper with its generator, and the module licence check. The key itself is read and
// written through the key library (a device).

/// <summary>The record kept on the licence key: 46 words.</summary>
[StructLayout(LayoutKind.Explicit, Size = 92)]
internal unsafe struct HardwareLockKeyData
{
    [FieldOffset(0)] public fixed sbyte m_DriverInfo[50];
    [FieldOffset(50)] public byte m_chStopTimePeriod;
    [FieldOffset(51)] public byte m_chParallelOrFollow;
    [FieldOffset(52)] public int m_startTime;
    [FieldOffset(56)] public int m_expiryTime;
    [FieldOffset(60)] public ushort m_uiMechTypeOptions;
    [FieldOffset(62)] public sbyte m_genericByte1;
    [FieldOffset(63)] public sbyte m_genericByte2;
    [FieldOffset(64)] public short m_genericShort;
    // Licensed modules 0 to 47, one bit each.
    [FieldOffset(66)] public fixed ushort m_genericBits1[3];
    [FieldOffset(72)] public fixed ushort m_genericBits2[10];
}

[StructLayout(LayoutKind.Sequential)]
internal unsafe struct HardwareLock
{
    public int m_vfptr;
    public HardwareLockKeyData m_KeyData;
    public CByteArray m_DriverSystems;
    public CByteArray m_HardwareCompTable;
    public CTime m_StartTime;
    public CTime m_ExpiryTime;
    public uint m_dwParallelDelta;
    public uint m_dwErectorPal;
    public CByteArray m_genericByteArray;
    public short m_genericShort;
    public fixed byte m_genericBitArray[48];
    public fixed int m_genericLongArray[160];
}

[StructLayout(LayoutKind.Sequential)]
internal unsafe struct HardwareLockFull
{
    public HardwareLock m_base;
    public int m_bValid;
    public int m_bKey4Updated;
    public int m_bWriteKey4;
    public int m_bSynchronize;
    public fixed byte m_Licences[48];
}

[StructLayout(LayoutKind.Sequential)]
internal struct HardwareLockCleanup { }

/// <summary>CTypedPtrArray&lt;CObArray, HardwareLockFull*&gt;.</summary>
[StructLayout(LayoutKind.Sequential)]
internal struct CHardwareLockFullArray
{
    public CObArray m_base;
}

[StructLayout(LayoutKind.Sequential)]
internal struct NRKCByteArray
{
    public CByteArray m_base;
}

[StructLayout(LayoutKind.Explicit, Size = 32)]
internal struct RandomDataGenerator
{
    [FieldOffset(4)] public uint m_seed;
}

[StructLayout(LayoutKind.Explicit, Size = 144)]
internal struct ModuleWrapper
{
    [FieldOffset(8)] public RandomDataGenerator m_random;
    // Licensed module ids as read from the key (ModuleWrapperHasModule).
    [FieldOffset(40)] public NRKCByteArray m_modules;
    // The modules the program needs (ModuleWrapperAddModules), checked by cin.
    [FieldOffset(60)] public CUIntArray m_required;
    // The reasons of the last failed check (ModuleWrapperGetText).
    [FieldOffset(96)] public CStringArray m_text;
    [FieldOffset(136)] public int m_checkLimit;
    [FieldOffset(140)] public int m_checkCount;
}

internal static unsafe partial class Module1
{
    private const int KeyRecordWords = 46;

    internal static ModuleWrapper* ModuleWrapperConstruct(ModuleWrapper* _this)
    {
        memset(_this, 0, (uint)sizeof(ModuleWrapper));
        _this->m_random.m_seed = (uint)Environment.TickCount;
        _this->m_checkLimit = dfp(&_this->m_random, 5, 20);
        return _this;
    }

    /// <summary>A number from low to high (both included), drawn from the generator.</summary>
    internal static int dfp(RandomDataGenerator* generator, int low, int high)
    {
        generator->m_seed = generator->m_seed * 214013u + 2531011u;
        int value = (int)((generator->m_seed >> 16) & 0x7FFF);
        return low + value % (high - low + 1);
    }

    /// <summary>
    /// Reads the key record word by word into the lock. Returns 0 when the key refuses a read.
    /// </summary>
    internal static int ReadKeyData(HardwareLockKeyData* data)
    {
        ushort* words = (ushort*)data;
        for (ushort address = 0; address < KeyRecordWords; ++address)
        {
            if (RNBOsproRead(address, words + address) != 0)
                return 0;
        }
        return 1;
    }

    /// <summary>
    /// Reads the key into the lock: the licensed modules are the 48 bits of m_genericBits1.
    /// </summary>
    internal static int ReadLicense(HardwareLockFull* pThis)
    {
        pThis->m_bValid = 0;
        if (ReadKeyData(&pThis->m_base.m_KeyData) == 0)
            return 0;
        for (int lic = 0; lic < 48; ++lic)
        {
            pThis->m_Licences[lic] = (byte)((pThis->m_base.m_KeyData.m_genericBits1[lic / 16] >> (lic % 16)) & 1);
        }
        pThis->m_bValid = 1;
        return 1;
    }

    /// <summary>1 when the key holds the driver record of this lock.</summary>
    internal static int HasDriverLicence(HardwareLock* pThis)
    {
        HardwareLockKeyData onKey;
        if (ReadKeyData(&onKey) == 0)
            return 0;
        for (int i = 0; i < 50; ++i)
        {
            if (onKey.m_DriverInfo[i] != pThis->m_KeyData.m_DriverInfo[i])
                return 0;
        }
        return 1;
    }

    /// <summary>
    /// Writes the record to the key word by word, as ReadKeyData reads it. Returns 0 when the key
    /// refuses a write.
    /// </summary>
    internal static int WriteLicense(HardwareLock* pThis, HardwareLockKeyData* data)
    {
        ushort* words = (ushort*)data;
        for (ushort address = 0; address < KeyRecordWords; ++address)
        {
            if (RNBOsproWrite(address, words[address]) != 0)
                return 0;
        }
        return 1;
    }

    internal static void CleanupKeyLibrary()
    {
        HardwareLockCleanup cleanup;
        CleanupService(&cleanup);
    }

    /// <summary>
    /// The module licence check: reads the key, fills the licensed module list from it and checks
    /// that every module the program needs is there. Returns 1 when all are licensed.
    /// </summary>
    internal static int cin(ModuleWrapper* _this)
    {
        RemoveAll(&_this->m_text);

        HardwareLockFull lockFull;
        memset(&lockFull, 0, (uint)sizeof(HardwareLockFull));
        if (ReadLicense(&lockFull) == 0)
        {
            AddText(&_this->m_text, "No licence key was found.");
            return 0;
        }

        bool append = false;
        AppendLicences(&lockFull, &_this->m_modules, &append);

        UIntArrayRemoveAll(&_this->m_required);
        ModuleWrapperAddModules(_this, &_this->m_required);

        int result = 1;
        for (int i = 0; i < GetSize(&_this->m_required); ++i)
        {
            int module = (int)*GetAt(&_this->m_required, i);
            if (ModuleWrapperHasModule(_this, module) == 0)
            {
                AddText(&_this->m_text, "The licence key does not hold module " + module + ".");
                result = 0;
            }
        }
        return result;
    }

    private static void AddText(CStringArray* text, string line)
    {
        fixed (char* chars = line)
        {
            Add(text, (ushort*)chars);
        }
    }
}
