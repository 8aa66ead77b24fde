/*
 * Dispatch-only source interface with nine events about a program collection: create, delete,
 * attribute change, select, rename, two subtype changes, refresh and variable refresh. All but
 * Select get the affected program. SubTypeChange gets an FRCTPProgram, while SubTypeChange2 and
 * the others get an IProgram. Each event has a matching delegate, which is marked not visible to
 * COM.
 */
namespace QuaneMex {
    using System.Runtime.InteropServices;

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("BB944831-DB7C-11D0-A083-00A02436CF7E")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface IProgramsEvents {
        /// <summary>
        /// PreserveSig on each member stops HRESULT-to-exception conversion on these callbacks.
        /// </summary>
        [PreserveSig]
        [DispId(1)]
        void Create([MarshalAs(UnmanagedType.Interface)] IProgram Program);

        [PreserveSig]
        [DispId(2)]
        void Delete([MarshalAs(UnmanagedType.Interface)] IProgram Program);

        /// <summary>
        /// Passes both the program and the attribute constant that changed.
        /// </summary>
        [PreserveSig]
        [DispId(3)]
        void AttrChange(
            [MarshalAs(UnmanagedType.Interface)] IProgram Program,
            FREAttributeConstants Attr);

        /// <summary>
        /// The only event here with no arguments.
        /// </summary>
        [PreserveSig]
        [DispId(4)]
        void Select();

        [PreserveSig]
        [DispId(5)]
        void Rename([MarshalAs(UnmanagedType.Interface)] IProgram Program);

        /// <summary>
        /// Unlike the other events it takes an FRCTPProgram, not an IProgram.
        /// </summary>
        [PreserveSig]
        [DispId(6)]
        void SubTypeChange(
            [MarshalAs(UnmanagedType.Interface)] FRCTPProgram Program);

        [PreserveSig]
        [DispId(7)]
        void Refresh([MarshalAs(UnmanagedType.Interface)] IProgram Program);

        [PreserveSig]
        [DispId(8)]
        void RefreshVars([MarshalAs(UnmanagedType.Interface)] IProgram Program);

        /// <summary>
        /// A second subtype event, with the argument typed as IProgram.
        /// </summary>
        [PreserveSig]
        [DispId(9)]
        void SubTypeChange2([MarshalAs(UnmanagedType.Interface)] IProgram Program);
    }

    /// <summary>
    /// The AttrChange handler, with the same two arguments.
    /// </summary>
    [ComVisible(false)]
    public delegate void IProgramsEvents_AttrChangeEventHandler(
        [MarshalAs(UnmanagedType.Interface)] IProgram Program,
        FREAttributeConstants Attr);

    [ComVisible(false)]
    public delegate void IProgramsEvents_CreateEventHandler([MarshalAs(
        UnmanagedType.Interface)] IProgram Program);

    [ComVisible(false)]
    public delegate void IProgramsEvents_DeleteEventHandler([MarshalAs(
        UnmanagedType.Interface)] IProgram Program);

    [ComVisible(false)]
    public delegate void IProgramsEvents_RefreshEventHandler([MarshalAs(
        UnmanagedType.Interface)] IProgram Program);

    [ComVisible(false)]
    public delegate void IProgramsEvents_RefreshVarsEventHandler([MarshalAs(
        UnmanagedType.Interface)] IProgram Program);

    [ComVisible(false)]
    public delegate void IProgramsEvents_RenameEventHandler([MarshalAs(
        UnmanagedType.Interface)] IProgram Program);

    [ComVisible(false)]
    public delegate void IProgramsEvents_SelectEventHandler();

    /// <summary>
    /// Matches SubTypeChange2, so its argument is IProgram and not FRCTPProgram.
    /// </summary>
    [ComVisible(false)]
    public delegate void IProgramsEvents_SubTypeChange2EventHandler([
        MarshalAs(UnmanagedType.Interface)] IProgram Program);

    /// <summary>
    /// Matches SubTypeChange, so its argument is FRCTPProgram.
    /// </summary>
    [ComVisible(false)]
    public delegate void IProgramsEvents_SubTypeChangeEventHandler([MarshalAs(
        UnmanagedType.Interface)] FRCTPProgram Program);
}
