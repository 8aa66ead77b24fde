// Stand-in for the robot controller's PC interface: packet events and the packets that the robot's
// KAREL program sends (RobotServer.SendPacket stands for the robot sending one).
namespace RobotStub
{
    using System;
    using System.Runtime.InteropServices;
    using QuaneMex;

    public class PacketEvent : FRCPacketEvent
    {
        private readonly object subSystemCode;
        private IPacketEventEvents_ReceiveEventHandler receive;

        public PacketEvent(object subSystemCode) => this.subSystemCode = subSystemCode;

        internal bool Accepts(FREPacketEventConstants subSystem) =>
            Convert.ToInt32(this.subSystemCode) == (int)subSystem;

        internal void Raise(FRCPacket packet) => this.receive?.Invoke(ref packet);

        public void add_Receive(IPacketEventEvents_ReceiveEventHandler handler) => this.receive += handler;
        public void remove_Receive(IPacketEventEvents_ReceiveEventHandler handler) => this.receive -= handler;
    }

    public class Packet : FRCPacket
    {
        private readonly object[] body;

        public Packet(object[] body) => this.body = body;

        public object DecodeBody(int Item) =>
            Item >= 0 && Item < this.body.Length ? this.body[Item] : throw new COMException("No body item " + Item, (int)FRERobotErrors.frInvIndex);
    }
}
