/*
 * Exposes the program-related events of a COM object as ordinary .NET events by subscribing
 * through COM connection points. Each handler added to any of the eight events gets its own sink
 * helper object, which is advised on the same connection point; its cookie and handler are stored
 * on the helper, and the helper is kept in one shared list. Removing a handler finds its helper,
 * unadvises it by cookie, and releases the connection point once the last helper of any event is
 * gone. All adds and removes lock on the provider instance, and the connection point is looked up
 * lazily on the first add.
 */
namespace QuaneMex
{
    using System;
    using System.Runtime.InteropServices;
    
    
    internal sealed partial class IProgramsEvents_EventProvider : QuaneMex.IProgramsEvents_Event, IDisposable
    {
        /// <summary>
        /// Source object given to the constructor, cast to the connection point container
        /// interface; Init asks it for the connection point, so it must be set before any handler
        /// is added.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// Sink helpers for every event of this provider, in the order they were added. It is
        /// created in Init together with m_ConnectionPoint and set back to null together with it,
        /// so both fields are either set or null.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Connection point for the event interface, found lazily by Init. A null value means no
        /// handler is currently registered, and the next add calls Init again.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Finds the connection point for the event interface on the container and starts an empty
        /// helper list. It runs only while holding the lock and only when m_ConnectionPoint is
        /// null, so it never replaces a live connection point or list that still holds helpers.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pRetUnknown = null;
            // Interface identifier of the outgoing event interface, built from 16 bytes through
            // the Guid(byte[]) constructor; every event of this provider uses this one connection
            // point.
            System.Guid eventGUID = new System.Guid(new byte[] {
                        49,
                        72,
                        148,
                        187,
                        124,
                        219,
                        208,
                        17,
                        160,
                        131,
                        0,
                        160,
                        36,
                        54,
                        207,
                        126});
            // Through the ComTypes interface a failing lookup surfaces as an exception. That
            // exception leaves both fields unchanged and leaves the add accessor through its
            // finally block.
            m_ConnectionPointContainer.FindConnectionPoint(ref eventGUID, out pRetUnknown);
            m_ConnectionPoint = pRetUnknown;
            // A new list is only needed here because a release in a remove accessor sets the list
            // to null together with the connection point.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Each add registers a separate COM sink for the given handler, so adding the same handler
        /// twice produces two advised sinks and two calls per event, and each remove takes away
        /// only one of them.
        /// </summary>
        public event QuaneMex.IProgramsEvents_CreateEventHandler Create
        {
            add
            {
                // Locks on the provider itself, so adds and removes on all events are serialized
                // against each other around the shared connection point and helper list.
                System.Threading.Monitor.Enter(this);
                try
                {
                    // First subscription, or first one after the last helper was removed: the
                    // connection point is looked up again before advising.
                    if ((m_ConnectionPoint == null))
                    {
                        this.Init();
                    }
                    // One helper per handler, and only the field for this event is assigned on it.
                    QuaneMex.IProgramsEvents_SinkHelper sinkHelper = new QuaneMex.IProgramsEvents_SinkHelper();
                    int cookie = 0;
                    // Registers the helper as a sink with the COM source and receives the cookie
                    // that Unadvise needs later. If Advise throws, the helper is never added to
                    // the list, so nothing is left to clean up.
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    // The cookie is stored on the helper so that the remove accessor can unadvise
                    // exactly this sink.
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_CreateDelegate = value;
                    // Only helpers that were advised successfully reach the list, so every list
                    // entry has a valid cookie.
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally
                {
                    // Runs on success and on failure alike, so an exception from Init or Advise
                    // never leaves the provider locked.
                    System.Threading.Monitor.Exit(this);
                }
            }
            // Removes at most one registration, the first helper in list order whose handler for
            // this event equals the given delegate. An unknown handler, or a call made before any
            // add, changes nothing.
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    // A null list means nothing was ever added, or the last helper was already
                    // removed and the connection point released.
                    if ((m_aEventSinkHelpers != null))
                    {
                        // The count covers the helpers of all events, not just this one. The loop
                        // breaks right after RemoveAt, so this cached bound is never used on the
                        // shortened list.
                        int helperCount = m_aEventSinkHelpers.Count;
                        int i = 0;
                        for (
                        ; (i < helperCount); 
                        i = (i + 1))
                        {
                            QuaneMex.IProgramsEvents_SinkHelper sinkHelper = ((QuaneMex.IProgramsEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                            // Helpers created for other events have no handler for this event and
                            // are skipped. Equals compares the delegates by value, so an
                            // equivalent delegate built from the same method and target also
                            // matches.
                            if (((sinkHelper.m_CreateDelegate != null) 
                                        && sinkHelper.m_CreateDelegate.Equals(value)))
                            {
                                // The helper is taken out of the list first and then unadvised
                                // using the cookie it stored at Advise time.
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // With three helpers in the list (for example two for Create and
                                // one for Delete), removing one gives a helperCount of 3, so the
                                // loop just breaks and the connection point stays in use. Only
                                // when this was the one remaining helper is the connection point
                                // released.
                                if ((helperCount > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    // Releases the runtime wrapper's reference to the connection
                                    // point, because no sink of any event is advised on it any
                                    // more.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    // Nulling both fields restores the empty state, so the next
                                    // add goes through Init and a later remove returns at once.
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same pattern as Create: each add advises its own helper carrying the Delete handler, and
        /// each remove unadvises the first helper whose Delete handler equals the given one.
        /// </summary>
        public event QuaneMex.IProgramsEvents_DeleteEventHandler Delete
        {
            add
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    // The connection point is shared, so it is created here only if no handler of
                    // any event currently holds it.
                    if ((m_ConnectionPoint == null))
                    {
                        this.Init();
                    }
                    QuaneMex.IProgramsEvents_SinkHelper sinkHelper = new QuaneMex.IProgramsEvents_SinkHelper();
                    int cookie = 0;
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_DeleteDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if ((m_aEventSinkHelpers != null))
                    {
                        int helperCount = m_aEventSinkHelpers.Count;
                        int i = 0;
                        for (
                        ; (i < helperCount); 
                        i = (i + 1))
                        {
                            QuaneMex.IProgramsEvents_SinkHelper sinkHelper = ((QuaneMex.IProgramsEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                            if (((sinkHelper.m_DeleteDelegate != null) 
                                        && sinkHelper.m_DeleteDelegate.Equals(value)))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // Same shared count as in Create: a Delete removal releases the
                                // connection point only if it removes the last helper of all
                                // events.
                                if ((helperCount > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// AttrChange follows the same add and remove pattern, keyed on the helper's AttrChange
        /// handler field.
        /// </summary>
        public event QuaneMex.IProgramsEvents_AttrChangeEventHandler AttrChange
        {
            add
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if ((m_ConnectionPoint == null))
                    {
                        this.Init();
                    }
                    QuaneMex.IProgramsEvents_SinkHelper sinkHelper = new QuaneMex.IProgramsEvents_SinkHelper();
                    int cookie = 0;
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_AttrChangeDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if ((m_aEventSinkHelpers != null))
                    {
                        int helperCount = m_aEventSinkHelpers.Count;
                        int i = 0;
                        for (
                        ; (i < helperCount); 
                        i = (i + 1))
                        {
                            QuaneMex.IProgramsEvents_SinkHelper sinkHelper = ((QuaneMex.IProgramsEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                            if (((sinkHelper.m_AttrChangeDelegate != null) 
                                        && sinkHelper.m_AttrChangeDelegate.Equals(value)))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // The connection point is released only when this removal empties
                                // the shared list.
                                if ((helperCount > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Select follows the same pattern, keyed on the helper's Select handler field; adding it
        /// also re-creates the connection point if it was released.
        /// </summary>
        public event QuaneMex.IProgramsEvents_SelectEventHandler Select
        {
            add
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if ((m_ConnectionPoint == null))
                    {
                        this.Init();
                    }
                    QuaneMex.IProgramsEvents_SinkHelper sinkHelper = new QuaneMex.IProgramsEvents_SinkHelper();
                    int cookie = 0;
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_SelectDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if ((m_aEventSinkHelpers != null))
                    {
                        int helperCount = m_aEventSinkHelpers.Count;
                        int i = 0;
                        for (
                        ; (i < helperCount); 
                        i = (i + 1))
                        {
                            QuaneMex.IProgramsEvents_SinkHelper sinkHelper = ((QuaneMex.IProgramsEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                            if (((sinkHelper.m_SelectDelegate != null) 
                                        && sinkHelper.m_SelectDelegate.Equals(value)))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // Removing a Select handler while handlers of other events remain
                                // only unadvises that one sink.
                                if ((helperCount > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Rename follows the same pattern, keyed on the helper's Rename handler field.
        /// </summary>
        public event QuaneMex.IProgramsEvents_RenameEventHandler Rename
        {
            add
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if ((m_ConnectionPoint == null))
                    {
                        this.Init();
                    }
                    QuaneMex.IProgramsEvents_SinkHelper sinkHelper = new QuaneMex.IProgramsEvents_SinkHelper();
                    int cookie = 0;
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_RenameDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if ((m_aEventSinkHelpers != null))
                    {
                        int helperCount = m_aEventSinkHelpers.Count;
                        int i = 0;
                        for (
                        ; (i < helperCount); 
                        i = (i + 1))
                        {
                            QuaneMex.IProgramsEvents_SinkHelper sinkHelper = ((QuaneMex.IProgramsEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                            if (((sinkHelper.m_RenameDelegate != null) 
                                        && sinkHelper.m_RenameDelegate.Equals(value)))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // As in the other events, a count above one means other sinks
                                // still need the connection point.
                                if ((helperCount > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// SubTypeChange follows the same pattern, keyed on the helper's SubTypeChange handler
        /// field.
        /// </summary>
        public event QuaneMex.IProgramsEvents_SubTypeChangeEventHandler SubTypeChange
        {
            add
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if ((m_ConnectionPoint == null))
                    {
                        this.Init();
                    }
                    QuaneMex.IProgramsEvents_SinkHelper sinkHelper = new QuaneMex.IProgramsEvents_SinkHelper();
                    int cookie = 0;
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_SubTypeChangeDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if ((m_aEventSinkHelpers != null))
                    {
                        int helperCount = m_aEventSinkHelpers.Count;
                        int i = 0;
                        for (
                        ; (i < helperCount); 
                        i = (i + 1))
                        {
                            QuaneMex.IProgramsEvents_SinkHelper sinkHelper = ((QuaneMex.IProgramsEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                            if (((sinkHelper.m_SubTypeChangeDelegate != null) 
                                        && sinkHelper.m_SubTypeChangeDelegate.Equals(value)))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((helperCount > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Refresh follows the same pattern, keyed on the helper's Refresh handler field.
        /// </summary>
        public event QuaneMex.IProgramsEvents_RefreshEventHandler Refresh
        {
            add
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if ((m_ConnectionPoint == null))
                    {
                        this.Init();
                    }
                    QuaneMex.IProgramsEvents_SinkHelper sinkHelper = new QuaneMex.IProgramsEvents_SinkHelper();
                    int cookie = 0;
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_RefreshDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if ((m_aEventSinkHelpers != null))
                    {
                        int helperCount = m_aEventSinkHelpers.Count;
                        int i = 0;
                        for (
                        ; (i < helperCount); 
                        i = (i + 1))
                        {
                            QuaneMex.IProgramsEvents_SinkHelper sinkHelper = ((QuaneMex.IProgramsEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                            if (((sinkHelper.m_RefreshDelegate != null) 
                                        && sinkHelper.m_RefreshDelegate.Equals(value)))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((helperCount > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// RefreshVars follows the same pattern, keyed on the helper's RefreshVars handler field.
        /// </summary>
        public event QuaneMex.IProgramsEvents_RefreshVarsEventHandler RefreshVars
        {
            add
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if ((m_ConnectionPoint == null))
                    {
                        this.Init();
                    }
                    QuaneMex.IProgramsEvents_SinkHelper sinkHelper = new QuaneMex.IProgramsEvents_SinkHelper();
                    int cookie = 0;
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_RefreshVarsDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if ((m_aEventSinkHelpers != null))
                    {
                        int helperCount = m_aEventSinkHelpers.Count;
                        int i = 0;
                        for (
                        ; (i < helperCount); 
                        i = (i + 1))
                        {
                            QuaneMex.IProgramsEvents_SinkHelper sinkHelper = ((QuaneMex.IProgramsEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                            if (((sinkHelper.m_RefreshVarsDelegate != null) 
                                        && sinkHelper.m_RefreshVarsDelegate.Equals(value)))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((helperCount > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// SubTypeChange2 follows the same pattern, keyed on the helper's SubTypeChange2 handler
        /// field, which is a separate field from the one used by SubTypeChange.
        /// </summary>
        public event QuaneMex.IProgramsEvents_SubTypeChange2EventHandler SubTypeChange2
        {
            add
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if ((m_ConnectionPoint == null))
                    {
                        this.Init();
                    }
                    QuaneMex.IProgramsEvents_SinkHelper sinkHelper = new QuaneMex.IProgramsEvents_SinkHelper();
                    int cookie = 0;
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_SubTypeChange2Delegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if ((m_aEventSinkHelpers != null))
                    {
                        int helperCount = m_aEventSinkHelpers.Count;
                        int i = 0;
                        for (
                        ; (i < helperCount); 
                        i = (i + 1))
                        {
                            QuaneMex.IProgramsEvents_SinkHelper sinkHelper = ((QuaneMex.IProgramsEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                            if (((sinkHelper.m_SubTypeChange2Delegate != null) 
                                        && sinkHelper.m_SubTypeChange2Delegate.Equals(value)))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((helperCount > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    // After this release, both fields are null until some event
                                    // gets a new handler.
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Only stores the container; no COM call happens until the first handler is added. If the
        /// object does not implement the connection point container interface, the cast throws
        /// here.
        /// </summary>
        public IProgramsEvents_EventProvider(object container)
        {
            m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }

        /// <summary>
        /// Runs the class's Finalize routine directly and then tells the garbage collector not to
        /// finalize this object again, so that cleanup does not run a second time.
        /// </summary>
        public void Dispose()
        {
            Finalize();
            GC.SuppressFinalize(this);
        }
    }
}
