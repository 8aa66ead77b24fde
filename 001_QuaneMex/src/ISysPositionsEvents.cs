/*
 * Declares the dispatch-only sink for change and comment-change notifications from a positions
 * collection. Each call carries an int Id and a short group number, and the delegates below mirror
 * those two parameters.
 */
#pragma warning disable 1591

namespace QuaneMex
{
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.Guid("94F57CE7-381B-11D1-B6FE-00C04FB9E76B")]
    [global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface ISysPositionsEvents
    {
        
        /// <summary>
        /// Both events pass Id first and then GroupNum. Dispatch arguments are matched by position,
        /// so swapping them in a declaration would feed each value into the wrong parameter.
        /// </summary>
        [global::System.Runtime.InteropServices.PreserveSig()]
        [global::System.Runtime.InteropServices.DispId(1)]
        void Change(int Id, short GroupNum);

        [global::System.Runtime.InteropServices.PreserveSig()]
        [global::System.Runtime.InteropServices.DispId(2)]
        void CommentChange(int Id, short GroupNum);
    }
    
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void ISysPositionsEvents_ChangeEventHandler(int Id, short GroupNum);
    
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void ISysPositionsEvents_CommentChangeEventHandler(int Id, short GroupNum);
}

#pragma warning restore 1591
