/*
 * Reject modes use the same bits as FREAccessModeConstants: read is 1, write is 2 and overwrite is
 * 4. frAllReject is 7.
 */
namespace QuaneMex
{

#pragma warning disable 1591

    [System.Runtime.InteropServices.GuidAttribute("F5C31104-46AE-11D0-8901-0020AF68F0A3")]
    public enum FRERejectModeConstants
    {

        // Fields
        frAllReject = 7,
        frNoReject = 0,
        frOverwriteReject = 4,
        frReadOverwriteReject = 5,
        frReadReject = 1,
        frReadWriteReject = 3,
        frWriteOverwriteReject = 6,
        frWriteReject = 2
    }
}
