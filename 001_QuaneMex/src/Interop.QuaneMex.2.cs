namespace QuaneMex {
    using System;
    using System.Runtime.InteropServices;
    
    
    internal  sealed partial class ITPLineEvents_EventProvider : ITPLineEvents_Event, IDisposable {
        
        /// <summary>
        /// Connects .NET handlers for line Change, Delete and Replace events to one COM connection
        /// point on the container. All three event kinds share the helper list and the connection
        /// point below, so the point stays connected while any helper of any kind remains.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Holds one sink helper per subscribed delegate, each with its own Advise cookie. It is
        /// null until the first add, and null again once the last helper has been removed.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Null means not connected. The next add runs Init to look the point up again.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Looks up the connection point and starts an empty helper list. It is called only under
        /// the lock and only while m_ConnectionPoint is null.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnectionPoint = null;
            // Selects which connection point to find. The bytes follow the Guid(byte[]) layout, so
            // the first three fields are read little-endian.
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
            // A failed lookup throws here, before the list is created. m_ConnectionPoint then
            // stays null, so the next add retries the lookup.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out pConnectionPoint);
            this.m_ConnectionPoint = pConnectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Each call Advises a new helper. Adding the same delegate twice makes two COM
        /// connections, so the handler runs twice per event.
        /// </summary>
        public void add_Change(ITPLineEvents_ChangeEventHandler eventSink) {
            // Locks on the provider instance itself. This serializes add and remove for every
            // event kind, including the COM calls made inside them.
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                ITPLineEvents_SinkHelper eventSinkHelper = new ITPLineEvents_SinkHelper();
                int cookie = 0;
                // Advise runs before the helper is stored, so if it throws, nothing is added to
                // the list. The cookie it returns is what Unadvise needs later.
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
        /// Removes only the first helper whose Change delegate equals the argument. A delegate that
        /// was never added, or a call before any add, does nothing.
        /// </summary>
        public void remove_Change(ITPLineEvents_ChangeEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    // Count is read once, before any RemoveAt. The loop breaks right after a
                    // removal, so the stale count is never used to index again.
                    int num_eventSinks = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < num_eventSinks)) {
                        do {
                            ITPLineEvents_SinkHelper eventSinkHelper = ((ITPLineEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Delegate Equals compares target and method, so a fresh delegate
                            // built from the same method and target still matches. The null check
                            // skips helpers whose Change delegate was never set.
                            if (((eventSinkHelper.m_ChangeDelegate != null) 
                                        && eventSinkHelper.m_ChangeDelegate.Equals(eventSink))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                // num_eventSinks is the count before removal, so this is true only
                                // when the removed helper was the last one of any kind. For
                                // example, with one Change and one Delete helper, removing the
                                // Change helper leaves the point connected.
                                if ((num_eventSinks <= 1)) {
                                    // Releases the connection point and clears both fields, so the
                                    // next add of any kind runs Init again.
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
        /// Works like add_Change but sets the Delete delegate. The helper joins the shared list and
        /// connection point.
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
        /// Works like remove_Change but matches on the Delete delegate. Only the first match is
        /// removed.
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
        /// Works like add_Change but sets the Replace delegate.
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
        /// Works like remove_Change but matches on the Replace delegate.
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
        /// The cast throws InvalidCastException if container does not implement
        /// IConnectionPointContainer. No COM connection is made until the first add.
        /// </summary>
        public ITPLineEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// C# code cannot call Finalize directly, so it is invoked through reflection.
        /// SuppressFinalize then keeps the collector from running it a second time.
        /// </summary>
        public void Dispose() {
            this.GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
    }
    
    internal  sealed partial class ITPLabelEvents_EventProvider : ITPLabelEvents_Event, IDisposable {
        
        /// <summary>
        /// Connects handlers for label Change and Delete events to one shared connection point.
        /// Locking, lazy lookup and release follow the same rules as the line-event provider.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// One helper per subscribed delegate. It is null before the first add and after the last
        /// removal.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Null means not connected, and the next add runs Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Finds the connection point and resets the helper list. It is called under the lock only
        /// while m_ConnectionPoint is null.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnectionPoint = null;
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
            // Throws if the container has no point for this IID, leaving the provider unconnected.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out pConnectionPoint);
            this.m_ConnectionPoint = pConnectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Every call makes its own Advise, so duplicate adds give duplicate callbacks.
        /// </summary>
        public void add_Change(ITPLabelEvents_ChangeEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                ITPLabelEvents_SinkHelper eventSinkHelper = new ITPLabelEvents_SinkHelper();
                int cookie = 0;
                // The helper is stored only after Advise succeeds, keeping each list entry paired
                // with a valid cookie.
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
        /// Removes the first matching Change helper. Unmatched delegates are ignored.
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
                                // This uses the count before removal: the list is now empty
                                // whichever kinds were added, so the point is released and the
                                // next add reconnects.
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
        /// Sets the Delete delegate on a new helper in the shared list.
        /// </summary>
        public void add_Delete(ITPLabelEvents_DeleteEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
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
        /// Removes the first helper whose Delete delegate equals the argument.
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
        
        /// <summary>
        /// Casting fails with InvalidCastException for an object without IConnectionPointContainer.
        /// The lookup is deferred to the first add.
        /// </summary>
        public ITPLabelEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// Runs Finalize through reflection, then suppresses it so the collector does not repeat
        /// it.
        /// </summary>
        public void Dispose() {
            this.GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
    }
    
    internal  sealed partial class IAlarmNotify_EventProvider : IAlarmNotify_Event, IDisposable {
        
        /// <summary>
        /// Connects handlers for the AlarmNotify event to a connection point on the container. With
        /// one event kind, every helper in the list is an alarm helper.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Holds one helper per added delegate. It is null before the first add and after the last
        /// removal.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Connects lazily and is only called under the lock while m_ConnectionPoint is null.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnectionPoint = null;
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
        
        /// <summary>
        /// Each add makes a separate Advise and cookie, even for a delegate already added.
        /// </summary>
        public void add_AlarmNotify(IAlarmNotify_AlarmNotifyEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IAlarmNotify_SinkHelper eventSinkHelper = new IAlarmNotify_SinkHelper();
                int cookie = 0;
                // Advise precedes the list insert, so a failure leaves the list unchanged.
                this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_AlarmNotifyDelegate = eventSink;
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes one helper per call. A delegate added twice must be removed twice before it
        /// stops receiving alarms.
        /// </summary>
        public void remove_AlarmNotify(IAlarmNotify_AlarmNotifyEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int num_eventSinks = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < num_eventSinks)) {
                        do {
                            IAlarmNotify_SinkHelper eventSinkHelper = ((IAlarmNotify_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((eventSinkHelper.m_AlarmNotifyDelegate != null) 
                                        && eventSinkHelper.m_AlarmNotifyDelegate.Equals(eventSink))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                // The last helper is gone, so the connection point is released and
                                // cleared. A later add reconnects through Init.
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
        /// The cast to IConnectionPointContainer throws if the container lacks it.
        /// </summary>
        public IAlarmNotify_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// Invokes Finalize via reflection, then prevents the collector from running it again.
        /// </summary>
        public void Dispose() {
            this.GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
    }
    
    internal  sealed partial class ITPApplDataEvents_EventProvider : ITPApplDataEvents_Event, IDisposable {
        
        /// <summary>
        /// Connects handlers for application-data Change and Delete events to one shared connection
        /// point, using the same pairing of helper and cookie as the other providers.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// One helper per delegate. It is null when nothing is subscribed.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Called under the lock only when m_ConnectionPoint is null.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnectionPoint = null;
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
        /// A new helper and Advise per call. Duplicates are not merged.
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
        /// Only the first helper with an equal Change delegate is removed.
        /// </summary>
        public void remove_Change(ITPApplDataEvents_ChangeEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int num_eventSinks = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < num_eventSinks)) {
                        do {
                            ITPApplDataEvents_SinkHelper eventSinkHelper = ((ITPApplDataEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((eventSinkHelper.m_ChangeDelegate != null) 
                                        && eventSinkHelper.m_ChangeDelegate.Equals(eventSink))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                // Uses the count before removal: the point is released only when
                                // no helper of either kind remains.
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
        /// Sets the Delete delegate on a new helper that shares the list and connection point.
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
        /// Matches on the Delete delegate. Helpers without one are skipped.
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
        
        /// <summary>
        /// Throws InvalidCastException if container is not an IConnectionPointContainer. Connecting
        /// waits for the first add.
        /// </summary>
        public ITPApplDataEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// Calls Finalize through reflection, then suppresses finalization to avoid a second run.
        /// </summary>
        public void Dispose() {
            this.GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
    }
    
    internal  sealed partial class IGroupPositionEvents_EventProvider : IGroupPositionEvents_Event, IDisposable {
        
        /// <summary>
        /// Connects handlers for group-position Change events to a connection point on the
        /// container.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// One helper per added delegate. It is null while unsubscribed.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Looks up the point lazily, under the lock, only while m_ConnectionPoint is null.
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
        
        /// <summary>
        /// Every add makes its own Advise, so repeated adds mean repeated callbacks.
        /// </summary>
        public void add_Change(IGroupPositionEvents_ChangeEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IGroupPositionEvents_SinkHelper eventSinkHelper = new IGroupPositionEvents_SinkHelper();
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
        /// Removes one matching helper per call and ignores unknown delegates.
        /// </summary>
        public void remove_Change(IGroupPositionEvents_ChangeEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int num_eventSinks = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < num_eventSinks)) {
                        do {
                            IGroupPositionEvents_SinkHelper eventSinkHelper = ((IGroupPositionEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((eventSinkHelper.m_ChangeDelegate != null) 
                                        && eventSinkHelper.m_ChangeDelegate.Equals(eventSink))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                // The removed helper was the last, so the point is released. The
                                // next add runs Init again.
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
        /// The cast throws if the container does not implement IConnectionPointContainer.
        /// </summary>
        public IGroupPositionEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// Reflection is used to call Finalize, and SuppressFinalize keeps it from running again.
        /// </summary>
        public void Dispose() {
            this.GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
    }
    
    internal  sealed partial class IPositionEvents_EventProvider : IPositionEvents_Event, IDisposable {
        
        /// <summary>
        /// Connects handlers for position Change events to a connection point on the container.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// One helper per added delegate. It is null while unsubscribed.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Runs only under the lock when m_ConnectionPoint is null.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnectionPoint = null;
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
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out pConnectionPoint);
            this.m_ConnectionPoint = pConnectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// A separate Advise per call. Adding a delegate twice doubles its callbacks.
        /// </summary>
        public void add_Change(IPositionEvents_ChangeEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IPositionEvents_SinkHelper eventSinkHelper = new IPositionEvents_SinkHelper();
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
        /// Removes only the first helper whose Change delegate equals the argument.
        /// </summary>
        public void remove_Change(IPositionEvents_ChangeEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int num_eventSinks = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < num_eventSinks)) {
                        do {
                            IPositionEvents_SinkHelper eventSinkHelper = ((IPositionEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((eventSinkHelper.m_ChangeDelegate != null) 
                                        && eventSinkHelper.m_ChangeDelegate.Equals(eventSink))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                // No helpers remain, so the connection point is released and later
                                // adds reconnect.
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
        /// The cast throws if container lacks IConnectionPointContainer. No connection is made
        /// here.
        /// </summary>
        public IPositionEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// Runs Finalize through reflection, then suppresses it so it does not run twice.
        /// </summary>
        public void Dispose() {
            this.GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
    }
}
