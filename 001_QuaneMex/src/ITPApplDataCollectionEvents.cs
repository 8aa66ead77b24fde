/*
 * Declares the dispatch-only sink for creation, change and deletion notices from an application
 * data collection. Each notice passes the affected item as an IDispatch object. The three
 * delegates mirror those signatures and are kept out of COM.
 */
#pragma warning disable 1591

namespace QuaneMex
{
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.Guid("A7E095A1-DCDE-11D0-A083-00A02436CF7E")]
    [global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface ITPApplDataCollectionEvents
    {

        /// <summary>
        /// The server calls sink methods by DispId, so delivery of these three events is keyed to
        /// ids 1, 2 and 3. Renumbering one would route its notices elsewhere.
        /// </summary>
        [global::System.Runtime.InteropServices.PreserveSig()]
        [global::System.Runtime.InteropServices.DispId(1)]
        void Create([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ApplData);
        
        [global::System.Runtime.InteropServices.PreserveSig()]
        [global::System.Runtime.InteropServices.DispId(2)]
        void Change([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ApplData);
        
        [global::System.Runtime.InteropServices.PreserveSig()]
        [global::System.Runtime.InteropServices.DispId(3)]
        void Delete([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ApplData);
    }
    
    /// <summary>
    /// Each delegate carries the same ApplData parameter, including its IDispatch marshaling, as
    /// the sink method it mirrors.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void ITPApplDataCollectionEvents_CreateEventHandler([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ApplData);
    
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void ITPApplDataCollectionEvents_ChangeEventHandler([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ApplData);
    
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void ITPApplDataCollectionEvents_DeleteEventHandler([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ApplData);
}

#pragma warning restore 1591
