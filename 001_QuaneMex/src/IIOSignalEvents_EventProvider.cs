/*
 * Connects .NET delegates to the COM events of a source object through its connection point for
 * the IIOSignalEvents interface, for four events: Delete, Change, Simulate and Unsimulate. Init
 * looks up the connection point lazily on the first add. Each add then advises its own new sink
 * helper and stores it, with its cookie, in one list shared by all four event kinds. Each remove
 * unadvises the first helper whose delegate for that event matches. When that was the last helper
 * in the list, the connection point is released so the next add looks it up again. Every add and
 * remove holds a lock on the provider instance.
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
	/// Handles the management of event-handlers for COM-events of the IIOSignalEvents interface.
	/// </summary>
	internal sealed partial class IIOSignalEvents_EventProvider : IIOSignalEvents_Event, IDisposable
	{

		#region Private Fields							
			/// <summary>
			/// Source object given to the constructor; it is kept for the provider's whole life so
			/// Init can look the connection point up again after a release.
			/// </summary>
			private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer; 
			/// <summary>
			/// Advised sink helpers of every event kind, in subscription order; null before the
			/// first add and again after the last helper is removed.
			/// </summary>
			private ArrayList m_aEventSinkHelpers; 
			/// <summary>
			/// Null means not yet connected or already released; the add methods test this field to
			/// decide whether Init must run.
			/// </summary>
			private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint; 

		#endregion

		#region Private Methods							
			/// <summary>
			/// Runs only under the lock and only while m_ConnectionPoint is null, so replacing the
			/// helper list never drops live helpers. If FindConnectionPoint throws,
			/// m_ConnectionPoint stays null and the next add tries again.
			/// </summary>
			private void Init()
			{
				System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnectionPoint = null;
		
				// Built from the sixteen bytes in the Guid byte-array constructor's order; the
				// same identifier is requested on every Init.
				Guid guid = new Guid(new byte[] {241, 62, 190, 13, 112, 248, 208, 17, 160, 147, 0, 160, 36, 54, 207, 126});

				
				m_ConnectionPointContainer.FindConnectionPoint( ref guid, out pConnectionPoint );
		
				m_ConnectionPoint = pConnectionPoint;
				m_aEventSinkHelpers = new ArrayList();
			}

		#endregion

		#region Events									
			public void add_Delete(IIOSignalEvents_DeleteEventHandler handler)
			{
				// One lock for all event kinds, because they share the helper list and the
				// connection point.
				Monitor.Enter(this);
				try
				{
					// True on the first subscription and again after the last helper was removed.
					if (m_ConnectionPoint == null)   
						Init(); 

					// Each handler gets its own sink and its own Advise, so three handlers mean
					// three advise connections; only the Delete field of this helper is set.
					IIOSignalEvents_SinkHelper eventSinkHelper = new IIOSignalEvents_SinkHelper(); 
					int cookie                                     = 0;
					// If Advise throws, the helper is never added to the list and the finally
					// still releases the lock.
					m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
			
					// The cookie is kept so the matching remove can pass it to Unadvise.
					eventSinkHelper.m_dwCookie      = cookie;
					eventSinkHelper.m_DeleteDelegate = handler;
					m_aEventSinkHelpers.Add(eventSinkHelper); 
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
			
			/// <summary>
			/// Does nothing for a null handler, a handler that was never added, or when nothing is
			/// subscribed. If the same handler was added twice, one call removes only the first of
			/// its helpers.
			/// </summary>
			public void remove_Delete(IIOSignalEvents_DeleteEventHandler handler)
			{		
				Monitor.Enter(this);
				try
				{
					if (m_aEventSinkHelpers != null) 
					{
						int i = 0;
						// Read before RemoveAt, so count == 1 below means the list held exactly
						// this one helper, whatever its event kind.
						int count = m_aEventSinkHelpers.Count;
				
						for (; i < count; i++)
						{
							IIOSignalEvents_SinkHelper eventSinkHelper = (IIOSignalEvents_SinkHelper)m_aEventSinkHelpers[i]; 
					
							// Delegate Equals compares target and method, so a fresh delegate for
							// the same method and object matches; helpers made for other events
							// have this field null and are skipped.
							if( eventSinkHelper.m_DeleteDelegate != null && 
								eventSinkHelper.m_DeleteDelegate.Equals(handler) )
							{
								// The loop breaks right after this, so the indexes shifted by
								// RemoveAt are never read.
								m_aEventSinkHelpers.RemoveAt(i);
						
								m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
						
								// Releases the runtime callable wrapper of the connection point
								// and resets both fields, which returns the provider to its
								// constructed state.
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
			public void add_Change(IIOSignalEvents_ChangeEventHandler handler)
			{
				Monitor.Enter(this);
				try
				{
					if (m_ConnectionPoint == null)   
						Init(); 

					IIOSignalEvents_SinkHelper eventSinkHelper = new IIOSignalEvents_SinkHelper(); 
					int cookie                                     = 0;
					m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
			
					eventSinkHelper.m_dwCookie      = cookie;
					// Change helpers share the list and connection point with the other kinds.
					eventSinkHelper.m_ChangeDelegate = handler;
					m_aEventSinkHelpers.Add(eventSinkHelper); 
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
			
			public void remove_Change(IIOSignalEvents_ChangeEventHandler handler)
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
							IIOSignalEvents_SinkHelper eventSinkHelper = (IIOSignalEvents_SinkHelper)m_aEventSinkHelpers[i]; 
					
							if( eventSinkHelper.m_ChangeDelegate != null && 
								eventSinkHelper.m_ChangeDelegate.Equals(handler) )
							{
								m_aEventSinkHelpers.RemoveAt(i);
						
								m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
						
								// Counts helpers of all kinds, so removing the last Change handler
								// keeps the connection point while, for example, a Delete handler
								// is still advised.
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
			public void add_Simulate(IIOSignalEvents_SimulateEventHandler handler)
			{
				Monitor.Enter(this);
				try
				{
					if (m_ConnectionPoint == null)   
						Init(); 

					IIOSignalEvents_SinkHelper eventSinkHelper = new IIOSignalEvents_SinkHelper(); 
					int cookie                                     = 0;
					m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
			
					eventSinkHelper.m_dwCookie      = cookie;
					// A Simulate subscription advises a separate sink even when other handlers of
					// the same or another event kind already exist.
					eventSinkHelper.m_SimulateDelegate = handler;
					m_aEventSinkHelpers.Add(eventSinkHelper); 
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
			
			public void remove_Simulate(IIOSignalEvents_SimulateEventHandler handler)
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
							IIOSignalEvents_SinkHelper eventSinkHelper = (IIOSignalEvents_SinkHelper)m_aEventSinkHelpers[i]; 
					
							if( eventSinkHelper.m_SimulateDelegate != null && 
								eventSinkHelper.m_SimulateDelegate.Equals(handler) )
							{
								m_aEventSinkHelpers.RemoveAt(i);
						
								// Unadvise runs after the helper has already left the list; if it
								// throws, the finally still unlocks, but the helper stays out of
								// the list.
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
			public void add_Unsimulate(IIOSignalEvents_UnsimulateEventHandler handler)
			{
				Monitor.Enter(this);
				try
				{
					if (m_ConnectionPoint == null)   
						Init(); 

					IIOSignalEvents_SinkHelper eventSinkHelper = new IIOSignalEvents_SinkHelper(); 
					int cookie                                     = 0;
					m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
			
					eventSinkHelper.m_dwCookie      = cookie;
					// The cookie and delegate are stored only after Advise returns.
					eventSinkHelper.m_UnsimulateDelegate = handler;
					m_aEventSinkHelpers.Add(eventSinkHelper); 
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
			
			public void remove_Unsimulate(IIOSignalEvents_UnsimulateEventHandler handler)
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
							IIOSignalEvents_SinkHelper eventSinkHelper = (IIOSignalEvents_SinkHelper)m_aEventSinkHelpers[i]; 
					
							if( eventSinkHelper.m_UnsimulateDelegate != null && 
								eventSinkHelper.m_UnsimulateDelegate.Equals(handler) )
							{
								m_aEventSinkHelpers.RemoveAt(i);
						
								m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
						
								// For example, with one Delete and one Unsimulate helper, removing
								// the Unsimulate handler sees count 2 and keeps the connection
								// point; removing the Delete handler next sees count 1 and
								// releases it.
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
			public IIOSignalEvents_EventProvider(object obj)
			{
				// For a COM object this cast queries for IConnectionPointContainer and throws
				// InvalidCastException if the object does not support it; a null obj is stored as
				// null and fails only at the first add.
				this.m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)obj;
			}

		#endregion

		#region Finalizer (IDisposable)							

			/// <summary>
			/// Invokes the Finalize method taken from object through reflection on this instance,
			/// then takes the provider off the finalization queue; advised helpers are unadvised
			/// only by the remove methods.
			/// </summary>
			public void Dispose()
			{
				typeof(object).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
				GC.SuppressFinalize(this);
			}

		#endregion	

	} //class IIOSignalEvents_EventProvider

} //namespace QuaneMex
