/*
 * Bridges the delete notification of a COM object to a .NET event through a connection point. Each
 * added handler gets its own advised sink helper whose cookie is kept in a shared list. Removing
 * the handler unadvises that helper and releases the connection point when the list becomes empty.
 * The connection point is found lazily on the first add, and the instance lock serializes all
 * changes.
 */
namespace QuaneMex
{
    using System;
    using System.Runtime.InteropServices;
    
    
    internal sealed partial class IUserIOTypeEvents_EventProvider : QuaneMex.IUserIOTypeEvents_Event, IDisposable
    {
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

        private System.Collections.ArrayList m_aEventSinkHelpers;

        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Runs under the lock only when no connection point is held, and looks up this provider's
        /// own event interface identifier on the container.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pRetUnknown = null;
            System.Guid eventGUID = new System.Guid(new byte[] {
                        23,
                        29,
                        116,
                        149,
                        241,
                        249,
                        208,
                        17,
                        182,
                        238,
                        0,
                        192,
                        79,
                        185,
                        231,
                        107});
            m_ConnectionPointContainer.FindConnectionPoint(ref eventGUID, out pRetUnknown);
            m_ConnectionPoint = pRetUnknown;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Each add advises a separate sink, so a handler added twice is called twice and must be
        /// removed twice.
        /// </summary>
        public event QuaneMex.IUserIOTypeEvents_DeleteEventHandler Delete
        {
            add
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if ((m_ConnectionPoint == null))
                    {
                        this.Init();
                    }
                    QuaneMex.IUserIOTypeEvents_SinkHelper sinkHelper = new QuaneMex.IUserIOTypeEvents_SinkHelper();
                    int cookie = 0;
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_DeleteDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if ((m_aEventSinkHelpers != null))
                    {
                        int helperCount = m_aEventSinkHelpers.Count;
                        int i = 0;
                        for (
                        ; (i < helperCount); 
                        i = (i + 1))
                        {
                            QuaneMex.IUserIOTypeEvents_SinkHelper sinkHelper = ((QuaneMex.IUserIOTypeEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                            if (((sinkHelper.m_DeleteDelegate != null) 
                                        && sinkHelper.m_DeleteDelegate.Equals(value)))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // With a single helper left, the removal also releases the
                                // connection point and clears the list, and the next add calls
                                // Init again.
                                if ((helperCount > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Keeps the event source as a connection point container; subscription is deferred until
        /// the first add.
        /// </summary>
        public IUserIOTypeEvents_EventProvider(object container)
        {
            m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }

        /// <summary>
        /// Calls the class's Finalize routine, then suppresses finalization so that cleanup runs
        /// only once.
        /// </summary>
        public void Dispose()
        {
            Finalize();
            GC.SuppressFinalize(this);
        }
    }
}
