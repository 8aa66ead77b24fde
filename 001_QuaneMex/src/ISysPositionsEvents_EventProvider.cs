/*
 * Connects .NET handlers to the Change and CommentChange events of a COM object through a single
 * connection point shared by both. Whenever no connection point is held, an add calls Init, which
 * looks one up by event interface ID on the container cast in the constructor and creates a fresh
 * sink list. Every add advises its own sink holding one delegate and the cookie. Every remove
 * searches only the matching delegate field, unadvises the first equal handler, and releases the
 * connection point when no sinks of either event remain. All accessors lock on this instance.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
namespace QuaneMex
{
    internal sealed partial class ISysPositionsEvents_EventProvider : ISysPositionsEvents_Event, IDisposable
    {
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

        private ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
			System.Runtime.InteropServices.ComTypes.IConnectionPoint tempConnectionPoint = null;
			// The unchecked cast lets a hex literal above int's positive range be passed as the
			// constructor's signed int.
			Guid tempid = new Guid(unchecked((int)0x94f57ce7), 0x381b, 0x11d1, 0xb6, 0xfe, 0x00, 0xc0, 0x4f, 0xb9, 0xe7, 0x6b);
			m_ConnectionPointContainer.FindConnectionPoint(ref tempid, out tempConnectionPoint);
				
			m_ConnectionPoint = tempConnectionPoint;
            m_aEventSinkHelpers = new ArrayList();
        }

        public void add_Change(ISysPositionsEvents_ChangeEventHandler value)
        {            
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    // Also reached after the last removal, when Init re-queries the container and
                    // starts a new list.
                    Init();
                }
						
					ISysPositionsEvents_SinkHelper newSink = new ISysPositionsEvents_SinkHelper();
					int cookie = 0;
					m_ConnectionPoint.Advise(newSink, out cookie);
					newSink.m_dwCookie = cookie;
					newSink.m_ChangeDelegate = value;
					m_aEventSinkHelpers.Add(newSink);					
				
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public void remove_Change(ISysPositionsEvents_ChangeEventHandler value)
        {            
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
					int cnt = m_aEventSinkHelpers.Count;
					for (int index = 0; index < cnt; index++)
					{
						ISysPositionsEvents_SinkHelper sinkHelper = (ISysPositionsEvents_SinkHelper)m_aEventSinkHelpers[index];
						if (sinkHelper.m_ChangeDelegate != null && sinkHelper.m_ChangeDelegate.Equals(value))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

							// cnt includes CommentChange sinks and was read before RemoveAt, so
							// the release happens only when this was the single remaining sink.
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
        
        public void add_CommentChange(ISysPositionsEvents_CommentChangeEventHandler value)
        {            
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
						
					ISysPositionsEvents_SinkHelper newSink = new ISysPositionsEvents_SinkHelper();
					int cookie = 0;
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
        
        public void remove_CommentChange(ISysPositionsEvents_CommentChangeEventHandler value)
        {            
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
					int cnt = m_aEventSinkHelpers.Count;
					for(int index = 0; index < cnt; index++)
					{
						ISysPositionsEvents_SinkHelper sinkHelper = (ISysPositionsEvents_SinkHelper)m_aEventSinkHelpers[index];
						// Sinks from add_Change never set this field, which the null check allows
						// for, so they are passed over.
						if (sinkHelper.m_CommentChangeDelegate != null && sinkHelper.m_CommentChangeDelegate.Equals(value))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

							// For example, with one CommentChange sink alone, cnt is 1, so after
							// Unadvise the connection point is released and the list set to null.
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
        public ISysPositionsEvents_EventProvider(Object container)
        {
            // Throws InvalidCastException if container does not implement
            // IConnectionPointContainer; nothing is looked up until the first add.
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
