/*
 * Bridges COM connection-point events to .NET Change and Delete handlers. Each add creates a
 * separate ITPApplDataEvents_SinkHelper carrying one delegate, advises it and stores it with its
 * cookie; each remove unadvises the first helper with an equal delegate. The connection point is
 * fetched on the first add and released when the last helper goes, so a later add fetches it
 * again. Every add and remove locks on the provider itself.
 */
namespace QuaneMex {
    using System;

    internal  sealed partial class ITPApplDataEvents_EventProvider : ITPApplDataEvents_Event, IDisposable {
        
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Null means no live connection; the add methods test this field to decide whether Init
        /// must run first.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Gets the connection point for the identifier built below and starts an empty helper
        /// list; a failing FindConnectionPoint throws before either field is set, so the next add
        /// retries.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnectionPoint = null;
            // Guid(byte[]) reads its first three fields little-endian, so these bytes follow the
            // in-memory layout, not the text form.
            System.Guid tmp = new System.Guid(new byte[] {
                        113,
                        180,
                        40,
                        151,
                        224,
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
        /// Locking before the null test keeps two first adds from both running Init. Adding one
        /// delegate twice yields two helpers and two advises, so it then runs twice per event.
        /// </summary>
        public void add_Change(ITPApplDataEvents_ChangeEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                ITPApplDataEvents_SinkHelper eventSinkHelper = new ITPApplDataEvents_SinkHelper();
                int cookie = 0;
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
        /// Each call removes at most one registration, the first helper whose Change delegate
        /// equals eventSink; a null or never-added eventSink matches nothing, and before any add
        /// the list is null, so nothing happens.
        /// </summary>
        public void remove_Change(ITPApplDataEvents_ChangeEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    // Count is taken before RemoveAt: with helpers [Change A, Delete B],
                    // remove_Change(A) sees 2 and keeps the connection, and a later
                    // remove_Delete(B) sees 1 and releases it.
                    int num_eventSinks = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < num_eventSinks)) {
                        do {
                            ITPApplDataEvents_SinkHelper eventSinkHelper = ((ITPApplDataEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((eventSinkHelper.m_ChangeDelegate != null) 
                                        && eventSinkHelper.m_ChangeDelegate.Equals(eventSink))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                if ((num_eventSinks <= 1)) {
                                    // Releasing the COM reference and nulling both fields returns
                                    // the provider to its constructed state.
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
        /// Same steps as add_Change, except the new helper holds only the Delete delegate and
        /// ignores Change calls.
        /// </summary>
        public void add_Delete(ITPApplDataEvents_DeleteEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                ITPApplDataEvents_SinkHelper eventSinkHelper = new ITPApplDataEvents_SinkHelper();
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
        /// Mirrors remove_Change but matches each helper's Delete delegate, so Change registrations
        /// are never removed here.
        /// </summary>
        public void remove_Delete(ITPApplDataEvents_DeleteEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int num_eventSinks = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < num_eventSinks)) {
                        do {
                            ITPApplDataEvents_SinkHelper eventSinkHelper = ((ITPApplDataEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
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
        
        public ITPApplDataEvents_EventProvider(object container) {
            // The cast queries the COM object and throws InvalidCastException if it is not a
            // connection point container; nothing is looked up until the first add.
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// Runs the Finalize method found by reflection on the runtime type, then SuppressFinalize
        /// stops the garbage collector from running it a second time.
        /// </summary>
        public void Dispose() {
            this.GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
    }
}
