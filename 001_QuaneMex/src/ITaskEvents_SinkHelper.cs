/*
 * Passes each Change call from the COM source, with its FREStatusTypeConstants value, to
 * m_ChangeDelegate when one is set, and keeps the Advise cookie in m_dwCookie.
 */
namespace QuaneMex {
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class ITaskEvents_SinkHelper : ITaskEvents {
        public ITaskEvents_ChangeEventHandler m_ChangeDelegate;
        public int m_dwCookie;

        public void Change(FREStatusTypeConstants a) {
            if (this.m_ChangeDelegate != null) {
                this.m_ChangeDelegate(a);
                return;
            }
        }

        internal ITaskEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_ChangeDelegate = null;
        }
    }
}
