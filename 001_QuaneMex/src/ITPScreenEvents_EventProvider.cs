/*
 * Connects managed KeyDown and KeyUp delegates to a COM object's events through one shared
 * connection point. Both add_ methods look up the connection point on the container given to the
 * constructor the first time it is needed. They advise one sink helper per handler and store the
 * cookie and delegate in a shared list. Both remove_ methods unadvise the first helper holding an
 * equal delegate for their own event. When the list held only that helper, they release the
 * connection point and reset to the starting state.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Collections;
namespace QuaneMex
{
	internal sealed partial class ITPScreenEvents_EventProvider : QuaneMex.ITPScreenEvents_Event, System.IDisposable 
	{
		// Fields
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// One list for both events; its Count mixes KeyDown and KeyUp subscriptions.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Null until the first add of either event and after the last helper of either kind is
		/// removed.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		
		/// <summary>
		/// The single interface ID covers both KeyDown and KeyUp, so one connection point serves
		/// them.
		/// </summary>
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnectionPoint = null;
			Guid tmp_guid = new Guid(new byte[] {0x11, 0xea, 0x7c, 0x79, 0x7b, 0xdd, 0xd2, 0x11, 0x8a, 0x28, 0x0, 0x10, 0x5a, 0xe4, 0x2a, 0x59});
 
			this.m_ConnectionPointContainer.FindConnectionPoint(ref tmp_guid, out pConnectionPoint);
			this.m_ConnectionPoint = pConnectionPoint;
			this.m_aEventSinkHelpers = new ArrayList();
		}
		
		
		public void add_KeyDown(QuaneMex.ITPScreenEvents_KeyDownEventHandler handler) 
		{
			// Locking on the instance serializes adds and removes of both events, which share the
			// fields above.
			System.Threading.Monitor.Enter(this);
			try
			{
				// If we have not created a connection point yet, create one now.
				if (null == this.m_ConnectionPoint)
				{
					this.Init();
				}
		
				QuaneMex.ITPScreenEvents_SinkHelper aEventSinkHelper = new ITPScreenEvents_SinkHelper();
				object objTemp = aEventSinkHelper;
				int dwCookie;
				// Advise runs before the helper is stored, so if it throws, the list is unchanged
				// and finally frees the lock.
				this.m_ConnectionPoint.Advise(objTemp, out dwCookie);
				aEventSinkHelper.m_dwCookie = dwCookie;
				aEventSinkHelper.m_KeyDownDelegate = handler;
				this.m_aEventSinkHelpers.Add(aEventSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		public void remove_KeyDown(QuaneMex.ITPScreenEvents_KeyDownEventHandler handler) 
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (null != this.m_aEventSinkHelpers)
				{
					// Search for the sink in the EventSinkCollection
					int count = this.m_aEventSinkHelpers.Count;
					for (int index = 0; index < count; index++)
					{
						QuaneMex.ITPScreenEvents_SinkHelper aEventSinkHelper = (ITPScreenEvents_SinkHelper) this.m_aEventSinkHelpers[index];
						// A helper added through add_KeyUp has a null KeyDown delegate, so the
						// null test skips it instead of calling Equals.
						if ((null != aEventSinkHelper.m_KeyDownDelegate) && aEventSinkHelper.m_KeyDownDelegate.Equals(handler))
						{
							// We found our sink so remove it from our collection
							this.m_aEventSinkHelpers.RemoveAt(index);
							this.m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
							// Example: with a KeyDown and a KeyUp handler, count is 2, so removing
							// the KeyDown one breaks here and the KeyUp sink stays advised;
							// removing the KeyUp one afterwards sees count 1 and releases.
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

		/// <summary>
		/// Every call adds a separate helper, even for a handler already subscribed, so each needs
		/// its own remove.
		/// </summary>
		public void add_KeyUp(QuaneMex.ITPScreenEvents_KeyUpEventHandler handler) 
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				// If we have not created a connection point yet, create one now.
				if (null == this.m_ConnectionPoint)
				{
					this.Init();
				}
		
				QuaneMex.ITPScreenEvents_SinkHelper aEventSinkHelper = new ITPScreenEvents_SinkHelper();
				object objTemp = aEventSinkHelper;
				int dwCookie;
				this.m_ConnectionPoint.Advise(objTemp, out dwCookie);
				aEventSinkHelper.m_dwCookie = dwCookie;
				aEventSinkHelper.m_KeyUpDelegate = handler;
				this.m_aEventSinkHelpers.Add(aEventSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		public void remove_KeyUp(QuaneMex.ITPScreenEvents_KeyUpEventHandler handler) 
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				// A null list means no subscription of either event exists, so the call returns
				// without touching COM.
				if (null != this.m_aEventSinkHelpers)
				{
					// Search for the sink in the EventSinkCollection
					int count = this.m_aEventSinkHelpers.Count;
					for (int index = 0; index < count; index++)
					{
						QuaneMex.ITPScreenEvents_SinkHelper aEventSinkHelper = (ITPScreenEvents_SinkHelper) this.m_aEventSinkHelpers[index];
						// Delegate equality compares target and method, so an equal delegate
						// created separately also matches.
						if ((null != aEventSinkHelper.m_KeyUpDelegate) && aEventSinkHelper.m_KeyUpDelegate.Equals(handler))
						{
							// We found our sink so remove it from our collection
							this.m_aEventSinkHelpers.RemoveAt(index);
							this.m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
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
		public ITPScreenEvents_EventProvider(object objCPC)
		{
			// Only stores the container; the cast throws InvalidCastException if the object lacks
			// IConnectionPointContainer, and nothing is connected until the first add.
			this.m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) objCPC;
		}
		public void Dispose()
		{
			this.Finalize();
			System.GC.SuppressFinalize(this);
		}
	}
}
