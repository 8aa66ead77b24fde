/*
 * Forwards ISysPositionEvents callbacks to .NET delegates; Change and CommentChange each pass
 * their single short argument to the matching delegate field.
 */
namespace QuaneMex
{
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class ISysPositionEvents_SinkHelper : ISysPositionEvents
    {
        /// <summary>
        /// Each event has one delegate field, so assigning a new delegate replaces the previous
        /// one, while Delegate.Combine can attach several handlers to the same field.
        /// </summary>
        public ISysPositionEvents_ChangeEventHandler m_ChangeDelegate;
        public ISysPositionEvents_CommentChangeEventHandler m_CommentChangeDelegate;
        public int m_dwCookie;

        public void Change(short a)
        {
            if (m_ChangeDelegate != null)
            {
                m_ChangeDelegate(a);
                return;
            }
        }

        public void CommentChange(short a)
        {
            if (m_CommentChangeDelegate != null)
            {
                m_CommentChangeDelegate(a);
                return;
            }
        }

        internal ISysPositionEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_ChangeDelegate = null;
            m_CommentChangeDelegate = null;
        }
    }
}
