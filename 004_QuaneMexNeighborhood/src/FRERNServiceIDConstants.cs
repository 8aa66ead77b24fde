/*
 * Numbers the robot services; the values are not contiguous (3, 6 and 10 to 14 are unused), and
 * frRNServiceIDNotSupplied at 0xff lies outside the 1 to 20 range of the others.
 */
using System;
using System.Runtime.InteropServices;

namespace QuaneMexNeighborhood
{
    [Guid("1D93349D-E975-4CC4-A5F6-32D253AAFD96")]
    public enum FRERNServiceIDConstants
    {
        frRNCGTPServiceID = 15,
        frRNFTPServiceID = 9,
        frRNHTTCServiceID = 0x12,
        frRNKCLServiceID = 5,
        frRNRDMServiceID = 0x11,
        frRNRobotIFServiceID = 20,
        frRNRPCMainServiceID = 7,
        frRNSMONServiceID = 4,
        frRNSNPXServiceID = 0x13,
        frRNServiceIDNotSupplied = 0xff,
        frRNTelnetServiceID = 8,
        frRNTeachPendantServiceID = 2,
        frRNTP_INPUTServiceID = 0x10,
        frRNWebServiceID = 1
    }
}
