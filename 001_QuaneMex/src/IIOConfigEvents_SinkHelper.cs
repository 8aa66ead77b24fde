/*
 * Sink object that a connection point calls for the Delete event. It forwards the call to the
 * stored delegate and ignores it while none is set.
 */
namespace QuaneMex
{
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class IIOConfigEvents_SinkHelper : IIOConfigEvents
    {
        public IIOConfigEvents_DeleteEventHandler m_DeleteDelegate;
        /// <summary>
        /// Holds the Advise cookie needed to unadvise this sink.
        /// </summary>
        public int m_dwCookie;

        public void Delete()
        {
            if (this.m_DeleteDelegate != null)
            {
                this.m_DeleteDelegate();
            }
        }

        internal IIOConfigEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_DeleteDelegate = null;
        }
    }
}
