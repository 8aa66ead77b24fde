// Stand-in for the ATL parts the program uses (atlstr.h, atltime.h, atlalloc.h, atlcore.h,
// atlbase.h): the CString element of a CStringArray, CTime/CTimeSpan, the temporary buffers,
// AtlMultiplyThrow, the critical-section wrapper and the managed class factory releaser.
using System.Runtime.InteropServices;

namespace ATL
{
    // A CString: one slot holding a NUL-terminated UTF-16 string in the low block (null = empty).
    [StructLayout(LayoutKind.Explicit, Size = 4)]
    internal unsafe struct CStringT
    {
        [FieldOffset(0)] private int m_pszDataSlot;

        public ushort* m_pszData { get => (ushort*)m_pszDataSlot; set => m_pszDataSlot = (int)value; }
    }

    [StructLayout(LayoutKind.Explicit, Size = 8)]
    internal struct CTime { [FieldOffset(0)] public long m_time; }

    [StructLayout(LayoutKind.Explicit, Size = 8)]
    internal struct CTimeSpan { [FieldOffset(0)] public long m_timeSpan; }

    // CTempBuffer<char, 128> and CTempBuffer<wchar_t, 128>: m_p, then the inline buffer.
    [StructLayout(LayoutKind.Explicit, Size = 132)]
    internal unsafe struct CTempBufferA
    {
        [FieldOffset(0)] private int m_pSlot;
        [FieldOffset(4)] public fixed byte m_abFixedBuffer[128];

        public sbyte* m_p { get => (sbyte*)m_pSlot; set => m_pSlot = (int)value; }
    }

    [StructLayout(LayoutKind.Explicit, Size = 132)]
    internal unsafe struct CTempBufferW
    {
        [FieldOffset(0)] private int m_pSlot;
        [FieldOffset(4)] public fixed byte m_abFixedBuffer[128];

        public ushort* m_p { get => (ushort*)m_pSlot; set => m_pSlot = (int)value; }
    }

    [StructLayout(LayoutKind.Explicit, Size = 24)]
    internal struct CComCriticalSection { [FieldOffset(0)] public _RTL_CRITICAL_SECTION m_sec; }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct CAtlReleaseManagedClassFactories { }
}

internal static unsafe partial class Module1
{
    // AtlMultiplyThrow: the product, or AtlThrow of the failure (an overflow becomes an OLE exception).
    internal static uint AtlMultiplyThrow(uint iLeft, uint iRight)
    {
        uint result;
        int hr = AtlMultiply(&result, iLeft, iRight);
        if (hr < 0)
            ThrowOLEException(hr);
        return result;
    }
}
