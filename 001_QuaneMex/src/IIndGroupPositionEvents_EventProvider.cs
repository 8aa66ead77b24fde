/*
 * Provides the Change event of a COM source as a .NET event. It advises one sink helper per
 * handler on a connection point found through the wrapped container. The connection point and the
 * helper list are created together on the first add_Change. They are dropped together when
 * remove_Change takes away the last helper. Every change to them happens under a lock on this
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
    internal sealed partial class IIndGroupPositionEvents_EventProvider : QuaneMex.IIndGroupPositionEvents_Event, IDisposable
    {
        /// <summary>
        /// Kept for the life of the provider, so Init can look the connection point up again after
        /// it has been released.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            IConnectionPoint tmp;
            Guid guid = new Guid(new byte[] { 0xa2,0xce,0xdd,0x82,0x08,0x36,0x4d,0x40,0x90,0xb2,0xe6,0x36,0xf7,0xe7,0xdd,0xd8 });
            m_ConnectionPointContainer.FindConnectionPoint(ref guid, out tmp);
            m_ConnectionPoint = tmp;
            m_aEventSinkHelpers = new ArrayList();
        }

        //--------------------------------------------------------------------
        //	Change
        //--------------------------------------------------------------------
        public void add_Change(QuaneMex.IIndGroupPositionEvents_ChangeEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try 
            {
                // A null connection point means no handler is attached yet or all were removed, so
                // the lookup and a fresh empty list are made here.
                if (null == m_ConnectionPoint)
                {
                    Init();
                }
                IIndGroupPositionEvents_SinkHelper sinkHelper = new IIndGroupPositionEvents_SinkHelper();
                // Each handler gets its own advise. The returned cookie, stored in the helper, is
                // what Unadvise needs later.
                m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
                sinkHelper.m_ChangeDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally 
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        public void remove_Change(QuaneMex.IIndGroupPositionEvents_ChangeEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try 
            {
                if (null != m_aEventSinkHelpers)
                {
                    int count = m_aEventSinkHelpers.Count;
                    // The search compares with Equals, so an equal delegate built elsewhere still
                    // matches. After a match the loop breaks, because the list is now one shorter
                    // than count.
                    for (int index = 0; index < count; index++)
                    {
                        IIndGroupPositionEvents_SinkHelper sinkHelper = (IIndGroupPositionEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if((sinkHelper.m_ChangeDelegate != null) && (sinkHelper.m_ChangeDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // Example: three handlers are added and then three are removed. The
                            // first two removals see count 3 and 2; the third sees 1, so the
                            // connection point is released and both fields return to null.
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


        public IIndGroupPositionEvents_EventProvider(Object container)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer)container;
        }

        public void Dispose()
        {
            // Finalize runs here explicitly, and SuppressFinalize keeps the garbage collector from
            // running it a second time.
            Finalize();
            System.GC.SuppressFinalize(this);
        }


    }
}
