/*
 * Handler type matching IKARELProgramEvents.AttrChange; it receives Attr and is hidden from COM.
 */
namespace QuaneMex;
[System.Runtime.InteropServices.ComVisible(false)]
public delegate void IKARELProgramEvents_AttrChangeEventHandler(FREAttributeConstants Attr);
