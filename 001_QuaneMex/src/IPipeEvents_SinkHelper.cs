/*
 * Forwards IPipeEvents callbacks to .NET delegates: Receive passes its FREPipeStateConstants state
 * and untyped object payload along unchanged, and Unregister takes no arguments.
 */
namespace QuaneMex
{
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class IPipeEvents_SinkHelper : IPipeEvents
    {
        public IPipeEvents_ReceiveEventHandler m_ReceiveDelegate;
        public IPipeEvents_UnregisterEventHandler m_UnregisterDelegate;
        public int m_dwCookie;

        public void Receive(FREPipeStateConstants a, object b)
        {
            // With no handler assigned, the pipe event is discarded rather than raising an
            // exception, and the payload b is handed over without any cast or check.
            if (m_ReceiveDelegate != null)
            {
                m_ReceiveDelegate(a, b);
                return;
            }
        }

        public void Unregister()
        {
            if (m_UnregisterDelegate != null)
            {
                m_UnregisterDelegate();
                return;
            }
        }

        internal IPipeEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_ReceiveDelegate = null;
            m_UnregisterDelegate = null;
        }
    }
}
