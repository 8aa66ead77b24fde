/*
 * Receives the Change, Delete and Replace calls that the COM source makes on ITPLineEvents and
 * passes each one to the delegate field of the same name when that field is set.
 */
namespace QuaneMex {
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class ITPLineEvents_SinkHelper : ITPLineEvents {
        /// <summary>
        /// ITPLineEvents_EventProvider sets one of these three per helper, so each helper it
        /// creates forwards only one event kind.
        /// </summary>
        public ITPLineEvents_ChangeEventHandler m_ChangeDelegate;
        public ITPLineEvents_DeleteEventHandler m_DeleteDelegate;
        public ITPLineEvents_ReplaceEventHandler m_ReplaceDelegate;
        /// <summary>
        /// Holds the Advise cookie that the provider stores here and later hands to Unadvise.
        /// </summary>
        public int m_dwCookie;

        public void Change() {
            if (this.m_ChangeDelegate != null) {
                this.m_ChangeDelegate();
                return;
            }
        }

        public void Delete() {
            if (this.m_DeleteDelegate != null) {
                this.m_DeleteDelegate();
                return;
            }
        }

        public void Replace() {
            if (this.m_ReplaceDelegate != null) {
                this.m_ReplaceDelegate();
                return;
            }
        }

        internal ITPLineEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_ChangeDelegate = null;
            this.m_DeleteDelegate = null;
            this.m_ReplaceDelegate = null;
        }
    }
}
