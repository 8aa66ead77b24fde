/*
 * Relays user I/O signal notifications from the IUserIOSignalsEvents interface to six delegate
 * fields, one per notification. Create and Delete pass on their FRCUserIOSignal argument and
 * Refresh passes nothing. Change, Simulate and Unsimulate pass their untyped object through
 * unchanged. Each method checks its delegate for null first, so a handler that was never assigned
 * makes that notification a no-op.
 */
using System.Runtime.InteropServices;
namespace QuaneMex
{
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class IUserIOSignalsEvents_SinkHelper : IUserIOSignalsEvents
	{
		public IUserIOSignalsEvents_CreateEventHandler m_CreateDelegate;

		public IUserIOSignalsEvents_DeleteEventHandler m_DeleteDelegate;

		public IUserIOSignalsEvents_RefreshEventHandler m_RefreshDelegate;

		public IUserIOSignalsEvents_ChangeEventHandler m_ChangeDelegate;

		public IUserIOSignalsEvents_SimulateEventHandler m_SimulateDelegate;

		public IUserIOSignalsEvents_UnsimulateEventHandler m_UnsimulateDelegate;

		/// <summary>
		/// The constructor sets this to zero, and nothing in this class reads or changes it
		/// afterwards.
		/// </summary>
		public int m_dwCookie;

		public void Create(FRCUserIOSignal a)
		{
			if (m_CreateDelegate != null)
			{
				m_CreateDelegate(a);
			}
		}

		public void Delete(FRCUserIOSignal a)
		{
			if (m_DeleteDelegate != null)
			{
				m_DeleteDelegate(a);
			}
		}

		public void Refresh()
		{
			if (m_RefreshDelegate != null)
			{
				m_RefreshDelegate();
			}
		}

		public void Change(object a)
		{
			if (m_ChangeDelegate != null)
			{
				m_ChangeDelegate(a);
			}
		}

		public void Simulate(object a)
		{
			if (m_SimulateDelegate != null)
			{
				m_SimulateDelegate(a);
			}
		}

		public void Unsimulate(object a)
		{
			if (m_UnsimulateDelegate != null)
			{
				m_UnsimulateDelegate(a);
			}
		}

		internal IUserIOSignalsEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_CreateDelegate = null;
			m_DeleteDelegate = null;
			m_RefreshDelegate = null;
			m_ChangeDelegate = null;
			m_SimulateDelegate = null;
			m_UnsimulateDelegate = null;
		}
	}
}
