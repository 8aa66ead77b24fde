/*
 * Bridges five COM server events, Copy, BeginCut, EndCut, BeginPaste and EndPaste, to .NET
 * delegates. Each add creates a sink helper, advises it on the connection point the container
 * returns for this interface, and records it with its cookie in a shared list. Each remove finds
 * the first helper holding an equal delegate for that event, unadvises it and drops it. The
 * connection point is found on the first add and released when the list empties, so the provider
 * moves between idle and connected as handlers come and go. Every add and remove runs under a lock
 * on the provider.
 */
namespace QuaneMex
{
    using System;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Collections;

    // class that represents a .NET EventProvider for the server COM interface ISelectedLinesEvents
    internal sealed partial class ISelectedLinesEvents_EventProvider : ISelectedLinesEvents_Event , IDisposable
    {
        /// <summary>
        /// Called only from the add methods and only while no connection point is held; replacing
        /// the list loses nothing, because the list is null whenever the connection point is, after
        /// construction or after the last remove.
        /// </summary>
        private void Init ()
        {
            IConnectionPoint pCP = null ;
            Guid IID_ISelectedLinesEvents = new Guid ( new Byte[] { 225 , 110 , 70 , 38 , 147 , 147 , 210 , 17 , 135 , 124 , 0 , 192 , 79 , 185 , 196 , 1 } ) ;
            m_ConnectionPointContainer.FindConnectionPoint ( ref IID_ISelectedLinesEvents , out pCP ) ;
            m_ConnectionPoint = pCP ;

			m_aEventSinkHelpers = new ArrayList ( ) ;
        }

        public void add_Copy ( ISelectedLinesEvents_CopyEventHandler handler )
		{
			// Locking on the provider makes the null check, Init and the list add one step, so two
			// threads adding at once cannot both run Init.
			lock ( this )
			{
				if ( m_ConnectionPoint == null )
				{
					Init ( ) ;
				}

				ISelectedLinesEvents_SinkHelper SinkHelper = new ISelectedLinesEvents_SinkHelper ( ) ;
				SinkHelper.m_dwCookie = 0 ;
				// Each add advises a separate helper, so adding the same handler twice makes two
				// server connections and two list entries.
				m_ConnectionPoint.Advise ( SinkHelper , out SinkHelper.m_dwCookie ) ;
				SinkHelper.m_CopyDelegate = handler ;
				m_aEventSinkHelpers.Add ( SinkHelper ) ;
			}
		}

		public void remove_Copy ( ISelectedLinesEvents_CopyEventHandler handler )
		{
			lock ( this )
			{
				// The list is null before the first add and after the last remove, so a remove in
				// those states does nothing.
				if ( m_aEventSinkHelpers != null )
				{
					int Count = m_aEventSinkHelpers.Count ;
					int i ;
					for ( i = 0 ; i < Count ; ++ i )
					{
						ISelectedLinesEvents_SinkHelper SinkHelper = (ISelectedLinesEvents_SinkHelper)m_aEventSinkHelpers [ i ] ;
						// A handler that matches no helper leaves the list and the connection
						// point untouched.
						if ( SinkHelper.m_CopyDelegate != null && SinkHelper.m_CopyDelegate.Equals ( handler ) )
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

        public void add_BeginCut ( ISelectedLinesEvents_BeginCutEventHandler handler )
		{
			lock ( this )
			{
				if ( m_ConnectionPoint == null )
				{
					Init ( ) ;
				}

				ISelectedLinesEvents_SinkHelper SinkHelper = new ISelectedLinesEvents_SinkHelper ( ) ;
				SinkHelper.m_dwCookie = 0 ;
				m_ConnectionPoint.Advise ( SinkHelper , out SinkHelper.m_dwCookie ) ;
				SinkHelper.m_BeginCutDelegate = handler ;
				m_aEventSinkHelpers.Add ( SinkHelper ) ;
			}
		}

		public void remove_BeginCut ( ISelectedLinesEvents_BeginCutEventHandler handler )
		{
			lock ( this )
			{
				if ( m_aEventSinkHelpers != null )
				{
					int Count = m_aEventSinkHelpers.Count ;
					int i ;
					for ( i = 0 ; i < Count ; ++ i )
					{
						ISelectedLinesEvents_SinkHelper SinkHelper = (ISelectedLinesEvents_SinkHelper)m_aEventSinkHelpers [ i ] ;
						if ( SinkHelper.m_BeginCutDelegate != null && SinkHelper.m_BeginCutDelegate.Equals ( handler ) )
						{
							m_aEventSinkHelpers.RemoveAt ( i ) ;
							// The cookie saved by add_BeginCut names this one connection to the
							// server; the other helpers keep theirs and stay advised.
							m_ConnectionPoint.Unadvise ( SinkHelper.m_dwCookie ) ;

							// Example: with three helpers, removing one reads Count 3, so the
							// connection point stays with two helpers left; only the removal that
							// reads Count 1 releases it.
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

        public void add_EndCut ( ISelectedLinesEvents_EndCutEventHandler handler )
		{
			lock ( this )
			{
				if ( m_ConnectionPoint == null )
				{
					Init ( ) ;
				}

				ISelectedLinesEvents_SinkHelper SinkHelper = new ISelectedLinesEvents_SinkHelper ( ) ;
				SinkHelper.m_dwCookie = 0 ;
				m_ConnectionPoint.Advise ( SinkHelper , out SinkHelper.m_dwCookie ) ;
				// The helper enters the list only after Advise has returned a cookie, so if Advise
				// throws there is nothing stored that a later remove would try to unadvise.
				SinkHelper.m_EndCutDelegate = handler ;
				m_aEventSinkHelpers.Add ( SinkHelper ) ;
			}
		}

		public void remove_EndCut ( ISelectedLinesEvents_EndCutEventHandler handler )
		{
			lock ( this )
			{
				if ( m_aEventSinkHelpers != null )
				{
					int Count = m_aEventSinkHelpers.Count ;
					int i ;
					for ( i = 0 ; i < Count ; ++ i )
					{
						ISelectedLinesEvents_SinkHelper SinkHelper = (ISelectedLinesEvents_SinkHelper)m_aEventSinkHelpers [ i ] ;
						if ( SinkHelper.m_EndCutDelegate != null && SinkHelper.m_EndCutDelegate.Equals ( handler ) )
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

        public void add_BeginPaste ( ISelectedLinesEvents_BeginPasteEventHandler handler )
		{
			lock ( this )
			{
				if ( m_ConnectionPoint == null )
				{
					Init ( ) ;
				}

				ISelectedLinesEvents_SinkHelper SinkHelper = new ISelectedLinesEvents_SinkHelper ( ) ;
				SinkHelper.m_dwCookie = 0 ;
				m_ConnectionPoint.Advise ( SinkHelper , out SinkHelper.m_dwCookie ) ;
				SinkHelper.m_BeginPasteDelegate = handler ;
				m_aEventSinkHelpers.Add ( SinkHelper ) ;
			}
		}

		public void remove_BeginPaste ( ISelectedLinesEvents_BeginPasteEventHandler handler )
		{
			lock ( this )
			{
				if ( m_aEventSinkHelpers != null )
				{
					int Count = m_aEventSinkHelpers.Count ;
					int i ;
					for ( i = 0 ; i < Count ; ++ i )
					{
						ISelectedLinesEvents_SinkHelper SinkHelper = (ISelectedLinesEvents_SinkHelper)m_aEventSinkHelpers [ i ] ;
						// Only the BeginPaste slot is compared; helpers added for other events
						// leave it null and are skipped.
						if ( SinkHelper.m_BeginPasteDelegate != null && SinkHelper.m_BeginPasteDelegate.Equals ( handler ) )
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

                            // Breaking right after RemoveAt keeps the loop, whose bound is the old
                            // Count, from indexing past the shortened list, and limits each call
                            // to one removal.
                            break ;
						}
					}
				}
			}
		}

        public void add_EndPaste ( ISelectedLinesEvents_EndPasteEventHandler handler )
		{
			lock ( this )
			{
				if ( m_ConnectionPoint == null )
				{
					Init ( ) ;
				}

				ISelectedLinesEvents_SinkHelper SinkHelper = new ISelectedLinesEvents_SinkHelper ( ) ;
				SinkHelper.m_dwCookie = 0 ;
				m_ConnectionPoint.Advise ( SinkHelper , out SinkHelper.m_dwCookie ) ;
				SinkHelper.m_EndPasteDelegate = handler ;
				m_aEventSinkHelpers.Add ( SinkHelper ) ;
			}
		}

		public void remove_EndPaste ( ISelectedLinesEvents_EndPasteEventHandler handler )
		{
			lock ( this )
			{
				if ( m_aEventSinkHelpers != null )
				{
					int Count = m_aEventSinkHelpers.Count ;
					int i ;
					for ( i = 0 ; i < Count ; ++ i )
					{
						ISelectedLinesEvents_SinkHelper SinkHelper = (ISelectedLinesEvents_SinkHelper)m_aEventSinkHelpers [ i ] ;
						if ( SinkHelper.m_EndPasteDelegate != null && SinkHelper.m_EndPasteDelegate.Equals ( handler ) )
						{
							m_aEventSinkHelpers.RemoveAt ( i ) ;
							m_ConnectionPoint.Unadvise ( SinkHelper.m_dwCookie ) ;

							if ( Count == 1 )
							{
								// no more delegate left
								Marshal.ReleaseComObject ( m_ConnectionPoint ) ;
								// Marshal.ReleaseComObject decrements the runtime callable
								// wrapper's reference count now rather than leaving the connection
								// point to the garbage collector.
								m_ConnectionPoint = null ;
								m_aEventSinkHelpers = null ;
							}

                            break ;
						}
					}
				}
			}
		}

        /// <summary>
        /// The cast fails with InvalidCastException if the object does not implement
        /// IConnectionPointContainer; no connection is made until the first add.
        /// </summary>
        public ISelectedLinesEvents_EventProvider ( object container ) { m_ConnectionPointContainer = (IConnectionPointContainer)container ; }

        private IConnectionPointContainer m_ConnectionPointContainer ;
		private ArrayList m_aEventSinkHelpers ;
		private IConnectionPoint m_ConnectionPoint ;

        public void Dispose ( )
        {
            // The reflected call dispatches to the most-derived Finalize override, and
            // SuppressFinalize then keeps the garbage collector from calling it again.
            typeof ( object ).GetMethod ( "Finalize" , BindingFlags.NonPublic | BindingFlags.Instance ).Invoke ( this , null ) ;
            GC.SuppressFinalize ( this ) ;
        }
    }
}
