/*
 * Forwards each Change callback of ICurPositionEvents to the delegate held in m_ChangeDelegate,
 * passing the position object on unchanged.
 */
namespace QuaneMex{
	using System.Runtime.InteropServices;
	[ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class ICurPositionEvents_SinkHelper : ICurPositionEvents
	{
		public int m_dwCookie;
		public ICurPositionEvents_ChangeEventHandler m_ChangeDelegate;

		public void Change(object position)
		{
			// While no delegate is attached, the callback does nothing.
			if(this.m_ChangeDelegate != null)
			{
				this.m_ChangeDelegate(position);
			}
		}

		internal ICurPositionEvents_SinkHelper()
		{
			this.m_dwCookie = 0;
			this.m_ChangeDelegate = null;
		}
	}
}
