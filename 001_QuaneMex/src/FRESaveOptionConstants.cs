/*
 * Two int codes: 0 standard save, 1 overwrite.
 */
using System.Runtime.InteropServices;

namespace QuaneMex
{
    [Guid("15EC9152-9F02-11D1-B73D-00C04FB9E76B")]
    public enum FRESaveOptionConstants : int
    {
        frStandardSave = 0,
        frOverwriteSave = 1,
    }
}
