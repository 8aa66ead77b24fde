/*
 * Holds static helpers that act for native instance methods: most take a pointer to a native
 * struct first and read or write its fields, some by name and some at fixed byte offsets. The
 * robot acknowledgement callbacks set a flag on the native robot, then pass their values to a
 * managed LandaliaCore reached through a GC handle. That handle is made by GcRootConstruct, filled
 * by GcRootAssign, read by GcRootGet and released by GcRootDestroy, in that order. Other groups
 * handle a vector of 16-bit elements, bounds-checked array access, Win32 window, menu and lock
 * calls, and module startup and shutdown flags.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using VelveTix;

internal static unsafe partial class Module1
{
  /// <summary>
  /// Sets m_acknowledged to 1, then hands the event to the managed object held in m_robot. Because
  /// the flag is written first, it is already 1 while the managed handler runs. The other Ack
  /// methods below follow the same two steps.
  /// </summary>
  internal static unsafe void LandaliaRobotCheckTargetPointAck(LandaliaRobot* _robot)
  {
    _robot->m_acknowledged = 1;
    Module1.GcRootGet(&_robot->m_robot).CheckTargetPointAck();
  }

  /// <summary>
  /// Passes all fifteen values to the managed GetToolFrameAck unchanged and in the same order, so a
  /// new parameter must be added in both places.
  /// </summary>
  internal static unsafe void LandaliaRobotGetToolFrameAck(
    LandaliaRobot* _robot,
    int calId,
    int toolNo,
    double x,
    double y,
    double z,
    double rx,
    double ry,
    double rz,
    double mass,
    double cx,
    double cy,
    double cz,
    double jx,
    double jy,
    double jz)
  {
    _robot->m_acknowledged = 1;
    Module1.GcRootGet(&_robot->m_robot).GetToolFrameAck(calId, toolNo, x, y, z, rx, ry, rz, mass, cx, cy, cz, jx, jy, jz);
  }

  internal static unsafe void LandaliaRobotGetBaseFrameAck(
    LandaliaRobot* _robot,
    int calId,
    double x,
    double y,
    double z,
    double rx,
    double ry,
    double rz)
  {
    _robot->m_acknowledged = 1;
    Module1.GcRootGet(&_robot->m_robot).GetBaseFrameAck(calId, x, y, z, rx, ry, rz);
  }

  /// <summary>
  /// Unlike the base and flange acks, this one also passes momentPolarity, as GetDeflectionDataAck
  /// does.
  /// </summary>
  internal static unsafe void LandaliaRobotGetRefinedTcpFrameAck(
    LandaliaRobot* _robot,
    int calId,
    double x,
    double y,
    double z,
    double rx,
    double ry,
    double rz,
    int momentPolarity)
  {
    _robot->m_acknowledged = 1;
    Module1.GcRootGet(&_robot->m_robot).GetRefinedTcpFrameAck(calId, x, y, z, rx, ry, rz, momentPolarity);
  }

  internal static unsafe void LandaliaRobotSetRefinedFlangeFrameAck(
    LandaliaRobot* _robot,
    int calId,
    double x,
    double y,
    double z,
    double rx,
    double ry,
    double rz)
  {
    _robot->m_acknowledged = 1;
    Module1.GcRootGet(&_robot->m_robot).SetRefinedFlangeFrameAck(calId, x, y, z, rx, ry, rz);
  }

  internal static unsafe void LandaliaRobotGetDeflectionDataAck(
    LandaliaRobot* _robot,
    int calId,
    double x,
    double y,
    double z,
    double rx,
    double ry,
    double rz,
    int momentPolarity)
  {
    _robot->m_acknowledged = 1;
    Module1.GcRootGet(&_robot->m_robot).GetDeflectionDataAck(calId, x, y, z, rx, ry, rz, momentPolarity);
  }

  internal static unsafe CRuntimeClass* LandaliaRobotGetRuntimeClass()
  {
    return Module1.GetRobotClass();
  }

  /// <summary>
  /// Reads an object from the archive, checked against the class descriptor, and stores the result
  /// through pOb. It returns the archive so that calls can be chained.
  /// </summary>
  internal static unsafe CArchive* ReadObject(CArchive* ar, LandaliaRobot** pOb)
  {
    *(int*) pOb = (int) Module1.ReadObject(ar, Module1.GetLandaliaRobotClass());
    return ar;
  }

  /// <summary>
  /// Allocates a normal GCHandle with a null target and keeps it as an int in m_handle.
  /// GcRootAssign and GcRootGet need this call to have run first, since both rebuild the handle
  /// from m_handle.
  /// </summary>
  [DebuggerStepThrough]
  [SecuritySafeCritical]
  internal static unsafe gcroot_LandaliaCore* GcRootConstruct(gcroot_LandaliaCore* _this)
  {
    IntPtr num = (IntPtr) GCHandle.Alloc(null);
    _this->m_handle = (int) num.ToPointer();
    return _this;
  }

  [DebuggerStepThrough]
  [SecurityCritical]
  internal static unsafe void GcRootDestroy(gcroot_LandaliaCore* _this)
  {
    IntPtr intPtr = new IntPtr(_this->m_handle);
    GCHandle gcHandle = (GCHandle) intPtr;
    gcHandle.Free();
    _this->m_handle = 0;
  }

  [SecurityCritical]
  [DebuggerStepThrough]
  internal static unsafe gcroot_LandaliaCore* GcRootAssign(gcroot_LandaliaCore* _this, LandaliaCore t)
  {
    IntPtr intPtr = new IntPtr(_this->m_handle);
    GCHandle gcHandle = (GCHandle) intPtr;
    gcHandle.Target = t;
    return _this;
  }

  [SecuritySafeCritical]
  internal static unsafe LandaliaCore GcRootGet(gcroot_LandaliaCore* _this)
  {
    IntPtr intPtr = new IntPtr(_this->m_handle);
    GCHandle gcHandle = (GCHandle) intPtr;
    // The cast throws if the target is something other than a LandaliaCore. A null target gives null.
    return (LandaliaCore) gcHandle.Target;
  }

  /// <summary>
  /// Scans the byte array at offset 40 from its last element to its first, and stops at the first
  /// match. It returns 1 if found and 0 otherwise. An empty array gives 0. Items are bytes, so a
  /// ModuleId outside 0 to 255 never matches.
  /// </summary>
  internal static unsafe int ModuleWrapperHasModule(ModuleWrapper* _this, int ModuleId)
  {
    int num = 0;
    if (Module1.cea((CByteArray*) ((IntPtr) _this + 40)) > 0)
    {
      for (int index = Module1.cea((CByteArray*) ((IntPtr) _this + 40)) - 1; index >= 0 && num == 0; --index)
      {
        if ((int) Module1.ByteArrayItem((CByteArray*) ((IntPtr) _this + 40), index) == ModuleId)
          num = 1;
      }
    }
    int result = num;
    return result;
  }

  internal static unsafe void HardwareLockArrayDestruct(CHardwareLockFullArray* _this)
  {
    Module1.ObArrayDestruct((CObArray*) _this);
  }

  /// <summary>
  /// Appends the value 35 to list, whatever _this holds.
  /// </summary>
  internal static unsafe void ModuleWrapperAddModules(ModuleWrapper* _this, CUIntArray* list) => Module1.UIntArrayAdd(list, 35U);

  /// <summary>
  /// Same membership test as ModuleWrapperHasModule, but it scans forward over a given list and
  /// returns bool.
  /// </summary>
  internal static unsafe bool CheckModule(NRKCByteArray* moduleList, int mod)
  {
    for (int index = 0; index < Module1.cea((CByteArray*) moduleList); ++index)
    {
      if ((int) Module1.ByteArrayItem((CByteArray*) moduleList, index) == mod)
        return true;
    }
    return false;
  }

  /// <summary>
  /// The int at offset 140 counts calls and the int at offset 136 is the limit. cin runs only when
  /// counter plus 1 reaches the limit. Otherwise the counter goes up and 1 is returned. Example:
  /// with limit 3 and counter 0, the first two calls return 1 and the third calls cin.
  /// </summary>
  internal static unsafe int ModuleWrapperPeriodicCheck(ModuleWrapper* _this)
  {
    if (*(int*) ((IntPtr) _this + 140) + 1 < *(int*) ((IntPtr) _this + 136))
    {
      *(int*) ((IntPtr) _this + 140) += 1;
      return 1;
    }
    // After cin, the counter restarts at 0 and a new limit comes from dfp on the generator at
    // offset 8 with bounds 5 and 20. So the gap before the next cin changes on each cycle.
    int num = Module1.cin(_this);
    *(int*) ((IntPtr) _this + 140) = 0;
    *(int*) ((IntPtr) _this + 136) = Module1.dfp((RandomDataGenerator*) ((IntPtr) _this + 8), 5, 20);
    return num;
  }

  /// <summary>
  /// If the string array at offset 96 is empty, this returns false and leaves text untouched.
  /// Otherwise it copies the array into text.
  /// </summary>
  internal static unsafe bool ModuleWrapperGetText(ModuleWrapper* _this, CStringArray* text)
  {
    if (Module1.StringArrayGetSize((CStringArray*) ((IntPtr) _this + 96)) < 1)
      return false;
    Module1.Copy(text, (CStringArray*) ((IntPtr) _this + 96));
    return true;
  }

  /// <summary>
  /// Goes through ObjectArrayItem, so the same bounds check and exception apply.
  /// </summary>
  internal static unsafe HardwareLockFull** HardwareLockArrayElementAt(CHardwareLockFullArray* _this, int nIndex)
  {
    return (HardwareLockFull**) Module1.ObjectArrayItem((CObArray*) _this, nIndex);
  }

  /// <summary>
  /// The element pointers are byte addresses and each element is 2 bytes, so position 3 is _Myfirst
  /// plus 6. There is no bounds check here.
  /// </summary>
  internal static unsafe ushort* VectorAt(std.vector* _this, uint _Pos)
  {
    return (ushort*) (_this->_Myfirst + (int) (_Pos * 2U));
  }

  internal static unsafe std._Vector_iterator* VectorBegin(std.vector* _this, std._Vector_iterator* _Result)
  {
    Module1.VectorIteratorConstruct(_Result, (ushort*) _this->_Myfirst, (std._Container_base0*) _this);
    return _Result;
  }

  internal static unsafe std._Vector_iterator* VectorEnd(std.vector* _this, std._Vector_iterator* _Result)
  {
    Module1.VectorIteratorConstruct(_Result, (ushort*) _this->_Mylast, (std._Container_base0*) _this);
    return _Result;
  }

  /// <summary>
  /// The byte distance is halved to get an element count. Example: _Myfirst 1000 and _Mylast 1010
  /// give 5 elements.
  /// </summary>
  internal static unsafe uint VectorSize(std.vector* _this)
  {
    return (uint) (_this->_Mylast - _this->_Myfirst >> 1);
  }

  /// <summary>
  /// Storage is released only when it exists. The count passed is the capacity, not the size.
  /// Zeroing all three pointers afterwards makes a second call do nothing.
  /// </summary>
  internal static unsafe void VectorTidy(std.vector* _this)
  {
    if (_this->_Myfirst != 0)
    {
      Module1._Orphan_all((std._Container_base0*) _this);
      Module1.VectorDestroy(_this, (ushort*) _this->_Myfirst, (ushort*) _this->_Mylast);
      Module1.AllocatorDeallocate(&_this->_Alval, (ushort*) _this->_Myfirst, (uint) (_this->_Myend - _this->_Myfirst >> 1));
    }
    _this->_Myfirst = 0;
    _this->_Mylast = 0;
    _this->_Myend = 0;
  }

  internal static unsafe std._Vector_val* VectorValConstruct(std._Vector_val* _this, std.allocator* _Al)
  {
    Module1.AllocatorConstruct(&_this->_Alval, _Al);
    _this->_Myfirst = 0;
    _this->_Mylast = 0;
    _this->_Myend = 0;
    return _this;
  }

  internal static unsafe void VectorValDestruct(std._Vector_val* _this)
  {
  }

  /// <summary>
  /// Counts allocated slots up to _Myend. It is always at least VectorSize.
  /// </summary>
  internal static unsafe uint VectorCapacity(std.vector* _this)
  {
    return (uint) (_this->_Myend - _this->_Myfirst >> 1);
  }

  internal static unsafe uint VectorMaxSize(std.vector* _this)
  {
    return Module1.AllocatorMaxSize(&_this->_Alval);
  }

  internal static unsafe void VectorDestroy(std.vector* _this, ushort* _First, ushort* _Last)
  {
    Module1.DestroyRange(_First, _Last, &_this->_Alval);
  }

  /// <summary>
  /// Growth is by half the current capacity when that stays within the maximum size, otherwise 0,
  /// and then raised to at least _Count. Example: capacity 10 gives 15; if _Count is 20, the result
  /// is 20.
  /// </summary>
  internal static unsafe uint VectorGrowTo(std.vector* _this, uint _Count)
  {
    uint capacity = Module1.VectorCapacity(_this);
    uint newCapacity = Module1.VectorMaxSize(_this) - capacity / 2U >= capacity ? capacity + capacity / 2U : 0U;
    if (newCapacity < _Count)
      newCapacity = _Count;
    return newCapacity;
  }

  /// <summary>
  /// Returns the pointer just past the filled range: _Ptr plus _Count times 2 bytes.
  /// </summary>
  internal static unsafe ushort* VectorUfill(std.vector* _this, ushort* _Ptr, uint _Count, ushort* _Pval)
  {
    Module1.UninitializedFill(_Ptr, _Count, _Pval, &_this->_Alval);
    return (ushort*) ((IntPtr) _Ptr + (int) (_Count * 2U));
  }

  internal static unsafe void VectorOrphanRange(std.vector* _this, ushort* _First, ushort* _Last)
  {
  }

  internal static unsafe std._Vector_iterator* VectorIteratorConstruct(std._Vector_iterator* _this, ushort* _Parg, std._Container_base0* _Pvector)
  {
    Module1.ConstIteratorConstruct((std._Vector_const_iterator*) _this, _Parg, _Pvector);
    return _this;
  }

  internal static unsafe std._Vector_iterator* VectorIteratorAdvance(std._Vector_iterator* _this, int _Off)
  {
    Module1.ConstIteratorAdvance((std._Vector_const_iterator*) _this, _Off);
    return _this;
  }

  /// <summary>
  /// ConstIteratorCompat, called by ConstIteratorEqual, is empty, so this check only compares
  /// pointers.
  /// </summary>
  internal static unsafe bool ConstIteratorNotEqual(std._Vector_const_iterator* _this, std._Vector_const_iterator* _Right)
  {
    return !Module1.ConstIteratorEqual(_this, _Right);
  }

  internal static unsafe std._Vector_const_iterator* ConstIteratorConstruct(std._Vector_const_iterator* _this, ushort* _Parg, std._Container_base0* _Pvector)
  {
    _this->_Ptr = (int) _Parg;
    Module1.IteratorAdopt((std._Iterator_base0*) _this, _Pvector);
    return _this;
  }

  /// <summary>
  /// _Off counts elements, so the byte pointer moves by twice that. Negative offsets move it
  /// backward.
  /// </summary>
  internal static unsafe std._Vector_const_iterator* ConstIteratorAdvance(std._Vector_const_iterator* _this, int _Off)
  {
    _this->_Ptr += _Off * 2;
    return _this;
  }

  internal static unsafe bool ConstIteratorEqual(std._Vector_const_iterator* _this, std._Vector_const_iterator* _Right)
  {
    Module1.ConstIteratorCompat(_this, _Right);
    return _this->_Ptr == _Right->_Ptr;
  }

  internal static unsafe void ConstIteratorCompat(std._Vector_const_iterator* _First1, std._Vector_const_iterator* _Last1)
  {
  }

  /// <summary>
  /// The tag from PointerCategory picks the memmove overload below.
  /// </summary>
  internal static unsafe ushort* CopyElements(ushort* _First, ushort* _Last, ushort* _Dest)
  {
    std._Scalar_ptr_iterator_tag iteratorTag = Module1.PointerCategory(_First, _Dest);
    return Module1.CopyElements(_First, _Last, _Dest, iteratorTag);
  }

  internal static unsafe ushort* UncheckIterator(ushort* _Val) => _Val;

  internal static unsafe ushort* VectorUcopy(std.vector* _this, ushort* _First, ushort* _Last, ushort* _Ptr)
  {
    return Module1.UninitializedCopy(_First, _Last, _Ptr, &_this->_Alval);
  }

  internal static unsafe ushort* RecheckIterator(ushort* _Val) => _Val;

  /// <summary>
  /// CheckedBase returns its argument unchanged, so this fills [_First, _Last) directly.
  /// </summary>
  internal static unsafe void FillRange(ushort* _First, ushort* _Last, ushort* _Val)
  {
    Module1.FillElements(Module1.CheckedBase(_First), Module1.CheckedBase(_Last), _Val);
  }

  internal static unsafe ushort* CopyElementsBackward(ushort* _First, ushort* _Last, ushort* _Dest)
  {
    std._Scalar_ptr_iterator_tag iteratorTag = Module1.PointerCategory(_First, _Dest);
    return Module1.CopyElementsBackward(_First, _Last, _Dest, iteratorTag);
  }

  internal static unsafe void DestroyRange(ushort* _First, ushort* _Last, std.allocator* _Al)
  {
    std._Scalar_ptr_iterator_tag iteratorTag = Module1.PointerCategory(_First, _Last);
    Module1.DestroyRange(_First, _Last, _Al, iteratorTag);
  }

  internal static unsafe void UninitializedFill(ushort* _First, uint _Count, ushort* _Pval, std.allocator* _Al)
  {
    std._Scalar_ptr_iterator_tag iteratorTag = Module1.PointerCategory(_First, _First);
    Module1.UninitializedFillScalar(_First, _Count, _Pval, _Al, Module1.ValueTypeOf(_First), iteratorTag);
  }

  internal static unsafe std._Scalar_ptr_iterator_tag PointerCategory(ushort* _First, ushort* _Last)
  {
    return new std._Scalar_ptr_iterator_tag();
  }

  /// <summary>
  /// memmove copes with overlapping ranges, so shifting elements forward or back within one buffer
  /// gives correct results. The return value is the end of the destination range.
  /// </summary>
  internal static unsafe ushort* CopyElements(ushort* _First, ushort* _Last, ushort* _Dest, std._Scalar_ptr_iterator_tag tag)
  {
    int count = (int) (_Last - _First);
    memmove(_Dest, _First, (uint) (count * 2));
    return (ushort*) ((IntPtr) _Dest + count * 2);
  }

  internal static unsafe ushort* UninitializedCopy(ushort* _First, ushort* _Last, ushort* _Dest, std.allocator* _Al)
  {
    std._Scalar_ptr_iterator_tag iteratorTag = Module1.PointerCategory(_First, _Dest);
    return Module1.UninitializedCopyScalar(_First, _Last, _Dest, _Al, Module1.ValueTypeOf(_First), iteratorTag);
  }

  internal static unsafe ushort* CheckedBase(ushort* _Src) => _Src;

  internal static unsafe void FillElements(ushort* _First, ushort* _Last, ushort* _Val)
  {
    while (_First != _Last)
    {
      *_First = *_Val;
      ++_First;
    }
  }

  /// <summary>
  /// Here _Dest is the end of the destination. With count 3 and _Dest at 0x100, the bytes go to
  /// 0xFA up to 0x100 and 0xFA is returned.
  /// </summary>
  internal static unsafe ushort* CopyElementsBackward(ushort* _First, ushort* _Last, ushort* _Dest, std._Scalar_ptr_iterator_tag tag)
  {
    int count = (int) (_Last - _First);
    memmove((void*) ((IntPtr) _Dest - count * 2), _First, (uint) (count * 2));
    return (ushort*) ((IntPtr) _Dest - count * 2);
  }

  internal static unsafe void DestroyRange(
    ushort* _First,
    ushort* _Last,
    std.allocator* _Al,
    std._Scalar_ptr_iterator_tag tag)
  {
  }

  /// <summary>
  /// Returns null. Callers pass it only to pick an overload, never to read from.
  /// </summary>
  internal static unsafe ushort* ValueTypeOf(ushort* _Dest) => null;

  internal static unsafe void UninitializedFillScalar(
    ushort* _First,
    uint _Count,
    ushort* _Pval,
    std.allocator* allocator,
    ushort* valueType,
    std._Scalar_ptr_iterator_tag tag)
  {
    Module1.FillCount(_First, _Count, _Pval);
  }

  /// <summary>
  /// memmove returns its destination, so adding the byte count gives the pointer just past the
  /// copied elements.
  /// </summary>
  internal static unsafe ushort* UninitializedCopyScalar(
    ushort* _First,
    ushort* _Last,
    ushort* _Dest,
    std.allocator* allocator,
    ushort* valueType,
    std._Scalar_ptr_iterator_tag tag)
  {
    uint num = (uint) (int) (_Last - _First);
    return (ushort*) ((IntPtr) memmove(_Dest, _First, num * 2U) + (int) (num * 2U));
  }

  /// <summary>
  /// Writes *_Val into _Count slots in a row. A count of 0 writes nothing.
  /// </summary>
  internal static unsafe void FillCount(ushort* _Dest, uint _Count, ushort* _Val)
  {
    while (0U < _Count)
    {
      *_Dest = *_Val;
      --_Count;
      ++_Dest;
    }
  }

  internal static unsafe void IteratorAdopt(std._Iterator_base0* _this, void* _Pvector)
  {
  }

  /// <summary>
  /// The fallback to 1 would apply only if maxCount were 0, and here it is int.MaxValue.
  /// </summary>
  internal static unsafe uint AllocatorMaxSize(std.allocator* _this)
  {
    uint maxCount = (uint) int.MaxValue;
    return 0U < maxCount ? maxCount : 1U;
  }

  [SpecialName]
  internal static unsafe std.allocator* AllocatorConstruct(std.allocator* _this, std.allocator* _Right) => _this;

  internal static unsafe ushort* AllocatorAllocate(std.allocator* _this, uint _Count)
  {
    return Module1._Allocate(_Count, null);
  }

  /// <summary>
  /// count is not used. The block is released by pointer alone.
  /// </summary>
  internal static unsafe void AllocatorDeallocate(std.allocator* _this, ushort* _Ptr, uint count)
  {
    delete(_Ptr);
  }

  internal static unsafe std.allocator* AllocatorConstruct(std.allocator* _this) => _this;

  /// <summary>
  /// An index below 0 or at or above m_nSize goes to AfxThrowInvalidArgException. A valid index
  /// reads the data pointer stored at offset 4 and steps 4 bytes per element, so index 3 is data
  /// plus 12.
  /// </summary>
  internal static unsafe CObject** ObjectArrayElementAt(CObArray* _this, int nIndex)
  {
    if (nIndex < 0 || nIndex >= _this->m_nSize)
      Module1.AfxThrowInvalidArgException();
    return (CObject**) (*(int*) ((IntPtr) _this + 4) + (long) nIndex * 4L);
  }

  internal static unsafe CObject** ObjectArrayItem(CObArray* _this, int nIndex)
  {
    return Module1.ObjectArrayElementAt(_this, nIndex);
  }

  internal static unsafe int WordArrayGetSize(CWordArray* _this)
  {
    return _this->m_nSize;
  }

  internal static unsafe int WordArrayGetUpperBound(CWordArray* _this) => _this->m_nSize - 1;

  /// <summary>
  /// Same check as ObjectArrayElementAt, but each element is 2 bytes wide.
  /// </summary>
  internal static unsafe ushort* WordArrayElementAt(CWordArray* _this, int nIndex)
  {
    if (nIndex < 0 || nIndex >= _this->m_nSize)
      Module1.AfxThrowInvalidArgException();
    return (ushort*) (*(int*) ((IntPtr) _this + 4) + (long) nIndex * 2L);
  }

  internal static unsafe ushort* WordArrayItem(CWordArray* _this, int nIndex)
  {
    return Module1.WordArrayElementAt(_this, nIndex);
  }

  /// <summary>
  /// Writes at index m_nSize through SetAtGrow and returns that index. Example: size 4 gives index
  /// 4 and leaves 5 elements.
  /// </summary>
  internal static unsafe int WordArrayAdd(CWordArray* _this, ushort newElement)
  {
    int num = _this->m_nSize;
    Module1.SetAtGrow(_this, num, newElement);
    return num;
  }

  /// <summary>
  /// The span is in seconds, divided by 86400 per day. Integer division truncates toward zero, so
  /// 90000 gives 1 and -90000 gives -1.
  /// </summary>
  internal static unsafe long TimeSpanGetDays(ATL.CTimeSpan* _this) => _this->m_timeSpan / 86400L;

  internal static unsafe ATL.CTimeSpan* TimeSpanConstruct(ATL.CTimeSpan* _this, long time)
  {
    _this->m_timeSpan = time;
    return _this;
  }

  internal static unsafe int StringArrayGetSize(CStringArray* _this)
  {
    return _this->m_nSize;
  }

  /// <summary>
  /// The same bounds check applies, with elements 4 bytes wide.
  /// </summary>
  internal static unsafe uint* DWordArrayElementAt(CDWordArray* _this, int nIndex)
  {
    if (nIndex < 0 || nIndex >= _this->m_nSize)
      Module1.AfxThrowInvalidArgException();
    return (uint*) (*(int*) ((IntPtr) _this + 4) + (long) nIndex * 4L);
  }

  internal static unsafe uint* DWordArrayItem(CDWordArray* _this, int nIndex)
  {
    return Module1.DWordArrayElementAt(_this, nIndex);
  }

  internal static unsafe int DWordArrayGetSize(CDWordArray* _this)
  {
    return _this->m_nSize;
  }

  /// <summary>
  /// Starts the application's wait cursor through AfxGetApp.
  /// </summary>
  internal static unsafe CWaitCursor* WaitCursorConstruct(CWaitCursor* _this)
  {
    Module1.BeginWaitCursor((CCmdTarget*) Module1.AfxGetApp());
    return _this;
  }

  internal static unsafe int UIntArrayAdd(CUIntArray* _this, uint newElement)
  {
    int num = _this->m_nSize;
    Module1.SetAtGrow(_this, num, newElement);
    return num;
  }

  /// <summary>
  /// A new size of 0 empties the array; the grow-by of -1 leaves its growth step as it is.
  /// </summary>
  internal static unsafe void UIntArrayRemoveAll(CUIntArray* _this) => Module1.SetSize(_this, 0, -1);

  internal static unsafe byte ByteArrayItem(CByteArray* _this, int nIndex)
  {
    return Module1.GetAt(_this, nIndex);
  }

  /// <summary>
  /// Clears only the single byte at offset 44.
  /// </summary>
  internal static unsafe void InstrumentResetFlag(CAInstrument* _this)
  {
    *(sbyte*) ((IntPtr) _this + 44) = 0;
  }

  /// <summary>
  /// Calls cin on every call, with none of the counting in ModuleWrapperPeriodicCheck.
  /// </summary>
  internal static unsafe int ModuleWrapperCheck(ModuleWrapper* _this)
  {
    int num = Module1.cin(_this);
    return num;
  }

  internal static unsafe bool RobInterfaceGetSystemInfo(RobInterface* _this, CStringArray* robotSysInfo)
  {
    return Module1.LandaliaRobotGetSystemInfo(_this->m_robot, robotSysInfo);
  }

  internal static unsafe void RobInterfaceDefaultHandler(RobInterface* _this)
  {
  }

  internal static unsafe CRuntimeClass* RobInterfaceGetRuntimeClass()
  {
    return Module1.GetRobInterfaceThisClass();
  }

  internal static unsafe CArchive* ReadObject(CArchive* ar, RobInterface** pOb)
  {
    *(int*) pOb = (int) Module1.ReadObject(ar, Module1.GetRobInterfaceClass());
    return ar;
  }

  internal static unsafe int MoveFile(ushort* lpExistingFileName, ushort* lpNewFileName)
  {
    return MoveFileW(lpExistingFileName, lpNewFileName);
  }

  internal static unsafe int DeleteFile(ushort* lpFileName)
  {
    return DeleteFileW(lpFileName);
  }

  /// <summary>
  /// Returns true whatever the state of _this.
  /// </summary>
  internal static unsafe bool RobotIsAvailable(Robot* _this) => true;

  internal static unsafe void RobotOnResult(Robot* _this, bool success)
  {
  }

  internal static unsafe void RobotOnFitResult(Robot* _this, bool success, double rms, double robustness)
  {
  }

  /// <summary>
  /// Returns the same descriptor as RobInterfaceGetRuntimeClass.
  /// </summary>
  internal static unsafe CRuntimeClass* RobotGetRuntimeClass() => Module1.GetRobInterfaceThisClass();

  internal static unsafe CArchive* ReadObject(CArchive* ar, Robot** pOb)
  {
    *(int*) pOb = (int) Module1.ReadObject(ar, Module1.GetRobotClass());
    return ar;
  }

  /// <summary>
  /// Writes the same int at offset 16 that RobInterfaceGetRobotType reads.
  /// </summary>
  internal static unsafe void RobInterfaceSetRobotType(RobInterface* _this, int _robType)
  {
    *(int*) ((IntPtr) _this + 16) = _robType;
  }

  internal static unsafe int RobInterfaceGetRobotType(RobInterface* _this)
  {
    return *(int*) ((IntPtr) _this + 16);
  }

  internal static unsafe AFX_MSGMAP* AppGetMessageMap(CSACalibratedRobotApp* _this)
  {
    return Module1.GetAppThisMessageMap();
  }

  /// <summary>
  /// A fixed value, with no field of _this read.
  /// </summary>
  internal static unsafe uint WinAppGetRecoveryPingInterval(CWinApp* _this) => 5000;

  internal static unsafe void* WinAppGetRecoveryParameter(CWinApp* _this) => null;

  internal static unsafe uint WinAppGetRestartFlags(CWinApp* _this) => 0;

  /// <summary>
  /// Each of these flag tests returns the masked bit itself, not 0 or 1. Example: flags 0x2C gives
  /// 32 here and 8 from WinAppAutosavesAtInterval.
  /// </summary>
  internal static unsafe int WinAppRestoresAutosavedFiles(CWinApp* _this)
  {
    return _this->m_dwRestartManagerSupportFlags & 32;
  }

  internal static unsafe int WinAppReopensPreviousFiles(CWinApp* _this)
  {
    return _this->m_dwRestartManagerSupportFlags & 16;
  }

  internal static unsafe int WinAppAutosavesAtInterval(CWinApp* _this)
  {
    return _this->m_dwRestartManagerSupportFlags & 8;
  }

  internal static unsafe int WinAppAutosavesAtRestart(CWinApp* _this)
  {
    return _this->m_dwRestartManagerSupportFlags & 4;
  }

  internal static unsafe int WinAppSupportsRecovery(CWinApp* _this)
  {
    return _this->m_dwRestartManagerSupportFlags & 2;
  }

  internal static unsafe int WinAppSupportsRestart(CWinApp* _this)
  {
    return _this->m_dwRestartManagerSupportFlags & 1;
  }

  /// <summary>
  /// Blocks until the section is entered, then returns 1.
  /// </summary>
  internal static unsafe int CriticalSectionLock(CCriticalSection* _this)
  {
    Module1.EnterCriticalSection(&_this->m_sect);
    return 1;
  }

  /// <summary>
  /// dwTimeout is not used. This always waits through the untimed overload.
  /// </summary>
  internal static unsafe int CriticalSectionLock(CCriticalSection* _this, uint dwTimeout)
  {
    return Module1.CriticalSectionLock(_this);
  }

  internal static unsafe int SyncObjectCheck(CSyncObject* pObject, int bAccessible, int* pResult)
  {
    return 1;
  }

  internal static unsafe int CriticalSectionUnlock(CCriticalSection* _this)
  {
    Module1.LeaveCriticalSection(&_this->m_sect);
    return 1;
  }

  /// <summary>
  /// A spin count of 0 is requested. The result is 0 on success, or the last Win32 error turned
  /// into an HRESULT.
  /// </summary>
  internal static unsafe int CriticalSectionInit(CCriticalSection* _this)
  {
    int num;
    if (InitializeCriticalSectionAndSpinCount(&_this->m_sect, 0U) == 0)
      num = Module1.HRESULT_FROM_WIN32(GetLastError());
    else
      num = 0;
    return num;
  }

  internal static unsafe void AboutDlgDestruct(CAboutDlg* _this) => Module1.DialogDestruct((CDialog*) _this);

  internal static unsafe void AboutDlgDoDataExchange(CAboutDlg* _this, CDataExchange* pDX)
  {
    Module1.DoDataExchange((CWnd*) _this, pDX);
  }

  internal static unsafe AFX_MSGMAP* AboutDlgGetMessageMap(CAboutDlg* _this)
  {
    return Module1.GetAboutDlgThisMessageMap();
  }

  /// <summary>
  /// The base exchange runs first, then controls 1007 and 1008 are bound to their member objects.
  /// </summary>
  internal static unsafe void MainDlgDoDataExchange(CSACalibratedRobotDlg* _this, CDataExchange* pDX)
  {
    Module1.DoDataExchange((CWnd*) _this, pDX);
    Module1.DDX_Control(pDX, 1007, &_this->m_control1007);
    Module1.DDX_Control(pDX, 1008, &_this->m_control1008);
  }

  internal static unsafe AFX_MSGMAP* MainDlgGetMessageMap(CSACalibratedRobotDlg* _this)
  {
    return Module1.GetMainDlgThisMessageMap();
  }

  internal static unsafe HICON__* MainDlgGetIcon(CSACalibratedRobotDlg* _this)
  {
    return (HICON__*) _this->m_hIcon;
  }

  /// <summary>
  /// Starts timer 1 with a 1000 ms period only when m_bStartTimer is nonzero. It returns 0 either
  /// way.
  /// </summary>
  internal static unsafe int MainDlgOnStartTimer(CSACalibratedRobotDlg* _this, uint wParam, int lParam)
  {
    if (_this->m_bStartTimer != 0)
      Module1.SetTimer((CWnd*) _this, 1U, 1000U, 0);
    return 0;
  }

  internal static unsafe void ObjectArrayDestruct(CObArrayOfCObject* _this)
  {
    Module1.ObArrayDestruct((CObArray*) _this);
  }

  /// <summary>
  /// Win32 CheckMenuItem returns the item's previous check state, or 0xFFFFFFFF if the item does
  /// not exist.
  /// </summary>
  internal static unsafe uint MenuCheckItem(CMenu* _this, uint nIDCheckItem, uint nCheck)
  {
    return CheckMenuItem(_this->m_hMenu, nIDCheckItem, nCheck);
  }

  internal static unsafe uint MenuGetState(CMenu* _this, uint nID, uint nFlags)
  {
    return GetMenuState(_this->m_hMenu, nID, nFlags);
  }

  /// <summary>
  /// Checks bounds like the other arrays and steps one 4-byte string slot per index.
  /// </summary>
  internal static unsafe ATL.CStringT* StringArrayElementAt(CStringArray* _this, int nIndex)
  {
    if (nIndex < 0 || nIndex >= _this->m_nSize)
      Module1.AfxThrowInvalidArgException();
    return (ATL.CStringT*) (*(int*) ((IntPtr) _this + 4) + (long) nIndex * 4L);
  }

  internal static unsafe int WndKillTimer(CWnd* _this, uint nIDEvent)
  {
    return KillTimer(_this->m_hWnd, nIDEvent);
  }

  internal static unsafe int DcDrawIcon(CDC* _this, int x, int y, HICON__* hIcon)
  {
    return DrawIcon(_this->m_hDC, x, y, hIcon);
  }

  /// <summary>
  /// Example: top 10 and bottom 50 give 40. An inverted rectangle gives a negative height.
  /// </summary>
  internal static unsafe int RectHeight(CRect* _this) => _this->bottom - _this->top;

  internal static unsafe int RectWidth(CRect* _this) => _this->right - _this->left;

  /// <summary>
  /// A null CDC pointer gives a null handle, so callers can pass a missing device context.
  /// </summary>
  internal static unsafe HDC__* DcGetSafeHdc(CDC* _this)
  {
    int num;
    if (_this == null)
      num = 0;
    else
      num = _this->m_hDC;
    return (HDC__*) num;
  }

  internal static unsafe int WndSendMessage(CWnd* _this, uint message, uint wParam, int lParam)
  {
    return SendMessage(_this->m_hWnd, message, wParam, lParam);
  }

  internal static unsafe int WndSendMessageForward(CWnd* _this, uint message, uint wParam, int lParam)
  {
    return Module1.WndSendMessage(_this, message, wParam, lParam);
  }

  internal static unsafe int WndIsIconic(CWnd* _this)
  {
    return IsIconic(_this->m_hWnd);
  }

  /// <summary>
  /// Win32 EnableMenuItem returns the previous state, or -1, which becomes 0xFFFFFFFF after the
  /// cast.
  /// </summary>
  internal static unsafe uint MenuEnableItem(CMenu* _this, uint nIDEnableItem, uint nEnable)
  {
    return (uint) EnableMenuItem(_this->m_hMenu, nIDEnableItem, nEnable);
  }

  /// <summary>
  /// Wraps the Win32 submenu handle in a CMenu through MenuFromHandle.
  /// </summary>
  internal static unsafe CMenu* MenuGetSubMenu(CMenu* _this, int nPos)
  {
    return Module1.MenuFromHandle(GetSubMenu(_this->m_hMenu, nPos));
  }

  internal static unsafe int MenuAppend(CMenu* _this, uint nFlags, uint nIDNewItem, ushort* lpszNewItem)
  {
    return AppendMenuW(_this->m_hMenu, nFlags, nIDNewItem, lpszNewItem);
  }

  internal static unsafe CMenu* WndGetSystemMenu(CWnd* _this, int bRevert)
  {
    return Module1.MenuFromHandle(GetSystemMenu(_this->m_hWnd, bRevert));
  }

  internal static unsafe int ComCriticalSectionTerm(ATL.CComCriticalSection* _this)
  {
    Module1.DeleteCriticalSection(&_this->m_sec);
    return 0;
  }

  internal static unsafe ATL.CAtlReleaseManagedClassFactories* ReleaseFactoriesConstruct(ATL.CAtlReleaseManagedClassFactories* _this) => _this;

  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool IsNativeStartupAllowed()
  {
    // Returns false only when the dllmain reason is 0 or 1 and the vcclrit reason is
    // uint.MaxValue. Example: reasons 1 and uint.MaxValue give false, while a dllmain reason of 2
    // gives true.
    return Module1.__native_dllmain_reason == uint.MaxValue || Module1.__native_vcclrit_reason != uint.MaxValue || Module1.__native_dllmain_reason != 1U && Module1.__native_dllmain_reason != 0U;
  }

  internal static void ThrowNestedModuleLoadException(Exception innerException, Exception nestedException)
  {
    throw new CrtImplementationDetails.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
  }

  internal static void ThrowModuleLoadException(string errorMessage)
  {
    throw new CrtImplementationDetails.ModuleLoadException(errorMessage);
  }

  internal static void ThrowModuleLoadException(string errorMessage, Exception innerException)
  {
    throw new CrtImplementationDetails.ModuleLoadException(errorMessage, innerException);
  }

  internal static void RegisterModuleUninitializer(EventHandler handler)
  {
    CrtImplementationDetails.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
  }

  [SecuritySafeCritical]
  internal static unsafe Guid ToGuid(_GUID* guid)
  {
    // Copies Data1 to Data3 and the eight Data4 bytes in index order into a managed Guid.
    return new Guid(guid->Data1, guid->Data2, guid->Data3, guid->Data4[0], guid->Data4[1], guid->Data4[2], guid->Data4[3], guid->Data4[4], guid->Data4[5], guid->Data4[6], guid->Data4[7]);
  }

  [SecuritySafeCritical]
  internal static unsafe int DefaultDomainCallback(void* cookie)
  {
    GC.KeepAlive(int.MaxValue);
    return 0;
  }

  [SecuritySafeCritical]
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool NeedsNativeInitialization() => Module1.DefaultDomainHasPerProcess() && !Module1.DefaultDomainInitializedPerProcess || Module1.DefaultDomainHasNative() && !Module1.DefaultDomainInitializedNative && Module1.__native_startup_state == __enative_startup_state.__uninitialized;

  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool GetInitializedFlag() => Module1.Initialized;

  /// <summary>
  /// These Reset methods put each startup flag or progress state back to its initial value.
  /// </summary>
  internal static void ResetStartupFlag() => Module1.bhq = 0;

  internal static void ResetProcessFlag() => Module1.bhg = 0;

  internal static void ResetUnloadFlag() => Module1.Uninitialized = false;

  internal static void ResetVtablesProgress() => Module1.InitializedVtables = CrtImplementationDetails.Progress.State.NotStarted;

  internal static void ResetNativeProgress() => Module1.InitializedNative = CrtImplementationDetails.Progress.State.NotStarted;

  internal static void ResetProcessProgress() => Module1.InitializedPerProcess = CrtImplementationDetails.Progress.State.NotStarted;

  internal static void ResetDomainProgress() => Module1.InitializedPerAppDomain = CrtImplementationDetails.Progress.State.NotStarted;

  [SecurityCritical]
  internal static unsafe void InitializeDefaultDomain(CrtImplementationDetails.LanguageSupport* _this)
  {
    // The error message is stored before the step runs, so while the step runs, ErrorMessage names
    // it.
    Module1.GcRootAssign(&_this->ErrorMessage, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
    Module1.DefaultDomainInitialize();
  }

  [DebuggerStepThrough]
  [SecurityCritical]
  internal static unsafe void InitializeUninitializer(CrtImplementationDetails.LanguageSupport* _this)
  {
    Module1.GcRootAssign(&_this->ErrorMessage, "The C++ module failed to load during registration for the unload events.\n");
    // Registers DomainUnload as a handler, with the matching message stored first.
    Module1.RegisterModuleUninitializer(new EventHandler(Module1.DomainUnload));
  }

  [SecurityCritical]
  internal static void ExitAppDomain() => Module1._app_exit_callback();

  [SecurityCritical]
  internal static unsafe int DomainExitCallback(void* cookie)
  {
    // The exit callbacks run first and the flag is cleared after. The C runtime shutdown runs only
    // when DefaultDomainInitializedNativeFromCCTOR shows this module started it. After shutdown
    // the startup state returns to uninitialized, so a later load can initialize again.
    Module1._exit_callback();
    Module1.DefaultDomainInitializedPerProcess = false;
    if (Module1.DefaultDomainInitializedNativeFromCCTOR)
    {
      Module1._cexit();
      Module1.__native_startup_state = __enative_startup_state.__uninitialized;
      Module1.DefaultDomainInitializedNativeFromCCTOR = false;
    }
    // Cleared in both branches, whether or not the C runtime shutdown ran.
    Module1.DefaultDomainInitializedNative = false;
    return 0;
  }
}
