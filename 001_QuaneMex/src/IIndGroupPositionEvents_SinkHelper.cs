/*
 * Wraps a parameterless COM event callback as an object that forwards each Change notification to
 * a managed delegate, but only when one is set.
 */
namespace QuaneMex {
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class IIndGroupPositionEvents_SinkHelper : IIndGroupPositionEvents {
        /// <summary>
        /// Stays null until a subscriber assigns it, and until then Change does nothing.
        /// </summary>
        public IIndGroupPositionEvents_ChangeEventHandler m_ChangeDelegate;
        public int m_dwCookie;

        public void Change() {
            if (this.m_ChangeDelegate != null) {
                this.m_ChangeDelegate();
                return;
            }
        }

        internal IIndGroupPositionEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_ChangeDelegate = null;
        }
    }
}
