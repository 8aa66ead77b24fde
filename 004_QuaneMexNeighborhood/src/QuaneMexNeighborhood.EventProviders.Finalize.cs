#pragma warning disable CS0465
namespace QuaneMexNeighborhood
{
    using System;
    using System.Runtime.InteropServices;

    internal sealed partial class _IRNRobotsEvents_EventProvider
    {
        /// <summary>
        /// Unadvises every sink still listed and releases the connection point. Dispose calls it.
        /// </summary>
        public void Finalize()
        {
            // Locks the provider object itself, so this teardown cannot interleave with other code
            // that locks the same instance.
            lock (this)
            {
                try
                {
                    // The sink list is read only while a connection point is held; with none, the
                    // method does nothing.
                    if ((this.m_ConnectionPoint != null))
                    {
                        // Count is re-read on each pass and the list is not changed here, so every
                        // helper present at the start is visited in order.
                        for (int i = 0; (i < this.m_aEventSinkHelpers.Count); i++)
                        {
                            _IRNRobotsEvents_SinkHelper oSink = ((_IRNRobotsEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            this.m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                        }
                        // An exception from any Unadvise jumps to the catch, which skips the
                        // remaining sinks and this release.
                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    }
                }
                catch (Exception)
                {
                }
            }
        }
    }

    internal sealed partial class _IRNRobotEvents_EventProvider
    {
        /// <summary>
        /// Unadvises every sink still listed and releases the connection point. Dispose calls it.
        /// </summary>
        public void Finalize()
        {
            // Takes the same steps as the _IRNRobotsEvents provider, over
            // _IRNRobotEvents_SinkHelper entries.
            lock (this)
            {
                try
                {
                    if ((this.m_ConnectionPoint != null))
                    {
                        for (int i = 0; (i < this.m_aEventSinkHelpers.Count); i++)
                        {
                            _IRNRobotEvents_SinkHelper oSink = ((_IRNRobotEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            // The cast expects every list entry to be an
                            // _IRNRobotEvents_SinkHelper; any other entry throws
                            // InvalidCastException, which the catch swallows.
                            this.m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                        }
                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    }
                }
                catch (Exception)
                {
                }
            }
        }
    }

    internal sealed partial class _IRobotNeighborhoodEvents_EventProvider
    {
        /// <summary>
        /// Unadvises every sink still listed and releases the connection point. Dispose calls it.
        /// </summary>
        public void Finalize()
        {
            // Runs the same teardown, over _IRobotNeighborhoodEvents_SinkHelper entries.
            lock (this)
            {
                try
                {
                    if ((this.m_ConnectionPoint != null))
                    {
                        for (int i = 0; (i < this.m_aEventSinkHelpers.Count); i++)
                        {
                            _IRobotNeighborhoodEvents_SinkHelper oSink = ((_IRobotNeighborhoodEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            // Unadvise identifies the connection by the cookie stored in the
                            // helper.
                            this.m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                        }
                        // ReleaseComObject lowers the reference count of the runtime callable
                        // wrapper on the connection point.
                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    }
                }
                catch (Exception)
                {
                }
            }
        }
    }

    internal sealed partial class _IRNVirtualRobotEvents_EventProvider
    {
        /// <summary>
        /// Unadvises every sink still listed and releases the connection point. Dispose calls it.
        /// </summary>
        public void Finalize()
        {
            // Runs the same teardown, over _IRNVirtualRobotEvents_SinkHelper entries.
            lock (this)
            {
                try
                {
                    if ((this.m_ConnectionPoint != null))
                    {
                        for (int i = 0; (i < this.m_aEventSinkHelpers.Count); i++)
                        {
                            _IRNVirtualRobotEvents_SinkHelper oSink = ((_IRNVirtualRobotEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            this.m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                        }
                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    }
                }
                catch (Exception)
                {
                }
            }
        }
    }

    internal sealed partial class _IRNServiceEvents_EventProvider
    {
        /// <summary>
        /// Unadvises every sink still listed and releases the connection point. Dispose calls it.
        /// </summary>
        public void Finalize()
        {
            // Runs the same teardown, over _IRNServiceEvents_SinkHelper entries.
            lock (this)
            {
                try
                {
                    if ((this.m_ConnectionPoint != null))
                    {
                        // For example, with three helpers listed, Unadvise runs with the cookies
                        // at indexes 0, 1 and 2, and then the connection point is released once.
                        for (int i = 0; (i < this.m_aEventSinkHelpers.Count); i++)
                        {
                            _IRNServiceEvents_SinkHelper oSink = ((_IRNServiceEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            this.m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                        }
                        // The release runs last, whether the list held several helpers or none.
                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    }
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
