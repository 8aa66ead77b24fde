/*
 * Create, Change and Delete each pass their FRCTPLabel argument to their own public delegate
 * field, and do nothing while that field is null.
 */
namespace QuaneMex
{
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class ITPLabelsEvents_SinkHelper : ITPLabelsEvents
    {
        public ITPLabelsEvents_CreateEventHandler m_CreateDelegate;
        public ITPLabelsEvents_ChangeEventHandler m_ChangeDelegate;
        public ITPLabelsEvents_DeleteEventHandler m_DeleteDelegate;
        public int m_dwCookie;
        public void Create(FRCTPLabel a)
        {
            if (m_CreateDelegate != null) m_CreateDelegate(a);
        }
        public void Change(FRCTPLabel a)
        {
            if (m_ChangeDelegate != null) m_ChangeDelegate(a);
        }
        public void Delete(FRCTPLabel a)
        {
            if (m_DeleteDelegate != null) m_DeleteDelegate(a);
        }
        /// <summary>
        /// The internal constructor leaves every handler null and the cookie at zero, so no label
        /// event is forwarded until a delegate field is assigned.
        /// </summary>
        internal ITPLabelsEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_CreateDelegate = null;
            m_ChangeDelegate = null;
            m_DeleteDelegate = null;
        }
    }
}
