namespace QuaneMex
{
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.InteropServices.ComTypes;

    #region IKARELProgramEvents_EventProvider
    /// <summary>
    /// Provides access to IKARELProgramEvents_Event Sink interface functionality by
    /// implementing the COM connection point protocol.
    /// </summary>
    internal sealed partial class IKARELProgramEvents_EventProvider : IKARELProgramEvents_Event, IDisposable
    {
        /// <summary>
        /// Reference to the connection point container object.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// List of IKARELProgramEvents_SinkHelper objects that wrap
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
            // Interface ID of this provider's outgoing event interface, matched exactly by
            // FindConnectionPoint.
            Guid aGuid = new Guid(0x44e3d090, 0x7178, 0x11d1, 0xb7, 0x62, 0x00, 0xc0, 0x4f, 0xbb, 0xe4, 0x2a);
            // A failing HRESULT here is raised as an exception, and both fields stay unset until a
            // later add succeeds.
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
        public void add_Delete(IKARELProgramEvents_DeleteEventHandler a)
        {
            // Shared lock for all add and remove methods of this provider, so Init, Advise and the
            // list change as one step.
            System.Threading.Monitor.Enter(this);
            try
            {
                // If this is the first subscriber, do initialization
                if (m_ConnectionPoint == null)
                    Init();

                // Create a new sink
                IKARELProgramEvents_SinkHelper aSinkHelper = new IKARELProgramEvents_SinkHelper();
                Int32 aCookie = 0;
                // Register sink with the connection point
                m_ConnectionPoint.Advise(aSinkHelper, out aCookie);
                // Kept so that the remove method can give Unadvise the cookie for this exact
                // registration.
                aSinkHelper.m_dwCookie = aCookie;
                // Only the Delete delegate is set, so just remove_Delete will find this sink.
                aSinkHelper.m_DeleteDelegate = a;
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
        public void remove_Delete(IKARELProgramEvents_DeleteEventHandler a)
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
                // Safe with a count read once, because every path that removes an entry breaks out
                // immediately.
                for (Int32 i = 0; i < n; i++)
                {
                    IKARELProgramEvents_SinkHelper aEventSink = ((IKARELProgramEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                    if ((aEventSink.m_DeleteDelegate != null))
                    {
                        // Matches by target and method. Among duplicate subscriptions, the first
                        // in list order is removed.
                        if ((aEventSink.m_DeleteDelegate.Equals(a)))
                        {
                            // This is the sink, remove it
                            m_aEventSinkHelpers.RemoveAt(i);
                            // Unregister the sink with the connection point
                            m_ConnectionPoint.Unadvise(aEventSink.m_dwCookie);
                            // n counts sinks for all events before the removal. Only when it was 1
                            // does the release below run.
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
                            // Cleared with the connection point, so the next add runs Init again.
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
        public void add_AttrChange(IKARELProgramEvents_AttrChangeEventHandler a)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // If this is the first subscriber, do initialization
                if (m_ConnectionPoint == null)
                    Init();

                // Create a new sink
                IKARELProgramEvents_SinkHelper aSinkHelper = new IKARELProgramEvents_SinkHelper();
                Int32 aCookie = 0;
                // Register sink with the connection point
                m_ConnectionPoint.Advise(aSinkHelper, out aCookie);
                aSinkHelper.m_dwCookie = aCookie;
                // Only the AttrChange delegate is set, which ties this sink to remove_AttrChange.
                aSinkHelper.m_AttrChangeDelegate = a;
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
        public void remove_AttrChange(IKARELProgramEvents_AttrChangeEventHandler a)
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
                    IKARELProgramEvents_SinkHelper aEventSink = ((IKARELProgramEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                    // Sinks for Delete, Refresh, RefreshVars or SubTypeChange are skipped here.
                    if ((aEventSink.m_AttrChangeDelegate != null))
                    {
                        if ((aEventSink.m_AttrChangeDelegate.Equals(a)))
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
        public void add_Refresh(IKARELProgramEvents_RefreshEventHandler a)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // If this is the first subscriber, do initialization
                if (m_ConnectionPoint == null)
                    Init();

                // Create a new sink
                IKARELProgramEvents_SinkHelper aSinkHelper = new IKARELProgramEvents_SinkHelper();
                Int32 aCookie = 0;
                // Register sink with the connection point
                m_ConnectionPoint.Advise(aSinkHelper, out aCookie);
                aSinkHelper.m_dwCookie = aCookie;
                // Only the Refresh delegate is set, which ties this sink to remove_Refresh.
                aSinkHelper.m_RefreshDelegate = a;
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
        public void remove_Refresh(IKARELProgramEvents_RefreshEventHandler a)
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
                    IKARELProgramEvents_SinkHelper aEventSink = ((IKARELProgramEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                    if ((aEventSink.m_RefreshDelegate != null))
                    {
                        if ((aEventSink.m_RefreshDelegate.Equals(a)))
                        {
                            // This is the sink, remove it
                            m_aEventSinkHelpers.RemoveAt(i);
                            // Unregister the sink with the connection point
                            m_ConnectionPoint.Unadvise(aEventSink.m_dwCookie);
                            // Uses the count from before the removal. At 1 the list is empty and
                            // the connection point is released.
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
        public void add_RefreshVars(IKARELProgramEvents_RefreshVarsEventHandler a)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // If this is the first subscriber, do initialization
                if (m_ConnectionPoint == null)
                    Init();

                // Create a new sink
                IKARELProgramEvents_SinkHelper aSinkHelper = new IKARELProgramEvents_SinkHelper();
                Int32 aCookie = 0;
                // Register sink with the connection point
                m_ConnectionPoint.Advise(aSinkHelper, out aCookie);
                aSinkHelper.m_dwCookie = aCookie;
                // Only the RefreshVars delegate is set, which ties this sink to
                // remove_RefreshVars.
                aSinkHelper.m_RefreshVarsDelegate = a;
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
        public void remove_RefreshVars(IKARELProgramEvents_RefreshVarsEventHandler a)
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
                    IKARELProgramEvents_SinkHelper aEventSink = ((IKARELProgramEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                    if ((aEventSink.m_RefreshVarsDelegate != null))
                    {
                        // Matches by target and method. A handler added twice needs two remove
                        // calls.
                        if ((aEventSink.m_RefreshVarsDelegate.Equals(a)))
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
        public void add_SubTypeChange(IKARELProgramEvents_SubTypeChangeEventHandler a)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // If this is the first subscriber, do initialization
                if (m_ConnectionPoint == null)
                    Init();

                // Create a new sink
                IKARELProgramEvents_SinkHelper aSinkHelper = new IKARELProgramEvents_SinkHelper();
                Int32 aCookie = 0;
                // Register sink with the connection point
                m_ConnectionPoint.Advise(aSinkHelper, out aCookie);
                aSinkHelper.m_dwCookie = aCookie;
                // Only the SubTypeChange delegate is set, which ties this sink to
                // remove_SubTypeChange.
                aSinkHelper.m_SubTypeChangeDelegate = a;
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
        public void remove_SubTypeChange(IKARELProgramEvents_SubTypeChangeEventHandler a)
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
                    IKARELProgramEvents_SinkHelper aEventSink = ((IKARELProgramEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                    if ((aEventSink.m_SubTypeChangeDelegate != null))
                    {
                        if ((aEventSink.m_SubTypeChangeDelegate.Equals(a)))
                        {
                            // This is the sink, remove it
                            m_aEventSinkHelpers.RemoveAt(i);
                            // Unregister the sink with the connection point
                            m_ConnectionPoint.Unadvise(aEventSink.m_dwCookie);
                            // Uses the count from before the removal. At 1 the list is empty and
                            // the connection point is released.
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
        public IKARELProgramEvents_EventProvider(Object a)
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
            typeof(IKARELProgramEvents_EventProvider).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
            // Stops the runtime from running finalization again for an object already cleaned up
            // here.
            GC.SuppressFinalize(this);
        }
    }
    #endregion
}
