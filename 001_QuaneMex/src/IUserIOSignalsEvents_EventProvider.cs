/*
 * Manages .NET delegates for the six COM events of the IUserIOSignalsEvents interface: Create,
 * Delete, Refresh, Change, Simulate and Unsimulate. The source object is cast once, in the
 * constructor, to a connection point container; Init finds the event connection point on the first
 * add. Every add creates a sink helper for one delegate, advises it, and appends it to one list
 * shared by all six kinds. Every remove unadvises the first matching helper for its event. When
 * the list held only that helper, the remove releases the connection point and clears both fields,
 * so the next add starts again from Init. All twelve add and remove methods lock the provider
 * instance.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Threading;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace QuaneMex
{
	/// <summary>
	/// Handles the management of event-handlers for COM-events of the IUserIOSignalsEvents interface.
	/// </summary>
	internal sealed partial class IUserIOSignalsEvents_EventProvider : IUserIOSignalsEvents_Event, IDisposable
	{

		#region Private Fields							
			/// <summary>
			/// The only state that survives a full release of the connection point; Init relies on
			/// it each time it reconnects.
			/// </summary>
			private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer; 
			/// <summary>
			/// Shared by all six event kinds; a helper carries only the one delegate field its add
			/// method set.
			/// </summary>
			private ArrayList m_aEventSinkHelpers; 
			/// <summary>
			/// Null before the first add and after the last remove; the add methods treat null as
			/// the signal to run Init.
			/// </summary>
			private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint; 

		#endregion

		#region Private Methods							
			/// <summary>
			/// Both fields are assigned here only after FindConnectionPoint returns; if that call
			/// throws, the provider stays unconnected and a later add retries.
			/// </summary>
			private void Init()
			{
				System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnectionPoint = null;
		
				// The interface identifier handed by reference to FindConnectionPoint.
				Guid guid = new Guid(new byte[] {161, 170, 64, 194, 111, 248, 208, 17, 160, 147, 0, 160, 36, 54, 207, 126});

				
				m_ConnectionPointContainer.FindConnectionPoint( ref guid, out pConnectionPoint );
		
				m_ConnectionPoint = pConnectionPoint;
				m_aEventSinkHelpers = new ArrayList();
			}

		#endregion

		#region Events									
			public void add_Create(IUserIOSignalsEvents_CreateEventHandler handler)
			{
				// The lock keeps the null check, Init, Advise and the list append together as one
				// step.
				Monitor.Enter(this);
				try
				{
					if (m_ConnectionPoint == null)   
						Init(); 

					IUserIOSignalsEvents_SinkHelper eventSinkHelper = new IUserIOSignalsEvents_SinkHelper(); 
					int cookie                                     = 0;
					// One Advise per handler: two Create handlers and one Delete handler give
					// three cookies and three list entries.
					m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
			
					eventSinkHelper.m_dwCookie      = cookie;
					// The delegate is stored after the cookie, and both only after Advise
					// succeeds.
					eventSinkHelper.m_CreateDelegate = handler;
					m_aEventSinkHelpers.Add(eventSinkHelper); 
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
			
			/// <summary>
			/// Does nothing when the list is null, that is, before any add or after the last
			/// remove.
			/// </summary>
			public void remove_Create(IUserIOSignalsEvents_CreateEventHandler handler)
			{		
				Monitor.Enter(this);
				try
				{
					if (m_aEventSinkHelpers != null) 
					{
						int i = 0;
						int count = m_aEventSinkHelpers.Count;
				
						for (; i < count; i++)
						{
							IUserIOSignalsEvents_SinkHelper eventSinkHelper = (IUserIOSignalsEvents_SinkHelper)m_aEventSinkHelpers[i]; 
					
							// Matching uses delegate equality, so passing a new delegate for the
							// same method and target removes the earlier one.
							if( eventSinkHelper.m_CreateDelegate != null && 
								eventSinkHelper.m_CreateDelegate.Equals(handler) )
							{
								// Removed from the list before Unadvise runs; the break below
								// keeps the loop from reading shifted indexes.
								m_aEventSinkHelpers.RemoveAt(i);
						
								m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
						
								// count is the size before this removal, so 1 here means the list
								// is now empty.
								if (count == 1)
								{
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint   = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
				finally
				{
					Monitor.Exit(this);
				}
			}

		#endregion

		#region Events									
			public void add_Delete(IUserIOSignalsEvents_DeleteEventHandler handler)
			{
				Monitor.Enter(this);
				try
				{
					if (m_ConnectionPoint == null)   
						Init(); 

					// Delete helpers are kept in the same list as those of the other five events.
					IUserIOSignalsEvents_SinkHelper eventSinkHelper = new IUserIOSignalsEvents_SinkHelper(); 
					int cookie                                     = 0;
					m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
			
					eventSinkHelper.m_dwCookie      = cookie;
					eventSinkHelper.m_DeleteDelegate = handler;
					m_aEventSinkHelpers.Add(eventSinkHelper); 
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
			
			public void remove_Delete(IUserIOSignalsEvents_DeleteEventHandler handler)
			{		
				Monitor.Enter(this);
				try
				{
					if (m_aEventSinkHelpers != null) 
					{
						int i = 0;
						int count = m_aEventSinkHelpers.Count;
				
						for (; i < count; i++)
						{
							IUserIOSignalsEvents_SinkHelper eventSinkHelper = (IUserIOSignalsEvents_SinkHelper)m_aEventSinkHelpers[i]; 
					
							// A null handler never matches, because Equals on a non-null delegate
							// returns false for null.
							if( eventSinkHelper.m_DeleteDelegate != null && 
								eventSinkHelper.m_DeleteDelegate.Equals(handler) )
							{
								m_aEventSinkHelpers.RemoveAt(i);
						
								m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
						
								if (count == 1)
								{
									// Releases the wrapper for the connection point; the container
									// reference remains for a later reconnect.
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint   = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
				finally
				{
					Monitor.Exit(this);
				}
			}

		#endregion

		#region Events									
			public void add_Refresh(IUserIOSignalsEvents_RefreshEventHandler handler)
			{
				Monitor.Enter(this);
				try
				{
					if (m_ConnectionPoint == null)   
						Init(); 

					IUserIOSignalsEvents_SinkHelper eventSinkHelper = new IUserIOSignalsEvents_SinkHelper(); 
					int cookie                                     = 0;
					m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
			
					eventSinkHelper.m_dwCookie      = cookie;
					// Only the Refresh field is set; the helper's other delegate fields stay null.
					eventSinkHelper.m_RefreshDelegate = handler;
					m_aEventSinkHelpers.Add(eventSinkHelper); 
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
			
			public void remove_Refresh(IUserIOSignalsEvents_RefreshEventHandler handler)
			{		
				Monitor.Enter(this);
				try
				{
					if (m_aEventSinkHelpers != null) 
					{
						int i = 0;
						int count = m_aEventSinkHelpers.Count;
				
						for (; i < count; i++)
						{
							IUserIOSignalsEvents_SinkHelper eventSinkHelper = (IUserIOSignalsEvents_SinkHelper)m_aEventSinkHelpers[i]; 
					
							// Finds only the first helper holding this Refresh delegate;
							// duplicates need one call each.
							if( eventSinkHelper.m_RefreshDelegate != null && 
								eventSinkHelper.m_RefreshDelegate.Equals(handler) )
							{
								m_aEventSinkHelpers.RemoveAt(i);
						
								m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
						
								// With, say, three Refresh helpers left, count is 3 and the
								// connection point stays connected after this removal.
								if (count == 1)
								{
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint   = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
				finally
				{
					Monitor.Exit(this);
				}
			}

		#endregion

		#region Events									
			public void add_Change(IUserIOSignalsEvents_ChangeEventHandler handler)
			{
				Monitor.Enter(this);
				try
				{
					if (m_ConnectionPoint == null)   
						Init(); 

					IUserIOSignalsEvents_SinkHelper eventSinkHelper = new IUserIOSignalsEvents_SinkHelper(); 
					int cookie                                     = 0;
					// If the connection point rejects the sink, no helper is recorded and the lock
					// is still released.
					m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
			
					eventSinkHelper.m_dwCookie      = cookie;
					eventSinkHelper.m_ChangeDelegate = handler;
					m_aEventSinkHelpers.Add(eventSinkHelper); 
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
			
			public void remove_Change(IUserIOSignalsEvents_ChangeEventHandler handler)
			{		
				Monitor.Enter(this);
				try
				{
					if (m_aEventSinkHelpers != null) 
					{
						int i = 0;
						int count = m_aEventSinkHelpers.Count;
				
						for (; i < count; i++)
						{
							IUserIOSignalsEvents_SinkHelper eventSinkHelper = (IUserIOSignalsEvents_SinkHelper)m_aEventSinkHelpers[i]; 
					
							if( eventSinkHelper.m_ChangeDelegate != null && 
								eventSinkHelper.m_ChangeDelegate.Equals(handler) )
							{
								m_aEventSinkHelpers.RemoveAt(i);
						
								// Uses the cookie saved by add_Change to end exactly this helper's
								// connection.
								m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
						
								if (count == 1)
								{
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint   = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
				finally
				{
					Monitor.Exit(this);
				}
			}

		#endregion

		#region Events									
			public void add_Simulate(IUserIOSignalsEvents_SimulateEventHandler handler)
			{
				Monitor.Enter(this);
				try
				{
					if (m_ConnectionPoint == null)   
						Init(); 

					IUserIOSignalsEvents_SinkHelper eventSinkHelper = new IUserIOSignalsEvents_SinkHelper(); 
					int cookie                                     = 0;
					// A Simulate helper gets its own cookie, independent of any other
					// subscriptions.
					m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
			
					eventSinkHelper.m_dwCookie      = cookie;
					eventSinkHelper.m_SimulateDelegate = handler;
					m_aEventSinkHelpers.Add(eventSinkHelper); 
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
			
			public void remove_Simulate(IUserIOSignalsEvents_SimulateEventHandler handler)
			{		
				Monitor.Enter(this);
				try
				{
					if (m_aEventSinkHelpers != null) 
					{
						int i = 0;
						int count = m_aEventSinkHelpers.Count;
				
						for (; i < count; i++)
						{
							IUserIOSignalsEvents_SinkHelper eventSinkHelper = (IUserIOSignalsEvents_SinkHelper)m_aEventSinkHelpers[i]; 
					
							if( eventSinkHelper.m_SimulateDelegate != null && 
								eventSinkHelper.m_SimulateDelegate.Equals(handler) )
							{
								m_aEventSinkHelpers.RemoveAt(i);
						
								m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
						
								// Clearing the list here makes later removes of any kind return at
								// the null check until the next add.
								if (count == 1)
								{
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint   = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
				finally
				{
					Monitor.Exit(this);
				}
			}

		#endregion

		#region Events									
			public void add_Unsimulate(IUserIOSignalsEvents_UnsimulateEventHandler handler)
			{
				Monitor.Enter(this);
				try
				{
					if (m_ConnectionPoint == null)   
						Init(); 

					IUserIOSignalsEvents_SinkHelper eventSinkHelper = new IUserIOSignalsEvents_SinkHelper(); 
					int cookie                                     = 0;
					m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
			
					eventSinkHelper.m_dwCookie      = cookie;
					// The delegate is the only link from this sink helper to the caller's handler.
					eventSinkHelper.m_UnsimulateDelegate = handler;
					m_aEventSinkHelpers.Add(eventSinkHelper); 
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
			
			public void remove_Unsimulate(IUserIOSignalsEvents_UnsimulateEventHandler handler)
			{		
				Monitor.Enter(this);
				try
				{
					if (m_aEventSinkHelpers != null) 
					{
						int i = 0;
						int count = m_aEventSinkHelpers.Count;
				
						for (; i < count; i++)
						{
							IUserIOSignalsEvents_SinkHelper eventSinkHelper = (IUserIOSignalsEvents_SinkHelper)m_aEventSinkHelpers[i]; 
					
							if( eventSinkHelper.m_UnsimulateDelegate != null && 
								eventSinkHelper.m_UnsimulateDelegate.Equals(handler) )
							{
								m_aEventSinkHelpers.RemoveAt(i);
						
								m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
						
								// The release depends on the total count across all six kinds, not
								// just on Unsimulate helpers.
								if (count == 1)
								{
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint   = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
				finally
				{
					Monitor.Exit(this);
				}
			}

		#endregion

		#region Constructors							

			//Constructor
			public IUserIOSignalsEvents_EventProvider(object obj)
			{
				// A null obj is stored as is, and the first add then fails inside Init.
				this.m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)obj;
			}

		#endregion

		#region Finalizer (IDisposable)							

			public void Dispose()
			{
				// Reflectively invokes the Finalize method declared on object for this instance,
				// then suppresses finalization; it leaves the helper list and connection point
				// untouched.
				typeof(object).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
				GC.SuppressFinalize(this);
			}

		#endregion	

	} //class IUserIOSignalsEvents_EventProvider

} //namespace QuaneMex
