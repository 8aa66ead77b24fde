/*
 * Attribute selectors are plain codes that cover 0 to 19, each value exactly once. They are not
 * flags, so two of them must not be ORed together. The members are listed by name, not by value.
 */
namespace QuaneMex
{

#pragma warning disable 1591

    [System.Runtime.InteropServices.GuidAttribute("7358A3F1-DCE3-11D0-A083-00A02436CF7E")]
    public enum FREAttributeConstants
    {

        // Fields
        frAllcSizeAttr = 4,
        frBusyLampOffAttr = 15,
        frCommentAttr = 2,
        frCreatedAttr = 6,
        frDefaultGroupAttr = 10,
        frIgnoreAbortAttr = 0x10,
        frIgnorePauseAttr = 0x11,
        frInvisibleAttr = 0x12,
        frLastModifiedAttr = 7,
        frNameAttr = 0,
        frNumLinesAttr = 5,
        frOriginalNameAttr = 8,
        frOwnerAttr = 1,
        frPriorityAttr = 13,
        frProtectionAttr = 11,
        frSizeAttr = 3,
        frStackSizeAttr = 12,
        frStorageTypeAttr = 0x13,
        frTimeSliceAttr = 14,
        frVersionAttr = 9
    }
}
