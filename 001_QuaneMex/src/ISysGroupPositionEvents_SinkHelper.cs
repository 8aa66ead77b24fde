/*
 * Forwards the COM source's Change and CommentChange callbacks to the delegate in the matching
 * public field, ignoring a callback whose field is null.
 */
namespace QuaneMex
{
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class ISysGroupPositionEvents_SinkHelper : ISysGroupPositionEvents
    {
        public ISysGroupPositionEvents_ChangeEventHandler m_ChangeDelegate;
        public ISysGroupPositionEvents_CommentChangeEventHandler m_CommentChangeDelegate;
        /// <summary>
        /// Cookie from Advise, 0 until set, kept so the sink can later be detached with Unadvise.
        /// </summary>
        public int m_dwCookie;

        public void Change()
        {
            if (this.m_ChangeDelegate != null)
            {
                this.m_ChangeDelegate();
            }
        }

        public void CommentChange()
        {
            if (this.m_CommentChangeDelegate != null)
            {
                this.m_CommentChangeDelegate();
            }
        }

        internal ISysGroupPositionEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_ChangeDelegate = null;
            this.m_CommentChangeDelegate = null;
        }
    }
}
