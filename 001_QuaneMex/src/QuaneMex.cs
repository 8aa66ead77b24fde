namespace QuaneMex {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Receives COM connection-point callbacks for task events and forwards each one to a single
    /// client delegate. ClassInterface None means COM reaches it only through the ITaskEvents
    /// interface.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class ITaskEvents_SinkHelper : ITaskEvents {
        public ITaskEvents_ChangeEventHandler m_ChangeDelegate;
        /// <summary>
        /// Cookie for this sink's connection-point subscription. It stays zero until set from
        /// outside, and the same value is needed to disconnect the sink.
        /// </summary>
        public int m_dwCookie;

        public void Change(FREStatusTypeConstants a) {
            // With no delegate assigned, the notification is silently dropped. Any exception the
            // delegate throws propagates back into the COM caller.
            if (this.m_ChangeDelegate != null) {
                this.m_ChangeDelegate(a);
                return;
            }
        }

        /// <summary>
        /// Internal, so only code inside this assembly can create sinks and wire them to a
        /// connection point.
        /// </summary>
        internal ITaskEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_ChangeDelegate = null;
        }
    }

    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class IIndGroupPositionEvents_SinkHelper : IIndGroupPositionEvents {
        public IIndGroupPositionEvents_ChangeEventHandler m_ChangeDelegate;
        public int m_dwCookie;

        public void Change() {
            if (this.m_ChangeDelegate != null) {
                this.m_ChangeDelegate();
                return;
            }
        }

        internal IIndGroupPositionEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_ChangeDelegate = null;
        }
    }

    /// <summary>
    /// Each of the three callbacks has its own delegate, so a client may handle create, change and
    /// delete independently. Callbacks with no delegate are ignored.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class ITPApplDataCollectionEvents_SinkHelper : ITPApplDataCollectionEvents {
        public ITPApplDataCollectionEvents_CreateEventHandler m_CreateDelegate;
        public ITPApplDataCollectionEvents_ChangeEventHandler m_ChangeDelegate;
        public ITPApplDataCollectionEvents_DeleteEventHandler m_DeleteDelegate;
        public int m_dwCookie;

        /// <summary>
        /// The argument is passed through untouched and may be null. Its runtime type is whatever
        /// the controller supplies.
        /// </summary>
        public void Create(object a) {
            if (this.m_CreateDelegate != null) {
                this.m_CreateDelegate(a);
                return;
            }
        }

        public void Change(object a) {
            if (this.m_ChangeDelegate != null) {
                this.m_ChangeDelegate(a);
                return;
            }
        }

        public void Delete(object a) {
            if (this.m_DeleteDelegate != null) {
                this.m_DeleteDelegate(a);
                return;
            }
        }

        internal ITPApplDataCollectionEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_CreateDelegate = null;
            this.m_ChangeDelegate = null;
            this.m_DeleteDelegate = null;
        }
    }

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class ICurGroupPositionEvents_SinkHelper : ICurGroupPositionEvents {
        public ICurGroupPositionEvents_ChangeEventHandler m_ChangeDelegate;
        public int m_dwCookie;

        public void Change() {
            if (this.m_ChangeDelegate != null) {
                this.m_ChangeDelegate();
                return;
            }
        }

        internal ICurGroupPositionEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_ChangeDelegate = null;
        }
    }

    /// <summary>
    /// Line notifications carry no arguments. A handler has to query the line itself to learn what
    /// changed.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class ITPLineEvents_SinkHelper : ITPLineEvents {
        public ITPLineEvents_ChangeEventHandler m_ChangeDelegate;
        public ITPLineEvents_DeleteEventHandler m_DeleteDelegate;
        public ITPLineEvents_ReplaceEventHandler m_ReplaceDelegate;
        public int m_dwCookie;

        public void Change() {
            if (this.m_ChangeDelegate != null) {
                this.m_ChangeDelegate();
                return;
            }
        }

        public void Delete() {
            if (this.m_DeleteDelegate != null) {
                this.m_DeleteDelegate();
                return;
            }
        }

        public void Replace() {
            if (this.m_ReplaceDelegate != null) {
                this.m_ReplaceDelegate();
                return;
            }
        }

        internal ITPLineEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_ChangeDelegate = null;
            this.m_DeleteDelegate = null;
            this.m_ReplaceDelegate = null;
        }
    }
}
