/*
 * Handler type matching the argument-less IKARELProgramEvents.Delete event; hidden from COM.
 */
namespace QuaneMex;
[System.Runtime.InteropServices.ComVisible(false)]
public delegate void IKARELProgramEvents_DeleteEventHandler();
