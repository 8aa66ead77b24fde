/*
 * Keeps .NET delegates subscribed to the COM events of a source object through the
 * ITPPositionEvents connection point, for the Change, Delete and Renumber events. The first add,
 * or the first after everything was removed, runs Init to find the connection point. Every add
 * advises one new sink helper holding that single delegate and its cookie, and appends it to a
 * list common to all three events. A remove unadvises the first helper with an equal delegate for
 * its event, and it releases the connection point once the list held only that helper. A lock on
 * the provider instance guards every add and remove.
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
	/// Handles the management of event-handlers for COM-events of the ITPPositionEvents interface.
	/// </summary>
	internal sealed partial class ITPPositionEvents_EventProvider : ITPPositionEvents_Event, IDisposable
	{

		#region Private Fields							
			/// <summary>
			/// Held from construction on; Init queries it each time the connection point has to be
			/// found again.
			/// </summary>
			private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer; 
			/// <summary>
			/// One list for all three event kinds; its element count, not the count per event,
			/// decides when the connection point is released.
			/// </summary>
			private ArrayList m_aEventSinkHelpers; 
			private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint; 

		#endregion

		#region Private Methods							
			/// <summary>
			/// Called only while m_ConnectionPoint is null, so a fresh list never replaces helpers
			/// that are still advised.
			/// </summary>
			private void Init()
			{
				System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnectionPoint = null;
		
				// A fixed interface identifier passed by reference to FindConnectionPoint.
				Guid guid = new Guid(new byte[] {209, 104, 203, 33, 222, 220, 208, 17, 160, 131, 0, 160, 36, 54, 207, 126});

				
				m_ConnectionPointContainer.FindConnectionPoint( ref guid, out pConnectionPoint );
		
				m_ConnectionPoint = pConnectionPoint;
				m_aEventSinkHelpers = new ArrayList();
			}

		#endregion

		#region Events									
			public void add_Change(ITPPositionEvents_ChangeEventHandler handler)
			{
				// Taken for the whole method, so a concurrent remove cannot release the connection
				// point between the null test and Advise.
				Monitor.Enter(this);
				try
				{
					if (m_ConnectionPoint == null)   
						Init(); 

					ITPPositionEvents_SinkHelper eventSinkHelper = new ITPPositionEvents_SinkHelper(); 
					int cookie                                     = 0;
					// Advise failing leaves the list unchanged, and the exception reaches the
					// caller after the lock is released.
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
			
			public void remove_Change(ITPPositionEvents_ChangeEventHandler handler)
			{		
				Monitor.Enter(this);
				try
				{
					if (m_aEventSinkHelpers != null) 
					{
						int i = 0;
						// Captured before any removal so the last-helper test below still sees the
						// list's original size.
						int count = m_aEventSinkHelpers.Count;
				
						for (; i < count; i++)
						{
							ITPPositionEvents_SinkHelper eventSinkHelper = (ITPPositionEvents_SinkHelper)m_aEventSinkHelpers[i]; 
					
							// Only helpers created by add_Change have this field set; helpers for
							// other events are skipped.
							if( eventSinkHelper.m_ChangeDelegate != null && 
								eventSinkHelper.m_ChangeDelegate.Equals(handler) )
							{
								m_aEventSinkHelpers.RemoveAt(i);
						
								m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
						
								if (count == 1)
								{
									// After the release, m_ConnectionPointContainer is still held,
									// so a later add can reconnect through Init.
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
			public void add_Delete(ITPPositionEvents_DeleteEventHandler handler)
			{
				Monitor.Enter(this);
				try
				{
					if (m_ConnectionPoint == null)   
						Init(); 

					ITPPositionEvents_SinkHelper eventSinkHelper = new ITPPositionEvents_SinkHelper(); 
					int cookie                                     = 0;
					// Delete handlers get their own sink helper, separate from those of Change and
					// Renumber.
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
			
			public void remove_Delete(ITPPositionEvents_DeleteEventHandler handler)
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
							ITPPositionEvents_SinkHelper eventSinkHelper = (ITPPositionEvents_SinkHelper)m_aEventSinkHelpers[i]; 
					
							// A handler added twice needs two removes; each call stops at the
							// first match.
							if( eventSinkHelper.m_DeleteDelegate != null && 
								eventSinkHelper.m_DeleteDelegate.Equals(handler) )
							{
								m_aEventSinkHelpers.RemoveAt(i);
						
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
			public void add_Renumber(ITPPositionEvents_RenumberEventHandler handler)
			{
				Monitor.Enter(this);
				try
				{
					if (m_ConnectionPoint == null)   
						Init(); 

					ITPPositionEvents_SinkHelper eventSinkHelper = new ITPPositionEvents_SinkHelper(); 
					int cookie                                     = 0;
					// The returned cookie identifies this helper's connection and is the only
					// value Unadvise later receives.
					m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
			
					eventSinkHelper.m_dwCookie      = cookie;
					eventSinkHelper.m_RenumberDelegate = handler;
					m_aEventSinkHelpers.Add(eventSinkHelper); 
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
			
			public void remove_Renumber(ITPPositionEvents_RenumberEventHandler handler)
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
							ITPPositionEvents_SinkHelper eventSinkHelper = (ITPPositionEvents_SinkHelper)m_aEventSinkHelpers[i]; 
					
							if( eventSinkHelper.m_RenumberDelegate != null && 
								eventSinkHelper.m_RenumberDelegate.Equals(handler) )
							{
								m_aEventSinkHelpers.RemoveAt(i);
						
								m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
						
								// True only when this Renumber helper was the sole entry of the
								// shared list.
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
			public ITPPositionEvents_EventProvider(object obj)
			{
				// A COM object that does not support IConnectionPointContainer makes this cast
				// throw InvalidCastException.
				this.m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)obj;
			}

		#endregion

		#region Finalizer (IDisposable)							

			public void Dispose()
			{
				// Calls object's Finalize method through reflection, then suppresses finalization
				// of this instance.
				typeof(object).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
				GC.SuppressFinalize(this);
			}

		#endregion	

	} //class ITPPositionEvents_EventProvider

} //namespace QuaneMex
