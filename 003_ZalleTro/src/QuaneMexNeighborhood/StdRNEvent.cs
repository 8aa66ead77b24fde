namespace QuaneMexNeighborhood
{
    using System.Runtime.InteropServices;

    [Guid("96F9E039-D3EC-47A5-8B7C-4E6890A2A3CB"), TypeIdentifier("0d889caf-f93b-486d-81b5-8b5473274e94", "QuaneMexNeighborhood.FRERNConnectionStatusConstants")]
    public enum FRERNConnectionStatusConstants
    {
        /// <summary>
        /// Values without initializers count up from zero in declared order; reordering them
        /// changes what the controller's numbers mean.
        /// </summary>
        frRNAvailable,
        frRNUnavailable,
        frRNConnecting,
        frRNConnected,
        frRNHeartbeatLost,
        frRNDisconnecting,
        /// <summary>
        /// Unknown is fixed at 0xff so it stays apart from the sequential states above.
        /// </summary>
        frRNUnknown = 0xff
    }

    [TypeIdentifier("0d889caf-f93b-486d-81b5-8b5473274e94", "QuaneMexNeighborhood._IRNRobotEvents_OnConnectionStatusChangeEventHandler")]
    public delegate void _IRNRobotEvents_OnConnectionStatusChangeEventHandler(FRERNConnectionStatusConstants NewStatus);
}
