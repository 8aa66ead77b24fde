/*
 * Dispatch source interface for proxy events: connect, disconnect, error with an error-info
 * object, and a hidden TerminateRobot, with one delegate for each.
 */
namespace QuaneMex {
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    [Guid("53D6E5D3-F5E2-11D3-9F35-00500409FF06")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IRobManProxyEvents {
        /// <summary>
        /// Answer is passed by reference, so the handler can write a value back to the caller; the
        /// member is also hidden in the type library.
        /// </summary>
        [PreserveSig]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(4)]
        void TerminateRobot(ref int Answer);

        [PreserveSig]
        [DispId(1)]
        void Connect();

        [PreserveSig]
        [DispId(2)]
        void Disconnect();

        [PreserveSig]
        [DispId(3)]
        void Error([MarshalAs(UnmanagedType.Interface)] FRCRobotErrorInfo Error);
    }

    [ComVisible(false)]
    public delegate void IRobManProxyEvents_ConnectEventHandler();

    [ComVisible(false)]
    public delegate void IRobManProxyEvents_DisconnectEventHandler();

    [ComVisible(false)]
    public delegate void IRobManProxyEvents_ErrorEventHandler([MarshalAs(UnmanagedType.Interface)] FRCRobotErrorInfo Error);

    /// <summary>
    /// Keeps ref int, so a .NET handler can set Answer.
    /// </summary>
    [ComVisible(false)]
    public delegate void IRobManProxyEvents_TerminateRobotEventHandler(ref int Answer);
}
