namespace QuaneMex
{
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.InteropServices.ComTypes;

    #region IIOSignalsEvents_EventProvider
    /// <summary>
    /// Provides access to IIOSignalsEvents_Event Sink interface functionality by
    /// implementing the COM connection point protocol.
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
            m_ConnectionPoint = aConnectionPoint;
            // Create the list to hold each client's sink
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Subscribe (advise) the Sink interface.
        /// </summary>
        /// <param name="a">Handler that is to receive the event.</param>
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
        /// <param name="a">Handler that is to stop receiving the event.</param>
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
        /// <param name="a">Handler that is to receive the event.</param>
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
        /// <param name="a">Handler that is to stop receiving the event.</param>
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
        /// <param name="a">Handler that is to receive the event.</param>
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
        /// <param name="a">Handler that is to stop receiving the event.</param>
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
        /// <param name="a">Handler that is to receive the event.</param>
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
        /// <param name="a">Handler that is to stop receiving the event.</param>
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
        /// <param name="a">Handler that is to receive the event.</param>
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
        /// <param name="a">Handler that is to stop receiving the event.</param>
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
        /// <param name="a">Container for connection points.</param>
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
}
