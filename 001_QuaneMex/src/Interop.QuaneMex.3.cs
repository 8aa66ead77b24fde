namespace QuaneMex {
    /// <summary>
    /// Receives the label Change and Delete notices through COM and passes each one to the delegate
    /// held for it. With no delegate set, the notice is dropped without error.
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
        
        /// <summary>
        /// Stays 0 until a connection is made. The code that connects the sink stores its
        /// connection cookie here so that the same connection can be found and closed later.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Internal, so sinks come only from this assembly. Both delegates start null, so a notice
        /// that arrives before a handler is attached does nothing.
        /// </summary>
        internal ITPLabelEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_ChangeDelegate = null;
            this.m_DeleteDelegate = null;
        }
    }
    
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class IAlarmNotify_SinkHelper: IAlarmNotify {
        /// <summary>
        /// The alarm payload is passed on as it arrives, with no type check or conversion, so the
        /// handler has to cast it itself.
        /// </summary>
        public void AlarmNotify(object a) { 
            if (m_AlarmNotifyDelegate != null) {
                // A handler that throws lets the exception leave this method and go back to the
                // COM caller that raised the notice.
                m_AlarmNotifyDelegate(a);
                return;
            }
        }
        
        public IAlarmNotify_AlarmNotifyEventHandler m_AlarmNotifyDelegate;
        
        public int m_dwCookie;
        
        internal IAlarmNotify_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_AlarmNotifyDelegate = null;
        }
    }
    
    /// <summary>
    /// Works the same way as the label sink, but for application data: each notice goes to its own
    /// delegate or is ignored when that delegate is null.
    /// </summary>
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
        
        public int m_dwCookie;
        
        internal ITPApplDataEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_ChangeDelegate = null;
            this.m_DeleteDelegate = null;
        }
    }
    
    /// <summary>
    /// Only one notice, Change, with no arguments, so the handler is told that a group position
    /// changed but not what the new value is.
    /// </summary>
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
        
        public int m_dwCookie;
        
        internal IGroupPositionEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_ChangeDelegate = null;
        }
    }
    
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
        
        internal IPositionEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_ChangeDelegate = null;
        }
    }
}
