/*
 * Receives AlarmNotify calls from a COM connection point and passes the alarm object to the stored
 * delegate; it does nothing when no delegate is set.
 */
namespace QuaneMex {
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class IAlarmNotify_SinkHelper: IAlarmNotify {
        public void AlarmNotify(object a) { 
            if (m_AlarmNotifyDelegate != null) {
                m_AlarmNotifyDelegate(a);
                return;
            }
        }
        
        public IAlarmNotify_AlarmNotifyEventHandler m_AlarmNotifyDelegate;
        
        /// <summary>
        /// Cookie returned by Advise. IAlarmNotify_EventProvider passes it to Unadvise when it
        /// removes this helper.
        /// </summary>
        public int m_dwCookie;
        
        internal IAlarmNotify_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_AlarmNotifyDelegate = null;
        }
    }
}
