/*
 * Group n has the bit 1 << (n - 1), so groups 1 and 3 together make 1 | 4 = 5. Eight groups fit in
 * one byte.
 */
namespace QuaneMex
{

#pragma warning disable 1591

    [System.Runtime.InteropServices.GuidAttribute("C3DC7A2B-AF80-4A5B-86D1-D8993BDD8C3F")]
    public enum FREGroupBitMaskConstants
    {

        // Fields
        frGroup1BitMask = 1,
        frGroup2BitMask = 2,
        frGroup3BitMask = 4,
        frGroup4BitMask = 8,
        frGroup5BitMask = 0x10,
        frGroup6BitMask = 0x20,
        frGroup7BitMask = 0x40,
        frGroup8BitMask = 0x80
    }
}
