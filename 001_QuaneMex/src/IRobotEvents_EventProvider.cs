namespace QuaneMex
{
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.InteropServices.ComTypes;

    #region IRobotEvents_EventProvider
    /// <summary>
    /// Provides access to IRobotEvents_Event Sink interface functionality by
    /// implementing the COM connection point protocol.
    /// </summary>
    internal sealed partial class IRobotEvents_EventProvider : IRobotEvents_Event, IDisposable
    {
        /// <summary>
        /// Reference to the connection point container object.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// List of IRobotEvents_SinkHelper objects that wrap
        /// clients' Sink interfaces (a client can subscribe multiple
        /// times, so we need to keep a list of Sink interfaces)
        /// </summary>
        private ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Connection point of the event interface, kept so that
        /// sinks can be unregistered.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint = null;

        /// <summary>
        /// Initialize object state.
        /// </summary>
        private void Init()
        {
            // Query the container for IConnectionPoint
            IConnectionPoint aConnectionPoint = null;
            // Interface ID of the outgoing event interface for these events, matched exactly by
            // FindConnectionPoint.
            Guid aGuid = new Guid(0x52a6cf60, 0x4732, 0x11d2, 0x87, 0x38, 0x00, 0xc0, 0x4f, 0x98, 0xd0, 0x92);
            // A failing HRESULT here is raised as an exception. Both fields then stay unset, so
            // the provider remains unsubscribed.
            m_ConnectionPointContainer.FindConnectionPoint(ref aGuid, out aConnectionPoint);
            // Remember the connection point, so we can unregister ourselves
            m_ConnectionPoint = aConnectionPoint;
            // Create the list to hold each client's sink
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Subscribe (advise) the Sink interface.
        /// </summary>
        /// <param name="a">Handler that is to receive the event.</param>
        public void add_Connect(IRobotEvents_ConnectEventHandler a)
        {
            // One lock covers Connect, Disconnect and Error subscriptions alike, so they never
            // interleave.
            System.Threading.Monitor.Enter(this);
            try
            {
                // If this is the first subscriber, do initialization
                if (m_ConnectionPoint == null)
                    Init();

                // Create a new sink
                IRobotEvents_SinkHelper aSinkHelper = new IRobotEvents_SinkHelper();
                Int32 aCookie = 0;
                // Register sink with the connection point
                m_ConnectionPoint.Advise(aSinkHelper, out aCookie);
                // The cookie is the only handle Unadvise accepts, so it is stored with the sink.
                aSinkHelper.m_dwCookie = aCookie;
                // Only the Connect delegate is set, so just remove_Connect will find this sink.
                aSinkHelper.m_ConnectDelegate = a;
                // And add it to our list of clients
                m_aEventSinkHelpers.Add(aSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribe (unadvise) the sink.
        /// </summary>
        /// <param name="a">Handler that is to stop receiving the event.</param>
        public void remove_Connect(IRobotEvents_ConnectEventHandler a)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // A null list means nothing is subscribed, and the call has no effect.
                if (m_aEventSinkHelpers == null)
                    return;

                // First, look for the sink to remove it from the list
                // of clients, then unregister it
                Int32 n = m_aEventSinkHelpers.Count;
                // Safe with a count read once, because every removal path breaks out immediately.
                for (Int32 i = 0; i < n; i++)
                {
                    IRobotEvents_SinkHelper aEventSink = ((IRobotEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                    if ((aEventSink.m_ConnectDelegate != null))
                    {
                        // Matches by target and method. Among duplicate subscriptions, the first
                        // in list order is removed.
                        if ((aEventSink.m_ConnectDelegate.Equals(a)))
                        {
                            // This is the sink, remove it
                            m_aEventSinkHelpers.RemoveAt(i);
                            // Unregister the sink with the connection point
                            m_ConnectionPoint.Unadvise(aEventSink.m_dwCookie);
                            // n counts Connect, Disconnect and Error sinks together, taken before
                            // the removal. The connection point is released only when this was the
                            // last sink of any kind.
                            if ((n > 1))
                            {
                                // Still have more subscriptions, stop looking
                                break;
                            }
                            // Otherwise, last one left, release the connection
                            // point
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            // And make sure we reinit just in case a new subscriber
                            // comes in
                            m_ConnectionPoint = null;
                            // Cleared with the connection point, so add and remove both see the
                            // unsubscribed state.
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribe (advise) the Sink interface.
        /// </summary>
        /// <param name="a">Handler that is to receive the event.</param>
        public void add_Disconnect(IRobotEvents_DisconnectEventHandler a)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // If this is the first subscriber, do initialization
                if (m_ConnectionPoint == null)
                    Init();

                // Create a new sink
                IRobotEvents_SinkHelper aSinkHelper = new IRobotEvents_SinkHelper();
                Int32 aCookie = 0;
                // Register sink with the connection point
                m_ConnectionPoint.Advise(aSinkHelper, out aCookie);
                aSinkHelper.m_dwCookie = aCookie;
                // Only the Disconnect delegate is set, which ties this sink to remove_Disconnect.
                aSinkHelper.m_DisconnectDelegate = a;
                // And add it to our list of clients
                m_aEventSinkHelpers.Add(aSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribe (unadvise) the sink.
        /// </summary>
        /// <param name="a">Handler that is to stop receiving the event.</param>
        public void remove_Disconnect(IRobotEvents_DisconnectEventHandler a)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers == null)
                    return;

                // First, look for the sink to remove it from the list
                // of clients, then unregister it
                Int32 n = m_aEventSinkHelpers.Count;
                for (Int32 i = 0; i < n; i++)
                {
                    IRobotEvents_SinkHelper aEventSink = ((IRobotEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                    // Connect and Error sinks have no Disconnect delegate and are skipped.
                    if ((aEventSink.m_DisconnectDelegate != null))
                    {
                        if ((aEventSink.m_DisconnectDelegate.Equals(a)))
                        {
                            // This is the sink, remove it
                            m_aEventSinkHelpers.RemoveAt(i);
                            // Unregister the sink with the connection point
                            m_ConnectionPoint.Unadvise(aEventSink.m_dwCookie);
                            if ((n > 1))
                            {
                                // Still have more subscriptions, stop looking
                                break;
                            }
                            // Otherwise, last one left, release the connection
                            // point
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            // And make sure we reinit just in case a new subscriber
                            // comes in
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribe (advise) the Sink interface.
        /// </summary>
        /// <param name="a">Handler that is to receive the event.</param>
        public void add_Error(IRobotEvents_ErrorEventHandler a)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // If this is the first subscriber, do initialization
                if (m_ConnectionPoint == null)
                    Init();

                // Create a new sink
                IRobotEvents_SinkHelper aSinkHelper = new IRobotEvents_SinkHelper();
                Int32 aCookie = 0;
                // Register sink with the connection point
                m_ConnectionPoint.Advise(aSinkHelper, out aCookie);
                aSinkHelper.m_dwCookie = aCookie;
                // Only the Error delegate is set, which ties this sink to remove_Error.
                aSinkHelper.m_ErrorDelegate = a;
                // And add it to our list of clients
                m_aEventSinkHelpers.Add(aSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribe (unadvise) the sink.
        /// </summary>
        /// <param name="a">Handler that is to stop receiving the event.</param>
        public void remove_Error(IRobotEvents_ErrorEventHandler a)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers == null)
                    return;

                // First, look for the sink to remove it from the list
                // of clients, then unregister it
                Int32 n = m_aEventSinkHelpers.Count;
                for (Int32 i = 0; i < n; i++)
                {
                    IRobotEvents_SinkHelper aEventSink = ((IRobotEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                    if ((aEventSink.m_ErrorDelegate != null))
                    {
                        // Matches by target and method. A handler added twice needs two remove
                        // calls.
                        if ((aEventSink.m_ErrorDelegate.Equals(a)))
                        {
                            // This is the sink, remove it
                            m_aEventSinkHelpers.RemoveAt(i);
                            // Unregister the sink with the connection point
                            m_ConnectionPoint.Unadvise(aEventSink.m_dwCookie);
                            if ((n > 1))
                            {
                                // Still have more subscriptions, stop looking
                                break;
                            }
                            // Otherwise, last one left, release the connection
                            // point
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            // And make sure we reinit just in case a new subscriber
                            // comes in
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="a">Container for connection points.</param>
        public IRobotEvents_EventProvider(Object a)
        {
            // Cache the connection point container...
            m_ConnectionPointContainer = ((IConnectionPointContainer)(a));
        }

        /// <summary>
        /// Dispose helper.
        /// </summary>
        public void Dispose()
        {
            // Finalize is protected and cannot be called directly from C#, so reflection reaches
            // it.
            typeof(IRobotEvents_EventProvider).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
            // Stops the runtime from running finalization again for an object already cleaned up
            // here.
            GC.SuppressFinalize(this);
        }
    }
    #endregion
}
