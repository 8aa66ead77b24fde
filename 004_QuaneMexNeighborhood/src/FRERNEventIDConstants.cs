/*
 * Event numbers for the COM event interfaces, counted per interface, so values recur: five names
 * share 1, three share 2 and two share 3.
 */
using System;
using System.Runtime.InteropServices;

namespace QuaneMexNeighborhood
{
    [Guid("05981202-7031-4EFC-B10D-0E0DA4E6B12D")]
    public enum FRERNEventIDConstants
    {
        /// <summary>
        /// Because values repeat, a bare number cannot show which event it was, and ToString on 1
        /// may print any of the names that share it.
        /// </summary>
        frRNRDMResponsesOnChangeEventID = 1,
        frRNRDMResponsesOnExpireEventID = 2,
        frRNRDMResponsesOnNewEventID = 3,
        frRNRobotOnConnectionStatusChangeEventID = 1,
        frRNRobotsOnOrganizationChangeEventID = 1,
        frRNRobotsOnRobotConnectionStatusChangeEventID = 2,
        frRNServiceOnStateChangeEventID = 1,
        frRNVirtualRobotOnConnectionStatusChangeEventID = 1,
        frRNVirtualRobotOnErrorEventID = 4,
        frRNVirtualRobotOnStartModeChangeEventID = 3,
        frRNVirtualRobotOnStartSequenceChangeEventID = 2
    }
}
