/*
 * A real robot is 0 and a virtual robot is 1, by declaration order.
 */
using System;
using System.Runtime.InteropServices;

namespace QuaneMexNeighborhood
{
    [Guid("22DD4CAB-C6F6-4D07-B9C1-037AEEC9D2D7")]
    public enum FRERNRobotTypeConstants
    {
        frRNRealRobotType,
        frRNVirtualRobotType
    }
}
