/*
 * Bridges COM connection-point events to .NET delegates for six event kinds: Create, Delete,
 * Change, Rename, Realloc and CommentChange. The constructor stores a connection-point container,
 * and the first add_ call runs Init, which looks up one connection point by interface id and
 * creates the list of sink helpers. Each add_ call makes a new sink helper, registers it with
 * Advise and keeps the returned cookie in it. Each remove_ call finds the first helper holding an
 * equal delegate, drops it and calls Unadvise with its cookie. When the last helper goes, the
 * connection point is released and both shared fields return to null, so the next add_ call starts
 * over through Init. All add and remove methods lock the same object because they share that list
 * and connection point.
 */
namespace QuaneMex
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;

    internal sealed partial class IVarsEvents_EventProvider : IVarsEvents_Event, IDisposable
    {
        /// <summary>
        /// Set once by the constructor and never cleared here; Init asks it for the connection
        /// point each time the connection point is null.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one sink helper per subscribed delegate, in subscription order. It is null before
        /// the first add_ call and again after the last helper is removed, which is why the remove_
        /// methods test it before searching.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means not yet looked up or already released; the add_ methods use that null test to
        /// decide whether Init must run first.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Runs only from the add_ methods while they hold the lock, since it replaces both shared
        /// fields and starts a new empty helper list.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tmp;

            // The 16 bytes form the interface id of the event interface this provider listens to;
            // it is passed by ref because FindConnectionPoint takes the id that way.
            Guid g = new Guid(new byte[] { 103, 21, 252, 10, 29, 16, 209, 17, 182, 246, 0, 192, 79, 185, 231, 107 });

            // A failed lookup surfaces as an exception, leaving m_ConnectionPoint null, so the
            // calling add_ method fails before any Advise.
            m_ConnectionPointContainer.FindConnectionPoint(ref g, out tmp);

            m_ConnectionPoint = tmp;

            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Each call registers a separate sink even for a delegate already added, so adding the
        /// same handler twice yields two helpers with two cookies and needs two remove_Create calls
        /// to undo.
        /// </summary>
        public void add_Create(IVarsEvents_CreateEventHandler h)
        {
            // Locks on the provider itself; the same lock guards every add_ and remove_ method, so
            // a subscription cannot interleave with a removal that is releasing the connection
            // point.
            System.Threading.Monitor.Enter(this);

            try
            {
                // True on the first subscription and again after the last one was removed.
                if (m_ConnectionPoint == null)
                    Init();

                // The helper is the object passed to Advise; only the delegate field for this
                // event kind is set and the others stay null, which lets remove_Create skip
                // helpers that belong to other kinds.
                IVarsEvents_SinkHelper tmpSinkHelper = new IVarsEvents_SinkHelper();
                Int32 tmpCookie;
                // Advise returns a cookie that identifies this one registration, and Unadvise
                // needs it later. If Advise throws, the helper is never added to the list.
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_CreateDelegate = h;
                // Adding only after Advise and the field assignments keeps the list limited to
                // registered helpers that carry a cookie.
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                // Exit in finally releases the lock even when Init or Advise throws.
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes at most one subscription: the first helper, in list order, whose Create delegate
        /// equals h. A delegate that was never added, or any call while the list is null, changes
        /// nothing.
        /// </summary>
        public void remove_Create(IVarsEvents_CreateEventHandler h)
        {
            System.Threading.Monitor.Enter(this);

            try
            {
                // Null when nothing is subscribed, either before the first add_ call or after the
                // connection point was released.
                if (m_aEventSinkHelpers != null)
                {
                    // The count is taken before removal, so it includes the helper about to be
                    // removed.
                    Int32 nUpperBound = m_aEventSinkHelpers.Count;
                    Int32 index;

                    for (index = 0; index < nUpperBound; index++)
                    {
                        IVarsEvents_SinkHelper tmpSinkHelper = (IVarsEvents_SinkHelper)m_aEventSinkHelpers[index];

                        // Delegate equality compares target and method, so a new delegate built
                        // from the same method and object matches one added earlier.
                        if (tmpSinkHelper.m_CreateDelegate != null && tmpSinkHelper.m_CreateDelegate.Equals(h))
                        {
                            // Removing by index inside the loop does not skip elements because the
                            // loop stops right after this match.
                            m_aEventSinkHelpers.RemoveAt(index);
                            // Unadvise with the stored cookie detaches this helper from the
                            // connection point.
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);

                            // nUpperBound still counts the removed helper, so 1 means the list is
                            // now empty. With one helper, Count is 1, it is removed and the
                            // connection point is released; with three, Count is 3 and two helpers
                            // stay registered.
                            if (nUpperBound <= 1)
                            {
                                // Releasing and nulling both fields returns the provider to its
                                // starting state, so a later add_ call runs Init and fetches the
                                // connection point again.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }

                            // Only one match is removed per call; a handler added twice needs two
                            // calls.
                            break;
                        }
                    }

                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as add_Create, but the helper carries the Delete delegate.
        /// </summary>
        public void add_Delete(IVarsEvents_DeleteEventHandler h)
        {
            System.Threading.Monitor.Enter(this);

            try
            {
                if (m_ConnectionPoint == null)
                    Init();

                IVarsEvents_SinkHelper tmpSinkHelper = new IVarsEvents_SinkHelper();
                Int32 tmpCookie;
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_DeleteDelegate = h;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same search and release logic as remove_Create, matching on the Delete delegate;
        /// removing the last helper of any kind releases the connection point shared by all six
        /// kinds.
        /// </summary>
        public void remove_Delete(IVarsEvents_DeleteEventHandler h)
        {
            System.Threading.Monitor.Enter(this);

            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    Int32 nUpperBound = m_aEventSinkHelpers.Count;
                    Int32 index;

                    for (index = 0; index < nUpperBound; index++)
                    {
                        IVarsEvents_SinkHelper tmpSinkHelper = (IVarsEvents_SinkHelper)m_aEventSinkHelpers[index];

                        if (tmpSinkHelper.m_DeleteDelegate != null && tmpSinkHelper.m_DeleteDelegate.Equals(h))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);

                            if (nUpperBound <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }

                            break;
                        }
                    }

                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as add_Create, but the helper carries the Change delegate.
        /// </summary>
        public void add_Change(IVarsEvents_ChangeEventHandler h)
        {
            System.Threading.Monitor.Enter(this);

            try
            {
                if (m_ConnectionPoint == null)
                    Init();

                IVarsEvents_SinkHelper tmpSinkHelper = new IVarsEvents_SinkHelper();
                Int32 tmpCookie;
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_ChangeDelegate = h;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same logic as remove_Create, matching on the Change delegate.
        /// </summary>
        public void remove_Change(IVarsEvents_ChangeEventHandler h)
        {
            System.Threading.Monitor.Enter(this);

            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    Int32 nUpperBound = m_aEventSinkHelpers.Count;
                    Int32 index;

                    for (index = 0; index < nUpperBound; index++)
                    {
                        IVarsEvents_SinkHelper tmpSinkHelper = (IVarsEvents_SinkHelper)m_aEventSinkHelpers[index];

                        if (tmpSinkHelper.m_ChangeDelegate != null && tmpSinkHelper.m_ChangeDelegate.Equals(h))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);

                            if (nUpperBound <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }

                            break;
                        }
                    }

                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as add_Create, but the helper carries the Rename delegate.
        /// </summary>
        public void add_Rename(IVarsEvents_RenameEventHandler h)
        {
            System.Threading.Monitor.Enter(this);

            try
            {
                if (m_ConnectionPoint == null)
                    Init();

                IVarsEvents_SinkHelper tmpSinkHelper = new IVarsEvents_SinkHelper();
                Int32 tmpCookie;
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_RenameDelegate = h;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same logic as remove_Create, matching on the Rename delegate.
        /// </summary>
        public void remove_Rename(IVarsEvents_RenameEventHandler h)
        {
            System.Threading.Monitor.Enter(this);

            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    Int32 nUpperBound = m_aEventSinkHelpers.Count;
                    Int32 index;

                    for (index = 0; index < nUpperBound; index++)
                    {
                        IVarsEvents_SinkHelper tmpSinkHelper = (IVarsEvents_SinkHelper)m_aEventSinkHelpers[index];

                        if (tmpSinkHelper.m_RenameDelegate != null && tmpSinkHelper.m_RenameDelegate.Equals(h))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);

                            if (nUpperBound <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }

                            break;
                        }
                    }

                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as add_Create, but the helper carries the Realloc delegate.
        /// </summary>
        public void add_Realloc(IVarsEvents_ReallocEventHandler h)
        {
            System.Threading.Monitor.Enter(this);

            try
            {
                if (m_ConnectionPoint == null)
                    Init();

                IVarsEvents_SinkHelper tmpSinkHelper = new IVarsEvents_SinkHelper();
                Int32 tmpCookie;
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_ReallocDelegate = h;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same logic as remove_Create, matching on the Realloc delegate.
        /// </summary>
        public void remove_Realloc(IVarsEvents_ReallocEventHandler h)
        {
            System.Threading.Monitor.Enter(this);

            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    Int32 nUpperBound = m_aEventSinkHelpers.Count;
                    Int32 index;

                    for (index = 0; index < nUpperBound; index++)
                    {
                        IVarsEvents_SinkHelper tmpSinkHelper = (IVarsEvents_SinkHelper)m_aEventSinkHelpers[index];

                        if (tmpSinkHelper.m_ReallocDelegate != null && tmpSinkHelper.m_ReallocDelegate.Equals(h))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);

                            if (nUpperBound <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }

                            break;
                        }
                    }

                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as add_Create, but the helper carries the CommentChange delegate.
        /// </summary>
        public void add_CommentChange(IVarsEvents_CommentChangeEventHandler h)
        {
            System.Threading.Monitor.Enter(this);

            try
            {
                if (m_ConnectionPoint == null)
                    Init();

                IVarsEvents_SinkHelper tmpSinkHelper = new IVarsEvents_SinkHelper();
                Int32 tmpCookie;
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_CommentChangeDelegate = h;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same logic as remove_Create, matching on the CommentChange delegate.
        /// </summary>
        public void remove_CommentChange(IVarsEvents_CommentChangeEventHandler h)
        {
            System.Threading.Monitor.Enter(this);

            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    Int32 nUpperBound = m_aEventSinkHelpers.Count;
                    Int32 index;

                    for (index = 0; index < nUpperBound; index++)
                    {
                        IVarsEvents_SinkHelper tmpSinkHelper = (IVarsEvents_SinkHelper)m_aEventSinkHelpers[index];

                        if (tmpSinkHelper.m_CommentChangeDelegate != null && tmpSinkHelper.m_CommentChangeDelegate.Equals(h))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);

                            if (nUpperBound <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }

                            break;
                        }
                    }

                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Only stores the container; nothing is looked up or registered until the first add_ call.
        /// </summary>
        public IVarsEvents_EventProvider(Object container)
        {
            // The cast throws InvalidCastException if the object does not implement
            // IConnectionPointContainer, so a wrong object fails at construction rather than at
            // the first subscription.
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
        }

        public void Dispose()
        {
            // Simply call Finalize()
            Finalize();
            // Tells the garbage collector not to call the finalizer later, so it does not run a
            // second time for this object.
            GC.SuppressFinalize(this);
        }
    }
}
