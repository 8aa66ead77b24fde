/*
 * Sink object that is advised on the connection point: Change forwards to the stored delegate when
 * one is set, and the cookie lets the provider Unadvise this exact registration.
 */
namespace QuaneMex {
    /// <summary>
    /// With ClassInterfaceType.None no class interface is generated, so COM callers reach this
    /// object only through IPositionEvents.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class IPositionEvents_SinkHelper: IPositionEvents {
        public void Change() { 
            if (m_ChangeDelegate != null) {
                m_ChangeDelegate();
                return;
            }
        }
        
        public IPositionEvents_ChangeEventHandler m_ChangeDelegate;
        
        public int m_dwCookie;
        
        /// <summary>
        /// Internal, so sinks can be created only inside this assembly.
        /// </summary>
        internal IPositionEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_ChangeDelegate = null;
        }
    }
}
