/*
 * Declares the three connection events and a delegate type for each; the delegates are marked not
 * visible to COM.
 */
namespace QuaneMex {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Dispatch-only source interface (InterfaceIsIDispatch) for connection events. PreserveSig on each
    /// member means the runtime makes no HRESULT-to-exception conversion on these callbacks.
    /// </summary>
    [ComImport(), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable), Guid("52A6CF60-4732-11D2-8738-00C04F98D092"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IRobotEvents {
        
        /// <summary>
        /// PreserveSig is applied here through MethodImpl, together with InternalCall, not through
        /// a separate PreserveSig attribute.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Connect();
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Disconnect();
        
        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Error([MarshalAs(UnmanagedType.Interface)] FRCRobotErrorInfo Error);
    }

    [ComVisible(false)]
    public delegate void IRobotEvents_ConnectEventHandler();

    [ComVisible(false)]
    public delegate void IRobotEvents_DisconnectEventHandler();

    /// <summary>
    /// Carries the error-info object to .NET handlers as an interface pointer.
    /// </summary>
    [ComVisible(false)]
    public delegate void IRobotEvents_ErrorEventHandler([MarshalAs(UnmanagedType.Interface)] FRCRobotErrorInfo Error);
}
