/*
 * Connects managed AlarmNotify handlers to a COM object's connection point. The first add looks up
 * the connection point. Every add registers a new sink helper with Advise and stores it, with its
 * cookie, in a list. Remove finds the helper holding an equal delegate and unregisters it by
 * cookie. When that helper was the last one, remove releases the connection point, so the next add
 * looks it up again. Add and remove both lock on the instance.
 */
namespace QuaneMex {
    using System;

    internal  sealed partial class IAlarmNotify_EventProvider : IAlarmNotify_Event, IDisposable {
        
        /// <summary>
        /// Set by the constructor; only Init reads it, to find the connection point.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Holds one helper per add call, each with its own cookie. It is null before the first add
        /// and after the last remove.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Null means not yet looked up, or released by the last remove. add_AlarmNotify checks it
        /// to decide whether Init must run.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnectionPoint = null;
            // Builds the event interface ID for the lookup from a fixed 16-byte array.
            System.Guid tmp = new System.Guid(new byte[] {
                        0,
                        90,
                        210,
                        125,
                        73,
                        172,
                        208,
                        17,
                        139,
                        127,
                        0,
                        32,
                        175,
                        57,
                        190,
                        90});
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out pConnectionPoint);
            this.m_ConnectionPoint = pConnectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        public void add_AlarmNotify(IAlarmNotify_AlarmNotifyEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                // Every call creates its own helper and calls Advise, so adding the same delegate
                // twice registers it twice and needs two removes.
                IAlarmNotify_SinkHelper eventSinkHelper = new IAlarmNotify_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                // Keeps the Advise cookie so remove can Unadvise exactly this helper.
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_AlarmNotifyDelegate = eventSink;
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public void remove_AlarmNotify(IAlarmNotify_AlarmNotifyEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int num_eventSinks = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < num_eventSinks)) {
                        do {
                            IAlarmNotify_SinkHelper eventSinkHelper = ((IAlarmNotify_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Removes only the first helper whose delegate equals eventSink. If
                            // none matches, nothing changes.
                            if (((eventSinkHelper.m_AlarmNotifyDelegate != null) 
                                        && eventSinkHelper.m_AlarmNotifyDelegate.Equals(eventSink))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                // num_eventSinks was counted before the removal, so 1 here means
                                // the list is now empty.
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
        
        public IAlarmNotify_EventProvider(object container) {
            // The cast throws InvalidCastException if container does not support
            // IConnectionPointContainer.
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        public void Dispose() {
            // Runs the instance's non-public Finalize through reflection, then suppresses
            // finalization so the garbage collector does not run it again.
            this.GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
    }
}
