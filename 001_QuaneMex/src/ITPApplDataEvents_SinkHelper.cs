/*
 * Sink object advised on ITPApplDataEvents_EventProvider's connection point: Change and Delete
 * calls from the COM source invoke whichever delegate the provider stored, and a null delegate
 * means the call is ignored.
 */
namespace QuaneMex {
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class ITPApplDataEvents_SinkHelper: ITPApplDataEvents {
        public void Change() { 
            if (m_ChangeDelegate != null) {
                m_ChangeDelegate();
                return;
            }
        }
        
        public void Delete() { 
            if (m_DeleteDelegate != null) {
                m_DeleteDelegate();
                return;
            }
        }
        
        public ITPApplDataEvents_ChangeEventHandler m_ChangeDelegate;
        
        public ITPApplDataEvents_DeleteEventHandler m_DeleteDelegate;
        
        /// <summary>
        /// Set by the provider from Advise's out value and passed back to Unadvise on removal.
        /// </summary>
        public int m_dwCookie;
        
        internal ITPApplDataEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_ChangeDelegate = null;
            this.m_DeleteDelegate = null;
        }
    }
}
