/*
 * Bridges six COM events of one object to managed delegates through a single connection point:
 * Delete, AttrChange, Refresh, RefreshVars, Rename and SubTypeChange. All add_ methods share a
 * lazily found connection point and one helper list. Each add advises a separate sink helper that
 * carries only the delegate for its own event, plus its cookie. Each remove_ scans the shared list
 * for the first helper whose own event delegate equals the handler and unadvises it. The
 * connection point is released only when that helper was the last one of any event kind. All adds
 * and removes run under a lock on the provider instance.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Collections;
namespace QuaneMex
{
	internal sealed partial class ITPProgramEvents_EventProvider : QuaneMex.ITPProgramEvents_Event, System.IDisposable 
	{
		// Fields
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Shared by all six events; helpers for different events sit side by side, so Count is the
		/// total number of subscriptions of every kind.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Null until the first add of any event, and again after the last helper of any kind is
		/// removed.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		
		/// <summary>
		/// Runs from an add_ method under the lock when no connection point is held; one interface
		/// ID serves every event here.
		/// </summary>
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnectionPoint = null;
			Guid tmp_guid = new Guid(new byte[] {0xc1, 0x81, 0x6c, 0xf9, 0xd9, 0xdc, 0xd0, 0x11, 0xa0, 0x83, 0x0, 0xa0, 0x24, 0x36, 0xcf, 0x7e});
 
			// A failing COM call surfaces as an exception before m_ConnectionPoint is assigned, so
			// it stays null and the next add tries the lookup again.
			this.m_ConnectionPointContainer.FindConnectionPoint(ref tmp_guid, out pConnectionPoint);
			this.m_ConnectionPoint = pConnectionPoint;
			this.m_aEventSinkHelpers = new ArrayList();
		}
		
		
		/// <summary>
		/// A new helper is made on every call, so adding the same handler twice yields two helpers
		/// with two cookies, and two remove_Delete calls are needed to drop both.
		/// </summary>
		public void add_Delete(QuaneMex.ITPProgramEvents_DeleteEventHandler handler) 
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				// If we have not created a connection point yet, create one now.
				if (null == this.m_ConnectionPoint)
				{
					this.Init();
				}
		
				QuaneMex.ITPProgramEvents_SinkHelper aEventSinkHelper = new ITPProgramEvents_SinkHelper();
				object objTemp = aEventSinkHelper;
				int dwCookie;
				this.m_ConnectionPoint.Advise(objTemp, out dwCookie);
				aEventSinkHelper.m_dwCookie = dwCookie;
				aEventSinkHelper.m_DeleteDelegate = handler;
				this.m_aEventSinkHelpers.Add(aEventSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		public void remove_Delete(QuaneMex.ITPProgramEvents_DeleteEventHandler handler) 
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				// Nothing happens when no event of any kind is subscribed, or when the handler was
				// never added.
				if (null != this.m_aEventSinkHelpers)
				{
					// Search for the sink in the EventSinkCollection
					int count = this.m_aEventSinkHelpers.Count;
					for (int index = 0; index < count; index++)
					{
						QuaneMex.ITPProgramEvents_SinkHelper aEventSinkHelper = (ITPProgramEvents_SinkHelper) this.m_aEventSinkHelpers[index];
						// Helpers registered for other events have a null Delete delegate and are
						// skipped by the null check rather than compared.
						if ((null != aEventSinkHelper.m_DeleteDelegate) && aEventSinkHelper.m_DeleteDelegate.Equals(handler))
						{
							// We found our sink so remove it from our collection
							this.m_aEventSinkHelpers.RemoveAt(index);
							this.m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
							// Example: with one Delete and one Rename helper, count is 2, so
							// removing the Delete handler keeps the connection point for the
							// Rename subscriber.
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
		/// Uses the same connection point as the other events; if none is held yet, this call
		/// creates it, even when no other event kind was ever subscribed.
		/// </summary>
		public void add_AttrChange(QuaneMex.ITPProgramEvents_AttrChangeEventHandler handler) 
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				// If we have not created a connection point yet, create one now.
				if (null == this.m_ConnectionPoint)
				{
					this.Init();
				}
		
				QuaneMex.ITPProgramEvents_SinkHelper aEventSinkHelper = new ITPProgramEvents_SinkHelper();
				object objTemp = aEventSinkHelper;
				int dwCookie;
				this.m_ConnectionPoint.Advise(objTemp, out dwCookie);
				aEventSinkHelper.m_dwCookie = dwCookie;
				aEventSinkHelper.m_AttrChangeDelegate = handler;
				this.m_aEventSinkHelpers.Add(aEventSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Matches only on the AttrChange delegate, so the same delegate object added through
		/// another event's add_ method is never removed here.
		/// </summary>
		public void remove_AttrChange(QuaneMex.ITPProgramEvents_AttrChangeEventHandler handler) 
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (null != this.m_aEventSinkHelpers)
				{
					// Search for the sink in the EventSinkCollection
					int count = this.m_aEventSinkHelpers.Count;
					// Only the first matching helper is removed; the loop always breaks after a
					// match, so positions shifted by RemoveAt are never read with the stale count.
					for (int index = 0; index < count; index++)
					{
						QuaneMex.ITPProgramEvents_SinkHelper aEventSinkHelper = (ITPProgramEvents_SinkHelper) this.m_aEventSinkHelpers[index];
						if ((null != aEventSinkHelper.m_AttrChangeDelegate) && aEventSinkHelper.m_AttrChangeDelegate.Equals(handler))
						{
							// We found our sink so remove it from our collection
							this.m_aEventSinkHelpers.RemoveAt(index);
							this.m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
							if (1 < count)
							{
								break;
							}
							// Reached only when the removed helper was the sole subscription of
							// any kind.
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
		/// Advise is called before the helper is stored, so an exception from it leaves the list
		/// unchanged, and finally still frees the lock.
		/// </summary>
		public void add_Refresh(QuaneMex.ITPProgramEvents_RefreshEventHandler handler) 
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				// If we have not created a connection point yet, create one now.
				if (null == this.m_ConnectionPoint)
				{
					this.Init();
				}
		
				QuaneMex.ITPProgramEvents_SinkHelper aEventSinkHelper = new ITPProgramEvents_SinkHelper();
				object objTemp = aEventSinkHelper;
				int dwCookie;
				this.m_ConnectionPoint.Advise(objTemp, out dwCookie);
				aEventSinkHelper.m_dwCookie = dwCookie;
				aEventSinkHelper.m_RefreshDelegate = handler;
				this.m_aEventSinkHelpers.Add(aEventSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Same search as the other remove_ methods, keyed on the Refresh delegate alone.
		/// </summary>
		public void remove_Refresh(QuaneMex.ITPProgramEvents_RefreshEventHandler handler) 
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
						QuaneMex.ITPProgramEvents_SinkHelper aEventSinkHelper = (ITPProgramEvents_SinkHelper) this.m_aEventSinkHelpers[index];
						if ((null != aEventSinkHelper.m_RefreshDelegate) && aEventSinkHelper.m_RefreshDelegate.Equals(handler))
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
							// Nulling the list as well as the connection point returns the
							// provider to its starting state, so the next add of any event calls
							// Init again.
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
		/// Refresh and RefreshVars use separate helper fields, so a helper added here never matches
		/// a handler passed to remove_Refresh.
		/// </summary>
		public void add_RefreshVars(QuaneMex.ITPProgramEvents_RefreshVarsEventHandler handler) 
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				// If we have not created a connection point yet, create one now.
				if (null == this.m_ConnectionPoint)
				{
					this.Init();
				}
		
				QuaneMex.ITPProgramEvents_SinkHelper aEventSinkHelper = new ITPProgramEvents_SinkHelper();
				object objTemp = aEventSinkHelper;
				int dwCookie;
				this.m_ConnectionPoint.Advise(objTemp, out dwCookie);
				aEventSinkHelper.m_dwCookie = dwCookie;
				aEventSinkHelper.m_RefreshVarsDelegate = handler;
				this.m_aEventSinkHelpers.Add(aEventSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		public void remove_RefreshVars(QuaneMex.ITPProgramEvents_RefreshVarsEventHandler handler) 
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
						QuaneMex.ITPProgramEvents_SinkHelper aEventSinkHelper = (ITPProgramEvents_SinkHelper) this.m_aEventSinkHelpers[index];
						// Delegate equality compares target and method, so an equal but separately
						// created delegate also matches.
						if ((null != aEventSinkHelper.m_RefreshVarsDelegate) && aEventSinkHelper.m_RefreshVarsDelegate.Equals(handler))
						{
							// We found our sink so remove it from our collection
							this.m_aEventSinkHelpers.RemoveAt(index);
							this.m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
							// With count 1 the list is now empty, so the shared connection point
							// and the list are both released below.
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
		/// The cookie stored on the helper is the only link back to this sink's registration;
		/// without it, Unadvise could not detach it.
		/// </summary>
		public void add_Rename(QuaneMex.ITPProgramEvents_RenameEventHandler handler) 
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				// If we have not created a connection point yet, create one now.
				if (null == this.m_ConnectionPoint)
				{
					this.Init();
				}
		
				QuaneMex.ITPProgramEvents_SinkHelper aEventSinkHelper = new ITPProgramEvents_SinkHelper();
				object objTemp = aEventSinkHelper;
				int dwCookie;
				this.m_ConnectionPoint.Advise(objTemp, out dwCookie);
				aEventSinkHelper.m_dwCookie = dwCookie;
				aEventSinkHelper.m_RenameDelegate = handler;
				this.m_aEventSinkHelpers.Add(aEventSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		public void remove_Rename(QuaneMex.ITPProgramEvents_RenameEventHandler handler) 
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
						QuaneMex.ITPProgramEvents_SinkHelper aEventSinkHelper = (ITPProgramEvents_SinkHelper) this.m_aEventSinkHelpers[index];
						// Helpers for the five other events carry a null Rename delegate and fail
						// this test.
						if ((null != aEventSinkHelper.m_RenameDelegate) && aEventSinkHelper.m_RenameDelegate.Equals(handler))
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

		/// <summary>
		/// Each SubTypeChange subscriber gets its own sink and cookie on the shared connection
		/// point.
		/// </summary>
		public void add_SubTypeChange(QuaneMex.ITPProgramEvents_SubTypeChangeEventHandler handler) 
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				// If we have not created a connection point yet, create one now.
				if (null == this.m_ConnectionPoint)
				{
					this.Init();
				}
		
				QuaneMex.ITPProgramEvents_SinkHelper aEventSinkHelper = new ITPProgramEvents_SinkHelper();
				object objTemp = aEventSinkHelper;
				int dwCookie;
				this.m_ConnectionPoint.Advise(objTemp, out dwCookie);
				aEventSinkHelper.m_dwCookie = dwCookie;
				aEventSinkHelper.m_SubTypeChangeDelegate = handler;
				this.m_aEventSinkHelpers.Add(aEventSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		public void remove_SubTypeChange(QuaneMex.ITPProgramEvents_SubTypeChangeEventHandler handler) 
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
						QuaneMex.ITPProgramEvents_SinkHelper aEventSinkHelper = (ITPProgramEvents_SinkHelper) this.m_aEventSinkHelpers[index];
						// A handler that was never added matches nothing, so the loop finishes
						// with the list and connection point untouched.
						if ((null != aEventSinkHelper.m_SubTypeChangeDelegate) && aEventSinkHelper.m_SubTypeChangeDelegate.Equals(handler))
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
		public ITPProgramEvents_EventProvider(object objCPC)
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
