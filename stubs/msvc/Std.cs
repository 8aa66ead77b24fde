// Stand-in for the C++ standard library's vector<unsigned short> internals (<vector>, <xmemory>)
// that the program compiled in: the 32-bit layouts of the vector, its value holder, iterators and
// allocator, plus _Orphan_all and _Allocate.
using System;
using System.Runtime.InteropServices;

namespace std
{
    // vector<unsigned short>: first (+0), last (+4), end of storage (+8), allocator (+12).
    [StructLayout(LayoutKind.Explicit, Size = 16)]
    internal struct vector
    {
        [FieldOffset(0)] public int _Myfirst;
        [FieldOffset(4)] public int _Mylast;
        [FieldOffset(8)] public int _Myend;
        [FieldOffset(12)] public allocator _Alval;
    }

    // _Vector_val<unsigned short>: the same layout.
    [StructLayout(LayoutKind.Explicit, Size = 16)]
    internal struct _Vector_val
    {
        [FieldOffset(0)] public int _Myfirst;
        [FieldOffset(4)] public int _Mylast;
        [FieldOffset(8)] public int _Myend;
        [FieldOffset(12)] public allocator _Alval;
    }

    // _Vector_iterator and _Vector_const_iterator: the element pointer.
    [StructLayout(LayoutKind.Explicit, Size = 4)]
    internal struct _Vector_iterator { [FieldOffset(0)] public int _Ptr; }

    [StructLayout(LayoutKind.Explicit, Size = 4)]
    internal struct _Vector_const_iterator { [FieldOffset(0)] public int _Ptr; }

    // allocator<unsigned short>
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct allocator { }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct _Container_base0 { }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct _Iterator_base0 { }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct _Scalar_ptr_iterator_tag { }

    internal class bad_alloc : Exception
    {
        public bad_alloc() : base("bad allocation") { }
    }
}

internal static unsafe partial class Module1
{
    // _Container_base0::_Orphan_all: release builds track no iterators.
    internal static void _Orphan_all(std._Container_base0* pThis)
    {
    }

    // _Allocate(count, unsigned short*)
    internal static ushort* _Allocate(uint _Count, ushort* type)
    {
        if (_Count > uint.MaxValue / 2)
            throw new std.bad_alloc();
        return (ushort*)OperatorNew(_Count * 2);
    }
}
