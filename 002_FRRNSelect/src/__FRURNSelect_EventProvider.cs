/*
 * Lets event sinks attach to a COM object's event source: the constructor keeps the object's
 * connection point container, Init looks up one connection point and starts an empty sink list,
 * and Dispose runs Finalize.
 */
namespace FRRNSelect
{
    internal sealed partial class __FRURNSelect_EventProvider : __FRURNSelect_Event, System.IDisposable
    {
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Stays null until Init runs.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint cp = null;
            System.Guid __uuid_of_src = new System.Guid(new byte[] { 15, 35, 127, 152, 168, 215, 181, 77, 164, 239, 147, 207, 208, 161, 107, 123 });
            // The connection point is looked up by interface ID.
            m_ConnectionPointContainer.FindConnectionPoint(ref __uuid_of_src, out cp);
            m_ConnectionPoint = cp;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        public __FRURNSelect_EventProvider(object pUnk)
        {
            // The cast throws InvalidCastException if pUnk lacks IConnectionPointContainer.
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)pUnk;
        }
        public void Dispose()
        {
            Finalize();
            // The finalizer is suppressed, so the garbage collector won't repeat the cleanup.
            System.GC.SuppressFinalize(this);
        }
    }
}
