/*
 * Handler type matching IIndPositionEvents.Change; it receives GroupNum and is hidden from COM.
 */
namespace QuaneMex;
[System.Runtime.InteropServices.ComVisible(false)]
public delegate void IIndPositionEvents_ChangeEventHandler(short GroupNum);
