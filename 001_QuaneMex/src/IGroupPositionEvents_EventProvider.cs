/*
 * Connects COM connection points to .NET handlers for the Change event. The constructor keeps the
 * source's connection point container, and the first add_Change looks up the connection point.
 * Each subscription then advises a new sink helper that forwards Change to one delegate.
 * remove_Change unadvises the matching helper; when it was the last one, it releases the
 * connection point and drops the list, so a later add starts over. Both accessors lock on the
 * provider instance, which serializes subscribe and unsubscribe.
 */
namespace QuaneMex {
    using System;

    internal  sealed partial class IGroupPositionEvents_EventProvider : IGroupPositionEvents_Event, IDisposable {
        
        /// <summary>
        /// Set once by the constructor. The cast there throws if the source object does not support
        /// connection points.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Holds one helper per subscription, in subscription order. It is null until Init runs and
        /// becomes null again after the last unsubscribe.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// A null value marks the not-yet-connected state that add_Change tests before calling
        /// Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Resolves the connection point for the event interface named by the fixed byte table and
        /// starts an empty helper list. It is only called while the lock is held.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnectionPoint = null;
            System.Guid tmp = new System.Guid(new byte[] {
                        77,
                        43,
                        176,
                        24,
                        169,
                        157,
                        209,
                        17,
                        183,
                        59,
                        0,
                        192,
                        79,
                        185,
                        231,
                        107});
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out pConnectionPoint);
            this.m_ConnectionPoint = pConnectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        public void add_Change(IGroupPositionEvents_ChangeEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                // A delegate added twice gets two helpers and two cookies, so it runs twice per
                // event.
                IGroupPositionEvents_SinkHelper eventSinkHelper = new IGroupPositionEvents_SinkHelper();
                int cookie = 0;
                // Advise runs before the delegate is stored; an event arriving in between finds a
                // null delegate in the helper and is ignored.
                this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_ChangeDelegate = eventSink;
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public void remove_Change(IGroupPositionEvents_ChangeEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int num_eventSinks = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < num_eventSinks)) {
                        do {
                            IGroupPositionEvents_SinkHelper eventSinkHelper = ((IGroupPositionEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Only the first helper whose delegate equals the argument is removed.
                            // A delegate that was never added leaves everything unchanged.
                            if (((eventSinkHelper.m_ChangeDelegate != null) 
                                        && eventSinkHelper.m_ChangeDelegate.Equals(eventSink))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                // num_eventSinks is the count before removal, so 1 means the list
                                // is now empty. With two subscribers, removing one keeps the
                                // connection point.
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
        
        public IGroupPositionEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// Runs the class's non-public Finalize through reflection, then suppresses finalization so
        /// the collector does not run it a second time.
        /// </summary>
        public void Dispose() {
            this.GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
    }
}
