/*
 * Bridges a COM object's Receive event to managed delegates through a connection point looked up
 * on the container given to the constructor. add_Receive finds the connection point the first time
 * it is needed. It advises one sink helper per handler and stores the cookie and delegate on that
 * helper. remove_Receive unadvises the first helper whose delegate equals the handler. When no
 * helper remains, it releases the connection point and clears the list. Both methods run under a
 * lock on the provider instance.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Collections;
namespace QuaneMex
{
	internal sealed partial class IPacketEventEvents_EventProvider : QuaneMex.IPacketEventEvents_Event, System.IDisposable 
	{
		// Fields
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Holds every advised helper; null whenever no connection point is held.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		
		/// <summary>
		/// Looks up the connection point for the fixed interface ID below and starts an empty
		/// helper list; called only from add_Receive.
		/// </summary>
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnectionPoint = null;
			Guid tmp_guid = new Guid(new byte[] {0xd5, 0xeb, 0x8d, 0x29, 0x76, 0x99, 0xd1, 0x11, 0xb7, 0x53, 0x0, 0xc0, 0x4f, 0xb9, 0x9c, 0x75});
 
			this.m_ConnectionPointContainer.FindConnectionPoint(ref tmp_guid, out pConnectionPoint);
			this.m_ConnectionPoint = pConnectionPoint;
			this.m_aEventSinkHelpers = new ArrayList();
		}
		
		
		public void add_Receive(QuaneMex.IPacketEventEvents_ReceiveEventHandler handler) 
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				// If we have not created a connection point yet, create one now.
				if (null == this.m_ConnectionPoint)
				{
					this.Init();
				}
		
				QuaneMex.IPacketEventEvents_SinkHelper aEventSinkHelper = new IPacketEventEvents_SinkHelper();
				object objTemp = aEventSinkHelper;
				int dwCookie;
				// Advise runs before the helper is stored, so if it throws, the list is unchanged
				// and finally still releases the lock.
				this.m_ConnectionPoint.Advise(objTemp, out dwCookie);
				aEventSinkHelper.m_dwCookie = dwCookie;
				aEventSinkHelper.m_ReceiveDelegate = handler;
				this.m_aEventSinkHelpers.Add(aEventSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Removes at most one helper per call, the first match in subscription order; a handler
		/// added twice needs two removes.
		/// </summary>
		public void remove_Receive(QuaneMex.IPacketEventEvents_ReceiveEventHandler handler) 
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
						QuaneMex.IPacketEventEvents_SinkHelper aEventSinkHelper = (IPacketEventEvents_SinkHelper) this.m_aEventSinkHelpers[index];
						// Delegate equality compares target and method, so a separately created
						// delegate for the same method and target also matches.
						if ((null != aEventSinkHelper.m_ReceiveDelegate) && aEventSinkHelper.m_ReceiveDelegate.Equals(handler))
						{
							// We found our sink so remove it from our collection
							this.m_aEventSinkHelpers.RemoveAt(index);
							this.m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
							// The loop breaks right after the removal in every path, so the
							// indexes shifted by RemoveAt are never read.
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
		public IPacketEventEvents_EventProvider(object objCPC)
		{
			this.m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) objCPC;
		}
		public void Dispose()
		{
			this.Finalize();
			System.GC.SuppressFinalize(this);
		}
	}
}
