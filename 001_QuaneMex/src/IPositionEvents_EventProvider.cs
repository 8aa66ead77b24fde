/*
 * Routes .NET subscriptions to the Change event through a COM connection point on the wrapped
 * container. The first add_Change calls Init, which looks up the connection point and creates the
 * helper list. Each add then wraps the handler in a new sink helper, Advises it and keeps the
 * returned cookie. remove_Change unadvises the first helper whose delegate equals the handler, and
 * after the last one is removed it releases the connection point and nulls both fields so a later
 * add initializes again. Both methods lock on the instance, so adds and removes on one provider
 * run one at a time.
 */
namespace QuaneMex {
    using System;

    internal  sealed partial class IPositionEvents_EventProvider : IPositionEvents_Event, IDisposable {
        
        /// <summary>
        /// Set only by the constructor; the cast there throws InvalidCastException if the object
        /// passed in does not implement IConnectionPointContainer.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Null until the first add and again after the last removal; each element is one Advise
        /// registration.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Null means not yet initialized; add_Change checks it to decide whether Init must run.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnectionPoint = null;
            // The event interface id the container is asked for, built from a raw 16-byte array.
            System.Guid tmp = new System.Guid(new byte[] {
                        224,
                        159,
                        33,
                        214,
                        160,
                        135,
                        209,
                        17,
                        183,
                        101,
                        0,
                        192,
                        79,
                        187,
                        228,
                        42});
            // If the lookup throws, the exception leaves add_Change, m_ConnectionPoint stays null
            // and the next add tries again.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out pConnectionPoint);
            this.m_ConnectionPoint = pConnectionPoint;
            // A fresh list on every Init, so an earlier list that removal set to null is never
            // reused.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        public void add_Change(IPositionEvents_ChangeEventHandler eventSink) {
            // Locks on the provider itself, so subscribing and unsubscribing on the same instance
            // are serialized.
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IPositionEvents_SinkHelper eventSinkHelper = new IPositionEvents_SinkHelper();
                int cookie = 0;
                // The sink is advised before its delegate is set; an event arriving in that gap
                // reaches Change, finds a null delegate and does nothing.
                this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_ChangeDelegate = eventSink;
                // Adding the same handler twice creates two helpers and two registrations, and
                // each needs its own remove.
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public void remove_Change(IPositionEvents_ChangeEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    // The count is read before the loop; that is safe because the loop breaks
                    // straight after the one RemoveAt.
                    int num_eventSinks = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < num_eventSinks)) {
                        do {
                            IPositionEvents_SinkHelper eventSinkHelper = ((IPositionEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Delegate Equals compares target and method, so a new delegate built
                            // for the same method and object still matches; only the first match
                            // is removed.
                            if (((eventSinkHelper.m_ChangeDelegate != null) 
                                        && eventSinkHelper.m_ChangeDelegate.Equals(eventSink))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                // num_eventSinks is the count before removal: with one helper it
                                // is 1, the list is now empty, and the connection point is
                                // released.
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
        
        public IPositionEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        public void Dispose() {
            // Runs the type's Finalize through reflection, then suppresses finalization so the
            // finalizer does not run a second time.
            this.GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
    }
}
