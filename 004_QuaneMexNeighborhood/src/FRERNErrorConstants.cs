/*
 * Names the failing HRESULTs the COM robot objects return, so a caller can match ex.HResult
 * against a named value instead of a raw number. Every value has high word 0x8004, which means the
 * failure bit is set with facility ITF, so these codes only mean something for these interfaces.
 * The low words run from 0x3051 to 0x3072, and 0x305C and 0x305D in that span have no name here.
 */
using System;
using System.Runtime.InteropServices;

namespace QuaneMexNeighborhood
{
    /// <summary>
    /// Each value is a failing HRESULT, e.g. -2147209121 is 0x8004305F, and arrives as
    /// COMException.HResult.
    /// </summary>
    [Guid("9682C405-B6B0-42E3-A719-B74FDCE67CAC")]
    public enum FRERNErrorConstants
    {
        /// <summary>
        /// Casting ex.HResult to this enum works because the underlying type is int; an HResult
        /// with no name here still casts, and ToString then prints the number.
        /// </summary>
        frRNConcurrentRequests = -2147209121,
        frRNHasNoParent = -2147209130,
        frRNHostNameIsInvalid = -2147209126,
        frRNIncompatibleStartModeRequested = -2147209115,
        frRNIndexIsInvalid = -2147209131,
        frRNItemIsInUse = -2147209125,
        frRNItemIsNotAChildOfThisObject = -2147209134,
        frRNItemNotFound = -2147209132,
        frRNLicenseIsInvalid = -2147209122,
        frRNNameAlreadyExists = -2147209129,
        frRNNameIsInvalid = -2147209128,
        frRNNoIPAddress = -2147209104,
        frRNParameterIsOutOfRange = -2147209133,
        frRNRDMNetworkError = -2147209103,
        /// <summary>
        /// Highest code here: -2147209102 is 0x80043072.
        /// </summary>
        frRNRDMResponsePacketIsCorrupt = -2147209102,
        frRNRegistryAccessDenied = -2147209113,
        frRNRequestedStartModeNotSupported = -2147209116,
        frRNSystemError = -2147209120,
        /// <summary>
        /// Lowest code here: -2147209135 is 0x80043051, which is 14 below frRNConcurrentRequests.
        /// </summary>
        frRNTheClipboardIsEmpty = -2147209135,
        frRNUnexpectedVirtualControllerError = -2147209109,
        frRNUnknownXmlStructure = -2147209119,
        frRNVirtualBackupCannotBeFound = -2147209110,
        frRNVirtualBackupPathIsInvalid = -2147209112,
        frRNVirtualControllerIsStarted = -2147209111,
        frRNVirtualControllerNotStarted = -2147209117,
        frRNVirtualFatalErrorDuringRecovery = -2147209107,
        frRNVirtualLocationIsInUse = -2147209108,
        frRNVirtualLocationIsInvalid = -2147209127,
        frRNVirtualRevisionMismatch = -2147209105,
        frRNVirtualStartRequestFailed = -2147209114,
        frRNVirtualVersionCorrupt = -2147209118,
        frRNVirtualVersionNotSupported = -2147209106
    }
}
