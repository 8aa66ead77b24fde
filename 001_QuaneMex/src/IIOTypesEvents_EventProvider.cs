/*
 * Adapts a COM server's connection point to .NET events for Create, Delete and Refresh. Each added
 * handler gets its own sink helper, which is advised on the connection point and kept in a shared
 * list together with its cookie. The connection point is looked up on the first add, using the
 * container given to the constructor. It is released, and the list dropped, when the last helper
 * is removed, so a later add looks it up again. All adds and removes lock on the provider, so the
 * connection point and the list change together.
 */
namespace QuaneMex
{
    using System;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Collections;

    // class that represents a .NET EventProvider for the server COM interface IIOTypesEvents
    internal sealed partial class IIOTypesEvents_EventProvider : IIOTypesEvents_Event , IDisposable
    {
        private void Init ()
        {
            IConnectionPoint pCP = null ;
            Guid IID_IIOTypesEvents = new Guid ( new Byte[] { 113 , 61 , 63 , 178 , 106 , 248 , 208 , 17 , 160 , 147 , 0 , 160 , 36 , 54 , 207 , 126 } ) ;
            // The container is asked for the connection point by this interface ID; a failed
            // lookup throws here, before either field is set.
            m_ConnectionPointContainer.FindConnectionPoint ( ref IID_IIOTypesEvents , out pCP ) ;
            m_ConnectionPoint = pCP ;

			m_aEventSinkHelpers = new ArrayList ( ) ;
        }

        public void add_Create ( IIOTypesEvents_CreateEventHandler handler )
		{
			lock ( this )
			{
				if ( m_ConnectionPoint == null )
				{
					Init ( ) ;
				}

				// Every subscription gets its own helper and its own Advise call, and the cookie
				// Advise writes into the helper is what later tells Unadvise which connection to
				// drop.
				IIOTypesEvents_SinkHelper SinkHelper = new IIOTypesEvents_SinkHelper ( ) ;
				SinkHelper.m_dwCookie = 0 ;
				m_ConnectionPoint.Advise ( SinkHelper , out SinkHelper.m_dwCookie ) ;
				SinkHelper.m_CreateDelegate = handler ;
				m_aEventSinkHelpers.Add ( SinkHelper ) ;
			}
		}

		public void remove_Create ( IIOTypesEvents_CreateEventHandler handler )
		{
			lock ( this )
			{
				if ( m_aEventSinkHelpers != null )
				{
					int Count = m_aEventSinkHelpers.Count ;
					int i ;
					for ( i = 0 ; i < Count ; ++ i )
					{
						IIOTypesEvents_SinkHelper SinkHelper = (IIOTypesEvents_SinkHelper)m_aEventSinkHelpers [ i ] ;
						// Delegate equality compares target and method, so the first helper in
						// list order whose Create slot equals the handler is removed; helpers
						// added for other events have null here and are skipped, and a handler
						// added twice needs two removes.
						if ( SinkHelper.m_CreateDelegate != null && SinkHelper.m_CreateDelegate.Equals ( handler ) )
						{
							m_aEventSinkHelpers.RemoveAt ( i ) ;
							m_ConnectionPoint.Unadvise ( SinkHelper.m_dwCookie ) ;

							// Count was read before RemoveAt, so 1 means the list is now empty.
							// Example: with helpers [A, B], removing A sees Count 2 and keeps the
							// connection point; removing B then sees Count 1 and releases it, and
							// the next add runs Init again.
							if ( Count == 1 )
							{
								// no more delegate left
								Marshal.ReleaseComObject ( m_ConnectionPoint ) ;
								m_ConnectionPoint = null ;
								m_aEventSinkHelpers = null ;
							}

                            break ;
						}
					}
				}
			}
		}

        public void add_Delete ( IIOTypesEvents_DeleteEventHandler handler )
		{
			lock ( this )
			{
				if ( m_ConnectionPoint == null )
				{
					Init ( ) ;
				}

				IIOTypesEvents_SinkHelper SinkHelper = new IIOTypesEvents_SinkHelper ( ) ;
				SinkHelper.m_dwCookie = 0 ;
				m_ConnectionPoint.Advise ( SinkHelper , out SinkHelper.m_dwCookie ) ;
				SinkHelper.m_DeleteDelegate = handler ;
				m_aEventSinkHelpers.Add ( SinkHelper ) ;
			}
		}

		public void remove_Delete ( IIOTypesEvents_DeleteEventHandler handler )
		{
			lock ( this )
			{
				if ( m_aEventSinkHelpers != null )
				{
					int Count = m_aEventSinkHelpers.Count ;
					int i ;
					for ( i = 0 ; i < Count ; ++ i )
					{
						IIOTypesEvents_SinkHelper SinkHelper = (IIOTypesEvents_SinkHelper)m_aEventSinkHelpers [ i ] ;
						if ( SinkHelper.m_DeleteDelegate != null && SinkHelper.m_DeleteDelegate.Equals ( handler ) )
						{
							m_aEventSinkHelpers.RemoveAt ( i ) ;
							m_ConnectionPoint.Unadvise ( SinkHelper.m_dwCookie ) ;

							if ( Count == 1 )
							{
								// no more delegate left
								Marshal.ReleaseComObject ( m_ConnectionPoint ) ;
								m_ConnectionPoint = null ;
								m_aEventSinkHelpers = null ;
							}

                            break ;
						}
					}
				}
			}
		}

        public void add_Refresh ( IIOTypesEvents_RefreshEventHandler handler )
		{
			lock ( this )
			{
				if ( m_ConnectionPoint == null )
				{
					Init ( ) ;
				}

				IIOTypesEvents_SinkHelper SinkHelper = new IIOTypesEvents_SinkHelper ( ) ;
				SinkHelper.m_dwCookie = 0 ;
				m_ConnectionPoint.Advise ( SinkHelper , out SinkHelper.m_dwCookie ) ;
				SinkHelper.m_RefreshDelegate = handler ;
				m_aEventSinkHelpers.Add ( SinkHelper ) ;
			}
		}

		public void remove_Refresh ( IIOTypesEvents_RefreshEventHandler handler )
		{
			lock ( this )
			{
				if ( m_aEventSinkHelpers != null )
				{
					int Count = m_aEventSinkHelpers.Count ;
					int i ;
					for ( i = 0 ; i < Count ; ++ i )
					{
						IIOTypesEvents_SinkHelper SinkHelper = (IIOTypesEvents_SinkHelper)m_aEventSinkHelpers [ i ] ;
						if ( SinkHelper.m_RefreshDelegate != null && SinkHelper.m_RefreshDelegate.Equals ( handler ) )
						{
							m_aEventSinkHelpers.RemoveAt ( i ) ;
							m_ConnectionPoint.Unadvise ( SinkHelper.m_dwCookie ) ;

							if ( Count == 1 )
							{
								// no more delegate left
								Marshal.ReleaseComObject ( m_ConnectionPoint ) ;
								m_ConnectionPoint = null ;
								m_aEventSinkHelpers = null ;
							}

                            break ;
						}
					}
				}
			}
		}

        public IIOTypesEvents_EventProvider ( object container ) { m_ConnectionPointContainer = (IConnectionPointContainer)container ; }

        private IConnectionPointContainer m_ConnectionPointContainer ;
		/// <summary>
		/// One sink helper per added handler, in the order they were added; null before the first
		/// add and after the last remove.
		/// </summary>
		private ArrayList m_aEventSinkHelpers ;
		private IConnectionPoint m_ConnectionPoint ;

        public void Dispose ( )
        {
            // Invoking Object.Finalize through reflection dispatches to the most-derived override,
            // so any finalizer this type has runs now; SuppressFinalize then keeps the garbage
            // collector from running it a second time.
            typeof ( object ).GetMethod ( "Finalize" , BindingFlags.NonPublic | BindingFlags.Instance ).Invoke ( this , null ) ;
            GC.SuppressFinalize ( this ) ;
        }
    }
}
