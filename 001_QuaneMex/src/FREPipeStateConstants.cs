/*
 * Each state is one bit, 2, 32, 64 or 256, so a state word is checked with & against a member. No
 * member is 0.
 */
namespace QuaneMex
{

#pragma warning disable 1591

    [System.Runtime.InteropServices.GuidAttribute("9AAEE130-6E0D-11D4-9F9B-00105AE428C3")]
    public enum FREPipeStateConstants
    {
        // Fields
        frPipeOverflowedState = 32,
        frPipeFlushedState = 64,
        frPipeActiveState = 2,
        frPipeTempOverflowedState = 256
    }
}
