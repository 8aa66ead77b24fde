/*
 * Stores six handler delegates, one per variable event kind, plus the Advise cookie; the class
 * declares no methods, so nothing here invokes the delegates.
 */
namespace QuaneMex
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Holds the handlers and the Advise cookie of one IVarsEvents_EventProvider subscription.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class IVarsEvents_SinkHelper
    {
        public IVarsEvents_CreateEventHandler m_CreateDelegate;
        public IVarsEvents_DeleteEventHandler m_DeleteDelegate;
        public IVarsEvents_ChangeEventHandler m_ChangeDelegate;
        public IVarsEvents_RenameEventHandler m_RenameDelegate;
        public IVarsEvents_ReallocEventHandler m_ReallocDelegate;
        public IVarsEvents_CommentChangeEventHandler m_CommentChangeDelegate;
        /// <summary>
        /// Holds the cookie returned by Advise for this helper, which Unadvise needs.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Starts with every handler null and the cookie at zero; the fields are public, so they
        /// are filled in after construction.
        /// </summary>
        internal IVarsEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_CreateDelegate = null;
            this.m_DeleteDelegate = null;
            this.m_ChangeDelegate = null;
            this.m_RenameDelegate = null;
            this.m_ReallocDelegate = null;
            this.m_CommentChangeDelegate = null;
        }
    }
}
