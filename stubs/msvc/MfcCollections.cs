// Stand-in for the MFC collection classes (afxcoll.h: CObArray, CByteArray, CWordArray,
// CDWordArray, CUIntArray, CStringArray) and the CString element of a CStringArray. They all share
// the 20-byte layout (data pointer +4, size +8, allocated size +12, grow-by +16) and grow, copy and
// remove as MFC does, on the heap in Crt.cs.
internal static unsafe partial class Module1
{
    private static int* ArrayFields(void* pArray) => (int*)pArray;

    // CXxxArray::SetSize. Grown or new elements are zero; a CStringArray releases the strings it
    // drops. Growing past the allocation reallocates with the grow-by step (m_nSize / 8 clamped to
    // 4..1024 when it is 0).
    private static void ArraySetSize(void* pArray, int elementSize, bool strings, int nNewSize, int nGrowBy)
    {
        int* f = ArrayFields(pArray);
        byte* data = (byte*)f[1];
        int size = f[2], maxSize = f[3];
        if (nNewSize < 0)
            AfxThrowInvalidArgException();
        if (nGrowBy >= 0)
            f[4] = nGrowBy;
        if (strings)
        {
            for (int i = nNewSize; i < size; ++i)
                StringRelease((ATL.CStringT*)data + i);
        }
        if (nNewSize == 0)
        {
            free(data);
            f[1] = 0;
            f[2] = f[3] = 0;
        }
        else if (data == null)
        {
            data = (byte*)OperatorNew(AtlMultiplyThrow((uint)nNewSize, (uint)elementSize));
            memset(data, 0, (uint)(nNewSize * elementSize));
            f[1] = (int)data;
            f[2] = f[3] = nNewSize;
        }
        else if (nNewSize <= maxSize)
        {
            if (nNewSize > size)
                memset(data + size * elementSize, 0, (uint)((nNewSize - size) * elementSize));
            f[2] = nNewSize;
        }
        else
        {
            int grow = f[4];
            if (grow == 0)
                grow = size / 8 < 4 ? 4 : size / 8 > 1024 ? 1024 : size / 8;
            int newMax = nNewSize < maxSize + grow ? maxSize + grow : nNewSize;
            byte* newData = (byte*)OperatorNew(AtlMultiplyThrow((uint)newMax, (uint)elementSize));
            memmove(newData, data, (uint)(size * elementSize));
            memset(newData + size * elementSize, 0, (uint)((nNewSize - size) * elementSize));
            free(data);
            f[1] = (int)newData;
            f[2] = nNewSize;
            f[3] = newMax;
        }
    }

    // Grows the array to hold nIndex and returns the element's address.
    private static byte* ArraySetAtGrow(void* pArray, int elementSize, bool strings, int nIndex)
    {
        if (nIndex < 0)
            AfxThrowInvalidArgException();
        int* f = ArrayFields(pArray);
        if (nIndex >= f[2])
            ArraySetSize(pArray, elementSize, strings, nIndex + 1, -1);
        return (byte*)f[1] + nIndex * elementSize;
    }

    private static void StringRelease(ATL.CStringT* s)
    {
        free(s->m_pszData);
        s->m_pszData = null;
    }

    // CString assignment from a NUL-terminated string (copied).
    private static void StringAssign(ATL.CStringT* s, ushort* psz)
    {
        int length = 0;
        if (psz != null)
            while (psz[length] != 0)
                ++length;
        ushort* copy = (ushort*)OperatorNew((uint)(length + 1) * 2);
        for (int i = 0; i < length; ++i)
            copy[i] = psz[i];
        copy[length] = 0;
        free(s->m_pszData);
        s->m_pszData = copy;
    }

    // CObArray
    internal static void SetSize(CObArray* pThis, int nNewSize, int nGrowBy) => ArraySetSize(pThis, 4, false, nNewSize, nGrowBy);

    internal static CObject* GetAt(CObArray* pThis, int nIndex) => (CObject*)*(int*)ObjectArrayElementAt(pThis, nIndex);

    internal static void SetAtGrow(CObArray* pThis, int nIndex, CObject* newElement)
    {
        *(int*)ArraySetAtGrow(pThis, 4, false, nIndex) = (int)newElement;
    }

    internal static int Add(CObArray* pThis, CObject* newElement)
    {
        int nIndex = pThis->m_nSize;
        SetAtGrow(pThis, nIndex, newElement);
        return nIndex;
    }

    // CObArray::~CObArray frees the pointer block, not the objects.
    internal static void ObArrayDestruct(CObArray* pThis) => SetSize(pThis, 0, -1);

    // CByteArray
    internal static void SetSize(CByteArray* pThis, int nNewSize, int nGrowBy) => ArraySetSize(pThis, 1, false, nNewSize, nGrowBy);

    internal static byte* ElementAt(CByteArray* pThis, int nIndex)
    {
        if (nIndex < 0 || nIndex >= pThis->m_nSize)
            AfxThrowInvalidArgException();
        return pThis->m_pData + nIndex;
    }

    internal static byte GetAt(CByteArray* pThis, int nIndex) => *ElementAt(pThis, nIndex);

    // CByteArray::GetSize
    internal static int cea(CByteArray* pThis) => GetSize(pThis);

    internal static int Add(CByteArray* pThis, byte newElement)
    {
        int nIndex = pThis->m_nSize;
        *ArraySetAtGrow(pThis, 1, false, nIndex) = newElement;
        return nIndex;
    }

    // CWordArray::SetAtGrow
    internal static void SetAtGrow(CWordArray* pThis, int nIndex, ushort newElement)
    {
        *(ushort*)ArraySetAtGrow(pThis, 2, false, nIndex) = newElement;
    }

    // CUIntArray::SetAtGrow and SetSize
    internal static void SetAtGrow(CUIntArray* pThis, int nIndex, uint newElement)
    {
        *(uint*)ArraySetAtGrow(pThis, 4, false, nIndex) = newElement;
    }

    internal static void SetSize(CUIntArray* pThis, int nNewSize, int nGrowBy) => ArraySetSize(pThis, 4, false, nNewSize, nGrowBy);

    // CStringArray
    internal static void SetAtGrow(CStringArray* pThis, int nIndex, ushort* newElement)
    {
        StringAssign((ATL.CStringT*)ArraySetAtGrow(pThis, 4, true, nIndex), newElement);
    }

    internal static void RemoveAll(CStringArray* pThis) => ArraySetSize(pThis, 4, true, 0, -1);

    // CStringArray::Copy: the strings are copied, the ones the array held are released.
    internal static void Copy(CStringArray* pThis, CStringArray* src)
    {
        if (pThis == src)
            return;
        ArraySetSize(pThis, 4, true, src->m_nSize, -1);
        for (int i = 0; i < src->m_nSize; ++i)
            StringAssign(pThis->m_pData + i, src->m_pData[i].m_pszData);
    }
}
