/*
 * Forwards the Change and Delete calls of a COM event source to the matching delegate field, and
 * does nothing when that field is null; m_dwCookie keeps the Advise cookie that a later Unadvise
 * needs.
 */
namespace QuaneMex {
    /// <summary>
    /// With no class interface generated, COM reaches the object only through ITPLabelEvents.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class ITPLabelEvents_SinkHelper: ITPLabelEvents {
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
        
        public ITPLabelEvents_ChangeEventHandler m_ChangeDelegate;
        
        public ITPLabelEvents_DeleteEventHandler m_DeleteDelegate;
        
        public int m_dwCookie;
        
        internal ITPLabelEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_ChangeDelegate = null;
            this.m_DeleteDelegate = null;
        }
    }
}
