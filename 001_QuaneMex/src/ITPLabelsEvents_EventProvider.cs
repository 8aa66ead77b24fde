/*
 * Subscribes .NET handlers to the Create, Change and Delete events of a COM object through its
 * connection point. The first add_ call asks the container for the connection point and creates
 * the helper list. Each subscription gets its own sink helper and its own Advise cookie. Removing
 * a handler unadvises the first helper that holds it. When the list held only that helper, the
 * connection point is released so the next subscription starts from scratch.
 */
namespace QuaneMex
{
	using System;
	using System.Runtime.InteropServices.ComTypes;
	using System.Collections;

	internal sealed partial class ITPLabelsEvents_EventProvider :
		ITPLabelsEvents_Event, IDisposable{
		
		private IConnectionPointContainer m_ConnectionPointContainer;

		/// <summary>
		/// The list is shared by all three events, so it empties only when no Create, Change or
		/// Delete handler remains.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;

		private IConnectionPoint m_ConnectionPoint;

		private void Init(){
			IConnectionPoint tmp = null;
			// This is the interface ID requested from the container; the sink helpers must
			// implement that interface for Advise to accept them.
			Guid g_IID = new Guid(new byte[]{
										  161, 39, 232, 144, 
											219, 220, 208, 17, 
											160, 131, 0, 160, 
											36, 54, 207, 126});
			m_ConnectionPointContainer.FindConnectionPoint( ref g_IID, out tmp );
			m_ConnectionPoint = tmp;
			// The list is created in the same step as the connection point, so the two fields are
			// null or non-null together.
			m_aEventSinkHelpers = new ArrayList();
		}
		public void add_Create(ITPLabelsEvents_CreateEventHandler handler){
			lock (this){
				if(m_ConnectionPoint == null)
					Init();
				ITPLabelsEvents_SinkHelper helper = null;
				helper = new ITPLabelsEvents_SinkHelper();
				int cookie;
				// Advise hands the helper to the COM object, and the helper's slot is filled right
				// after, under the same lock.
				m_ConnectionPoint.Advise(helper, out cookie) ;
				helper.m_dwCookie = cookie;
				helper.m_CreateDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}
		}
		public void remove_Create(ITPLabelsEvents_CreateEventHandler handler){
			lock (this){
				if(m_aEventSinkHelpers != null){
					int count = m_aEventSinkHelpers.Count;
					// Example: with Create and Change handlers registered, count is 2, so removing
					// the Create handler leaves the connection point open for Change.
					for (int i = 0; i < count; i++)
					{
						ITPLabelsEvents_SinkHelper helper = (ITPLabelsEvents_SinkHelper)
							m_aEventSinkHelpers[i];
						// Delegate equality compares target and method, so a new delegate built
						// from the same method and instance still matches.
						if (helper.m_CreateDelegate != null && 
							helper.m_CreateDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise( helper.m_dwCookie );
							// Only when the helper just removed was the sole entry is the COM
							// reference dropped and the fields reset.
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
		public void add_Change(ITPLabelsEvents_ChangeEventHandler handler){
			lock (this){
				if(m_ConnectionPoint == null)
					Init();
				ITPLabelsEvents_SinkHelper helper = null;
				helper = new ITPLabelsEvents_SinkHelper();
				int cookie;
				m_ConnectionPoint.Advise(helper, out cookie) ;
				helper.m_dwCookie = cookie;
				helper.m_ChangeDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}
		}
		/// <summary>
		/// This matches only the Change slot, so a Create or Delete helper is never unadvised here.
		/// </summary>
		public void remove_Change(ITPLabelsEvents_ChangeEventHandler handler){
			lock (this){
				if(m_aEventSinkHelpers != null){
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						ITPLabelsEvents_SinkHelper helper = (ITPLabelsEvents_SinkHelper)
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
		public void add_Delete(ITPLabelsEvents_DeleteEventHandler handler){
			lock (this){
				if(m_ConnectionPoint == null)
					Init();
				ITPLabelsEvents_SinkHelper helper = null;
				helper = new ITPLabelsEvents_SinkHelper();
				int cookie;
				m_ConnectionPoint.Advise(helper, out cookie) ;
				helper.m_dwCookie = cookie;
				helper.m_DeleteDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}
		}
		/// <summary>
		/// If the list is already null, nothing is registered and the call returns without touching
		/// the connection point.
		/// </summary>
		public void remove_Delete(ITPLabelsEvents_DeleteEventHandler handler){
			lock (this){
				if(m_aEventSinkHelpers != null){
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						ITPLabelsEvents_SinkHelper helper = (ITPLabelsEvents_SinkHelper)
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
		/// The container is stored without being queried, which defers FindConnectionPoint until a
		/// handler is added.
		/// </summary>
		public ITPLabelsEvents_EventProvider(Object connectionPointContainerObj){
			m_ConnectionPointContainer = (IConnectionPointContainer) connectionPointContainerObj;
		}
		/// <summary>
		/// This calls Finalize directly and then suppresses finalization so that cleanup does not
		/// run a second time.
		/// </summary>
		public void Dispose(){
			Finalize();
			GC.SuppressFinalize(this);
		}
	}
}
