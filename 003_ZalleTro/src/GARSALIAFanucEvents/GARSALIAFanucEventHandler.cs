namespace GARSALIAFanucEvents
{
    /// <summary>
    /// Callbacks of GARSALIAFanucVBIf, handed in through SetEventHandler.
    /// </summary>
    public interface GARSALIAFanucEventHandler
    {
        void Connect();
        void Connecting();
        void Disconnect();
        void PacketEvent();
        void AlarmEvent(string str);
    }
}
