/*
 * Handler type matching IIndGroupPositionEvents.Change: no arguments, and hidden from COM.
 */
namespace QuaneMex;
[System.Runtime.InteropServices.ComVisible(false)]
public delegate void IIndGroupPositionEvents_ChangeEventHandler();
