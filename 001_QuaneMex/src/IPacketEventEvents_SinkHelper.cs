/*
 * Forwards each Receive callback of IPacketEventEvents to m_ReceiveDelegate, passing the packet by
 * reference.
 */
namespace QuaneMex{
	using System.Runtime.InteropServices;
	[ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class IPacketEventEvents_SinkHelper : IPacketEventEvents
	{
		public int m_dwCookie;
		public IPacketEventEvents_ReceiveEventHandler m_ReceiveDelegate;

		public void Receive(ref FRCPacket packet)
		{
			if(this.m_ReceiveDelegate != null)
			{
				// Because the packet is passed by ref, any change the handler makes to it reaches
				// the caller.
				this.m_ReceiveDelegate(ref packet);
			}
		}

		internal IPacketEventEvents_SinkHelper()
		{
			this.m_dwCookie = 0;
			this.m_ReceiveDelegate = null;
		}
	}
}
