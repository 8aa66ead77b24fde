/*
 * Int save-class codes 0 through 12 exchanged with COM; only the numbers cross the boundary, so
 * renumbering changes meaning while renaming doesn't.
 */
using System.Runtime.InteropServices;

namespace QuaneMex
{
    [Guid("9FDD3E10-9F03-11D1-B73D-00C04FB9E76B")]
    public enum FRESaveClassConstants : int
    {
        frAllSaveClass = 0,
        frMajoritySaveClass = 1,
        frMasterSaveClass = 2,
        frServroSaveClass = 3,
        frNoSaveClass = 4,
        frMacroSaveClass = 5,
        frSpotSaveClass = 6,
        frProfibusSaveClass = 7,
        frProfibusFMSSaveClass = 8,
        frPasswordSaveClass = 9,
        frHostSaveClass = 10,
        frFTPAccessSaveClass = 11,
        frPMCSaveClass = 12,
    }
}
