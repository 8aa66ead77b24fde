/*
 * Forwards the six ITPProgramEvents callbacks to six matching delegate fields, one per callback,
 * so a handler can be attached to each event on its own. Only AttrChange carries an argument, the
 * attribute constant, while the other five pass nothing. Each callback checks only its own field
 * and does nothing when that field is null.
 */
namespace QuaneMex{
	using System.Runtime.InteropServices;
	/// <summary>
	/// ClassInterfaceType.None stops COM interop from generating a class interface, so COM reaches
	/// the object only through the interfaces it implements, and FHidden hides the type from
	/// type-library browsers.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class ITPProgramEvents_SinkHelper : ITPProgramEvents
	{
		public int m_dwCookie;
		public ITPProgramEvents_DeleteEventHandler m_DeleteDelegate;
		public ITPProgramEvents_AttrChangeEventHandler m_AttrChangeDelegate;
		public ITPProgramEvents_RefreshEventHandler m_RefreshDelegate;
		public ITPProgramEvents_RefreshVarsEventHandler m_RefreshVarsDelegate;
		public ITPProgramEvents_RenameEventHandler m_RenameDelegate;
		public ITPProgramEvents_SubTypeChangeEventHandler m_SubTypeChangeDelegate;

		public void Delete()
		{
			if(this.m_DeleteDelegate != null)
			{
				this.m_DeleteDelegate();
			}
		}

		public void AttrChange(FREAttributeConstants attribute)
		{
			if(this.m_AttrChangeDelegate != null)
			{
				this.m_AttrChangeDelegate(attribute);
			}
		}

		public void Refresh()
		{
			if(this.m_RefreshDelegate != null)
			{
				this.m_RefreshDelegate();
			}
		}

		public void RefreshVars()
		{
			if(this.m_RefreshVarsDelegate != null)
			{
				this.m_RefreshVarsDelegate();
			}
		}

		public void Rename()
		{
			if(this.m_RenameDelegate != null)
			{
				this.m_RenameDelegate();
			}
		}

		public void SubTypeChange()
		{
			if(this.m_SubTypeChangeDelegate != null)
			{
				this.m_SubTypeChangeDelegate();
			}
		}

		internal ITPProgramEvents_SinkHelper()
		{
			this.m_dwCookie = 0;
			this.m_DeleteDelegate = null;
			this.m_AttrChangeDelegate = null;
			this.m_RefreshDelegate = null;
			this.m_RefreshVarsDelegate = null;
			this.m_RenameDelegate = null;
			this.m_SubTypeChangeDelegate = null;
		}
	}
}
