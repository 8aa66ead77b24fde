using System.Runtime.InteropServices;

// The program's own object arrays.

[StructLayout(LayoutKind.Sequential)]
internal struct CObArrayOfCObject
{
    public CObArray m_ptrarr;
}

[StructLayout(LayoutKind.Sequential)]
internal struct CIntArray
{
    public CObArray m_ptrarr;
}

/// <summary>A CObArray of the program's objects.</summary>
[StructLayout(LayoutKind.Sequential)]
internal struct dr
{
    public CObArray m_base;
}

internal static unsafe partial class Module1
{
    internal static int GetSize(CObArrayOfCObject* array)
    {
        return array->m_ptrarr.m_nSize;
    }
}
