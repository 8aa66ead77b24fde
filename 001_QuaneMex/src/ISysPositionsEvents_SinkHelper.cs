/*
 * Forwards the Change and CommentChange callbacks of ISysPositionsEvents to two separate delegate
 * fields, each passing the id and group arguments on unchanged. Either callback does nothing while
 * its own delegate is null.
 */
namespace QuaneMex{
	using System.Runtime.InteropServices;
	[ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class ISysPositionsEvents_SinkHelper : ISysPositionsEvents
	{
		public int m_dwCookie;
		public ISysPositionsEvents_ChangeEventHandler m_ChangeDelegate;
		public ISysPositionsEvents_CommentChangeEventHandler m_CommentChangeDelegate;

		public void Change(int id, short group)
		{
			if(this.m_ChangeDelegate != null)
			{
				this.m_ChangeDelegate(id, group);
			}
		}

		public void CommentChange(int id, short group)
		{
			if(this.m_CommentChangeDelegate != null)
			{
				this.m_CommentChangeDelegate(id, group);
			}
		}

		/// <summary>
		/// The constructor is internal, so only code in this assembly can create a helper.
		/// </summary>
		internal ISysPositionsEvents_SinkHelper()
		{
			this.m_dwCookie = 0;
			this.m_ChangeDelegate = null;
			this.m_CommentChangeDelegate = null;
		}
	}
}
