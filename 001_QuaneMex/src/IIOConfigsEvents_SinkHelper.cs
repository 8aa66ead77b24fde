/*
 * Forwards IIOConfigsEvents callbacks to .NET delegates: Create and Delete each pass their
 * FRCIOConfig to the matching delegate field, and a null field means the callback is silently
 * dropped.
 */
namespace QuaneMex
{
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ClassInterfaceType.None exposes only the implemented event interface to COM, and FHidden
    /// keeps the type out of type-library browsers.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class IIOConfigsEvents_SinkHelper : IIOConfigsEvents
    {
        public IIOConfigsEvents_CreateEventHandler m_CreateDelegate;
        public IIOConfigsEvents_DeleteEventHandler m_DeleteDelegate;
        public int m_dwCookie;

        public void Create(FRCIOConfig a)
        {
            if (m_CreateDelegate != null)
            {
                m_CreateDelegate(a);
                return;
            }
        }

        public void Delete(FRCIOConfig a)
        {
            if (m_DeleteDelegate != null)
            {
                m_DeleteDelegate(a);
                return;
            }
        }

        internal IIOConfigsEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_CreateDelegate = null;
            m_DeleteDelegate = null;
        }
    }
}
