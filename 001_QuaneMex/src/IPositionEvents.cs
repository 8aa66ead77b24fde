namespace QuaneMex {
    using System.Runtime.InteropServices;

    [Guid("D6219FE0-87A0-11D1-B765-00C04FBBE42A")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPositionEvents {
        /// <summary>
        /// PreserveSig on event sink methods keeps them as void dispatch calls with no HRESULT
        /// rewriting; the DispIds must match the source interface the controller fires.
        /// </summary>
        [PreserveSig]
        [DispId(1)]
        void Change();
    }

    /// <summary>
    /// ComVisible(false) keeps this delegate out of the exported type library; it is only the
    /// managed shape for event subscriptions.
    /// </summary>
    [ComVisible(false)]
    public delegate void IPositionEvents_ChangeEventHandler();
}
