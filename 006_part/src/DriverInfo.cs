using System.Runtime.InteropServices;

// The list of installed robot drivers that the selection dialog iterates.

/// <summary>One driver: six wide-character fields.</summary>
[StructLayout(LayoutKind.Explicit, Size = 1024)]
internal unsafe struct tagDRIVERINFO_STRUCT
{
    [FieldOffset(0)] public fixed ushort m_driver_directory[64];
    [FieldOffset(128)] public fixed ushort m_driver_butler_name[128];
    [FieldOffset(384)] public fixed ushort m_driver_dll_path[128];
    [FieldOffset(640)] public fixed ushort m_driver_xml_fullpath[64];
    [FieldOffset(768)] public fixed ushort m_driver_name[64];
    [FieldOffset(896)] public fixed ushort m_driver_country[64];
}

/// <summary>
/// The driver list: a count, the iterator's cursor and the drivers, which run on to the end of the
/// object's 4,718,592-byte block (DriverInfosSize). Only the head is declared, as a value type may
/// not be that large under Mono.
/// </summary>
[StructLayout(LayoutKind.Explicit)]
internal unsafe struct CDriverInfoData
{
    [FieldOffset(0)] public int m_szDriverInfos;
    [FieldOffset(4)] public int m_szMemoryPointer;
    [FieldOffset(8)] private tagDRIVERINFO_STRUCT m_firstDriverInfo;

    public tagDRIVERINFO_STRUCT* m_DriverInfos
    {
        get
        {
            fixed (tagDRIVERINFO_STRUCT* first = &m_firstDriverInfo)
                return first;
        }
    }
}
