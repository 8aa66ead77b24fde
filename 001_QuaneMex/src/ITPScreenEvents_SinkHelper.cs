/*
 * Forwards the KeyDown and KeyUp callbacks of ITPScreenEvents, each with its integer key code, to
 * two separate delegate fields that are checked for null independently.
 */
namespace QuaneMex{
	using System.Runtime.InteropServices;
	[ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class ITPScreenEvents_SinkHelper : ITPScreenEvents
	{
		public int m_dwCookie;
		public ITPScreenEvents_KeyDownEventHandler m_KeyDownDelegate;
		public ITPScreenEvents_KeyUpEventHandler m_KeyUpDelegate;

		public void KeyDown(int keyCode)
		{
			if(this.m_KeyDownDelegate != null)
			{
				this.m_KeyDownDelegate(keyCode);
			}
		}

		public void KeyUp(int keyCode)
		{
			if(this.m_KeyUpDelegate != null)
			{
				this.m_KeyUpDelegate(keyCode);
			}
		}

		/// <summary>
		/// Only code in this assembly can create a helper, and both delegates start out unset.
		/// </summary>
		internal ITPScreenEvents_SinkHelper()
		{
			this.m_dwCookie = 0;
			this.m_KeyDownDelegate = null;
			this.m_KeyUpDelegate = null;
		}
	}
}
