/*
 * Exposes four events of a COM source, Delete, AttrChange, Refresh and RefreshVars, as .NET add
 * and remove methods built on one connection point. Each add method creates a new sink helper,
 * advises it, sets the delegate field for its own event and appends the helper to one shared list.
 * Each remove method scans that list for a helper whose field for its event equals the handler,
 * unadvises it, and releases the connection point once the list is empty. Because the list is
 * shared, the connection point stays alive while a handler of any of the four events remains. All
 * methods lock on the provider.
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
    internal sealed partial class IProgramEvents_EventProvider : QuaneMex.IProgramEvents_Event, IDisposable
    {
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Shared by all four events: helpers for Delete, AttrChange, Refresh and RefreshVars sit
        /// side by side in add order.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null until the first add of any event and again after the last remove. A null value is
        /// what makes an add call Init.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            IConnectionPoint tmp;
            // The 16 bytes give the interface ID of the event interface whose connection point is
            // requested.
            Guid guid = new Guid(new byte[] { 0x11,0x45,0x25,0x18,0x4c,0xdc,0xd0,0x11,0xa0,0x83,0x00,0xa0,0x24,0x36,0xcf,0x7e });
            m_ConnectionPointContainer.FindConnectionPoint(ref guid, out tmp);
            m_ConnectionPoint = tmp;
            m_aEventSinkHelpers = new ArrayList();
        }

        //--------------------------------------------------------------------
        //	Delete
        //--------------------------------------------------------------------
        public void add_Delete(QuaneMex.IProgramEvents_DeleteEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try 
            {
                if (null == m_ConnectionPoint)
                {
                    Init();
                }
                IProgramEvents_SinkHelper sinkHelper = new IProgramEvents_SinkHelper();
                // Advise comes first and writes the cookie straight into the helper's field.
                // Unadvise gets the same cookie back when this handler is removed.
                m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
                // remove_Delete looks for the handler in exactly this field.
                sinkHelper.m_DeleteDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally 
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        public void remove_Delete(QuaneMex.IProgramEvents_DeleteEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try 
            {
                if (null != m_aEventSinkHelpers)
                {
                    // count is the total of helpers for all four events, not just the Delete ones.
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        IProgramEvents_SinkHelper sinkHelper = (IProgramEvents_SinkHelper)m_aEventSinkHelpers[index];
                        // Helpers added for other events are skipped unless their Delete field
                        // holds an equal delegate.
                        if((sinkHelper.m_DeleteDelegate != null) && (sinkHelper.m_DeleteDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // Release happens only when count was 1. With one Delete and one
                            // Refresh handler attached, removing the Delete handler sees count 2
                            // and keeps the connection point for Refresh.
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
        //	AttrChange
        //--------------------------------------------------------------------
        public void add_AttrChange(QuaneMex.IProgramEvents_AttrChangeEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try 
            {
                if (null == m_ConnectionPoint)
                {
                    Init();
                }
                IProgramEvents_SinkHelper sinkHelper = new IProgramEvents_SinkHelper();
                // An AttrChange handler gets its own advise even if Delete handlers are already
                // attached through the same connection point.
                m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
                sinkHelper.m_AttrChangeDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally 
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        public void remove_AttrChange(QuaneMex.IProgramEvents_AttrChangeEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try 
            {
                if (null != m_aEventSinkHelpers)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        IProgramEvents_SinkHelper sinkHelper = (IProgramEvents_SinkHelper)m_aEventSinkHelpers[index];
                        // The match uses Equals on the delegate, so a separately built delegate
                        // for the same target and method is found.
                        if((sinkHelper.m_AttrChangeDelegate != null) && (sinkHelper.m_AttrChangeDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // If this was the last helper of any event, the connection point is
                            // released and both fields are nulled. The next add of any event then
                            // runs Init again.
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
        //	Refresh
        //--------------------------------------------------------------------
        public void add_Refresh(QuaneMex.IProgramEvents_RefreshEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try 
            {
                if (null == m_ConnectionPoint)
                {
                    // Runs only when no helper is attached for any of the four events.
                    Init();
                }
                IProgramEvents_SinkHelper sinkHelper = new IProgramEvents_SinkHelper();
                m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
                sinkHelper.m_RefreshDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally 
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        public void remove_Refresh(QuaneMex.IProgramEvents_RefreshEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try 
            {
                if (null != m_aEventSinkHelpers)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        IProgramEvents_SinkHelper sinkHelper = (IProgramEvents_SinkHelper)m_aEventSinkHelpers[index];
                        // The loop stops at the first match, so if the same Refresh handler was
                        // added twice, one copy stays advised until a second remove.
                        if((sinkHelper.m_RefreshDelegate != null) && (sinkHelper.m_RefreshDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if(1 == count)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            // The break also matters because RemoveAt shortened the list while
                            // count still holds its old size.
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
        //	RefreshVars
        //--------------------------------------------------------------------
        public void add_RefreshVars(QuaneMex.IProgramEvents_RefreshVarsEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try 
            {
                if (null == m_ConnectionPoint)
                {
                    Init();
                }
                IProgramEvents_SinkHelper sinkHelper = new IProgramEvents_SinkHelper();
                // Each RefreshVars handler gets its own cookie, so removing one leaves the others
                // advised.
                m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
                sinkHelper.m_RefreshVarsDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally 
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        public void remove_RefreshVars(QuaneMex.IProgramEvents_RefreshVarsEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try 
            {
                if (null != m_aEventSinkHelpers)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        IProgramEvents_SinkHelper sinkHelper = (IProgramEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if((sinkHelper.m_RefreshVarsDelegate != null) && (sinkHelper.m_RefreshVarsDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if(1 == count)
                            {
                                // ReleaseComObject drops the runtime's reference to the connection
                                // point after its last Unadvise.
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


        public IProgramEvents_EventProvider(Object container)
        {
            // The cast to IConnectionPointContainer fails with InvalidCastException if the object
            // does not support it. No lookup happens until the first add.
            m_ConnectionPointContainer = (IConnectionPointContainer)container;
        }

        public void Dispose()
        {
            // Finalize is called directly, and SuppressFinalize then keeps the garbage collector
            // from calling it again.
            Finalize();
            System.GC.SuppressFinalize(this);
        }


    }
}
