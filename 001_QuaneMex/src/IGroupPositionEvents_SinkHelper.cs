/*
 * Receives Change calls from the native connection point and forwards them to the stored delegate;
 * it does nothing while the delegate is null.
 */
namespace QuaneMex {
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class IGroupPositionEvents_SinkHelper: IGroupPositionEvents {
        public void Change() { 
            if (m_ChangeDelegate != null) {
                m_ChangeDelegate();
                return;
            }
        }
        
        public IGroupPositionEvents_ChangeEventHandler m_ChangeDelegate;
        
        /// <summary>
        /// Cookie returned by Advise, kept so the provider can Unadvise this exact sink.
        /// </summary>
        public int m_dwCookie;
        
        internal IGroupPositionEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_ChangeDelegate = null;
        }
    }
}
