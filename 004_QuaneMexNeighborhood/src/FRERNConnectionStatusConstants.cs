/*
 * Numbers a robot's connection state as returned by ConnectionStatus on the robot wrappers;
 * frRNUnknown at 0xff sits apart from 0 to 5.
 */
using System;
using System.Runtime.InteropServices;

namespace QuaneMexNeighborhood
{
    [Guid("96F9E039-D3EC-47A5-8B7C-4E6890A2A3CB")]
    public enum FRERNConnectionStatusConstants
    {
        frRNAvailable = 0,
        frRNConnected = 3,
        frRNConnecting = 2,
        frRNDisconnecting = 5,
        frRNHeartbeatLost = 4,
        frRNUnavailable = 1,
        frRNUnknown = 0xff
    }
}
