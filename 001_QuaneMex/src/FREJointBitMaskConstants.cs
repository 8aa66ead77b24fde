/*
 * Joint n has the bit 1 << (n - 1). Joint 9 needs 0x100, so a mask of all joints needs more than
 * one byte.
 */
namespace QuaneMex
{

#pragma warning disable 1591

[System.Runtime.InteropServices.GuidAttribute("6B66A06B-2B29-418F-B213-1C6846AB0132")]
    public enum FREJointBitMaskConstants
    {

        // Fields
        frJoint1BitMask = 1,
        frJoint2BitMask = 2,
        frJoint3BitMask = 4,
        frJoint4BitMask = 8,
        frJoint5BitMask = 0x10,
        frJoint6BitMask = 0x20,
        frJoint7BitMask = 0x40,
        frJoint8BitMask = 0x80,
        frJoint9BitMask = 0x100
    }
}
