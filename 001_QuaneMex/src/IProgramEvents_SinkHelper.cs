/*
 * Receives IProgramEvents calls and hands each one to the matching public delegate field; a null
 * field turns that event into a no-op.
 */
namespace QuaneMex
{
    /// <summary>
    /// ClassInterfaceType.None exposes only the implemented IProgramEvents interface to COM, and
    /// FHidden marks the type as hidden in type library browsers.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class IProgramEvents_SinkHelper : IProgramEvents
    {
        public IProgramEvents_DeleteEventHandler m_DeleteDelegate;
        public IProgramEvents_AttrChangeEventHandler m_AttrChangeDelegate;
        public IProgramEvents_RefreshEventHandler m_RefreshDelegate;
        public IProgramEvents_RefreshVarsEventHandler m_RefreshVarsDelegate;
        public int m_dwCookie;
        public void Delete()
        {
            if (m_DeleteDelegate != null) m_DeleteDelegate();
        }
        public void AttrChange(FREAttributeConstants a)
        {
            if (m_AttrChangeDelegate != null) m_AttrChangeDelegate(a);
        }
        public void Refresh()
        {
            if (m_RefreshDelegate != null) m_RefreshDelegate();
        }
        public void RefreshVars()
        {
            if (m_RefreshVarsDelegate != null) m_RefreshVarsDelegate();
        }
        /// <summary>
        /// Internal, so only this assembly can create the helper; it starts with no handlers and a
        /// zero cookie.
        /// </summary>
        internal IProgramEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_DeleteDelegate = null;
            m_AttrChangeDelegate = null;
            m_RefreshDelegate = null;
            m_RefreshVarsDelegate = null;
        }
    }
}
