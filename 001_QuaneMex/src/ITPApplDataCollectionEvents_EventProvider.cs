/*
 * Turns the Create, Change and Delete events of a COM source into .NET add and remove methods over
 * a single connection point, found through the container passed to the constructor. The first add
 * of any of the three events looks the connection point up. Each add then advises a new sink
 * helper holding just that handler and appends it to one shared list. A remove method unadvises
 * the first helper whose field for its event equals the handler. When that was the last helper of
 * any kind, it releases the connection point and clears the list. All six methods lock on the
 * provider.
 */
namespace QuaneMex
{
    using System.Runtime.InteropServices;
    using System.Collections;
    using System;
    using System.Runtime.InteropServices.ComTypes;


    //====================================================================
    // This class wraps the connection point for the event interface
    //  and provides an alternate means for the event sink to handle events.
    // Instead of implementing the interface, an object may choose to
    //  handle some or all events via a delegate.
    // This class provides the event sink implementation which dispatches
    //  all events to the delegate.
    //====================================================================
    internal sealed partial class ITPApplDataCollectionEvents_EventProvider : QuaneMex.ITPApplDataCollectionEvents_Event, IDisposable
    {
        /// <summary>
        /// Never reassigned after construction; Init asks it for the connection point each time it
        /// runs.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Set by Init and cleared only by a remove that empties the list.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            IConnectionPoint tmp;
            // The 16-byte array is the interface ID passed to FindConnectionPoint.
            Guid guid = new Guid(new byte[] { 0xa1,0x95,0xe0,0xa7,0xde,0xdc,0xd0,0x11,0xa0,0x83,0x00,0xa0,0x24,0x36,0xcf,0x7e });
            m_ConnectionPointContainer.FindConnectionPoint(ref guid, out tmp);
            m_ConnectionPoint = tmp;
            m_aEventSinkHelpers = new ArrayList();
        }

        //--------------------------------------------------------------------
        //	Create
        //--------------------------------------------------------------------
        public void add_Create(QuaneMex.ITPApplDataCollectionEvents_CreateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try 
            {
                // Lazy lookup: the connection point is found only when the first handler of any
                // event is added.
                if (null == m_ConnectionPoint)
                {
                    Init();
                }
                ITPApplDataCollectionEvents_SinkHelper sinkHelper = new ITPApplDataCollectionEvents_SinkHelper();
                // Advise is called before the delegate is stored, and the cookie it returns lands
                // directly in the helper for the later Unadvise.
                m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
                sinkHelper.m_CreateDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally 
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        public void remove_Create(QuaneMex.ITPApplDataCollectionEvents_CreateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try 
            {
                if (null != m_aEventSinkHelpers)
                {
                    // count covers Create, Change and Delete helpers together.
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        ITPApplDataCollectionEvents_SinkHelper sinkHelper = (ITPApplDataCollectionEvents_SinkHelper)m_aEventSinkHelpers[index];
                        // Equals on delegates matches the same target and method, so the caller
                        // need not pass the very instance it added.
                        if((sinkHelper.m_CreateDelegate != null) && (sinkHelper.m_CreateDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // Example: after add_Create and add_Delete, remove_Create sees count 2
                            // and keeps the connection point. A following remove_Delete sees count
                            // 1 and releases it.
                            if(1 == count)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally 
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        //--------------------------------------------------------------------
        //	Change
        //--------------------------------------------------------------------
        public void add_Change(QuaneMex.ITPApplDataCollectionEvents_ChangeEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try 
            {
                if (null == m_ConnectionPoint)
                {
                    Init();
                }
                ITPApplDataCollectionEvents_SinkHelper sinkHelper = new ITPApplDataCollectionEvents_SinkHelper();
                m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
                // This helper carries a Change handler, and remove_Change searches for it in this
                // same field.
                sinkHelper.m_ChangeDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally 
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        public void remove_Change(QuaneMex.ITPApplDataCollectionEvents_ChangeEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try 
            {
                if (null != m_aEventSinkHelpers)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        ITPApplDataCollectionEvents_SinkHelper sinkHelper = (ITPApplDataCollectionEvents_SinkHelper)m_aEventSinkHelpers[index];
                        // Skips helpers whose Change field is null before calling Equals on it.
                        if((sinkHelper.m_ChangeDelegate != null) && (sinkHelper.m_ChangeDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // Releasing on the last helper means a later add of any of the three
                            // events starts over in Init with a new list.
                            if(1 == count)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally 
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        //--------------------------------------------------------------------
        //	Delete
        //--------------------------------------------------------------------
        public void add_Delete(QuaneMex.ITPApplDataCollectionEvents_DeleteEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try 
            {
                if (null == m_ConnectionPoint)
                {
                    Init();
                }
                ITPApplDataCollectionEvents_SinkHelper sinkHelper = new ITPApplDataCollectionEvents_SinkHelper();
                // Each Delete handler is its own advise, so the same handler added twice gets two
                // cookies and needs two removes.
                m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
                sinkHelper.m_DeleteDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally 
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        public void remove_Delete(QuaneMex.ITPApplDataCollectionEvents_DeleteEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try 
            {
                if (null != m_aEventSinkHelpers)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        ITPApplDataCollectionEvents_SinkHelper sinkHelper = (ITPApplDataCollectionEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if((sinkHelper.m_DeleteDelegate != null) && (sinkHelper.m_DeleteDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if(1 == count)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            // Leaving the loop here avoids reading past the end of the list, which
                            // RemoveAt just shortened while count kept the old size.
                            break;
                        }
                    }
                }
            }
            finally 
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        public ITPApplDataCollectionEvents_EventProvider(Object container)
        {
            // Only stores the container. A failed cast throws InvalidCastException here rather
            // than at the first add.
            m_ConnectionPointContainer = (IConnectionPointContainer)container;
        }

        public void Dispose()
        {
            // Calls Finalize itself and then suppresses the garbage collector's own call to it.
            Finalize();
            System.GC.SuppressFinalize(this);
        }


    }
}
