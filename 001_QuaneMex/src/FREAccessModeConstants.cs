/*
 * Access modes are bit flags: read is 1, write is 2 and overwrite is 4. Every combination is a
 * named OR, for example frReadWriteAccess 3 = 1 | 2 and frAllAccess 7 = 1 | 2 | 4.
 */
namespace QuaneMex
{

#pragma warning disable 1591

    [System.Runtime.InteropServices.GuidAttribute("F5C31103-46AE-11D0-8901-0020AF68F0A3")]
    public enum FREAccessModeConstants
    {
        // Fields
        frAllAccess = 0x7,
        frNoAccess = 0,
        frOverwriteAccess = 0x4,
        frReadAccess = 0x1,
        frReadOverwriteAccess = 0x5,
        frReadWriteAccess = 0x3,
        frWriteAccess = 0x2,
        frWriteOverwriteAccess = 0x6
    }
}
