/*
 * Sink object that a COM connection point calls for ICurGroupPositionEvents. Change invokes the
 * stored delegate when one is set.
 */
namespace QuaneMex {
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class ICurGroupPositionEvents_SinkHelper : ICurGroupPositionEvents {
        public ICurGroupPositionEvents_ChangeEventHandler m_ChangeDelegate;
        /// <summary>
        /// Connection cookie used for Unadvise. It stays 0 until a cookie is assigned.
        /// </summary>
        public int m_dwCookie;

        public void Change() {
            if (this.m_ChangeDelegate != null) {
                this.m_ChangeDelegate();
                return;
            }
        }

        internal ICurGroupPositionEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_ChangeDelegate = null;
        }
    }
}
