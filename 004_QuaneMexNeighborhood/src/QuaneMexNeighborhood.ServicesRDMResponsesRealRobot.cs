/*
 * Declares COM wrappers for services, RDM responses and real robots, plus a managed event provider
 * that turns .NET subscriptions into COM connection-point advises on the object passed to its
 * constructor. Each add finds the connection point on first use, advises a new sink helper that
 * holds one delegate, and records the helper with its cookie in a list. Each remove finds the
 * first helper holding an equal delegate and unadvises its cookie; once the last helper is gone,
 * it releases the connection point so the next add starts over. All three events share that list,
 * that connection point and a lock on the provider instance.
 */
namespace QuaneMexNeighborhood
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Threading;

    /// <summary>
    /// Runtime-callable wrapper for a COM coclass. The extern members have no managed body, so
    /// every call goes to the COM object.
    /// </summary>
    [Guid("AC1F68B0-7EC4-4C12-8629-A82CE7C9F5AF"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), ComImport]
    public class FRCRNServicesClass : IRNServices, FRCRNServices, System.Collections.IEnumerable
    {
        /// <summary>
        /// Enumerates the services through DispId -4; each item arrives as object and needs a cast.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-4)]
        public virtual extern IEnumerator GetEnumerator();
    }

    /// <summary>
    /// In a ComImport interface the declaration order sets the vtable slots, so members must keep
    /// their order.
    /// </summary>
    [Guid("FCAA0182-4A1C-4FAA-8053-AB61B90D8755"), ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRNRDMResponses : System.Collections.IEnumerable
    {
        /// <summary>
        /// Redeclared with new so that enumerating through IRNRDMResponses reaches the COM
        /// enumerator.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// DoScan has DispId 5 in both the interface and the class; it returns nothing, and a
        /// failing HRESULT arrives as an exception.
        /// </summary>
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DoScan();
    }

    /// <summary>
    /// Its source interface _IRNRDMResponsesEvents carries the OnChange, OnExpire and OnNew events
    /// that the provider below connects.
    /// </summary>
    [Guid("802FB8A4-AD51-4B5E-9B96-94CDBCB7BC91"), ComSourceInterfaces("QuaneMexNeighborhood._IRNRDMResponsesEvents\0\0"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), ComImport]
    public class FRCRNRDMResponsesClass : IRNRDMResponses, FRCRNRDMResponses, _IRNRDMResponsesEvents_Event, System.Collections.IEnumerable
    {
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern IEnumerator GetEnumerator();
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void DoScan();
    }

    /// <summary>
    /// Has Copy, Name and PathName as IRNRobot does, plus a read-only IPAddress, but none of the
    /// connection settings.
    /// </summary>
    [Guid("D7436665-9C06-47E2-8818-AB94F7A2477C"), ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRNRealRobot
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x11)]
        void Copy();
        string Name { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        string PathName { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// IPAddress comes back as a string, not a parsed address.
        /// </summary>
        string IPAddress { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
    }

    /// <summary>
    /// Shares _IRNRobotEvents with FRCRNRobotClass, so both raise OnConnectionStatusChange with the
    /// same handler type.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), Guid("CCFF177E-2846-4BF2-9906-20F29C990546"), ComSourceInterfaces("QuaneMexNeighborhood._IRNRobotEvents\0\0"), ComImport]
    public class FRCRNRealRobotClass : IRNRealRobot, FRCRNRealRobot, _IRNRobotEvents_Event
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x11)]
        public virtual extern void Copy();
        public virtual extern string Name { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        public virtual extern string PathName { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        public virtual extern string IPAddress { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        public virtual extern event _IRNRobotEvents_OnConnectionStatusChangeEventHandler OnConnectionStatusChange;
    }

    internal sealed partial class _IRNRDMResponsesEvents_EventProvider : _IRNRDMResponsesEvents_Event, IDisposable
    {
        /// <summary>
        /// Holds one sink helper per subscription, shared by all three events; it is null until the
        /// first add and again after the last remove.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Set by Init and cleared together with the list, so the two are null or non-null
        /// together.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint = null;
        /// <summary>
        /// Kept for the provider's lifetime so that Init can look up the connection point again
        /// after a full unsubscribe.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;

        public _IRNRDMResponsesEvents_EventProvider(object container)
        {
            // Casting a COM object performs QueryInterface, so an object that is not a
            // connection-point container makes the constructor throw InvalidCastException.
            this.m_ConnectionPointContainer = (IConnectionPointContainer) container;
        }

        public event _IRNRDMResponsesEvents_OnChangeEventHandler OnChange
        {
            add
            {
                // Locks the provider itself, so all six add and remove accessors run one at a time
                // against the shared list and connection point.
                Monitor.Enter(this);
                try
                {
                    int num;
                    // The first subscription, or the first after the last remove, finds the
                    // connection point and creates the list.
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    // Each add makes a new helper, so adding the same handler twice advises two
                    // sinks and needs two removes.
                    _IRNRDMResponsesEvents_SinkHelper helper = new _IRNRDMResponsesEvents_SinkHelper();
                    // Advise registers the helper with the COM object and returns the cookie that
                    // Unadvise needs; if Advise throws, the helper is never recorded.
                    this.m_ConnectionPoint.Advise(helper, out num);
                    helper.m_dwCookie = num;
                    // Only the OnChange field is set here; the removers for the other events
                    // compare their own fields, not this one.
                    helper.m_OnChangeDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                Monitor.Enter(this);
                try
                {
                    // A null list means nothing is subscribed, so removing at that point does
                    // nothing, just as removing a handler that was never added does nothing.
                    if (this.m_aEventSinkHelpers != null)
                    {
                        // count is taken before RemoveAt and covers helpers of all three events,
                        // so count == 1 below means the removed helper was the last one.
                        int count = this.m_aEventSinkHelpers.Count;
                        for (int i = 0; i < count; i++)
                        {
                            _IRNRDMResponsesEvents_SinkHelper helper = (_IRNRDMResponsesEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                            // Delegate Equals matches the same method on the same target, so a new
                            // delegate built from that method still removes the earlier
                            // subscription.
                            if ((helper.m_OnChangeDelegate != null) && helper.m_OnChangeDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                // Unadvise with the stored cookie detaches exactly this sink from
                                // the COM object.
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Example: with OnChange and OnNew subscribed there are two
                                // helpers; removing OnChange sees count 2 and keeps the connection
                                // point, then removing OnNew sees 1 and releases it.
                                if (count == 1)
                                {
                                    // ReleaseComObject drops the runtime wrapper's reference;
                                    // clearing both fields makes the next add run Init again.
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                // Only the first match is removed, one per earlier add; break also
                                // stops the loop from reading past the shortened list.
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same pattern as OnChange, but it stores and matches m_OnExpireDelegate while sharing the
        /// lock, list and connection point.
        /// </summary>
        public event _IRNRDMResponsesEvents_OnExpireEventHandler OnExpire
        {
            add
            {
                Monitor.Enter(this);
                try
                {
                    int num;
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    _IRNRDMResponsesEvents_SinkHelper helper = new _IRNRDMResponsesEvents_SinkHelper();
                    this.m_ConnectionPoint.Advise(helper, out num);
                    helper.m_dwCookie = num;
                    helper.m_OnExpireDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                Monitor.Enter(this);
                try
                {
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (int i = 0; i < count; i++)
                        {
                            _IRNRDMResponsesEvents_SinkHelper helper = (_IRNRDMResponsesEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                            // Only the OnExpire field is compared, so a handler added through
                            // OnChange is not removed here even if it is the same delegate.
                            if ((helper.m_OnExpireDelegate != null) && helper.m_OnExpireDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count == 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same pattern again for OnNew, through m_OnNewDelegate.
        /// </summary>
        public event _IRNRDMResponsesEvents_OnNewEventHandler OnNew
        {
            add
            {
                Monitor.Enter(this);
                try
                {
                    int num;
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    _IRNRDMResponsesEvents_SinkHelper helper = new _IRNRDMResponsesEvents_SinkHelper();
                    this.m_ConnectionPoint.Advise(helper, out num);
                    helper.m_dwCookie = num;
                    helper.m_OnNewDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                Monitor.Enter(this);
                try
                {
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (int i = 0; i < count; i++)
                        {
                            _IRNRDMResponsesEvents_SinkHelper helper = (_IRNRDMResponsesEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                            if ((helper.m_OnNewDelegate != null) && helper.m_OnNewDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count == 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// MethodInfo.Invoke dispatches virtually, but this class declares no finalizer, so this
        /// runs Object.Finalize, which does nothing, and SuppressFinalize has nothing to suppress.
        /// </summary>
        public void Dispose()
        {
            typeof(object).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Runs only from an add accessor, with the lock held.
        /// </summary>
        private void Init()
        {
            IConnectionPoint point = null;
            // Guid(byte[]) needs exactly 16 bytes, with the first three fields little-endian; the
            // result is the IID of the outgoing interface looked up below.
            Guid g = new Guid(new byte[] { 
                0xcc, 0x11, 0x25, 0xa6, 0x1c, 0xb6, 0x50, 0x4f, 0xbc, 0x6d, 0x99, 0x66, 0x22, 0xc4, 0x80, 0x78
             });
            // The ComTypes declaration turns a failing HRESULT into an exception, in which case
            // neither field is set and the next add tries again.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref g, out point);
            this.m_ConnectionPoint = point;
            // The list is created only after a connection point is found, which keeps both fields
            // in step.
            this.m_aEventSinkHelpers = new ArrayList();
        }
    }
}
