/*
 * Connects .NET handlers to five events of a COM object (CurChange, Create, Change, Delete and
 * Replace) through one connection point shared by all of them. An add first calls Init if no
 * connection point is held; Init finds one by event interface ID through the container cast in the
 * constructor and creates an empty sink list. Each add then advises a new sink holding only that
 * event's delegate and stores it in the shared list, with the cookie that Advise returned. Each
 * remove walks the list, matches only its own delegate field, and unadvises the first equal
 * handler. It releases the connection point when the last sink of any kind is gone. Every accessor
 * locks on this instance.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
namespace QuaneMex
{
    internal sealed partial class ITPLinesEvents_EventProvider : ITPLinesEvents_Event, IDisposable
    {
        /// <summary>
        /// Kept for the object's lifetime; Init asks it for the connection point each time one must
        /// be acquired.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// Shared by all five events; null before the first add and after the last removal, which
        /// is why removes check it first.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means no connection point is held; every add tests it to decide whether Init must
        /// run.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
			System.Runtime.InteropServices.ComTypes.IConnectionPoint tempConnectionPoint = null;
			// The unchecked cast lets a hex literal above short's positive range be passed as the
			// constructor's signed short.
			Guid tempid = new Guid(0x2d9f8871, unchecked((short)0xdcda), 0x11d0, 0xa0, 0x83, 0x00, 0xa0, 0x24, 0x36, 0xcf, 0x7e);
			m_ConnectionPointContainer.FindConnectionPoint(ref tempid, out tempConnectionPoint);
				
			m_ConnectionPoint = tempConnectionPoint;
            m_aEventSinkHelpers = new ArrayList();
        }

        public void add_CurChange(ITPLinesEvents_CurChangeEventHandler value)
        {            
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
						
					ITPLinesEvents_SinkHelper newSink = new ITPLinesEvents_SinkHelper();
					int cookie = 0;
					// The sink is listed only after Advise returns, so a failed Advise leaves the
					// list unchanged.
					m_ConnectionPoint.Advise(newSink, out cookie);
					newSink.m_dwCookie = cookie;
					newSink.m_CurChangeDelegate = value;
					m_aEventSinkHelpers.Add(newSink);					
				
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public void remove_CurChange(ITPLinesEvents_CurChangeEventHandler value)
        {            
            System.Threading.Monitor.Enter(this);
            try
            {
                // A null list means nothing is subscribed, so the remove returns without effect.
                if (m_aEventSinkHelpers != null)
                {
					int cnt = m_aEventSinkHelpers.Count;
					for (int index = 0; index < cnt; index++)
					{
						ITPLinesEvents_SinkHelper sinkHelper = (ITPLinesEvents_SinkHelper)m_aEventSinkHelpers[index];
						// Delegate equality matches target and method; sinks added for the other
						// four events never set this field and are skipped by the null check.
						if (sinkHelper.m_CurChangeDelegate != null && sinkHelper.m_CurChangeDelegate.Equals(value))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

							// cnt was read before RemoveAt and counts sinks of every event: with
							// one CurChange and one Create sink, removing the CurChange sink sees
							// 2 and keeps the connection point; removing the Create sink then sees
							// 1 and releases it.
							if (cnt <= 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							// Only the first match is removed, so a handler added twice needs two
							// removals.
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
        
        public void add_Create(ITPLinesEvents_CreateEventHandler value)
        {            
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
						
					ITPLinesEvents_SinkHelper newSink = new ITPLinesEvents_SinkHelper();
					int cookie = 0;
					// Each Create handler gets its own Advise call, so the COM object holds one
					// subscription per handler.
					m_ConnectionPoint.Advise(newSink, out cookie);
					newSink.m_dwCookie = cookie;
					newSink.m_CreateDelegate = value;
					m_aEventSinkHelpers.Add(newSink);					
				
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public void remove_Create(ITPLinesEvents_CreateEventHandler value)
        {            
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
					int cnt = m_aEventSinkHelpers.Count;
					for (int index = 0; index < cnt; index++)
					{
						ITPLinesEvents_SinkHelper sinkHelper = (ITPLinesEvents_SinkHelper)m_aEventSinkHelpers[index];
						if (sinkHelper.m_CreateDelegate != null && sinkHelper.m_CreateDelegate.Equals(value))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

							// Release happens only when this was the only sink left across all
							// five events.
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
        
        public void add_Change(ITPLinesEvents_ChangeEventHandler value)
        {            
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
						
					ITPLinesEvents_SinkHelper newSink = new ITPLinesEvents_SinkHelper();
					int cookie = 0;
					m_ConnectionPoint.Advise(newSink, out cookie);
					newSink.m_dwCookie = cookie;
					// Only the Change field is set on this sink, and remove_Change looks only at
					// that field.
					newSink.m_ChangeDelegate = value;
					m_aEventSinkHelpers.Add(newSink);					
				
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public void remove_Change(ITPLinesEvents_ChangeEventHandler value)
        {            
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
					int cnt = m_aEventSinkHelpers.Count;
					for (int index = 0; index < cnt; index++)
					{
						ITPLinesEvents_SinkHelper sinkHelper = (ITPLinesEvents_SinkHelper)m_aEventSinkHelpers[index];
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
        
        public void add_Delete(ITPLinesEvents_DeleteEventHandler value)
        {            
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
						
					ITPLinesEvents_SinkHelper newSink = new ITPLinesEvents_SinkHelper();
					int cookie = 0;
					m_ConnectionPoint.Advise(newSink, out cookie);
					newSink.m_dwCookie = cookie;
					// Subscribing the same Delete handler twice makes two sinks and two
					// subscriptions.
					newSink.m_DeleteDelegate = value;
					m_aEventSinkHelpers.Add(newSink);					
				
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public void remove_Delete(ITPLinesEvents_DeleteEventHandler value)
        {            
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
					int cnt = m_aEventSinkHelpers.Count;
					for (int index = 0; index < cnt; index++)
					{
						ITPLinesEvents_SinkHelper sinkHelper = (ITPLinesEvents_SinkHelper)m_aEventSinkHelpers[index];
						if (sinkHelper.m_DeleteDelegate != null && sinkHelper.m_DeleteDelegate.Equals(value))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

							// Once released, the next add on any of the five events calls Init
							// again and starts a new list.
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
        
        public void add_Replace(ITPLinesEvents_ReplaceEventHandler value)
        {            
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
						
					ITPLinesEvents_SinkHelper newSink = new ITPLinesEvents_SinkHelper();
					int cookie = 0;
					m_ConnectionPoint.Advise(newSink, out cookie);
					newSink.m_dwCookie = cookie;
					newSink.m_ReplaceDelegate = value;
					m_aEventSinkHelpers.Add(newSink);					
				
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public void remove_Replace(ITPLinesEvents_ReplaceEventHandler value)
        {            
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
					int cnt = m_aEventSinkHelpers.Count;
					for (int index = 0; index < cnt; index++)
					{
						ITPLinesEvents_SinkHelper sinkHelper = (ITPLinesEvents_SinkHelper)m_aEventSinkHelpers[index];
						// A Replace handler that was never added matches nothing, and the loop
						// ends with no change.
						if (sinkHelper.m_ReplaceDelegate != null && sinkHelper.m_ReplaceDelegate.Equals(value))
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
        /// <summary>
        /// The cast throws InvalidCastException if container does not implement
        /// IConnectionPointContainer; nothing else happens until the first add.
        /// </summary>
        public ITPLinesEvents_EventProvider(Object container)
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
