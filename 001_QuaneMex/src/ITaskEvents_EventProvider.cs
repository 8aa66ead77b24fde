/*
 * Adapts the Change event of a COM source to .NET delegates. Adding a handler looks up the
 * connection point on first use, advises a fresh sink helper that holds the handler, and records
 * it in a list. Removing one unadvises the first equal handler and, once the list is empty,
 * releases the connection point. A lock on the provider serializes adds and removes.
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
    internal sealed partial class ITaskEvents_EventProvider : QuaneMex.ITaskEvents_Event, IDisposable
    {
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Null until the first add_Change and after the last remove_Change; remove_Change does
        /// nothing while it is null.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            IConnectionPoint tmp;
            // The 16 bytes are the ID of the event interface whose connection point is looked up.
            Guid guid = new Guid(new byte[] { 0x48,0x69,0x2a,0xf2,0x10,0xa3,0xd1,0x11,0xb7,0x7a,0x00,0xc0,0x4f,0xbb,0xe4,0x2a });
            m_ConnectionPointContainer.FindConnectionPoint(ref guid, out tmp);
            m_ConnectionPoint = tmp;
            m_aEventSinkHelpers = new ArrayList();
        }

        //--------------------------------------------------------------------
        //	Change
        //--------------------------------------------------------------------
        public void add_Change(QuaneMex.ITaskEvents_ChangeEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try 
            {
                if (null == m_ConnectionPoint)
                {
                    Init();
                }
                ITaskEvents_SinkHelper sinkHelper = new ITaskEvents_SinkHelper();
                // The cookie from Advise is saved in the helper, because only it identifies this
                // subscription to Unadvise.
                m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
                sinkHelper.m_ChangeDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally 
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        public void remove_Change(QuaneMex.ITaskEvents_ChangeEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try 
            {
                if (null != m_aEventSinkHelpers)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        ITaskEvents_SinkHelper sinkHelper = (ITaskEvents_SinkHelper)m_aEventSinkHelpers[index];
                        // A handler that was never added, or was already removed, matches nothing,
                        // and the call returns with no effect.
                        if((sinkHelper.m_ChangeDelegate != null) && (sinkHelper.m_ChangeDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // With count 1 the helper just removed was the last one, so the
                            // connection point is released and the next add_Change calls Init
                            // again.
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


        public ITaskEvents_EventProvider(Object container)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer)container;
        }

        public void Dispose()
        {
            // Finalize runs now, and SuppressFinalize keeps the garbage collector from running it
            // later.
            Finalize();
            System.GC.SuppressFinalize(this);
        }


    }
}
