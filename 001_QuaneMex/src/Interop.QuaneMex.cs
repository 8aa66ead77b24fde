namespace QuaneMex
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// ClassInterface None exposes only the implemented event interface to COM, so the controller
    /// library reaches these methods through IIndPositionEvents and no extra class interface is
    /// produced.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class IIndPositionEvents_SinkHelper : IIndPositionEvents
    {
        public IIndPositionEvents_ChangeEventHandler m_ChangeDelegate;
        public int m_dwCookie;

        public void Change(short a)
        {
            // With no handler attached, the notification is dropped. Invoking a null delegate
            // would instead throw back into the COM caller.
            if (this.m_ChangeDelegate != null)
            {
                this.m_ChangeDelegate(a);
            }
        }

        /// <summary>
        /// Internal, so only code in this assembly can create a sink. Each sink starts with cookie
        /// 0 and no handlers.
        /// </summary>
        internal IIndPositionEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_ChangeDelegate = null;
        }
    }

    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class ITPLinesEvents_SinkHelper : ITPLinesEvents
    {
        /// <summary>
        /// There is one delegate per event method. Each may be null on its own, and a null one
        /// silences only that event.
        /// </summary>
        public ITPLinesEvents_CurChangeEventHandler m_CurChangeDelegate;
        public ITPLinesEvents_CreateEventHandler m_CreateDelegate;
        public ITPLinesEvents_ChangeEventHandler m_ChangeDelegate;
        public ITPLinesEvents_DeleteEventHandler m_DeleteDelegate;
        public ITPLinesEvents_ReplaceEventHandler m_ReplaceDelegate;
        public int m_dwCookie;

        public void CurChange()
        {
            if (this.m_CurChangeDelegate != null)
            {
                this.m_CurChangeDelegate();
            }
        }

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

    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class ISysGroupPositionEvents_SinkHelper : ISysGroupPositionEvents
    {
        public ISysGroupPositionEvents_ChangeEventHandler m_ChangeDelegate;
        public ISysGroupPositionEvents_CommentChangeEventHandler m_CommentChangeDelegate;
        public int m_dwCookie;

        /// <summary>
        /// The notification carries no arguments, unlike the position and line events, which pass a
        /// number.
        /// </summary>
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

    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class IIOConfigEvents_SinkHelper : IIOConfigEvents
    {
        public IIOConfigEvents_DeleteEventHandler m_DeleteDelegate;
        public int m_dwCookie;

        public void Delete()
        {
            if (this.m_DeleteDelegate != null)
            {
                this.m_DeleteDelegate();
            }
        }

        internal IIOConfigEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_DeleteDelegate = null;
        }
    }
}
