/*
 * Turns a COM server's Change notifications into a .NET event. Each added handler gets its own
 * sink helper, advised on the connection point found for this interface, and removing the handler
 * unadvises that helper by its cookie. The connection point is found on the first add and released
 * after the last remove, with every change made under a lock on the provider.
 */
namespace QuaneMex
{
    using System;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Collections;

    // class that represents a .NET EventProvider for the server COM interface ITasksEvents
    internal sealed partial class ITasksEvents_EventProvider : ITasksEvents_Event , IDisposable
    {
        private void Init ()
        {
            IConnectionPoint pCP = null ;
            Guid IID_ITasksEvents = new Guid ( new Byte[] { 248 , 117 , 240 , 72 , 38 , 70 , 209 , 17 , 183 , 69 , 0 , 192 , 79 , 187 , 228 , 42 } ) ;
            m_ConnectionPointContainer.FindConnectionPoint ( ref IID_ITasksEvents , out pCP ) ;
            m_ConnectionPoint = pCP ;

			m_aEventSinkHelpers = new ArrayList ( ) ;
        }

        public void add_Change ( ITasksEvents_ChangeEventHandler handler )
		{
			lock ( this )
			{
				if ( m_ConnectionPoint == null )
				{
					Init ( ) ;
				}

				ITasksEvents_SinkHelper SinkHelper = new ITasksEvents_SinkHelper ( ) ;
				SinkHelper.m_dwCookie = 0 ;
				// Advise writes the server's cookie into the helper; remove_Change hands that
				// cookie back to Unadvise.
				m_ConnectionPoint.Advise ( SinkHelper , out SinkHelper.m_dwCookie ) ;
				SinkHelper.m_ChangeDelegate = handler ;
				m_aEventSinkHelpers.Add ( SinkHelper ) ;
			}
		}

		public void remove_Change ( ITasksEvents_ChangeEventHandler handler )
		{
			lock ( this )
			{
				if ( m_aEventSinkHelpers != null )
				{
					int Count = m_aEventSinkHelpers.Count ;
					int i ;
					for ( i = 0 ; i < Count ; ++ i )
					{
						ITasksEvents_SinkHelper SinkHelper = (ITasksEvents_SinkHelper)m_aEventSinkHelpers [ i ] ;
						if ( SinkHelper.m_ChangeDelegate != null && SinkHelper.m_ChangeDelegate.Equals ( handler ) )
						{
							m_aEventSinkHelpers.RemoveAt ( i ) ;
							m_ConnectionPoint.Unadvise ( SinkHelper.m_dwCookie ) ;

							// Count is the size before RemoveAt, so 1 means the last helper just
							// left; the connection point is released and both fields are nulled,
							// so the next add runs Init again.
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

        public ITasksEvents_EventProvider ( object container ) { m_ConnectionPointContainer = (IConnectionPointContainer)container ; }

        private IConnectionPointContainer m_ConnectionPointContainer ;
		private ArrayList m_aEventSinkHelpers ;
		private IConnectionPoint m_ConnectionPoint ;

        public void Dispose ( )
        {
            // Runs any finalizer through a reflected call to Object.Finalize, which dispatches to
            // the most-derived override, then suppresses the garbage collector's own call.
            typeof ( object ).GetMethod ( "Finalize" , BindingFlags.NonPublic | BindingFlags.Instance ).Invoke ( this , null ) ;
            GC.SuppressFinalize ( this ) ;
        }
    }
}
