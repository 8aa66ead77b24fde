namespace QuaneMex
{
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.InteropServices.ComTypes;

    #region IIOSignalsEvents_EventProvider
    /// <summary>
    /// Provides access to IIOSignalsEvents_Event Sink interface functional-
    /// ity by implementing the COM connection point protocol.
    /// </summary>
    internal sealed partial class IIOSignalsEvents_EventProvider : IIOSignalsEvents_Event, IDisposable
    {
        /// <summary>
        /// Reference to the connection point container object.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// List of IIOSignalsEvents_SinkHelper objects that wrap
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
            // Interface ID of the outgoing event interface this provider serves.
            // FindConnectionPoint matches it exactly, and Advise expects sinks that implement that
            // same interface.
            Guid aGuid = new Guid(0x39a374d1, 0xf86e, 0x11d0, 0xa0, 0x93, 0x00, 0xa0, 0x24, 0x36, 0xcf, 0x7e);
            // The ComTypes declaration raises a failing HRESULT as an exception, for example when
            // the container knows no such interface ID. Init then leaves before either field is
            // set, so the provider stays unsubscribed and the next add tries again.
            m_ConnectionPointContainer.FindConnectionPoint(ref aGuid, out aConnectionPoint);
            // Remember the connection point, so we can unregister ourselves
            m_ConnectionPoint = ((IConnectionPoint)(aConnectionPoint));
            // Create the list to hold each client's sink
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Subscribe (advise) the Sink interface.
        /// </summary>
        /// <param name = ""a"">Object that implements the 'Event'
        /// interface and wants to receive events.</param>
        public void add_Create(IIOSignalsEvents_CreateEventHandler a)
        {
            // Every add and remove method of this provider locks on the same object. Subscriptions
            // to different events of this interface therefore never interleave Init, Advise,
            // Unadvise and list updates. Any other code that locks on the provider instance joins
            // the same lock.
            System.Threading.Monitor.Enter(this);
            // The try starts only after Enter has returned, so the finally never releases a lock
            // that was not taken.
            try
            {
                // If this is the first subscriber, do initialization
                if (m_ConnectionPoint == null)
                    Init();

                // Create a new sink
                IIOSignalsEvents_SinkHelper aSinkHelper = new IIOSignalsEvents_SinkHelper();
                // Advise overwrites this. The connection point issues one cookie per registration,
                // and only that cookie lets Unadvise undo it.
                Int32 aCookie = 0;
                // Register sink with the connection point
                m_ConnectionPoint.Advise(aSinkHelper, out aCookie);
                // The cookie is kept on the sink so that a remove method can unregister exactly
                // this registration. If Advise throws, this line and the Add below are skipped and
                // nothing is recorded.
                aSinkHelper.m_dwCookie = aCookie;
                // Only the Create delegate is set on this sink, and that is the field
                // remove_Create checks. Adding the same handler twice makes two sinks with two
                // separate registrations.
                aSinkHelper.m_CreateDelegate = a;
                // And add it to our list of clients
                m_aEventSinkHelpers.Add(aSinkHelper);
            }
            finally
            {
                // Runs even when Init or Advise throws, so a failed subscription never leaves the
                // lock held.
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribe (unadvise) the sink.
        /// </summary>
        /// <param name = ""a"">Object that implements the 'Event'
        /// interface was wants to stop receiving events.</param>
        public void remove_Create(IIOSignalsEvents_CreateEventHandler a)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // A null list means no subscription is active, either because none was ever made
                // or because the last one was removed. Removing then does nothing, and so does
                // removing a handler that was never added.
                if (m_aEventSinkHelpers == null)
                    return;

                // First, look for the sink to remove it from the list
                // of clients, then unregister it
                Int32 n = m_aEventSinkHelpers.Count;
                // n is read once before the loop. That is only sound because every path that calls
                // RemoveAt breaks out straight away, so the shortened list is never indexed with
                // the old bound. A change that keeps looping after a removal would have to re-read
                // the count.
                for (Int32 i = 0; i < n; i++)
                {
                    // The list holds sinks for every event of this interface, not only Create.
                    IIOSignalsEvents_SinkHelper aEventSink = ((IIOSignalsEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                    // Sinks made for Delete, Change, Simulate or Unsimulate have no Create
                    // delegate and are passed over.
                    if ((aEventSink.m_CreateDelegate != null))
                    {
                        // Delegate equality compares target and method, so a newly built delegate
                        // for the same method and instance still matches. When one handler was
                        // added several times, each call removes only the first matching sink in
                        // list order.
                        if ((aEventSink.m_CreateDelegate.Equals(a)))
                        {
                            // This is the sink, remove it
                            m_aEventSinkHelpers.RemoveAt(i);
                            // Unregister the sink with the connection point
                            m_ConnectionPoint.Unadvise(aEventSink.m_dwCookie);
                            // n is the count from before RemoveAt, so n > 1 means at least one
                            // sink, for any event of this interface, is still advised and the
                            // connection point has to stay. For example, with 3 sinks n is 3, 2
                            // remain and the connection point is kept; with 1 sink n is 1, the
                            // list is now empty and the release below runs.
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
                            // Both fields are cleared together because add methods test
                            // m_ConnectionPoint while remove methods test the list. Both must read
                            // as "no subscriptions" for the next add to run Init and fetch a fresh
                            // connection point instead of using the released one.
                            m_aEventSinkHelpers = null;
                            // Leaves the loop at once because the list is now null and cannot be
                            // indexed again.
                            break;
                        }
                    }
                }
            }
            finally
            {
                // Releases the lock on every path, including the early return and an exception
                // thrown by Unadvise.
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribe (advise) the Sink interface.
        /// </summary>
        /// <param name = ""a"">Object that implements the 'Event'
        /// interface and wants to receive events.</param>
        public void add_Delete(IIOSignalsEvents_DeleteEventHandler a)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // If this is the first subscriber, do initialization
                if (m_ConnectionPoint == null)
                    Init();

                // Create a new sink
                IIOSignalsEvents_SinkHelper aSinkHelper = new IIOSignalsEvents_SinkHelper();
                Int32 aCookie = 0;
                // Register sink with the connection point
                m_ConnectionPoint.Advise(aSinkHelper, out aCookie);
                aSinkHelper.m_dwCookie = aCookie;
                // Only the Delete delegate is set here, so this sink can be found by remove_Delete
                // and by no other remove method.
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
        /// <param name = ""a"">Object that implements the 'Event'
        /// interface was wants to stop receiving events.</param>
        public void remove_Delete(IIOSignalsEvents_DeleteEventHandler a)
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
                    IIOSignalsEvents_SinkHelper aEventSink = ((IIOSignalsEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                    // Sinks for the other events carry no Delete delegate and are skipped.
                    if ((aEventSink.m_DeleteDelegate != null))
                    {
                        if ((aEventSink.m_DeleteDelegate.Equals(a)))
                        {
                            // This is the sink, remove it
                            m_aEventSinkHelpers.RemoveAt(i);
                            // Unregister the sink with the connection point
                            m_ConnectionPoint.Unadvise(aEventSink.m_dwCookie);
                            // Uses the count taken before the removal. At 1 the list is now empty
                            // and the shared connection point is released below.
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
                            // Cleared along with m_ConnectionPoint so that the add and remove
                            // checks agree that nothing is subscribed.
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
        /// <param name = ""a"">Object that implements the 'Event'
        /// interface and wants to receive events.</param>
        public void add_Change(IIOSignalsEvents_ChangeEventHandler a)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // If this is the first subscriber, do initialization
                if (m_ConnectionPoint == null)
                    Init();

                // Create a new sink
                IIOSignalsEvents_SinkHelper aSinkHelper = new IIOSignalsEvents_SinkHelper();
                Int32 aCookie = 0;
                // Register sink with the connection point
                m_ConnectionPoint.Advise(aSinkHelper, out aCookie);
                aSinkHelper.m_dwCookie = aCookie;
                // Only the Change delegate is set, which ties this sink to remove_Change.
                aSinkHelper.m_ChangeDelegate = a;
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
        /// <param name = ""a"">Object that implements the 'Event'
        /// interface was wants to stop receiving events.</param>
        public void remove_Change(IIOSignalsEvents_ChangeEventHandler a)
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
                    IIOSignalsEvents_SinkHelper aEventSink = ((IIOSignalsEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                    if ((aEventSink.m_ChangeDelegate != null))
                    {
                        // Matches by target and method. A handler added twice needs two remove
                        // calls.
                        if ((aEventSink.m_ChangeDelegate.Equals(a)))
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
        /// <param name = ""a"">Object that implements the 'Event'
        /// interface and wants to receive events.</param>
        public void add_Simulate(IIOSignalsEvents_SimulateEventHandler a)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // If this is the first subscriber, do initialization
                if (m_ConnectionPoint == null)
                    Init();

                // Create a new sink
                IIOSignalsEvents_SinkHelper aSinkHelper = new IIOSignalsEvents_SinkHelper();
                Int32 aCookie = 0;
                // Register sink with the connection point
                m_ConnectionPoint.Advise(aSinkHelper, out aCookie);
                aSinkHelper.m_dwCookie = aCookie;
                // Only the Simulate delegate is set, which ties this sink to remove_Simulate.
                aSinkHelper.m_SimulateDelegate = a;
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
        /// <param name = ""a"">Object that implements the 'Event'
        /// interface was wants to stop receiving events.</param>
        public void remove_Simulate(IIOSignalsEvents_SimulateEventHandler a)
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
                    IIOSignalsEvents_SinkHelper aEventSink = ((IIOSignalsEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                    if ((aEventSink.m_SimulateDelegate != null))
                    {
                        // Matches by target and method. A handler added twice needs two remove
                        // calls.
                        if ((aEventSink.m_SimulateDelegate.Equals(a)))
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
        /// <param name = ""a"">Object that implements the 'Event'
        /// interface and wants to receive events.</param>
        public void add_Unsimulate(IIOSignalsEvents_UnsimulateEventHandler a)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // If this is the first subscriber, do initialization
                if (m_ConnectionPoint == null)
                    Init();

                // Create a new sink
                IIOSignalsEvents_SinkHelper aSinkHelper = new IIOSignalsEvents_SinkHelper();
                Int32 aCookie = 0;
                // Register sink with the connection point
                m_ConnectionPoint.Advise(aSinkHelper, out aCookie);
                aSinkHelper.m_dwCookie = aCookie;
                // Only the Unsimulate delegate is set, which ties this sink to remove_Unsimulate.
                aSinkHelper.m_UnsimulateDelegate = a;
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
        /// <param name = ""a"">Object that implements the 'Event'
        /// interface was wants to stop receiving events.</param>
        public void remove_Unsimulate(IIOSignalsEvents_UnsimulateEventHandler a)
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
                    IIOSignalsEvents_SinkHelper aEventSink = ((IIOSignalsEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                    if ((aEventSink.m_UnsimulateDelegate != null))
                    {
                        // Matches by target and method. A handler added twice needs two remove
                        // calls.
                        if ((aEventSink.m_UnsimulateDelegate.Equals(a)))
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
        /// <param name = ""a"">Container for connection points.</param>
        public IIOSignalsEvents_EventProvider(Object a)
        {
            // Cache the connection point container...
            m_ConnectionPointContainer = ((IConnectionPointContainer)(a));
        }

        /// <summary>
        /// Dispose helper.
        /// </summary>
        public void Dispose()
        {
            // C# does not allow Finalize to be called directly, so it is found and invoked through
            // reflection. NonPublic is needed because Finalize is protected.
            typeof(IIOSignalsEvents_EventProvider).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
            // The finalization work has just run by hand, so the runtime is told not to run it a
            // second time when the object is collected.
            GC.SuppressFinalize(this);
        }
    }
    #endregion

    #region IKARELProgramEvents_EventProvider
    /// <summary>
    /// Provides access to IKARELProgramEvents_Event Sink interface functional-
    /// ity by implementing the COM connection point protocol.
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
            m_ConnectionPoint = ((IConnectionPoint)(aConnectionPoint));
            // Create the list to hold each client's sink
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Subscribe (advise) the Sink interface.
        /// </summary>
        /// <param name = ""a"">Object that implements the 'Event'
        /// interface and wants to receive events.</param>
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
        /// <param name = ""a"">Object that implements the 'Event'
        /// interface was wants to stop receiving events.</param>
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
        /// <param name = ""a"">Object that implements the 'Event'
        /// interface and wants to receive events.</param>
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
        /// <param name = ""a"">Object that implements the 'Event'
        /// interface was wants to stop receiving events.</param>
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
        /// <param name = ""a"">Object that implements the 'Event'
        /// interface and wants to receive events.</param>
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
        /// <param name = ""a"">Object that implements the 'Event'
        /// interface was wants to stop receiving events.</param>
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
        /// <param name = ""a"">Object that implements the 'Event'
        /// interface and wants to receive events.</param>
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
        /// <param name = ""a"">Object that implements the 'Event'
        /// interface was wants to stop receiving events.</param>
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
        /// <param name = ""a"">Object that implements the 'Event'
        /// interface and wants to receive events.</param>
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
        /// <param name = ""a"">Object that implements the 'Event'
        /// interface was wants to stop receiving events.</param>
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
        /// <param name = ""a"">Container for connection points.</param>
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

    #region IRobotEvents_EventProvider
    /// <summary>
    /// Provides access to IRobotEvents_Event Sink interface functional-
    /// ity by implementing the COM connection point protocol.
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
            m_ConnectionPoint = ((IConnectionPoint)(aConnectionPoint));
            // Create the list to hold each client's sink
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Subscribe (advise) the Sink interface.
        /// </summary>
        /// <param name = ""a"">Object that implements the 'Event'
        /// interface and wants to receive events.</param>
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
        /// <param name = ""a"">Object that implements the 'Event'
        /// interface was wants to stop receiving events.</param>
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
        /// <param name = ""a"">Object that implements the 'Event'
        /// interface and wants to receive events.</param>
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
        /// <param name = ""a"">Object that implements the 'Event'
        /// interface was wants to stop receiving events.</param>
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
        /// <param name = ""a"">Object that implements the 'Event'
        /// interface and wants to receive events.</param>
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
        /// <param name = ""a"">Object that implements the 'Event'
        /// interface was wants to stop receiving events.</param>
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
        /// <param name = ""a"">Container for connection points.</param>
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
