/*
 * The direction codes are forward 0, normal backward 1 and extra backward 2. Only one of them
 * applies at a time.
 */
namespace QuaneMex
{

#pragma warning disable 1591

    [System.Runtime.InteropServices.GuidAttribute("91A6AFCF-464E-11D1-B745-00C04FBBE42A")]
    public enum FREExecuteConstants
    {

        // Fields
        frExecuteExtraBwd = 2,
        frExecuteFwd = 0,
        frExecuteNormBwd = 1
    }
}
