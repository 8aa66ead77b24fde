/*
 * Subscribes .NET handlers to a COM object's Change event over a connection point. Init runs from
 * add_Change whenever no connection point is held; it looks one up by event interface ID in the
 * container cast in the constructor and starts an empty sink list. Each add advises a new sink
 * carrying one handler and its cookie. remove_Change unadvises the first sink whose handler is
 * equal, and after the last one it releases the connection point. Both accessors lock on this
 * instance.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
namespace QuaneMex
{
    internal sealed partial class IIndPositionEvents_EventProvider : IIndPositionEvents_Event, IDisposable
    {
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null before the first add and after the last removal; add_Change tests it to decide
        /// whether to call Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
			System.Runtime.InteropServices.ComTypes.IConnectionPoint tempConnectionPoint = null;
			Guid tempid = new Guid(0x0872a5e4, 0x398c, 0x46a3, 0x98, 0x9d, 0x1e, 0x9b, 0x1b, 0xca, 0x72, 0xdc);
			m_ConnectionPointContainer.FindConnectionPoint(ref tempid, out tempConnectionPoint);
				
			m_ConnectionPoint = tempConnectionPoint;
            m_aEventSinkHelpers = new ArrayList();
        }

        public void add_Change(IIndPositionEvents_ChangeEventHandler value)
        {            
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
						
					IIndPositionEvents_SinkHelper newSink = new IIndPositionEvents_SinkHelper();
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
        
        public void remove_Change(IIndPositionEvents_ChangeEventHandler value)
        {            
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
					int cnt = m_aEventSinkHelpers.Count;
					for (int index = 0; index < cnt; index++)
					{
						IIndPositionEvents_SinkHelper sinkHelper = (IIndPositionEvents_SinkHelper)m_aEventSinkHelpers[index];
						// Delegate equality compares target and method; only the first match is
						// removed, so a handler added twice needs two removals.
						if (sinkHelper.m_ChangeDelegate != null && sinkHelper.m_ChangeDelegate.Equals(value))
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
        public IIndPositionEvents_EventProvider(Object container)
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
