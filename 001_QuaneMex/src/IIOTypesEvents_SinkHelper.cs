/*
 * Forwards IIOTypesEvents callbacks to .NET delegates: Create and Delete pass their FRCUserIOType
 * through, Refresh takes no arguments, and each is a no-op while its delegate field is null.
 */
namespace QuaneMex
{
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class IIOTypesEvents_SinkHelper : IIOTypesEvents
    {
        public IIOTypesEvents_CreateEventHandler m_CreateDelegate;
        public IIOTypesEvents_DeleteEventHandler m_DeleteDelegate;
        public IIOTypesEvents_RefreshEventHandler m_RefreshDelegate;
        /// <summary>
        /// Set to 0 by the constructor; nothing in this class reads or changes it afterwards.
        /// </summary>
        public int m_dwCookie;

        public void Create(FRCUserIOType a)
        {
            if (m_CreateDelegate != null)
            {
                m_CreateDelegate(a);
                return;
            }
        }

        public void Delete(FRCUserIOType a)
        {
            if (m_DeleteDelegate != null)
            {
                m_DeleteDelegate(a);
                return;
            }
        }

        public void Refresh()
        {
            if (m_RefreshDelegate != null)
            {
                m_RefreshDelegate();
                return;
            }
        }

        /// <summary>
        /// Internal, so only code in this assembly can create a sink, and it then assigns whichever
        /// delegate fields it needs.
        /// </summary>
        internal IIOTypesEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_CreateDelegate = null;
            m_DeleteDelegate = null;
            m_RefreshDelegate = null;
        }
    }
}
