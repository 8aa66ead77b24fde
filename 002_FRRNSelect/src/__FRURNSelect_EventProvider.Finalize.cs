#pragma warning disable CS0465
namespace FRRNSelect
{
    internal sealed partial class __FRURNSelect_EventProvider
    {
        /// <summary>
        /// Unadvises every sink still listed and releases the connection point. Dispose calls it.
        /// </summary>
        public void Finalize()
        {
            lock (this)
            {
                try
                {
                    if (m_ConnectionPoint != null)
                    {
                        // An exception from any Unadvise ends the loop, and the empty catch
                        // swallows it, so the later sinks are not unadvised and the release is
                        // skipped.
                        for (int i = 0; i < m_aEventSinkHelpers.Count; i++)
                        {
                            __FRURNSelect_SinkHelper sink = (__FRURNSelect_SinkHelper)m_aEventSinkHelpers[i];
                            m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                        }
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    }
                }
                catch (System.Exception)
                {
                }
            }
        }
    }
}
