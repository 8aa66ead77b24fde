/*
 * Routes six events of a COM object (Create, Change, Delete, Renumber, BeginRenumberAll and
 * EndRenumberAll) to .NET delegates. They go through a single connection point that is located
 * lazily from the container given to the constructor. Every add_ method creates its own sink
 * helper, advises it and records the cookie. Every remove_ method searches the helper list for an
 * equal delegate in the matching slot and unadvises it. The list and the connection point are
 * shared by all six events and are released together when the last helper of any kind is removed.
 * All changes lock on the instance.
 */
namespace QuaneMex
{
	using System;
	using System.Runtime.InteropServices.ComTypes;
	using System.Collections;

	internal sealed partial class ITPPositionsEvents_EventProvider :
		ITPPositionsEvents_Event, IDisposable{
		
		private IConnectionPointContainer m_ConnectionPointContainer;

		/// <summary>
		/// Each entry is a sink helper with exactly one delegate slot set by an add_ method, so one
		/// list serves all six events.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;

		/// <summary>
		/// Only Init sets this to a live object, and only a remove_ call that empties the list sets
		/// it back to null.
		/// </summary>
		private IConnectionPoint m_ConnectionPoint;

		private void Init(){
			IConnectionPoint tmp = null;
			// These bytes give the interface ID of the event interface looked up on the container.
			Guid g_IID = new Guid(new byte[]{
										  208, 47, 203, 16, 
											220, 220, 208, 17, 
											160, 131, 0, 160, 
											36, 54, 207, 126});
			// The result arrives through the out parameter and is copied to the field only after
			// the call succeeds.
			m_ConnectionPointContainer.FindConnectionPoint( ref g_IID, out tmp );
			m_ConnectionPoint = tmp;
			m_aEventSinkHelpers = new ArrayList();
		}
		/// <summary>
		/// The lock makes the null check, the Init call and the Advise call one step, so two
		/// threads cannot both run Init.
		/// </summary>
		public void add_Create(ITPPositionsEvents_CreateEventHandler handler){
			lock (this){
				if(m_ConnectionPoint == null)
					Init();
				ITPPositionsEvents_SinkHelper helper = null;
				helper = new ITPPositionsEvents_SinkHelper();
				int cookie;
				// Each call yields a distinct cookie; storing it on the helper is what lets
				// remove_Create unadvise exactly this subscription.
				m_ConnectionPoint.Advise(helper, out cookie) ;
				helper.m_dwCookie = cookie;
				helper.m_CreateDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}
		}
		public void remove_Create(ITPPositionsEvents_CreateEventHandler handler){
			lock (this){
				if(m_aEventSinkHelpers != null){
					int count = m_aEventSinkHelpers.Count;
					// The loop bound is the count before removal, and the break right after
					// RemoveAt keeps the shifted indexes from being read.
					for (int i = 0; i < count; i++)
					{
						ITPPositionsEvents_SinkHelper helper = (ITPPositionsEvents_SinkHelper)
							m_aEventSinkHelpers[i];
						// Only helpers created by add_Create have this slot set, so other events'
						// handlers are never matched here.
						if (helper.m_CreateDelegate != null && 
							helper.m_CreateDelegate.Equals(handler))
						{
							// The helper is taken out of the list before Unadvise. If Unadvise
							// throws, the list no longer holds it, but the connection point stays
							// unchanged.
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise( helper.m_dwCookie );
							// Example: with a Create and a Renumber helper, count is 2, so nothing
							// is released; after the Renumber one is also removed, count was 1 and
							// both fields are reset.
							if (count == 1){
								System.Runtime.InteropServices.Marshal.ReleaseComObject(
									m_ConnectionPoint);
								m_ConnectionPoint = null;			
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		/// <summary>
		/// This is the same registration as add_Create, but the handler goes into the Change slot.
		/// </summary>
		public void add_Change(ITPPositionsEvents_ChangeEventHandler handler){
			lock (this){
				if(m_ConnectionPoint == null)
					Init();
				ITPPositionsEvents_SinkHelper helper = null;
				helper = new ITPPositionsEvents_SinkHelper();
				int cookie;
				m_ConnectionPoint.Advise(helper, out cookie) ;
				helper.m_dwCookie = cookie;
				helper.m_ChangeDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}
		}
		/// <summary>
		/// An equal handler added twice is removed one helper per call, starting with the earliest
		/// one.
		/// </summary>
		public void remove_Change(ITPPositionsEvents_ChangeEventHandler handler){
			lock (this){
				if(m_aEventSinkHelpers != null){
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						ITPPositionsEvents_SinkHelper helper = (ITPPositionsEvents_SinkHelper)
							m_aEventSinkHelpers[i];
						if (helper.m_ChangeDelegate != null && 
							helper.m_ChangeDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise( helper.m_dwCookie );
							if (count == 1){
								System.Runtime.InteropServices.Marshal.ReleaseComObject(
									m_ConnectionPoint);
								m_ConnectionPoint = null;			
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		/// <summary>
		/// A delegate passed here is stored as is. This method does not check it for null before
		/// advising.
		/// </summary>
		public void add_Delete(ITPPositionsEvents_DeleteEventHandler handler){
			lock (this){
				if(m_ConnectionPoint == null)
					Init();
				ITPPositionsEvents_SinkHelper helper = null;
				helper = new ITPPositionsEvents_SinkHelper();
				int cookie;
				m_ConnectionPoint.Advise(helper, out cookie) ;
				helper.m_dwCookie = cookie;
				helper.m_DeleteDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}
		}
		/// <summary>
		/// This works like remove_Create for the Delete slot, and it does nothing when no helpers
		/// exist.
		/// </summary>
		public void remove_Delete(ITPPositionsEvents_DeleteEventHandler handler){
			lock (this){
				if(m_aEventSinkHelpers != null){
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						ITPPositionsEvents_SinkHelper helper = (ITPPositionsEvents_SinkHelper)
							m_aEventSinkHelpers[i];
						if (helper.m_DeleteDelegate != null && 
							helper.m_DeleteDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise( helper.m_dwCookie );
							if (count == 1){
								System.Runtime.InteropServices.Marshal.ReleaseComObject(
									m_ConnectionPoint);
								m_ConnectionPoint = null;			
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		/// <summary>
		/// Renumber handlers share the connection point with the other five events, so adding one
		/// does not trigger Init if another event is already subscribed.
		/// </summary>
		public void add_Renumber(ITPPositionsEvents_RenumberEventHandler handler){
			lock (this){
				if(m_ConnectionPoint == null)
					Init();
				ITPPositionsEvents_SinkHelper helper = null;
				helper = new ITPPositionsEvents_SinkHelper();
				int cookie;
				m_ConnectionPoint.Advise(helper, out cookie) ;
				helper.m_dwCookie = cookie;
				helper.m_RenumberDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}
		}
		/// <summary>
		/// Removing the last Renumber handler does not release the connection point while helpers
		/// for other events remain.
		/// </summary>
		public void remove_Renumber(ITPPositionsEvents_RenumberEventHandler handler){
			lock (this){
				if(m_aEventSinkHelpers != null){
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						ITPPositionsEvents_SinkHelper helper = (ITPPositionsEvents_SinkHelper)
							m_aEventSinkHelpers[i];
						if (helper.m_RenumberDelegate != null && 
							helper.m_RenumberDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise( helper.m_dwCookie );
							if (count == 1){
								System.Runtime.InteropServices.Marshal.ReleaseComObject(
									m_ConnectionPoint);
								m_ConnectionPoint = null;			
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		/// <summary>
		/// This registration applies to BeginRenumberAll, which has its own slot and its own helper
		/// even when the same object also listens to EndRenumberAll.
		/// </summary>
		public void add_BeginRenumberAll(ITPPositionsEvents_BeginRenumberAllEventHandler handler){
			lock (this){
				if(m_ConnectionPoint == null)
					Init();
				ITPPositionsEvents_SinkHelper helper = null;
				helper = new ITPPositionsEvents_SinkHelper();
				int cookie;
				m_ConnectionPoint.Advise(helper, out cookie) ;
				helper.m_dwCookie = cookie;
				helper.m_BeginRenumberAllDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}
		}
		/// <summary>
		/// This searches only BeginRenumberAll slots; a matching EndRenumberAll helper needs its
		/// own remove_EndRenumberAll call.
		/// </summary>
		public void remove_BeginRenumberAll(ITPPositionsEvents_BeginRenumberAllEventHandler handler){
			lock (this){
				if(m_aEventSinkHelpers != null){
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						ITPPositionsEvents_SinkHelper helper = (ITPPositionsEvents_SinkHelper)
							m_aEventSinkHelpers[i];
						if (helper.m_BeginRenumberAllDelegate != null && 
							helper.m_BeginRenumberAllDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise( helper.m_dwCookie );
							if (count == 1){
								System.Runtime.InteropServices.Marshal.ReleaseComObject(
									m_ConnectionPoint);
								m_ConnectionPoint = null;			
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		/// <summary>
		/// If Advise fails here, the exception leaves the lock and the list stays as it was.
		/// </summary>
		public void add_EndRenumberAll(ITPPositionsEvents_EndRenumberAllEventHandler handler){
			lock (this){
				if(m_ConnectionPoint == null)
					Init();
				ITPPositionsEvents_SinkHelper helper = null;
				helper = new ITPPositionsEvents_SinkHelper();
				int cookie;
				m_ConnectionPoint.Advise(helper, out cookie) ;
				helper.m_dwCookie = cookie;
				helper.m_EndRenumberAllDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}
		}
		/// <summary>
		/// This is the last of the six remove_ methods; like the others, it may be the one that
		/// finally releases the shared connection point.
		/// </summary>
		public void remove_EndRenumberAll(ITPPositionsEvents_EndRenumberAllEventHandler handler){
			lock (this){
				if(m_aEventSinkHelpers != null){
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						ITPPositionsEvents_SinkHelper helper = (ITPPositionsEvents_SinkHelper)
							m_aEventSinkHelpers[i];
						if (helper.m_EndRenumberAllDelegate != null && 
							helper.m_EndRenumberAllDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise( helper.m_dwCookie );
							if (count == 1){
								System.Runtime.InteropServices.Marshal.ReleaseComObject(
									m_ConnectionPoint);
								m_ConnectionPoint = null;			
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// The constructor only keeps the container, so no COM call happens here and any failure to
		/// find the connection point shows up at the first add_ call.
		/// </summary>
		public ITPPositionsEvents_EventProvider(Object connectionPointContainerObj){
			m_ConnectionPointContainer = (IConnectionPointContainer) connectionPointContainerObj;
		}
		/// <summary>
		/// Finalize runs at once, and GC.SuppressFinalize then keeps the garbage collector from
		/// running it again for this object.
		/// </summary>
		public void Dispose(){
			Finalize();
			GC.SuppressFinalize(this);
		}
	}
}
