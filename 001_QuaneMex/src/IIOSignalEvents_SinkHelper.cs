/*
 * Forwards four parameterless signal notifications from the IIOSignalEvents interface to matching
 * delegate fields. Other code assigns those public fields after creating the helper through its
 * internal constructor. A notification whose delegate is still null is silently dropped.
 */
using System.Runtime.InteropServices;
namespace QuaneMex
{
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class IIOSignalEvents_SinkHelper : IIOSignalEvents
	{
		public IIOSignalEvents_DeleteEventHandler m_DeleteDelegate;

		public IIOSignalEvents_ChangeEventHandler m_ChangeDelegate;

		public IIOSignalEvents_SimulateEventHandler m_SimulateDelegate;

		public IIOSignalEvents_UnsimulateEventHandler m_UnsimulateDelegate;

		/// <summary>
		/// The constructor sets this to zero, and nothing in this class reads or changes it
		/// afterwards.
		/// </summary>
		public int m_dwCookie;

		public void Delete()
		{
			if (m_DeleteDelegate != null)
			{
				m_DeleteDelegate();
			}
		}

		public void Change()
		{
			if (m_ChangeDelegate != null)
			{
				m_ChangeDelegate();
			}
		}

		public void Simulate()
		{
			if (m_SimulateDelegate != null)
			{
				m_SimulateDelegate();
			}
		}

		public void Unsimulate()
		{
			if (m_UnsimulateDelegate != null)
			{
				m_UnsimulateDelegate();
			}
		}

		internal IIOSignalEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_DeleteDelegate = null;
			m_ChangeDelegate = null;
			m_SimulateDelegate = null;
			m_UnsimulateDelegate = null;
		}
	}
}
