/*
 * Lets managed code subscribe delegates to a COM object's Change event through a COM connection
 * point. The constructor keeps the object as a connection point container. The first add_Change
 * looks up the connection point. Each add advises a new sink helper that holds the delegate and
 * the cookie. remove_Change unadvises the first helper whose delegate equals the handler. When
 * that helper was the last one, it releases the connection point, so a later add starts over.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Collections;
namespace QuaneMex
{
	internal sealed partial class ICurPositionEvents_EventProvider : QuaneMex.ICurPositionEvents_Event, System.IDisposable 
	{
		// Fields
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Sink helpers currently advised, in subscription order; null before the first add and
		/// again after the last remove.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		
		/// <summary>
		/// Runs under the lock and only when m_ConnectionPoint is null; it also gives the provider
		/// a fresh, empty helper list.
		/// </summary>
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnectionPoint = null;
			Guid tmp_guid = new Guid(new byte[] {0x1e, 0x63, 0x22, 0xef, 0xa8, 0x87, 0xd1, 0x11, 0xb7, 0x65, 0x0, 0xc0, 0x4f, 0xbb, 0xe4, 0x2a});
 
			this.m_ConnectionPointContainer.FindConnectionPoint(ref tmp_guid, out pConnectionPoint);
			this.m_ConnectionPoint = pConnectionPoint;
			this.m_aEventSinkHelpers = new ArrayList();
		}
		
		
		public void add_Change(QuaneMex.ICurPositionEvents_ChangeEventHandler handler) 
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				// If we have not created a connection point yet, create one now.
				if (null == this.m_ConnectionPoint)
				{
					this.Init();
				}
		
				QuaneMex.ICurPositionEvents_SinkHelper aEventSinkHelper = new ICurPositionEvents_SinkHelper();
				object objTemp = aEventSinkHelper;
				int dwCookie;
				// The cookie returned here is what Unadvise needs later to detach exactly this
				// sink.
				this.m_ConnectionPoint.Advise(objTemp, out dwCookie);
				aEventSinkHelper.m_dwCookie = dwCookie;
				aEventSinkHelper.m_ChangeDelegate = handler;
				this.m_aEventSinkHelpers.Add(aEventSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		public void remove_Change(QuaneMex.ICurPositionEvents_ChangeEventHandler handler) 
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				// A null list means nothing is subscribed, so the call returns without any COM
				// call.
				if (null != this.m_aEventSinkHelpers)
				{
					// Search for the sink in the EventSinkCollection
					int count = this.m_aEventSinkHelpers.Count;
					for (int index = 0; index < count; index++)
					{
						QuaneMex.ICurPositionEvents_SinkHelper aEventSinkHelper = (ICurPositionEvents_SinkHelper) this.m_aEventSinkHelpers[index];
						if ((null != aEventSinkHelper.m_ChangeDelegate) && aEventSinkHelper.m_ChangeDelegate.Equals(handler))
						{
							// We found our sink so remove it from our collection
							this.m_aEventSinkHelpers.RemoveAt(index);
							this.m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
							// count was read before RemoveAt: with two helpers, count is 2, one
							// helper stays and the connection point is kept; with one helper,
							// count is 1 and everything is released.
							if (1 < count)
							{
								break;
							}
							System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
							this.m_ConnectionPoint = null;
							this.m_aEventSinkHelpers = null;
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

		// Constructor
		public ICurPositionEvents_EventProvider(object objCPC)
		{
			// Only stores the container; the cast throws InvalidCastException if the object does
			// not support IConnectionPointContainer, and no connection is made until the first
			// add.
			this.m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) objCPC;
		}
		public void Dispose()
		{
			this.Finalize();
			System.GC.SuppressFinalize(this);
		}
	}
}
