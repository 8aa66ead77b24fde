/*
 * Defines the IDispatch-only event interface that a COM source calls with five parameterless
 * notifications, Copy, BeginCut, EndCut, BeginPaste and EndPaste, plus one parameterless delegate
 * type for each.
 */
namespace QuaneMex {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// As an IDispatch interface, calls arrive through Invoke by DispId, so the numbers 1 to 5, not
    /// declaration order, select the method.
    /// </summary>
    [ComImport(), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("26466EE1-9393-11D2-877C-00C04FB9C401")]
    public interface ISelectedLinesEvents {
        
        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Copy();
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void BeginCut();
        
        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void EndCut();
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void BeginPaste();
        
        [DispId(5)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void EndPaste();
    }

    /// <summary>
    /// ComVisible(false) keeps the delegate types out of COM; each has the empty signature of its
    /// matching event method.
    /// </summary>
    [ComVisible(false)]
    public delegate void ISelectedLinesEvents_BeginCutEventHandler();

    [ComVisible(false)]
    public delegate void ISelectedLinesEvents_BeginPasteEventHandler();

    [ComVisible(false)]
    public delegate void ISelectedLinesEvents_CopyEventHandler();

    [ComVisible(false)]
    public delegate void ISelectedLinesEvents_EndCutEventHandler();

    [ComVisible(false)]
    public delegate void ISelectedLinesEvents_EndPasteEventHandler();
}
