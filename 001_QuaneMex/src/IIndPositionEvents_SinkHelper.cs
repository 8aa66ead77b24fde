/*
 * Forwards each Change notification that carries a short argument to one managed delegate, passing
 * the value through unchanged.
 */
namespace QuaneMex
{
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class IIndPositionEvents_SinkHelper : IIndPositionEvents
    {
        public IIndPositionEvents_ChangeEventHandler m_ChangeDelegate;
        /// <summary>
        /// Holds the registration cookie for this sink; the constructor resets it to 0.
        /// </summary>
        public int m_dwCookie;

        public void Change(short a)
        {
            if (this.m_ChangeDelegate != null)
            {
                this.m_ChangeDelegate(a);
            }
        }

        internal IIndPositionEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_ChangeDelegate = null;
        }
    }
}
