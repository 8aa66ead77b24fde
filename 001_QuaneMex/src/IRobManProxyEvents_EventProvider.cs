/*
 * Connects .NET handlers for four events (TerminateRobot, Connect, Disconnect and Error) to one
 * COM connection point. Each add_ method looks up the connection point on first use, then
 * registers a new sink helper with Advise and keeps the returned cookie alongside the handler.
 * Each remove_ method finds the first helper holding an equal handler and unregisters it by that
 * cookie. When the last helper goes, the connection point is released. Every add and remove locks
 * on the instance, so subscription changes made from different threads run one at a time.
 */
namespace QuaneMex
{
	using System;
	using System.Runtime.InteropServices.ComTypes;
	using System.Collections;

	internal sealed partial class IRobManProxyEvents_EventProvider :
		IRobManProxyEvents_Event, IDisposable{
		
		private IConnectionPointContainer m_ConnectionPointContainer;

		/// <summary>
		/// Holds one sink helper per subscribed handler, each with its own cookie. It is null until
		/// Init runs and becomes null again once the last helper is removed.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;

		/// <summary>
		/// This is null before the first add and after the last remove, and the add_ methods test
		/// it to decide whether Init must run.
		/// </summary>
		private IConnectionPoint m_ConnectionPoint;

		private void Init(){
			IConnectionPoint tmp = null;
			// The 16 bytes form the interface ID passed to FindConnectionPoint, and the Guid
			// constructor accepts exactly 16 bytes.
			Guid g_IID = new Guid(new byte[]{
										  211, 229, 214, 83, 
											226, 245, 211, 17, 
											159, 53, 0, 80, 
											4, 9, 255, 6});
			m_ConnectionPointContainer.FindConnectionPoint( ref g_IID, out tmp );
			// The field is set only after FindConnectionPoint returns, so if that call throws it
			// stays null and the next add_ call retries Init.
			m_ConnectionPoint = tmp;
			m_aEventSinkHelpers = new ArrayList();
		}
		/// <summary>
		/// Adding the same handler twice creates two helpers with separate cookies, and each one
		/// needs its own remove_ call.
		/// </summary>
		public void add_TerminateRobot(IRobManProxyEvents_TerminateRobotEventHandler handler){
			lock (this){
				if(m_ConnectionPoint == null)
					Init();
				IRobManProxyEvents_SinkHelper helper = null;
				helper = new IRobManProxyEvents_SinkHelper();
				int cookie;
				// The cookie is the only key Unadvise accepts later, so it is stored on the
				// helper. If Advise throws, the helper is never added to the list.
				m_ConnectionPoint.Advise(helper, out cookie) ;
				helper.m_dwCookie = cookie;
				helper.m_TerminateRobotDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}
		}
		public void remove_TerminateRobot(IRobManProxyEvents_TerminateRobotEventHandler handler){
			lock (this){
				if(m_aEventSinkHelpers != null){
					int count = m_aEventSinkHelpers.Count;
					// count is read before anything is removed. It bounds the loop and feeds the
					// last-helper test, and the break means only the first match is removed.
					for (int i = 0; i < count; i++)
					{
						IRobManProxyEvents_SinkHelper helper = (IRobManProxyEvents_SinkHelper)
							m_aEventSinkHelpers[i];
						// Helpers made for other events leave this slot null and are skipped. A
						// handler that was never added matches nothing, so the call does nothing.
						if (helper.m_TerminateRobotDelegate != null && 
							helper.m_TerminateRobotDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise( helper.m_dwCookie );
							// Example: with three helpers, count is 3 and only this advisory is
							// dropped. With one helper, count is 1, and releasing and nulling both
							// fields returns the provider to its state before Init.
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
		/// This follows the same steps as add_TerminateRobot, but it fills the helper's Connect
		/// slot.
		/// </summary>
		public void add_Connect(IRobManProxyEvents_ConnectEventHandler handler){
			lock (this){
				if(m_ConnectionPoint == null)
					Init();
				IRobManProxyEvents_SinkHelper helper = null;
				helper = new IRobManProxyEvents_SinkHelper();
				int cookie;
				m_ConnectionPoint.Advise(helper, out cookie) ;
				helper.m_dwCookie = cookie;
				helper.m_ConnectDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}
		}
		public void remove_Connect(IRobManProxyEvents_ConnectEventHandler handler){
			lock (this){
				if(m_aEventSinkHelpers != null){
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						IRobManProxyEvents_SinkHelper helper = (IRobManProxyEvents_SinkHelper)
							m_aEventSinkHelpers[i];
						if (helper.m_ConnectDelegate != null && 
							helper.m_ConnectDelegate.Equals(handler))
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
		public void add_Disconnect(IRobManProxyEvents_DisconnectEventHandler handler){
			lock (this){
				if(m_ConnectionPoint == null)
					Init();
				IRobManProxyEvents_SinkHelper helper = null;
				helper = new IRobManProxyEvents_SinkHelper();
				int cookie;
				m_ConnectionPoint.Advise(helper, out cookie) ;
				helper.m_dwCookie = cookie;
				helper.m_DisconnectDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}
		}
		/// <summary>
		/// This mirrors remove_TerminateRobot and matches only helpers whose Disconnect slot is
		/// set.
		/// </summary>
		public void remove_Disconnect(IRobManProxyEvents_DisconnectEventHandler handler){
			lock (this){
				if(m_aEventSinkHelpers != null){
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						IRobManProxyEvents_SinkHelper helper = (IRobManProxyEvents_SinkHelper)
							m_aEventSinkHelpers[i];
						if (helper.m_DisconnectDelegate != null && 
							helper.m_DisconnectDelegate.Equals(handler))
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
		public void add_Error(IRobManProxyEvents_ErrorEventHandler handler){
			lock (this){
				if(m_ConnectionPoint == null)
					Init();
				IRobManProxyEvents_SinkHelper helper = null;
				helper = new IRobManProxyEvents_SinkHelper();
				int cookie;
				m_ConnectionPoint.Advise(helper, out cookie) ;
				helper.m_dwCookie = cookie;
				helper.m_ErrorDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}
		}
		/// <summary>
		/// Removing the last Error helper also tears down the connection point shared by all four
		/// events.
		/// </summary>
		public void remove_Error(IRobManProxyEvents_ErrorEventHandler handler){
			lock (this){
				if(m_aEventSinkHelpers != null){
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						IRobManProxyEvents_SinkHelper helper = (IRobManProxyEvents_SinkHelper)
							m_aEventSinkHelpers[i];
						if (helper.m_ErrorDelegate != null && 
							helper.m_ErrorDelegate.Equals(handler))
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
		/// The constructor only casts; the cast throws if the object does not expose
		/// IConnectionPointContainer. The connection point is not looked up until the first add_
		/// call.
		/// </summary>
		public IRobManProxyEvents_EventProvider(Object connectionPointContainerObj){
			m_ConnectionPointContainer = (IConnectionPointContainer) connectionPointContainerObj;
		}
		/// <summary>
		/// This runs Finalize directly, then GC.SuppressFinalize stops the garbage collector from
		/// running it again for this object.
		/// </summary>
		public void Dispose(){
			Finalize();
			GC.SuppressFinalize(this);
		}
	}
}
