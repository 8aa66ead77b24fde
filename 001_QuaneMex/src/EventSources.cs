/*
 * Declares the dispatch source interfaces whose calls arrive from COM objects. For every source
 * method it also declares a delegate with the same parameters, named Source_MethodEventHandler,
 * which is the type a managed handler takes. ITaskEvents, ITasksEvents, IUserIOTypeEvents and
 * IUserIOSignalsEvents are ComImport dispinterfaces. IVarEvents is a plain managed interface, and
 * the variable collection's events appear here only as delegates.
 */
namespace QuaneMex
{
    using System.Runtime.InteropServices;

    // Source interfaces and delegates that the sink helpers and event providers use. The Guids
    // are the connection point ids that the event providers look up; the members are those the
    // sink helpers implement.

    [ComImport]
    [Guid("F22A6948-A310-11D1-B77A-00C04FBBE42A")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface ITaskEvents
    {
        [PreserveSig]
        void Change(FREStatusTypeConstants StatusType);
    }

    /// <summary>
    /// Each delegate mirrors its source method's parameters exactly, so the arguments of an
    /// incoming call can be passed on unchanged.
    /// </summary>
    [ComVisible(false)]
    public delegate void ITaskEvents_ChangeEventHandler(FREStatusTypeConstants StatusType);

    [ComImport]
    [Guid("48F075F8-4626-11D1-B745-00C04FBBE42A")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface ITasksEvents
    {
        [PreserveSig]
        void Change(FREStatusTypeConstants StatusType, [MarshalAs(UnmanagedType.Interface)] FRCTask Task);
    }

    [ComVisible(false)]
    public delegate void ITasksEvents_ChangeEventHandler(FREStatusTypeConstants StatusType, [MarshalAs(UnmanagedType.Interface)] FRCTask Task);

    [ComImport]
    [Guid("95741D17-F9F1-11D0-B6EE-00C04FB9E76B")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface IUserIOTypeEvents
    {
        /// <summary>
        /// The only event of this source, with no arguments; IUserIOTypeEvents_DeleteEventHandler
        /// matches it.
        /// </summary>
        [PreserveSig]
        void Delete();
    }

    [ComVisible(false)]
    public delegate void IUserIOTypeEvents_DeleteEventHandler();

    [ComImport]
    [Guid("C240AAA1-F86F-11D0-A093-00A02436CF7E")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface IUserIOSignalsEvents
    {
        /// <summary>
        /// Create and Delete receive the signal as an interface pointer typed FRCUserIOSignal,
        /// while Change, Simulate and Unsimulate below receive it untyped.
        /// </summary>
        [PreserveSig]
        void Create([MarshalAs(UnmanagedType.Interface)] FRCUserIOSignal IOSignal);

        [PreserveSig]
        void Delete([MarshalAs(UnmanagedType.Interface)] FRCUserIOSignal IOSignal);

        /// <summary>
        /// The only signal-collection event that carries no signal.
        /// </summary>
        [PreserveSig]
        void Refresh();

        /// <summary>
        /// UnmanagedType.Struct on an object parameter marshals it as a VARIANT, so the handler
        /// gets a boxed value or object and must test its type.
        /// </summary>
        [PreserveSig]
        void Change([MarshalAs(UnmanagedType.Struct)] object IOSignal);

        [PreserveSig]
        void Simulate([MarshalAs(UnmanagedType.Struct)] object IOSignal);

        [PreserveSig]
        void Unsimulate([MarshalAs(UnmanagedType.Struct)] object IOSignal);
    }

    [ComVisible(false)]
    public delegate void IUserIOSignalsEvents_CreateEventHandler([MarshalAs(UnmanagedType.Interface)] FRCUserIOSignal IOSignal);

    [ComVisible(false)]
    public delegate void IUserIOSignalsEvents_DeleteEventHandler([MarshalAs(UnmanagedType.Interface)] FRCUserIOSignal IOSignal);

    [ComVisible(false)]
    public delegate void IUserIOSignalsEvents_RefreshEventHandler();

    [ComVisible(false)]
    public delegate void IUserIOSignalsEvents_ChangeEventHandler([MarshalAs(UnmanagedType.Struct)] object IOSignal);

    [ComVisible(false)]
    public delegate void IUserIOSignalsEvents_SimulateEventHandler([MarshalAs(UnmanagedType.Struct)] object IOSignal);

    [ComVisible(false)]
    public delegate void IUserIOSignalsEvents_UnsimulateEventHandler([MarshalAs(UnmanagedType.Struct)] object IOSignal);

    /// <summary>
    /// Variable events, as IVarEvents_SinkHelper receives them. No Guid for this interface
    /// appears in the type library declarations, so it is not a ComImport interface.
    /// </summary>
    public interface IVarEvents
    {
        /// <summary>
        /// Same four event names as the IVarEvents_ delegates below; the variable collection's
        /// delegates add Create and Realloc.
        /// </summary>
        void Delete();

        void Change();

        void Rename();

        void CommentChange();
    }

    [ComVisible(false)]
    public delegate void IVarEvents_DeleteEventHandler();

    [ComVisible(false)]
    public delegate void IVarEvents_ChangeEventHandler();

    [ComVisible(false)]
    public delegate void IVarEvents_RenameEventHandler();

    [ComVisible(false)]
    public delegate void IVarEvents_CommentChangeEventHandler();

    // The variable collection's events: IVarsEvents_EventProvider stores these handlers. Their
    // arguments appear nowhere in the declarations, so the delegates take none.

    [ComVisible(false)]
    public delegate void IVarsEvents_CreateEventHandler();

    [ComVisible(false)]
    public delegate void IVarsEvents_DeleteEventHandler();

    [ComVisible(false)]
    public delegate void IVarsEvents_ChangeEventHandler();

    [ComVisible(false)]
    public delegate void IVarsEvents_RenameEventHandler();

    /// <summary>
    /// Realloc and Create have no method in IVarEvents; they appear only among the collection's
    /// delegates.
    /// </summary>
    [ComVisible(false)]
    public delegate void IVarsEvents_ReallocEventHandler();

    [ComVisible(false)]
    public delegate void IVarsEvents_CommentChangeEventHandler();
}
