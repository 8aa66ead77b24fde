/*
 * Declares the dispatch-only sink a client implements to hear that a single application data item
 * changed or was deleted. Parameterless delegates of matching shape are declared alongside.
 */
#pragma warning disable 1591

namespace QuaneMex
{
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.Guid("9728B471-DCE0-11D0-A083-00A02436CF7E")]
    [global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface ITPApplDataEvents
    {

        /// <summary>
        /// Neither event passes an argument, so a handler learns which item fired only from which
        /// object's events it is connected to.
        /// </summary>
        [global::System.Runtime.InteropServices.PreserveSig()]
        [global::System.Runtime.InteropServices.DispId(1)]
        void Change();

        [global::System.Runtime.InteropServices.PreserveSig()]
        [global::System.Runtime.InteropServices.DispId(2)]
        void Delete();
    }
    
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void ITPApplDataEvents_ChangeEventHandler();
    
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void ITPApplDataEvents_DeleteEventHandler();
}

#pragma warning restore 1591
