/*
 * Forwards Create, Change and Delete callbacks, each carrying one object argument, to the delegate
 * in the matching public field; a null field makes that callback a no-op.
 */
namespace QuaneMex {
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class ITPApplDataCollectionEvents_SinkHelper : ITPApplDataCollectionEvents {
        public ITPApplDataCollectionEvents_CreateEventHandler m_CreateDelegate;
        public ITPApplDataCollectionEvents_ChangeEventHandler m_ChangeDelegate;
        public ITPApplDataCollectionEvents_DeleteEventHandler m_DeleteDelegate;
        /// <summary>
        /// Connection cookie, 0 until assigned; Unadvise needs it to detach this sink.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// The argument reaches the handler unchanged, with no type check or conversion.
        /// </summary>
        public void Create(object a) {
            if (this.m_CreateDelegate != null) {
                this.m_CreateDelegate(a);
                return;
            }
        }

        public void Change(object a) {
            if (this.m_ChangeDelegate != null) {
                this.m_ChangeDelegate(a);
                return;
            }
        }

        public void Delete(object a) {
            if (this.m_DeleteDelegate != null) {
                this.m_DeleteDelegate(a);
                return;
            }
        }

        internal ITPApplDataCollectionEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_CreateDelegate = null;
            this.m_ChangeDelegate = null;
            this.m_DeleteDelegate = null;
        }
    }
}
