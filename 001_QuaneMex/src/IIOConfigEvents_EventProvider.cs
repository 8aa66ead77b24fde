/*
 * Lets .NET code subscribe handlers to a COM object's Delete event through its connection point.
 * The first add_Delete calls Init, which asks the container passed to the constructor for the
 * connection point of one event interface ID. Each handler then gets its own sink, advised
 * separately and stored with its cookie. remove_Delete unadvises the first matching sink, and
 * removing the last one releases the connection point so the next add starts over. Both accessors
 * lock on this instance.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
namespace QuaneMex
{
    internal sealed partial class IIOConfigEvents_EventProvider : IIOConfigEvents_Event, IDisposable
    {
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// One sink per added handler; null until the first add and again after the last removal.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
			System.Runtime.InteropServices.ComTypes.IConnectionPoint tempConnectionPoint = null;
			Guid tempid = new Guid(0x051d0ee2, unchecked((short)0xf930), 0x11d0, 0xb6, 0xee, 0x00, 0xc0, 0x4f, 0xb9, 0xe7, 0x6b);
			m_ConnectionPointContainer.FindConnectionPoint(ref tempid, out tempConnectionPoint);
				
			m_ConnectionPoint = tempConnectionPoint;
            m_aEventSinkHelpers = new ArrayList();
        }

        public void add_Delete(IIOConfigEvents_DeleteEventHandler value)
        {            
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
						
					IIOConfigEvents_SinkHelper newSink = new IIOConfigEvents_SinkHelper();
					int cookie = 0;
					// Advise yields the cookie that remove_Delete passes to Unadvise to cancel
					// this one sink.
					m_ConnectionPoint.Advise(newSink, out cookie);
					newSink.m_dwCookie = cookie;
					newSink.m_DeleteDelegate = value;
					m_aEventSinkHelpers.Add(newSink);					
				
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public void remove_Delete(IIOConfigEvents_DeleteEventHandler value)
        {            
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
					int cnt = m_aEventSinkHelpers.Count;
					for (int index = 0; index < cnt; index++)
					{
						IIOConfigEvents_SinkHelper sinkHelper = (IIOConfigEvents_SinkHelper)m_aEventSinkHelpers[index];
						if (sinkHelper.m_DeleteDelegate != null && sinkHelper.m_DeleteDelegate.Equals(value))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

							// cnt was read before RemoveAt, so 1 means the list is now empty: with
							// two sinks, the first removal sees 2 and keeps the connection point,
							// the second sees 1 and releases it.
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
        public IIOConfigEvents_EventProvider(Object container)
        {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
        }
		public void Dispose()
		{
			Finalize();
			GC.SuppressFinalize(this);
		}
	}
}
