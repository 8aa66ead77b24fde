/*
 * Handler type matching IPipeEvents.Receive: the pipe state plus the data as an IDispatch object,
 * hidden from COM.
 */
namespace QuaneMex;
[System.Runtime.InteropServices.ComVisible(false)]
public delegate void IPipeEvents_ReceiveEventHandler(FREPipeStateConstants State, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object Data);
