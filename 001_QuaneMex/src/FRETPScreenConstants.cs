/*
 * Codes written to the teach pendant screen to move the cursor, clear areas and switch display
 * attributes.
 */
using System.Runtime.InteropServices;

namespace QuaneMex
{
    [Guid("88A4C7AC-ED94-11D0-B6EF-00C04FBBE42A")]
    public enum FRETPScreenConstants : int
    {
        /// <summary>
        /// Values 8 to 13 equal the ASCII control characters of the same names, so text bytes and
        /// these commands share one code space.
        /// </summary>
        frTPScrnBackspace = 8,
        frTPScrnTab = 9,
        frTPScrnLinefeed = 10,
        frTPScrnVertTab = 11,
        frTPScrnFormfeed = 12,
        frTPScrnCR = 13,
        frTPScrnClear = 128,
        frTPScrnClearEOL = 129,
        frTPScrnClearEOW = 130,
        frTPScrnCUP = 131,
        frTPScrnReturn = 132,
        frTPScrnCursorDown = 133,
        frTPScrnCursorUp = 134,
        frTPScrnNewLine = 135,
        frTPScrnCursorBack = 136,
        frTPScrnCursorHome = 137,
        frTPScrnBlink = 138,
        frTPScrnReverseVid = 139,
        frTPScrnBold = 140,
        frTPScrnUnderscore = 141,
        frTPScrnWideSize = 142,
        frTPScrnNormal = 143,
        frTPScrnNoBlink = 144,
        frTPScrnNoReverseVid = 145,
        frTPScrnGraphics = 146,
        frTPScrnASCII = 147,
        /// <summary>
        /// Values 149 to 152, 154 and 155 are unassigned, so the member after 148 is 153.
        /// </summary>
        frTPScrnHighSize = 148,
        frTPScrnNormalSize = 153,
        frTPScrnCursorForward = 156,
        frTPScrnScroll = 157,
        frTPScrnEuropean = 158,
        frTPScrnKatakana = 159,
    }
}
