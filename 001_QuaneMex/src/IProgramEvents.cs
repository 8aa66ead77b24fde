/*
 * Dispatch-only source interface for the four program events, plus one delegate type per event
 * with a matching signature.
 */
namespace QuaneMex {
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    [Guid("18254511-DC4C-11D0-A083-00A02436CF7E")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IProgramEvents {
        /// <summary>
        /// PreserveSig keeps these callbacks as plain void calls with no HRESULT-to-exception
        /// conversion.
        /// </summary>
        [PreserveSig]
        [DispId(1)]
        void Delete();

        [PreserveSig]
        [DispId(2)]
        void AttrChange(FREAttributeConstants Attr);

        [PreserveSig]
        [DispId(3)]
        void Refresh();

        [PreserveSig]
        [DispId(4)]
        void RefreshVars();
    }

    /// <summary>
    /// Not exposed to COM; it only carries the AttrChange argument to .NET handlers.
    /// </summary>
    [ComVisible(false)]
    public delegate void IProgramEvents_AttrChangeEventHandler(FREAttributeConstants Attr);

    [ComVisible(false)]
    public delegate void IProgramEvents_DeleteEventHandler();

    [ComVisible(false)]
    public delegate void IProgramEvents_RefreshEventHandler();

    [ComVisible(false)]
    public delegate void IProgramEvents_RefreshVarsEventHandler();
}
