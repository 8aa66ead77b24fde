/*
 * Declares the dispatch-only sink for system-position change and comment-change notifications,
 * each carrying the 16-bit number of the affected group. Delegates of the same shape are declared
 * alongside and kept out of COM.
 */
#pragma warning disable 1591

namespace QuaneMex
{
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.Guid("3AC7EA79-381C-11D1-B6FE-00C04FB9E76B")]
    [global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface ISysPositionEvents
    {
        
        /// <summary>
        /// GroupNum arrives as a short, the same type ISysPosition.get_Group takes, so a handler
        /// can pass it straight back to fetch the affected group.
        /// </summary>
        [global::System.Runtime.InteropServices.PreserveSig()]
        [global::System.Runtime.InteropServices.DispId(1)]
        void Change(short GroupNum);

        [global::System.Runtime.InteropServices.PreserveSig()]
        [global::System.Runtime.InteropServices.DispId(2)]
        void CommentChange(short GroupNum);
    }
    
    /// <summary>
    /// ComVisible(false) keeps the delegate out of the type library. Its parameter must stay a
    /// short to match the sink method it mirrors.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void ISysPositionEvents_ChangeEventHandler(short GroupNum);
    
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void ISysPositionEvents_CommentChangeEventHandler(short GroupNum);
}

#pragma warning restore 1591
