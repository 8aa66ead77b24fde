/*
 * Declares the dispatch-only sink for change and deletion notices about one label. Parameterless
 * delegates of the same shape are declared alongside and kept out of COM.
 */
#pragma warning disable 1591

namespace QuaneMex
{
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.Guid("D81C9351-DCDB-11D0-A083-00A02436CF7E")]
    [global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface ITPLabelEvents
    {

        /// <summary>
        /// No argument identifies the label, so a handler relies on knowing which label's events it
        /// is connected to.
        /// </summary>
        [global::System.Runtime.InteropServices.PreserveSig()]
        [global::System.Runtime.InteropServices.DispId(1)]
        void Change();
        
        [global::System.Runtime.InteropServices.PreserveSig()]
        [global::System.Runtime.InteropServices.DispId(2)]
        void Delete();
    }
    
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void ITPLabelEvents_ChangeEventHandler();
    
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void ITPLabelEvents_DeleteEventHandler();
}

#pragma warning restore 1591
