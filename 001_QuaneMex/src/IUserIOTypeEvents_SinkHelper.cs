/*
 * Passes IUserIOTypeEvents Delete callbacks on to the single delegate in m_DeleteDelegate, calling
 * it synchronously when set and ignoring the event when it is null; the internal constructor
 * starts that field at null and m_dwCookie at zero.
 */
#pragma warning disable CS1591

namespace QuaneMex
{
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///Helper class containing Invoke methods for synchronous events.
    ///</summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class IUserIOTypeEvents_SinkHelper : QuaneMex.IUserIOTypeEvents {
        
        public QuaneMex.IUserIOTypeEvents_DeleteEventHandler m_DeleteDelegate;
        
        public int m_dwCookie;
        
        internal IUserIOTypeEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_DeleteDelegate = null;
        }
        
        /// <summary>
        ///Synchronous handler for Delete events.
        ///</summary>
        public void Delete() {
            // Delete has no arguments, so the handler is told only that a deletion occurred.
            if ((this.m_DeleteDelegate != null)) {
                this.m_DeleteDelegate();
            }
        }
    }
}
