/*
 * Storage type codes 1 to 9, each used once but declared out of numeric order. Compare them by
 * name, not by position in the list.
 */
using System.Runtime.InteropServices;

namespace QuaneMex
{
    [Guid("B26E7529-53CE-465B-AD62-AE53EB860DD9")]
    public enum FRETPStorageTypeConstants : int
    {
        frCMOSStorageType = 1,
        frFileStorageType = 3,
        frFileDRAMStorageType = 6,
        frFileCMOSStorageType = 7,
        frShadowStorageType = 2,
        frShadowCMOSStorageType = 5,
        frShadowOnDemandStorageType = 4,
        frShadowOnDemandDRAMStorageType = 9,
        frShadowOnDemandCMOSStorageType = 8,
    }
}
