/*
 * Connects COM connection-point event interfaces to .NET delegates, with a sink helper and an
 * event provider for each interface. A sink helper implements the COM event interface, and each
 * callback from the COM source is passed to a delegate stored in the sink. A provider keeps the
 * source's IConnectionPointContainer. Its event add accessors find the connection point on first
 * use, create one sink per handler, Advise it and store the returned cookie. Remove accessors
 * Unadvise that cookie. Within one provider, all events share one connection point and one sink
 * list, and both are released together when the last sink of any event is removed.
 */
namespace QuaneMexNeighborhood
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// Event sink helper class for
    /// _IRNRobotsEvents interface.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IRNRobotsEvents_SinkHelper : _IRNRobotsEvents
    {
        /// <summary>
        /// An add accessor of the provider sets exactly one of these two delegates on each sink it
        /// creates. The other stays null, so only the callback for that event reaches a handler.
        /// </summary>
        public _IRNRobotsEvents_OnOrganizationChangeEventHandler m_OnOrganizationChangeDelegate;
        public _IRNRobotsEvents_OnRobotConnectionStatusChangeEventHandler m_OnRobotConnectionStatusChangeDelegate;
        /// <summary>
        /// Cookie that IConnectionPoint.Advise writes through its out parameter when the provider
        /// registers this sink. Remove passes it to Unadvise to detach this one sink, and it stays
        /// 0 until Advise returns.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Called by the COM source once this sink is advised. Only a sink created by
        /// OnOrganizationChange's add has a handler here; any other sink returns without doing
        /// anything.
        /// </summary>
        public void OnOrganizationChange()
        {
            if ((this.m_OnOrganizationChangeDelegate != null))
            {
                // If the value given to add was a combined delegate, every handler in it runs
                // here, in the order it was combined.
                this.m_OnOrganizationChangeDelegate();
            }
        }

        /// <summary>
        /// Exceptions thrown by the handler are not caught here and leave this method.
        /// </summary>
        public void OnRobotConnectionStatusChange(string PathName, FRERNConnectionStatusConstants Status)
        {
            // PathName and Status are passed on unchanged. A sink created for
            // OnOrganizationChange ignores this call.
            if ((this.m_OnRobotConnectionStatusChangeDelegate != null))
            {
                this.m_OnRobotConnectionStatusChangeDelegate(PathName, Status);
            }
        }

        /// <summary>
        /// Internal, so sinks are created within this assembly, as the provider's add accessors do.
        /// </summary>
        internal _IRNRobotsEvents_SinkHelper()
        {
            // These equal the field defaults; Advise later overwrites the cookie and add sets one
            // delegate.
            this.m_dwCookie = 0;
            this.m_OnOrganizationChangeDelegate = null;
            this.m_OnRobotConnectionStatusChangeDelegate = null;
        }
    }

    /// <summary>
    /// Event source helper class for
    /// _IRNRobotsEvents interface.
    /// </summary>
    internal sealed partial class _IRNRobotsEvents_EventProvider : _IRNRobotsEvents_Event, IDisposable
    {
        /// <summary>
        /// connection point container interface
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// array list of event sink helpers
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// connection point interface
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// initialize
        /// </summary>
        private void Init()
        {
            // Finds the connection point for the event interface named by the IID built from these
            // 16 bytes, then starts an empty sink list. It runs under the add accessor's lock
            // whenever m_ConnectionPoint is null, including after the last remove has released it.
            IConnectionPoint oConnectionPoint = null;
            System.Guid aGuid = new System.Guid(new byte[] {
                                    0x37,
                                    0xC9,
                                    0xE0,
                                    0x06,
                                    0xC1,
                                    0x6A,
                                    0x34,
                                    0x4C,
                                    0x92,
                                    0x54,
                                    0x9F,
                                    0x98,
                                    0x82,
                                    0xF9,
                                    0xA5,
                                    0xBB});
            // The IID is passed by reference and the point comes back through the out parameter,
            // so the object given to the constructor must be the event source itself.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref aGuid, out oConnectionPoint);
            this.m_ConnectionPoint = oConnectionPoint;
            // A fresh list is needed because the last remove sets the old one to null.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Add/Remove pair for OnOrganizationChange
        /// </summary>
        public event _IRNRobotsEvents_OnOrganizationChangeEventHandler OnOrganizationChange
        {
            // Every call creates a new sink and a new Advise, even for a handler already added.
            // Adding the same handler twice therefore gives two sinks and two calls per event.
            add
            {
                // Adds and removes on both events of this provider lock the same instance, because
                // they share m_ConnectionPoint and m_aEventSinkHelpers.
                lock (this)
                {
                    // The connection point is queried on the first add, and again on the first add
                    // after every sink has been removed.
                    if ((this.m_ConnectionPoint == null))
                    {
                        this.Init();
                    }
                    _IRNRobotsEvents_SinkHelper oSink = new _IRNRobotsEvents_SinkHelper();
                    // Advise writes the cookie straight into the sink's field. If Advise throws,
                    // the sink never reaches the list, so no remove can find it.
                    this.m_ConnectionPoint.Advise(oSink, out oSink.m_dwCookie);
                    // Only this event's delegate is set; remove later relies on the other being
                    // null to tell which event a sink belongs to.
                    oSink.m_OnOrganizationChangeDelegate = value;
                    // The stored sink keeps its cookie available for remove.
                    this.m_aEventSinkHelpers.Add(oSink);
                }
            }
            // Detaches the first sink whose OnOrganizationChange delegate equals value. Removing a
            // handler that was never added, or removing after all sinks are gone and the list is
            // null, does nothing.
            remove
            {
                _IRNRobotsEvents_SinkHelper oSink;
                lock (this)
                {
                    // The list is null before the first add and after the last remove.
                    if ((this.m_aEventSinkHelpers != null))
                    {
                        for (int i = 0; (i < this.m_aEventSinkHelpers.Count); i++)
                        {
                            oSink = ((_IRNRobotsEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            // Delegate.Equals compares target and method, and the whole invocation
                            // list for combined delegates, so an equal delegate matches even if it
                            // is a different instance. The null test skips sinks that belong to
                            // the other event.
                            if (((oSink.m_OnOrganizationChangeDelegate != null) && oSink.m_OnOrganizationChangeDelegate.Equals(value)))
                            {
                                // The entry is removed before Unadvise, so if Unadvise throws the
                                // sink has already left the list.
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                                // The list holds sinks of both events. Example: adding H1 to
                                // OnOrganizationChange and H2 to OnRobotConnectionStatusChange
                                // gives Count 2. Removing H1 leaves Count 1 and keeps the point;
                                // removing H2 brings Count to 0 and releases it.
                                if ((this.m_aEventSinkHelpers.Count == 0))
                                {
                                    // ReleaseComObject lowers the wrapper's reference count.
                                    // Nulling both fields makes the next add run Init again.
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }

                                // One remove detaches one sink, so a handler added twice needs two
                                // removes. The break also stops the loop before it reads indexes
                                // shifted by RemoveAt.
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Add/Remove pair for OnRobotConnectionStatusChange
        /// </summary>
        public event _IRNRobotsEvents_OnRobotConnectionStatusChangeEventHandler OnRobotConnectionStatusChange
        {
            // Works like OnOrganizationChange's add but fills the connection-status delegate. Both
            // events advise their sinks on the same connection point.
            add
            {
                lock (this)
                {
                    if ((this.m_ConnectionPoint == null))
                    {
                        this.Init();
                    }
                    _IRNRobotsEvents_SinkHelper oSink = new _IRNRobotsEvents_SinkHelper();
                    // The cookie lands in the new sink before it is stored, so remove always has
                    // the matching cookie.
                    this.m_ConnectionPoint.Advise(oSink, out oSink.m_dwCookie);
                    oSink.m_OnRobotConnectionStatusChangeDelegate = value;
                    this.m_aEventSinkHelpers.Add(oSink);
                }
            }
            // Mirrors OnOrganizationChange's remove, matching on the connection-status delegate
            // instead.
            remove
            {
                _IRNRobotsEvents_SinkHelper oSink;
                lock (this)
                {
                    if ((this.m_aEventSinkHelpers != null))
                    {
                        for (int i = 0; (i < this.m_aEventSinkHelpers.Count); i++)
                        {
                            oSink = ((_IRNRobotsEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            // Sinks created for OnOrganizationChange hold null here and are
                            // skipped, so a handler cannot be removed through the wrong event.
                            if (((oSink.m_OnRobotConnectionStatusChangeDelegate != null) && oSink.m_OnRobotConnectionStatusChangeDelegate.Equals(value)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                                // Releasing needs the list to be empty across both events, not
                                // just this one.
                                if ((this.m_aEventSinkHelpers.Count == 0))
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }

                                // Only the first equal handler is detached per call.
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="RCO">connection point container object</param>
        public _IRNRobotsEvents_EventProvider(object RCO)
        {
            // The cast throws InvalidCastException when RCO does not implement
            // IConnectionPointContainer. No connection point is looked up until the first add.
            this.m_ConnectionPointContainer = ((IConnectionPointContainer)(RCO));
        }

        /// <summary>
        /// Dispose
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA1816:CallGCSuppressFinalizeCorrectly")]
        public void Dispose()
        {
            this.Finalize();
            // The GC never calls this Finalize (it hides Object.Finalize), so this has no effect.
            System.GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Event sink helper class for
    /// _IRNRobotEvents interface.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IRNRobotEvents_SinkHelper : _IRNRobotEvents
    {
        /// <summary>
        /// Set by the add accessor that created this sink; it is null for a sink that has not been
        /// given a handler.
        /// </summary>
        public _IRNRobotEvents_OnConnectionStatusChangeEventHandler m_OnConnectionStatusChangeDelegate;
        /// <summary>
        /// Filled by Advise through the out parameter and handed back to Unadvise on remove.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Forwards Status unchanged; with no handler set, the call is dropped.
        /// </summary>
        public void OnConnectionStatusChange(FRERNConnectionStatusConstants Status)
        {
            if ((this.m_OnConnectionStatusChangeDelegate != null))
            {
                this.m_OnConnectionStatusChangeDelegate(Status);
            }
        }

        /// <summary>
        /// Sinks start with cookie 0 and no handler until the provider advises them.
        /// </summary>
        internal _IRNRobotEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnConnectionStatusChangeDelegate = null;
        }
    }

    /// <summary>
    /// Event source helper class for
    /// _IRNRobotEvents interface.
    /// </summary>
    internal sealed partial class _IRNRobotEvents_EventProvider : _IRNRobotEvents_Event, IDisposable
    {
        /// <summary>
        /// connection point container interface
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// array list of event sink helpers
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// connection point interface
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// initialize
        /// </summary>
        private void Init()
        {
            // Looks up the connection point for this interface's IID, built from the 16 bytes
            // below, and starts an empty sink list.
            IConnectionPoint oConnectionPoint = null;
            System.Guid aGuid = new System.Guid(new byte[] {
                                    0x48,
                                    0xDC,
                                    0xF4,
                                    0x10,
                                    0xA4,
                                    0xEE,
                                    0xD4,
                                    0x48,
                                    0x8E,
                                    0x2B,
                                    0xA7,
                                    0x11,
                                    0x24,
                                    0x81,
                                    0x74,
                                    0x84});
            // The returned point is stored as is; each later add calls Advise on it.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref aGuid, out oConnectionPoint);
            this.m_ConnectionPoint = oConnectionPoint;
            // The list starts empty and grows by one sink per add.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Add/Remove pair for OnConnectionStatusChange
        /// </summary>
        public event _IRNRobotEvents_OnConnectionStatusChangeEventHandler OnConnectionStatusChange
        {
            // Each call advises a new sink at the shared connection point, so duplicate adds each
            // get their own cookie.
            add
            {
                // Locking this instance keeps Init, Advise and the list update in one step with
                // respect to remove.
                lock (this)
                {
                    if ((this.m_ConnectionPoint == null))
                    {
                        this.Init();
                    }
                    _IRNRobotEvents_SinkHelper oSink = new _IRNRobotEvents_SinkHelper();
                    // Advise runs before the delegate is stored, and the cookie is written
                    // directly into the sink.
                    this.m_ConnectionPoint.Advise(oSink, out oSink.m_dwCookie);
                    oSink.m_OnConnectionStatusChangeDelegate = value;
                    this.m_aEventSinkHelpers.Add(oSink);
                }
            }
            // Unadvises the first sink holding an equal delegate and drops it from the list;
            // unknown handlers and a null list leave everything unchanged.
            remove
            {
                _IRNRobotEvents_SinkHelper oSink;
                lock (this)
                {
                    if ((this.m_aEventSinkHelpers != null))
                    {
                        for (int i = 0; (i < this.m_aEventSinkHelpers.Count); i++)
                        {
                            oSink = ((_IRNRobotEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            // Equality rather than reference identity is used, so a new delegate
                            // for the same method and target removes the earlier one.
                            if (((oSink.m_OnConnectionStatusChangeDelegate != null) && oSink.m_OnConnectionStatusChangeDelegate.Equals(value)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                                // This provider has one event, so the count reaches 0 when every
                                // added handler has been removed.
                                if ((this.m_aEventSinkHelpers.Count == 0))
                                {
                                    // After release both fields are null, and the next add starts
                                    // over with Init.
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }

                                // Stops after the first match; duplicates stay advised.
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="RCO">connection point container object</param>
        public _IRNRobotEvents_EventProvider(object RCO)
        {
            // Only keeps the container; the cast fails at once if RCO is not a connection point
            // container.
            this.m_ConnectionPointContainer = ((IConnectionPointContainer)(RCO));
        }

        /// <summary>
        /// Dispose
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA1816:CallGCSuppressFinalizeCorrectly")]
        public void Dispose()
        {
            this.Finalize();
            // SuppressFinalize only clears the runtime's finalization request for this object.
            System.GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Event sink helper class for
    /// _IRobotNeighborhoodEvents interface.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IRobotNeighborhoodEvents_SinkHelper : _IRobotNeighborhoodEvents
    {
        /// <summary>
        /// IConnectionPoint Cookie
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// The cookie starts at 0 and is set only when Advise registers the sink.
        /// </summary>
        internal _IRobotNeighborhoodEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
        }
    }

    /// <summary>
    /// Event source helper class for
    /// _IRobotNeighborhoodEvents interface.
    /// </summary>
    internal sealed partial class _IRobotNeighborhoodEvents_EventProvider : _IRobotNeighborhoodEvents_Event, IDisposable
    {
        /// <summary>
        /// connection point container interface
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// array list of event sink helpers
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// connection point interface
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// initialize
        /// </summary>
        private void Init()
        {
            // Builds the IID from 16 bytes and asks the container for that interface's connection
            // point, then creates the sink list.
            IConnectionPoint oConnectionPoint = null;
            System.Guid aGuid = new System.Guid(new byte[] {
                                    0x40,
                                    0xA3,
                                    0x6C,
                                    0xF9,
                                    0xDA,
                                    0x8E,
                                    0x8E,
                                    0x4F,
                                    0xAD,
                                    0x44,
                                    0xA7,
                                    0x1B,
                                    0xAF,
                                    0xAE,
                                    0x2A,
                                    0x66});
            // The point is found through the container passed to the constructor.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref aGuid, out oConnectionPoint);
            this.m_ConnectionPoint = oConnectionPoint;
            // The list starts empty for the sinks that adds will register.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="RCO">connection point container object</param>
        public _IRobotNeighborhoodEvents_EventProvider(object RCO)
        {
            // The cast to IConnectionPointContainer throws if RCO does not implement it.
            this.m_ConnectionPointContainer = ((IConnectionPointContainer)(RCO));
        }

        /// <summary>
        /// Dispose
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA1816:CallGCSuppressFinalizeCorrectly")]
        public void Dispose()
        {
            // Finalization logic runs now. The GC never calls it, as it hides Object.Finalize.
            this.Finalize();
            System.GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Event sink helper class for
    /// _IRNVirtualRobotEvents interface.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IRNVirtualRobotEvents_SinkHelper : _IRNVirtualRobotEvents
    {
        /// <summary>
        /// Each sink has exactly one of these four delegates set, by the add accessor that created
        /// it. The other three stay null, so this sink ignores the other three callbacks.
        /// </summary>
        public _IRNVirtualRobotEvents_OnConnectionStatusChangeEventHandler m_OnConnectionStatusChangeDelegate;
        public _IRNVirtualRobotEvents_OnStartSequenceChangeEventHandler m_OnStartSequenceChangeDelegate;
        public _IRNVirtualRobotEvents_OnStartModeChangeEventHandler m_OnStartModeChangeDelegate;
        public _IRNVirtualRobotEvents_OnErrorEventHandler m_OnErrorDelegate;
        /// <summary>
        /// Written by Advise and used by Unadvise to detach this sink alone.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Forwards Status only when this sink was created by OnConnectionStatusChange's add.
        /// </summary>
        public void OnConnectionStatusChange(FRERNConnectionStatusConstants Status)
        {
            if ((this.m_OnConnectionStatusChangeDelegate != null))
            {
                this.m_OnConnectionStatusChangeDelegate(Status);
            }
        }

        /// <summary>
        /// SequenceNumber is forwarded as received; no range is checked here.
        /// </summary>
        public void OnStartSequenceChange(int SequenceNumber)
        {
            if ((this.m_OnStartSequenceChangeDelegate != null))
            {
                this.m_OnStartSequenceChangeDelegate(SequenceNumber);
            }
        }

        /// <summary>
        /// Forwards StartMode unchanged; other sinks drop the call.
        /// </summary>
        public void OnStartModeChange(FRERNStartModeConstants StartMode)
        {
            if ((this.m_OnStartModeChangeDelegate != null))
            {
                this.m_OnStartModeChangeDelegate(StartMode);
            }
        }

        /// <summary>
        /// ErrorCode and Description are passed on unchanged, and only by sinks created through
        /// OnError's add.
        /// </summary>
        public void OnError(int ErrorCode, string Description)
        {
            if ((this.m_OnErrorDelegate != null))
            {
                this.m_OnErrorDelegate(ErrorCode, Description);
            }
        }

        /// <summary>
        /// All four delegates start null and the cookie starts at 0 until the provider advises the
        /// sink.
        /// </summary>
        internal _IRNVirtualRobotEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnConnectionStatusChangeDelegate = null;
            this.m_OnStartSequenceChangeDelegate = null;
            this.m_OnStartModeChangeDelegate = null;
            this.m_OnErrorDelegate = null;
        }
    }

    /// <summary>
    /// Event source helper class for
    /// _IRNVirtualRobotEvents interface.
    /// </summary>
    internal sealed partial class _IRNVirtualRobotEvents_EventProvider : _IRNVirtualRobotEvents_Event, IDisposable
    {
        /// <summary>
        /// connection point container interface
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// array list of event sink helpers
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// connection point interface
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// initialize
        /// </summary>
        private void Init()
        {
            // Finds this interface's connection point from the 16-byte IID and starts the sink
            // list shared by all four events.
            IConnectionPoint oConnectionPoint = null;
            System.Guid aGuid = new System.Guid(new byte[] {
                                    0xB3,
                                    0x7F,
                                    0xB9,
                                    0x9F,
                                    0x01,
                                    0x4F,
                                    0xB6,
                                    0x49,
                                    0xB2,
                                    0x3A,
                                    0x69,
                                    0xE8,
                                    0x7E,
                                    0x0F,
                                    0xF2,
                                    0xFC});
            // The out parameter becomes the single point that all four events advise on.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref aGuid, out oConnectionPoint);
            this.m_ConnectionPoint = oConnectionPoint;
            // One list holds sinks of every event type, told apart by which delegate is non-null.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Add/Remove pair for OnConnectionStatusChange
        /// </summary>
        public event _IRNVirtualRobotEvents_OnConnectionStatusChangeEventHandler OnConnectionStatusChange
        {
            // Creates and advises one sink per call, filling only its connection-status delegate.
            add
            {
                // All four events lock the same instance, so their adds and removes cannot
                // interleave.
                lock (this)
                {
                    if ((this.m_ConnectionPoint == null))
                    {
                        this.Init();
                    }
                    _IRNVirtualRobotEvents_SinkHelper oSink = new _IRNVirtualRobotEvents_SinkHelper();
                    // Advise fills the cookie before the sink is stored in the list.
                    this.m_ConnectionPoint.Advise(oSink, out oSink.m_dwCookie);
                    oSink.m_OnConnectionStatusChangeDelegate = value;
                    this.m_aEventSinkHelpers.Add(oSink);
                }
            }
            // Removes the first sink whose connection-status delegate equals value; other events'
            // sinks are skipped by the null test.
            remove
            {
                _IRNVirtualRobotEvents_SinkHelper oSink;
                lock (this)
                {
                    if ((this.m_aEventSinkHelpers != null))
                    {
                        for (int i = 0; (i < this.m_aEventSinkHelpers.Count); i++)
                        {
                            oSink = ((_IRNVirtualRobotEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            if (((oSink.m_OnConnectionStatusChangeDelegate != null) && oSink.m_OnConnectionStatusChangeDelegate.Equals(value)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                                // Count counts sinks of all four events. Example: one handler each
                                // on OnError and OnStartModeChange gives Count 2. Removing the
                                // OnError handler leaves 1 and keeps the point; removing the other
                                // reaches 0 and releases it.
                                if ((this.m_aEventSinkHelpers.Count == 0))
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }

                                // Only one sink is detached per call, and the break avoids the
                                // indexes shifted by RemoveAt.
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Add/Remove pair for OnStartSequenceChange
        /// </summary>
        public event _IRNVirtualRobotEvents_OnStartSequenceChangeEventHandler OnStartSequenceChange
        {
            // Same steps as the other adds, but sets only the start-sequence delegate on the new
            // sink.
            add
            {
                lock (this)
                {
                    if ((this.m_ConnectionPoint == null))
                    {
                        this.Init();
                    }
                    _IRNVirtualRobotEvents_SinkHelper oSink = new _IRNVirtualRobotEvents_SinkHelper();
                    // The cookie returned here is what this event's remove later passes to
                    // Unadvise.
                    this.m_ConnectionPoint.Advise(oSink, out oSink.m_dwCookie);
                    oSink.m_OnStartSequenceChangeDelegate = value;
                    this.m_aEventSinkHelpers.Add(oSink);
                }
            }
            // Matches on the start-sequence delegate by equality and detaches at most one sink.
            remove
            {
                _IRNVirtualRobotEvents_SinkHelper oSink;
                lock (this)
                {
                    if ((this.m_aEventSinkHelpers != null))
                    {
                        for (int i = 0; (i < this.m_aEventSinkHelpers.Count); i++)
                        {
                            oSink = ((_IRNVirtualRobotEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            if (((oSink.m_OnStartSequenceChangeDelegate != null) && oSink.m_OnStartSequenceChangeDelegate.Equals(value)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                                // Release waits until sinks of every event of this provider are
                                // gone.
                                if ((this.m_aEventSinkHelpers.Count == 0))
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }

                                // Further sinks with the same handler stay advised.
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Add/Remove pair for OnStartModeChange
        /// </summary>
        public event _IRNVirtualRobotEvents_OnStartModeChangeEventHandler OnStartModeChange
        {
            // Registers one new sink whose only handler is the start-mode delegate.
            add
            {
                lock (this)
                {
                    if ((this.m_ConnectionPoint == null))
                    {
                        this.Init();
                    }
                    _IRNVirtualRobotEvents_SinkHelper oSink = new _IRNVirtualRobotEvents_SinkHelper();
                    // If Advise throws, nothing is added to the list, though Init may already have
                    // run.
                    this.m_ConnectionPoint.Advise(oSink, out oSink.m_dwCookie);
                    oSink.m_OnStartModeChangeDelegate = value;
                    this.m_aEventSinkHelpers.Add(oSink);
                }
            }
            // Looks for a sink whose start-mode delegate equals value; a null list means no sinks
            // and nothing to do.
            remove
            {
                _IRNVirtualRobotEvents_SinkHelper oSink;
                lock (this)
                {
                    if ((this.m_aEventSinkHelpers != null))
                    {
                        for (int i = 0; (i < this.m_aEventSinkHelpers.Count); i++)
                        {
                            oSink = ((_IRNVirtualRobotEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            if (((oSink.m_OnStartModeChangeDelegate != null) && oSink.m_OnStartModeChangeDelegate.Equals(value)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                                // On reaching zero the point is released, so any later add must
                                // run Init again.
                                if ((this.m_aEventSinkHelpers.Count == 0))
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }

                                // A single remove undoes a single add.
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Add/Remove pair for OnError
        /// </summary>
        public event _IRNVirtualRobotEvents_OnErrorEventHandler OnError
        {
            // Gives value its own sink with only the error delegate set, and advises it.
            add
            {
                lock (this)
                {
                    if ((this.m_ConnectionPoint == null))
                    {
                        this.Init();
                    }
                    _IRNVirtualRobotEvents_SinkHelper oSink = new _IRNVirtualRobotEvents_SinkHelper();
                    // The sink is registered at the same point as the other three events' sinks.
                    this.m_ConnectionPoint.Advise(oSink, out oSink.m_dwCookie);
                    oSink.m_OnErrorDelegate = value;
                    this.m_aEventSinkHelpers.Add(oSink);
                }
            }
            // Detaches the first sink holding an equal error delegate; sinks of the other events
            // never match because their error field is null.
            remove
            {
                _IRNVirtualRobotEvents_SinkHelper oSink;
                lock (this)
                {
                    if ((this.m_aEventSinkHelpers != null))
                    {
                        for (int i = 0; (i < this.m_aEventSinkHelpers.Count); i++)
                        {
                            oSink = ((_IRNVirtualRobotEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            if (((oSink.m_OnErrorDelegate != null) && oSink.m_OnErrorDelegate.Equals(value)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                                // Count 0 means no sink of any of the four events remains advised.
                                if ((this.m_aEventSinkHelpers.Count == 0))
                                {
                                    // The wrapper's count is lowered and both fields cleared,
                                    // ready for the next add to re-run Init.
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }

                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="RCO">connection point container object</param>
        public _IRNVirtualRobotEvents_EventProvider(object RCO)
        {
            // The container is stored for Init; the cast throws at once for an object that is not
            // one.
            this.m_ConnectionPointContainer = ((IConnectionPointContainer)(RCO));
        }

        /// <summary>
        /// Dispose
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA1816:CallGCSuppressFinalizeCorrectly")]
        public void Dispose()
        {
            this.Finalize();
            // Clears the runtime's finalization request for this instance.
            System.GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Event sink helper class for
    /// _IRNServiceEvents interface.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IRNServiceEvents_SinkHelper : _IRNServiceEvents
    {
        /// <summary>
        /// Filled only by the add accessor that created this sink; it is null otherwise and the
        /// callback is then dropped.
        /// </summary>
        public _IRNServiceEvents_OnStateChangeEventHandler m_OnStateChangeDelegate;
        /// <summary>
        /// Written by Advise, then used by Unadvise on remove.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Forwards State unchanged to the handler when one is set.
        /// </summary>
        public void OnStateChange(FRERNServiceStateConstants State)
        {
            if ((this.m_OnStateChangeDelegate != null))
            {
                this.m_OnStateChangeDelegate(State);
            }
        }

        /// <summary>
        /// Starts with cookie 0 and no handler.
        /// </summary>
        internal _IRNServiceEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnStateChangeDelegate = null;
        }
    }

    /// <summary>
    /// Event source helper class for
    /// _IRNServiceEvents interface.
    /// </summary>
    internal sealed partial class _IRNServiceEvents_EventProvider : _IRNServiceEvents_Event, IDisposable
    {
        /// <summary>
        /// connection point container interface
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// array list of event sink helpers
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// connection point interface
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// initialize
        /// </summary>
        private void Init()
        {
            // Builds this interface's IID from 16 bytes, finds its connection point and starts an
            // empty sink list.
            IConnectionPoint oConnectionPoint = null;
            System.Guid aGuid = new System.Guid(new byte[] {
                                    0xDE,
                                    0x17,
                                    0x93,
                                    0x1F,
                                    0x2F,
                                    0x1A,
                                    0x05,
                                    0x47,
                                    0xAE,
                                    0xBD,
                                    0x7B,
                                    0xAE,
                                    0x4B,
                                    0xCB,
                                    0x2F,
                                    0xD6});
            // The container is the object given to the constructor.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref aGuid, out oConnectionPoint);
            this.m_ConnectionPoint = oConnectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Add/Remove pair for OnStateChange
        /// </summary>
        public event _IRNServiceEvents_OnStateChangeEventHandler OnStateChange
        {
            // Every call creates and advises a new sink, so one handler added twice runs twice per
            // event.
            add
            {
                // Serializes this accessor with remove, since both change m_ConnectionPoint and
                // the list.
                lock (this)
                {
                    if ((this.m_ConnectionPoint == null))
                    {
                        this.Init();
                    }
                    _IRNServiceEvents_SinkHelper oSink = new _IRNServiceEvents_SinkHelper();
                    // Advise stores the cookie in the sink before the sink is listed.
                    this.m_ConnectionPoint.Advise(oSink, out oSink.m_dwCookie);
                    oSink.m_OnStateChangeDelegate = value;
                    this.m_aEventSinkHelpers.Add(oSink);
                }
            }
            // Detaches the first sink whose delegate equals value; a handler never added, or a
            // null list, changes nothing.
            remove
            {
                _IRNServiceEvents_SinkHelper oSink;
                lock (this)
                {
                    if ((this.m_aEventSinkHelpers != null))
                    {
                        for (int i = 0; (i < this.m_aEventSinkHelpers.Count); i++)
                        {
                            oSink = ((_IRNServiceEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            // Equality compares target and method, so an equal but different
                            // delegate instance still matches.
                            if (((oSink.m_OnStateChangeDelegate != null) && oSink.m_OnStateChangeDelegate.Equals(value)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                                // This provider has one event, so reaching 0 means every added
                                // handler has been removed.
                                if ((this.m_aEventSinkHelpers.Count == 0))
                                {
                                    // After release, the next add queries the connection point
                                    // afresh.
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }

                                // Only one matching sink is removed per call.
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="RCO">connection point container object</param>
        public _IRNServiceEvents_EventProvider(object RCO)
        {
            // Throws InvalidCastException if RCO does not implement IConnectionPointContainer.
            this.m_ConnectionPointContainer = ((IConnectionPointContainer)(RCO));
        }

        /// <summary>
        /// Dispose
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA1816:CallGCSuppressFinalizeCorrectly")]
        public void Dispose()
        {
            // Runs finalization now. The GC never calls it, as it hides Object.Finalize.
            this.Finalize();
            // SuppressFinalize only clears the runtime's finalization request for this object.
            System.GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Event sink helper class for
    /// _IRNRDMResponsesEvents interface.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IRNRDMResponsesEvents_SinkHelper : _IRNRDMResponsesEvents
    {
        /// <summary>
        /// One sink per handler: whichever add created the sink sets one of these three delegates
        /// and leaves the other two null.
        /// </summary>
        public _IRNRDMResponsesEvents_OnChangeEventHandler m_OnChangeDelegate;
        public _IRNRDMResponsesEvents_OnExpireEventHandler m_OnExpireDelegate;
        public _IRNRDMResponsesEvents_OnNewEventHandler m_OnNewDelegate;
        /// <summary>
        /// Written by Advise through its out parameter; Unadvise needs it to detach this sink.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Passes the Response object on as received, only if this sink holds a change handler.
        /// </summary>
        public void OnChange(FRCRNRDMResponse Response)
        {
            if ((this.m_OnChangeDelegate != null))
            {
                this.m_OnChangeDelegate(Response);
            }
        }

        /// <summary>
        /// Passes Response on unchanged; sinks made for the other callbacks ignore it.
        /// </summary>
        public void OnExpire(FRCRNRDMResponse Response)
        {
            if ((this.m_OnExpireDelegate != null))
            {
                this.m_OnExpireDelegate(Response);
            }
        }

        /// <summary>
        /// Runs the new-response handler if set; otherwise the call has no effect.
        /// </summary>
        public void OnNew(FRCRNRDMResponse Response)
        {
            if ((this.m_OnNewDelegate != null))
            {
                this.m_OnNewDelegate(Response);
            }
        }

        /// <summary>
        /// The cookie and all three delegates start empty until the sink is advised and given its
        /// handler.
        /// </summary>
        internal _IRNRDMResponsesEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnChangeDelegate = null;
            this.m_OnExpireDelegate = null;
            this.m_OnNewDelegate = null;
        }
    }
}
