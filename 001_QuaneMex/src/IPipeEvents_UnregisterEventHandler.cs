/*
 * Handler type matching the argument-less IPipeEvents.Unregister event; hidden from COM.
 */
namespace QuaneMex;
[System.Runtime.InteropServices.ComVisible(false)]
public delegate void IPipeEvents_UnregisterEventHandler();
