/*
 * Forwards IRobManProxyEvents calls to the matching public delegate field and skips any event
 * whose field is null; m_dwCookie is a plain public int that starts at zero.
 */
namespace QuaneMex
{
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class IRobManProxyEvents_SinkHelper : IRobManProxyEvents
    {
        public IRobManProxyEvents_TerminateRobotEventHandler m_TerminateRobotDelegate;
        public IRobManProxyEvents_ConnectEventHandler m_ConnectDelegate;
        public IRobManProxyEvents_DisconnectEventHandler m_DisconnectDelegate;
        public IRobManProxyEvents_ErrorEventHandler m_ErrorDelegate;
        public int m_dwCookie;
        /// <summary>
        /// Because a is passed by ref to the delegate, a value the handler writes to it goes back
        /// to the caller of TerminateRobot; with no handler the value returns unchanged.
        /// </summary>
        public void TerminateRobot(ref int a)
        {
            if (m_TerminateRobotDelegate != null)
                m_TerminateRobotDelegate(ref a);
        }
        public void Connect()
        {
            if (m_ConnectDelegate != null)
                m_ConnectDelegate();
        }
        public void Disconnect()
        {
            if (m_DisconnectDelegate != null)
                m_DisconnectDelegate();
        }
        public void Error(FRCRobotErrorInfo a)
        {
            if (m_ErrorDelegate != null)
                m_ErrorDelegate(a);
        }
        /// <summary>
        /// Only code in this assembly can construct it, and all four handlers start null.
        /// </summary>
        internal IRobManProxyEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_TerminateRobotDelegate = null;
            m_ConnectDelegate = null;
            m_DisconnectDelegate = null;
            m_ErrorDelegate = null;
        }
    }
}
