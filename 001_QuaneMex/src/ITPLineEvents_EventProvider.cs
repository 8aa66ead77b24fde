/*
 * Turns .NET event subscriptions into COM connection-point advisories on a source object. The
 * constructor stores that object as a connection point container, and the first add_ call runs
 * Init, which finds one connection point and creates the sink list. Every add_ call advises a new
 * ITPLineEvents_SinkHelper that carries one handler and its cookie. Each remove_ call unadvises
 * the first helper whose matching delegate equals the given handler, and removing the last helper
 * releases the connection point and drops the list. All add_ and remove_ work runs under a lock on
 * the provider instance.
 */
namespace QuaneMex {
    using System;

    internal  sealed partial class ITPLineEvents_EventProvider : ITPLineEvents_Event, IDisposable {
        
        /// <summary>
        /// Set by the constructor; Init asks it for the connection point.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Holds one ITPLineEvents_SinkHelper per add_ call, in subscription order; it is null
        /// before the first add_ and again after the last helper is removed.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Null means no subscription is active: add_ calls test it to decide whether Init must
        /// run, and remove_ sets it back to null after releasing it.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Needs the container set by the constructor. The GUID built from the byte table is the
        /// interface ID passed to FindConnectionPoint.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnectionPoint = null;
            System.Guid tmp = new System.Guid(new byte[] {
                        81,
                        172,
                        119,
                        2,
                        219,
                        220,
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
            // Every later Advise and Unadvise in this class goes through the connection point
            // found here.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out pConnectionPoint);
            this.m_ConnectionPoint = pConnectionPoint;
            // Because Init creates a fresh list each time it runs, a restart after the last
            // removal begins empty.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Each handler gets its own helper and its own Advise, so adding the same handler twice
        /// gives two helpers, and undoing both takes two remove_Change calls.
        /// </summary>
        public void add_Change(ITPLineEvents_ChangeEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                // Init runs only while no connection point is held, which is on the first add_
                // call and on the first add_ call after the last removal.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                ITPLineEvents_SinkHelper eventSinkHelper = new ITPLineEvents_SinkHelper();
                int cookie = 0;
                // Advise hands the helper to the COM source and returns the cookie that
                // remove_Change later passes to Unadvise; if Advise throws, nothing is added to
                // the list and the finally block still releases the lock.
                this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                // Only the Change delegate is set, so this helper ignores Delete and Replace
                // calls.
                eventSinkHelper.m_ChangeDelegate = eventSink;
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Finds the handler by delegate equality, so the caller must pass a delegate equal to the
        /// one it added; a handler that was never added, or a null list, leaves everything
        /// unchanged.
        /// </summary>
        public void remove_Change(ITPLineEvents_ChangeEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    // The count is read before any removal; the break right after RemoveAt keeps
                    // the loop from using this count on the shortened list.
                    int num_eventSinks = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < num_eventSinks)) {
                        do {
                            ITPLineEvents_SinkHelper eventSinkHelper = ((ITPLineEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Helpers added for Delete or Replace have a null Change delegate and
                            // are skipped here, so only Change subscriptions can match.
                            if (((eventSinkHelper.m_ChangeDelegate != null) 
                                        && eventSinkHelper.m_ChangeDelegate.Equals(eventSink))) {
                                // The helper leaves the list before Unadvise runs; if Unadvise
                                // throws, the helper is already gone and the exception reaches the
                                // caller after the lock is released.
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                // A count of 1 read before RemoveAt means the list is now empty.
                                // For example, one Change and one Delete subscription give a count
                                // of 2, so removing the Change keeps the connection point for the
                                // Delete helper.
                                if ((num_eventSinks <= 1)) {
                                    // Releasing the wrapper and nulling both fields makes the next
                                    // add_ call run Init again.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                // Each call removes at most one matching helper, the first one
                                // found.
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < num_eventSinks));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Takes the same steps as add_Change, but the helper carries only the Delete delegate.
        /// </summary>
        public void add_Delete(ITPLineEvents_DeleteEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                ITPLineEvents_SinkHelper eventSinkHelper = new ITPLineEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_DeleteDelegate = eventSink;
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Mirrors remove_Change and matches on the Delete delegate; the last-helper check counts
        /// helpers of all three event kinds.
        /// </summary>
        public void remove_Delete(ITPLineEvents_DeleteEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int num_eventSinks = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < num_eventSinks)) {
                        do {
                            ITPLineEvents_SinkHelper eventSinkHelper = ((ITPLineEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((eventSinkHelper.m_DeleteDelegate != null) 
                                        && eventSinkHelper.m_DeleteDelegate.Equals(eventSink))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                if ((num_eventSinks <= 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < num_eventSinks));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Takes the same steps as add_Change, with only the Replace delegate set.
        /// </summary>
        public void add_Replace(ITPLineEvents_ReplaceEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                ITPLineEvents_SinkHelper eventSinkHelper = new ITPLineEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_ReplaceDelegate = eventSink;
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Mirrors remove_Change and matches on the Replace delegate.
        /// </summary>
        public void remove_Replace(ITPLineEvents_ReplaceEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int num_eventSinks = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < num_eventSinks)) {
                        do {
                            ITPLineEvents_SinkHelper eventSinkHelper = ((ITPLineEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((eventSinkHelper.m_ReplaceDelegate != null) 
                                        && eventSinkHelper.m_ReplaceDelegate.Equals(eventSink))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                // As in remove_Change, only removing the sole remaining helper, of
                                // any kind, releases the connection point.
                                if ((num_eventSinks <= 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < num_eventSinks));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// The cast throws InvalidCastException unless the object implements
        /// IConnectionPointContainer; no connection point is looked up until the first add_ call.
        /// </summary>
        public ITPLineEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// Uses reflection to invoke an instance, non-public method named Finalize, then tells the
        /// garbage collector not to call the finalizer for this object.
        /// </summary>
        public void Dispose() {
            this.GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
    }
}
