/*
 * Subscribes .NET handlers to two events of a COM object, Change and CommentChange, over one
 * shared connection point. Init runs whenever no connection point is held; it finds one by event
 * interface ID through the container cast in the constructor and starts an empty sink list. Each
 * add advises a new sink that carries just one delegate, stored with its cookie in the shared
 * list. Each remove scans only its own delegate field, unadvises the first equal handler, and
 * releases the connection point once the list holds no sinks of either kind. Every accessor locks
 * on this instance, so these accessors run one at a time.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
namespace QuaneMex
{
    internal sealed partial class ISysGroupPositionEvents_EventProvider : ISysGroupPositionEvents_Event, IDisposable
    {
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// Holds sinks for both events together; its count decides when the shared connection point
        /// is released.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
			System.Runtime.InteropServices.ComTypes.IConnectionPoint tempConnectionPoint = null;
			Guid tempid = new Guid(0x6ea7d4ad, 0x381c, 0x11d1, 0xb6, 0xfe, 0x00, 0xc0, 0x4f, 0xb9, 0xe7, 0x6b);
			m_ConnectionPointContainer.FindConnectionPoint(ref tempid, out tempConnectionPoint);
				
			m_ConnectionPoint = tempConnectionPoint;
            m_aEventSinkHelpers = new ArrayList();
        }

        public void add_Change(ISysGroupPositionEvents_ChangeEventHandler value)
        {            
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
						
					ISysGroupPositionEvents_SinkHelper newSink = new ISysGroupPositionEvents_SinkHelper();
					int cookie = 0;
					m_ConnectionPoint.Advise(newSink, out cookie);
					newSink.m_dwCookie = cookie;
					newSink.m_ChangeDelegate = value;
					// The sink is listed only after Advise returns, so if Advise throws nothing is
					// recorded.
					m_aEventSinkHelpers.Add(newSink);					
				
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public void remove_Change(ISysGroupPositionEvents_ChangeEventHandler value)
        {            
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
					int cnt = m_aEventSinkHelpers.Count;
					for (int index = 0; index < cnt; index++)
					{
						ISysGroupPositionEvents_SinkHelper sinkHelper = (ISysGroupPositionEvents_SinkHelper)m_aEventSinkHelpers[index];
						// Sinks from add_CommentChange never set this field, which the null check
						// allows for, so they are skipped here.
						if (sinkHelper.m_ChangeDelegate != null && sinkHelper.m_ChangeDelegate.Equals(value))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

							// cnt counts sinks of both events before RemoveAt: with one Change and
							// one CommentChange sink, removing the Change sink sees 2 and keeps
							// the connection point.
							if (cnt <= 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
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
        
        public void add_CommentChange(ISysGroupPositionEvents_CommentChangeEventHandler value)
        {            
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
						
					ISysGroupPositionEvents_SinkHelper newSink = new ISysGroupPositionEvents_SinkHelper();
					int cookie = 0;
					// The cookie from Advise is what Unadvise needs later to cancel this one sink.
					m_ConnectionPoint.Advise(newSink, out cookie);
					newSink.m_dwCookie = cookie;
					newSink.m_CommentChangeDelegate = value;
					m_aEventSinkHelpers.Add(newSink);					
				
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public void remove_CommentChange(ISysGroupPositionEvents_CommentChangeEventHandler value)
        {            
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
					int cnt = m_aEventSinkHelpers.Count;
					for(int index = 0; index < cnt; index++)
					{
						ISysGroupPositionEvents_SinkHelper sinkHelper = (ISysGroupPositionEvents_SinkHelper)m_aEventSinkHelpers[index];
						// Only the first equal handler is removed, so a handler added twice needs
						// two removals.
						if (sinkHelper.m_CommentChangeDelegate != null && sinkHelper.m_CommentChangeDelegate.Equals(value))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

							if (cnt <= 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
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
        public ISysGroupPositionEvents_EventProvider(Object container)
        {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
        }
		/// <summary>
		/// Calls Finalize, then tells the garbage collector not to run this object's finalizer.
		/// </summary>
		public void Dispose()
		{
			Finalize();
			GC.SuppressFinalize(this);
		}
	}
}
