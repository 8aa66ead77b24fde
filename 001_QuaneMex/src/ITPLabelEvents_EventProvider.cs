/*
 * Connects .NET Change and Delete handlers to a COM object's connection point: every add advises a
 * new ITPLabelEvents_SinkHelper holding that one delegate and keeps it with its cookie, every
 * remove unadvises the first helper holding an equal delegate. The connection point and helper
 * list are created on the first add and dropped when the last helper is removed; locking on the
 * provider instance serialises these changes.
 */
namespace QuaneMex {
    using System;

    internal  sealed partial class ITPLabelEvents_EventProvider : ITPLabelEvents_Event, IDisposable {
        
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Null until Init runs and again after the last removal; that null state is what triggers
        /// re-initialisation.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Fetches the connection point by the identifier below and replaces the helper list with a
        /// new empty one; a failed lookup throws and leaves m_ConnectionPoint null.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnectionPoint = null;
            // The byte-array constructor reads the first four, then two, then two bytes as
            // little-endian numbers and the last eight as given.
            System.Guid tmp = new System.Guid(new byte[] {
                        81,
                        147,
                        28,
                        216,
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
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out pConnectionPoint);
            this.m_ConnectionPoint = pConnectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// The connection point test sits inside the lock so concurrent first adds run Init once.
        /// Each call advises a fresh helper, even for a delegate already added.
        /// </summary>
        public void add_Change(ITPLabelEvents_ChangeEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                ITPLabelEvents_SinkHelper eventSinkHelper = new ITPLabelEvents_SinkHelper();
                int cookie = 0;
                // The cookie from Advise is stored on the helper because Unadvise later needs
                // exactly that value.
                this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_ChangeDelegate = eventSink;
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Scans helpers in insertion order and stops at the first whose Change delegate equals
        /// eventSink, so a delegate added twice needs two removes; no match, a null eventSink or a
        /// null list leaves everything unchanged.
        /// </summary>
        public void remove_Change(ITPLabelEvents_ChangeEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int num_eventSinks = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < num_eventSinks)) {
                        do {
                            ITPLabelEvents_SinkHelper eventSinkHelper = ((ITPLabelEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((eventSinkHelper.m_ChangeDelegate != null) 
                                        && eventSinkHelper.m_ChangeDelegate.Equals(eventSink))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                // num_eventSinks was read before RemoveAt, so 1 means the list is
                                // now empty: with a single Change helper, the remove sees 1,
                                // unadvises it, releases the point and nulls both fields, and the
                                // next add calls Init again.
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
        
        public void add_Delete(ITPLabelEvents_DeleteEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                // Like add_Change, but the helper holds only the Delete delegate, so Change calls
                // reaching it are ignored.
                ITPLabelEvents_SinkHelper eventSinkHelper = new ITPLabelEvents_SinkHelper();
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
        /// Mirrors remove_Change, comparing only each helper's Delete delegate.
        /// </summary>
        public void remove_Delete(ITPLabelEvents_DeleteEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int num_eventSinks = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < num_eventSinks)) {
                        do {
                            ITPLabelEvents_SinkHelper eventSinkHelper = ((ITPLabelEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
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
        
        public ITPLabelEvents_EventProvider(object container) {
            // A COM object that does not implement IConnectionPointContainer makes this cast throw
            // InvalidCastException; no connection is made here.
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// Invokes the Finalize method that reflection finds on the runtime type, then suppresses
        /// finalization so the collector does not run it again.
        /// </summary>
        public void Dispose() {
            this.GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
    }
}
