/*
 * Forwards the four parameterless IVarEvents callbacks, Delete, Change, Rename and CommentChange,
 * to .NET delegates held in public fields. Each callback checks only its own field, so an unset
 * handler silently ignores that event while the others still fire.
 */
namespace QuaneMex
{
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class IVarEvents_SinkHelper : IVarEvents
    {
        public IVarEvents_DeleteEventHandler m_DeleteDelegate;
        public IVarEvents_ChangeEventHandler m_ChangeDelegate;
        public IVarEvents_RenameEventHandler m_RenameDelegate;
        public IVarEvents_CommentChangeEventHandler m_CommentChangeDelegate;
        /// <summary>
        /// Zeroed by the constructor; this class never reads it.
        /// </summary>
        public int m_dwCookie;

        public void Delete()
        {
            if (m_DeleteDelegate != null)
            {
                m_DeleteDelegate();
                return;
            }
        }

        public void Change()
        {
            if (m_ChangeDelegate != null)
            {
                m_ChangeDelegate();
                return;
            }
        }

        public void Rename()
        {
            if (m_RenameDelegate != null)
            {
                m_RenameDelegate();
                return;
            }
        }

        public void CommentChange()
        {
            if (m_CommentChangeDelegate != null)
            {
                m_CommentChangeDelegate();
                return;
            }
        }

        /// <summary>
        /// Resets every delegate field to null and the cookie to 0, the same values the runtime
        /// already gives fields, so a new sink forwards nothing until its fields are set.
        /// </summary>
        internal IVarEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_DeleteDelegate = null;
            m_ChangeDelegate = null;
            m_RenameDelegate = null;
            m_CommentChangeDelegate = null;
        }
    }
}
