/*
 * The program types are VR 0, TP 1 and KAREL 2. VR is the default zero value.
 */
namespace QuaneMex
{

#pragma warning disable 1591

    [System.Runtime.InteropServices.GuidAttribute("5DC6B1E0-B915-11D0-9F7B-00A024329125")]
    public enum FREProgramTypeConstants
    {

        // Fields
        frKarelProgramType = 2,
        frTPProgramType = 1,
        frVRProgramType = 0
    }
}
