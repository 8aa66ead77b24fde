/*
 * Bit flags in which each of the 24 values is a distinct power of two from 1 to 0x800000, so they
 * combine with | and are tested with &; for example, frRNRDMFTPFlag | frRNRDMHTTPFlag is 2 | 8 =
 * 10.
 */
using System;
using System.Runtime.InteropServices;

namespace QuaneMexNeighborhood
{
    [Guid("12C65EFF-38FD-4036-9377-41C87606C6D8")]
    public enum FRERNRDMFlagConstants
    {
        frRNRDMCGTPFlag = 0x1000,
        frRNRDMCNetFlag = 0x20000,
        frRNRDMDHCPFlag = 0x20,
        frRNRDMDNetFlag = 0x40000,
        frRNRDMDNSFlag = 0x10,
        frRNRDMECBRFlag = 0x200,
        frRNRDMEGDFlag = 0x80000,
        frRNRDMEIPFlag = 0x800000,
        frRNRDMFTPFlag = 2,
        frRNRDMHTTPFlag = 8,
        frRNRDMIPCCFlag = 0x800,
        /// <summary>
        /// There is no Flags attribute, so ToString on a combined value such as 10 prints the
        /// number rather than the names.
        /// </summary>
        frRNRDMPCIFFlag = 1,
        frRNRDMPLCIOFlag = 0x2000,
        frRNRDMPRXYFlag = 0x40,
        frRNRDMProfiMFlag = 0x8000,
        frRNRDMProfiMSFlag = 0x4000,
        frRNRDMProfiSFlag = 0x10000,
        frRNRDMRlinkAFlag = 0x400000,
        frRNRDMRlinkCFlag = 0x200000,
        frRNRDMRlinkSFlag = 0x100000,
        frRNRDMSKMGFlag = 0x80,
        frRNRDMSNPXFlag = 0x100,
        frRNRDMTelnetFlag = 4,
        frRNRDMWebPlusFlag = 0x400
    }
}
