/*
 * These values say where inserted text goes. Replace is 0, so it is also the value of a
 * default-initialized field.
 */
namespace QuaneMex
{

#pragma warning disable 1591

    [System.Runtime.InteropServices.GuidAttribute("452962EA-8DA8-46D2-962D-22C6CC9976CC")]
    public enum FREInsertTextConstants
    {

        // Fields
        frInsertTextAfter = 2,
        frInsertTextBefore = 1,
        frInsertTextReplace = 0
    }
}
