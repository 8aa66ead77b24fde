/*
 * The wildcards are -1 for the PID and 0xff for both the request and SSC codes. frSSC_KAREL, 0x73,
 * is a specific SSC value.
 */
namespace QuaneMex
{

#pragma warning disable 1591

    [System.Runtime.InteropServices.GuidAttribute("223932BF-DAA1-11D1-B777-00C04FB99C75")]
    public enum FREPacketEventConstants
    {

        // Fields
        frPID_Wild = -1,
        frReqC_Wild = 0xff,
        frSSC_KAREL = 0x73,
        frSSC_Wild = 0xff
    }
}
