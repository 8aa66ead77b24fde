/*
 * Language codes run from 0 to 7, one value each. A default-initialized field holds 0, which is
 * frDefaultLanguage.
 */
namespace QuaneMex
{

#pragma warning disable 1591

    [System.Runtime.InteropServices.GuidAttribute("A4F30DFF-0FF6-11D1-B6F6-00C04FB9E76B")]
    public enum FRELanguageConstants
    {

        // Fields
        frChineseLanguage = 6,
        frDefaultLanguage = 0,
        frEnglishLanguage = 1,
        frFrenchLanguage = 3,
        frGermanLanguage = 4,
        frJapaneseLanguage = 2,
        frSpanishLanguage = 5,
        frTaiwaneseLanguage = 7
    }
}
