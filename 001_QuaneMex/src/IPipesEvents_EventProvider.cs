/*
 * Exposes a COM server's Register and Unregister events as .NET events by advising one sink helper
 * per added handler on the connection point the container returns for this interface. The
 * connection point and the helper list are created together on the first add and released together
 * when the last helper goes, all under a lock on the provider.
 */
namespace QuaneMex
{
    using System;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Collections;

    // class that represents a .NET EventProvider for the server COM interface IPipesEvents
    internal sealed partial class IPipesEvents_EventProvider : IPipesEvents_Event , IDisposable
    {
        private void Init ()
        {
            IConnectionPoint pCP = null ;
            Guid IID_IPipesEvents = new Guid ( new Byte[] { 146 , 188 , 117 , 180 , 241 , 58 , 212 , 17 , 159 , 102 , 0 , 16 , 90 , 228 , 40 , 195 } ) ;
            m_ConnectionPointContainer.FindConnectionPoint ( ref IID_IPipesEvents , out pCP ) ;
            m_ConnectionPoint = pCP ;

			// Each Init starts a new empty list, so every helper in it belongs to the connection
			// point just found.
			m_aEventSinkHelpers = new ArrayList ( ) ;
        }

        public void add_Register ( IPipesEvents_RegisterEventHandler handler )
		{
			lock ( this )
			{
				if ( m_ConnectionPoint == null )
				{
					Init ( ) ;
				}

				IPipesEvents_SinkHelper SinkHelper = new IPipesEvents_SinkHelper ( ) ;
				// The cookie is cleared before Advise, which writes the server's cookie into the
				// helper so a later remove can pass it to Unadvise.
				SinkHelper.m_dwCookie = 0 ;
				m_ConnectionPoint.Advise ( SinkHelper , out SinkHelper.m_dwCookie ) ;
				SinkHelper.m_RegisterDelegate = handler ;
				m_aEventSinkHelpers.Add ( SinkHelper ) ;
			}
		}

		public void remove_Register ( IPipesEvents_RegisterEventHandler handler )
		{
			lock ( this )
			{
				if ( m_aEventSinkHelpers != null )
				{
					int Count = m_aEventSinkHelpers.Count ;
					int i ;
					for ( i = 0 ; i < Count ; ++ i )
					{
						IPipesEvents_SinkHelper SinkHelper = (IPipesEvents_SinkHelper)m_aEventSinkHelpers [ i ] ;
						// A handler added once for Register and once for Unregister lives in two
						// helpers; only the Register slot is checked here, so only that
						// subscription goes.
						if ( SinkHelper.m_RegisterDelegate != null && SinkHelper.m_RegisterDelegate.Equals ( handler ) )
						{
							m_aEventSinkHelpers.RemoveAt ( i ) ;
							m_ConnectionPoint.Unadvise ( SinkHelper.m_dwCookie ) ;

							// When this removal empties the list, the connection point is released
							// and both fields return to null, the state the constructor leaves, so
							// the next add starts over from Init.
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

        public void add_Unregister ( IPipesEvents_UnregisterEventHandler handler )
		{
			lock ( this )
			{
				if ( m_ConnectionPoint == null )
				{
					Init ( ) ;
				}

				IPipesEvents_SinkHelper SinkHelper = new IPipesEvents_SinkHelper ( ) ;
				SinkHelper.m_dwCookie = 0 ;
				m_ConnectionPoint.Advise ( SinkHelper , out SinkHelper.m_dwCookie ) ;
				SinkHelper.m_UnregisterDelegate = handler ;
				m_aEventSinkHelpers.Add ( SinkHelper ) ;
			}
		}

		public void remove_Unregister ( IPipesEvents_UnregisterEventHandler handler )
		{
			lock ( this )
			{
				if ( m_aEventSinkHelpers != null )
				{
					int Count = m_aEventSinkHelpers.Count ;
					int i ;
					for ( i = 0 ; i < Count ; ++ i )
					{
						IPipesEvents_SinkHelper SinkHelper = (IPipesEvents_SinkHelper)m_aEventSinkHelpers [ i ] ;
						if ( SinkHelper.m_UnregisterDelegate != null && SinkHelper.m_UnregisterDelegate.Equals ( handler ) )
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

        public IPipesEvents_EventProvider ( object container ) { m_ConnectionPointContainer = (IConnectionPointContainer)container ; }

        /// <summary>
        /// Set once at construction and kept for the provider's lifetime; the list and connection
        /// point below are null until the first add and again after the last remove.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer ;
		private ArrayList m_aEventSinkHelpers ;
		private IConnectionPoint m_ConnectionPoint ;

        public void Dispose ( )
        {
            // Runs any finalizer through a reflected call to Object.Finalize, then stops the
            // garbage collector from calling it again.
            typeof ( object ).GetMethod ( "Finalize" , BindingFlags.NonPublic | BindingFlags.Instance ).Invoke ( this , null ) ;
            GC.SuppressFinalize ( this ) ;
        }
    }
}
