/*
 * Declares the sink interface a client implements to receive change and comment-change
 * notifications from a group position. It comes with two parameterless delegate types of matching
 * shape.
 */
#pragma warning disable 1591

namespace QuaneMex
{
    /// <summary>
    /// Outgoing event interface. InterfaceIsIDispatch makes it dispatch-only, so the server calls these
    /// by DispId, not by vtable slot.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.Guid("6EA7D4AD-381C-11D1-B6FE-00C04FB9E76B")]
    [global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface ISysGroupPositionEvents
    {
        
        [global::System.Runtime.InteropServices.PreserveSig()]
        [global::System.Runtime.InteropServices.DispId(1)]
        void Change();

        [global::System.Runtime.InteropServices.PreserveSig()]
        [global::System.Runtime.InteropServices.DispId(2)]
        void CommentChange();
    }
    
    /// <summary>
    /// ComVisible(false) keeps these delegates out of the type library. Each has the same empty
    /// parameter list as the sink method of the same name, and that match must be kept.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void ISysGroupPositionEvents_ChangeEventHandler();
    
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void ISysGroupPositionEvents_CommentChangeEventHandler();
}

#pragma warning restore 1591
