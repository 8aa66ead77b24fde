/*
 * Modes passed to and returned by the virtual robot's Start; default(FRERNStartModeConstants) is
 * 0, which equals frRNInitStartMode, not frRNNotStarted.
 */
using System;
using System.Runtime.InteropServices;

namespace QuaneMexNeighborhood
{
    [Guid("3CEDA8AF-FFD9-4D3B-B94A-550F6F39AC82")]
    public enum FRERNStartModeConstants
    {
        frRNColdStartMode = 2,
        frRNConfigStartMode = 0x10,
        frRNControlledStartMode = 1,
        frRNDontCareStartMode = 0xfd,
        frRNHotStartMode = 3,
        frRNInitStartMode = 0,
        frRNNotStarted = 0xff,
        frRNRecoveryInProgress = 0xfc,
        frRNStartupInProgress = 0xfe
    }
}
