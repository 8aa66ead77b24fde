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

internal static unsafe partial class Module1
{
    internal static int GetSize(CObArrayOfCObject* array)
    {
        // Reads the element count stored in the CObArray. array must not be null.
        return array->m_ptrarr.m_nSize;
    }
}
