/*
 * Forwards the five ITPLinesEvents calls to the matching delegate fields. Create, Change, Delete
 * and Replace pass their int argument through unchanged, while CurChange takes none, and a call
 * whose delegate is null is dropped.
 */
namespace QuaneMex
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// FHidden keeps the class out of type-library browsing, and ClassInterface None exposes only
    /// ITPLinesEvents to COM.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class ITPLinesEvents_SinkHelper : ITPLinesEvents
    {
        public ITPLinesEvents_CurChangeEventHandler m_CurChangeDelegate;
        public ITPLinesEvents_CreateEventHandler m_CreateDelegate;
        public ITPLinesEvents_ChangeEventHandler m_ChangeDelegate;
        public ITPLinesEvents_DeleteEventHandler m_DeleteDelegate;
        public ITPLinesEvents_ReplaceEventHandler m_ReplaceDelegate;
        /// <summary>
        /// Holds the cookie from the Advise call that registered this helper, kept for the matching
        /// Unadvise.
        /// </summary>
        public int m_dwCookie;

        public void CurChange()
        {
            if (this.m_CurChangeDelegate != null)
            {
                this.m_CurChangeDelegate();
            }
        }

        /// <summary>
        /// The int received from COM reaches the handler as it is; this class gives it no meaning.
        /// </summary>
        public void Create(int a)
        {
            if (this.m_CreateDelegate != null)
            {
                this.m_CreateDelegate(a);
            }
        }

        public void Change(int a)
        {
            if (this.m_ChangeDelegate != null)
            {
                this.m_ChangeDelegate(a);
            }
        }

        public void Delete(int a)
        {
            if (this.m_DeleteDelegate != null)
            {
                this.m_DeleteDelegate(a);
            }
        }

        public void Replace(int a)
        {
            if (this.m_ReplaceDelegate != null)
            {
                this.m_ReplaceDelegate(a);
            }
        }

        internal ITPLinesEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_CurChangeDelegate = null;
            this.m_CreateDelegate = null;
            this.m_ChangeDelegate = null;
            this.m_DeleteDelegate = null;
            this.m_ReplaceDelegate = null;
        }
    }
}
