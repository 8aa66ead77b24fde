/*
 * Handler type matching IPipesEvents.Register; it receives the FRCPipe and is hidden from COM.
 */
namespace QuaneMex;
[System.Runtime.InteropServices.ComVisible(false)]
public delegate void IPipesEvents_RegisterEventHandler([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] FRCPipe Pipe);
