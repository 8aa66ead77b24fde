// Stand-in for the C runtime and the C++ operators new/delete: the heap is one block mapped below
// 2 GB (mmap with a low address hint through libc), so every address fits the program's 4-byte
// pointer slots. Also memset, memmove, wcscpy, wcsstr and _time64.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal class CMemoryException : Exception
{
    public CMemoryException() : base("Out of memory.") { }
}

internal static unsafe partial class Module1
{
    private const int PROT_READ = 1, PROT_WRITE = 2;
    private const int MAP_PRIVATE = 0x02, MAP_ANONYMOUS = 0x20, MAP_NORESERVE = 0x4000;
    /// <summary>
    /// The heap is this one 256 MB mapping and never grows. Once it is used up, malloc returns
    /// null, and OperatorNew throws. The CRT heap would instead take more memory from the system.
    /// </summary>
    private const uint LowBlockSize = 256u << 20;
    private const uint HeapHeader = 8;

    [DllImport("libc", EntryPoint = "mmap", SetLastError = true)]
    private static extern IntPtr mmap(IntPtr addr, UIntPtr length, int prot, int flags, int fd, IntPtr offset);

    [DllImport("libc", EntryPoint = "munmap")]
    private static extern int munmap(IntPtr addr, UIntPtr length);

    private static readonly object heapLock = new object();
    private static long heapBase;
    private static uint heapTop;
    // Free chunks by offset in the block (header included), merged with their neighbours on free.
    private static readonly SortedDictionary<uint, uint> heapFree = new SortedDictionary<uint, uint>();

    private static void MapLowBlock()
    {
        foreach (long hint in new long[] { 0x10000000, 0x20000000, 0x30000000, 0x40000000, 0x50000000, 0x60000000 })
        {
            IntPtr p = mmap(new IntPtr(hint), new UIntPtr(LowBlockSize), PROT_READ | PROT_WRITE,
                            MAP_PRIVATE | MAP_ANONYMOUS | MAP_NORESERVE, -1, IntPtr.Zero);
            if (p == new IntPtr(-1))
                continue;
            if ((long)p > 0 && (long)p + LowBlockSize <= 0x80000000L)
            {
                heapBase = (long)p;
                heapTop = HeapHeader;
                return;
            }
            munmap(p, new UIntPtr(LowBlockSize));
        }
        // Since malloc maps the block on its first call, a process with nothing free below 2 GB
        // gets this exception from malloc. The CRT malloc would return null instead.
        throw new OutOfMemoryException("No memory could be mapped below 2 GB.");
    }

    internal static void* malloc(uint size)
    {
        uint need = ((size + 7u) & ~7u) + HeapHeader;
        if (size > LowBlockSize)
            return null;
        lock (heapLock)
        {
            if (heapBase == 0)
                MapLowBlock();
            uint chunk = 0, chunkSize = 0;
            foreach (KeyValuePair<uint, uint> free in heapFree)
            {
                if (free.Value >= need)
                {
                    chunk = free.Key;
                    chunkSize = free.Value;
                    break;
                }
            }
            if (chunkSize != 0)
            {
                heapFree.Remove(chunk);
                if (chunkSize - need >= 16)
                    heapFree.Add(chunk + need, chunkSize - need);
                else
                    need = chunkSize;
            }
            else
            {
                if ((ulong)heapTop + need > LowBlockSize)
                    return null;
                chunk = heapTop;
                heapTop += need;
            }
            byte* p = (byte*)(heapBase + chunk);
            *(uint*)p = need;
            return p + HeapHeader;
        }
    }

    internal static void free(void* memblock)
    {
        if (memblock == null)
            return;
        lock (heapLock)
        {
            uint chunk = (uint)((long)memblock - HeapHeader - heapBase);
            uint size = *(uint*)((byte*)memblock - HeapHeader);
            if (heapFree.TryGetValue(chunk + size, out uint next))
            {
                heapFree.Remove(chunk + size);
                size += next;
            }
            uint below = 0, belowSize = 0;
            foreach (KeyValuePair<uint, uint> free in heapFree)
            {
                if (free.Key >= chunk)
                    break;
                below = free.Key;
                belowSize = free.Value;
            }
            if (belowSize != 0 && below + belowSize == chunk)
            {
                heapFree.Remove(below);
                chunk = below;
                size += belowSize;
            }
            if (chunk + size == heapTop)
                heapTop = chunk;
            else
                heapFree.Add(chunk, size);
        }
    }

    // MFC's operator new: the heap, or a memory exception.
    internal static void* OperatorNew(uint size)
    {
        void* p = malloc(size);
        if (p == null)
            AfxThrowMemoryException();
        return p;
    }

    internal static void OperatorDelete(void* p)
    {
        free(p);
    }

    internal static void delete(void* p)
    {
        free(p);
    }

    internal static void* memset(void* dest, int c, uint count)
    {
        byte* d = (byte*)dest;
        for (uint i = 0; i < count; ++i)
            d[i] = (byte)c;
        return dest;
    }

    internal static void* memmove(void* dest, void* src, uint count)
    {
        byte* d = (byte*)dest, s = (byte*)src;
        if (d < s)
            for (uint i = 0; i < count; ++i)
                d[i] = s[i];
        else
            for (uint i = count; i > 0; --i)
                d[i - 1] = s[i - 1];
        return dest;
    }

    internal static ushort* wcscpy(ushort* dest, ushort* src)
    {
        ushort* d = dest;
        while ((*d++ = *src++) != 0)
        {
        }
        return dest;
    }

    internal static ushort* FindWideString(ushort* str, ushort* subStr)
    {
        if (*subStr == 0)
            return str;
        for (; *str != 0; ++str)
        {
            ushort* s = str, t = subStr;
            while (*s != 0 && *s == *t)
            {
                ++s;
                ++t;
            }
            if (*t == 0)
                return str;
        }
        return null;
    }

    internal static long _time64(long* timer)
    {
        long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        if (timer != null)
            *timer = now;
        return now;
    }
}
