/*
 * Maps teach pendant keys to integer key codes sent over COM. The codes are not contiguous, so
 * match them exactly rather than by range.
 */
using System.Runtime.InteropServices;

namespace QuaneMex
{
    [Guid("8AE92502-F24A-11D0-B6F2-00C04FBBE42A")]
    public enum FRETPKeyConstants : int
    {
        frTPKeyUpArw = 212,
        frTPKeyDnArw = 213,
        frTPKeyRtArw = 208,
        frTPKeyLfArw = 209,
        frTPKeyShfUpArw = 204,
        frTPKeyShfDnArw = 205,
        frTPKeyShfRtArw = 206,
        frTPKeyShfLfArw = 207,
        frTPKeyPrev = 128,
        /// <summary>
        /// No member uses 130, so F1 is 129 and F2 is 131.
        /// </summary>
        frTPKeyF1 = 129,
        frTPKeyF2 = 131,
        frTPKeyF3 = 132,
        frTPKeyF4 = 133,
        frTPKeyF5 = 134,
        frTPKeyNext = 135,
        frTPKeyShfPrev = 136,
        frTPKeyShfF1 = 137,
        frTPKeyShfF2 = 138,
        frTPKeyShfF3 = 139,
        frTPKeyShfF4 = 140,
        frTPKeyShfF5 = 141,
        frTPKeyShfNext = 142,
        frTPKeyUsr1 = 173,
        frTPKeyUsr2 = 174,
        frTPKeyUsr3 = 175,
        frTPKeyUsr4 = 176,
        frTPKeyUsr5 = 177,
        frTPKeyUsr6 = 178,
        /// <summary>
        /// User keys 1 to 6 are 173 to 178, but key 7 is 210, inside the arrow-key block. The
        /// shifted keys follow the same pattern with 179 to 184 and 211.
        /// </summary>
        frTPKeyUsr7 = 210,
        frTPKeyShfUsr1 = 179,
        frTPKeyShfUsr2 = 180,
        frTPKeyShfUsr3 = 181,
        frTPKeyShfUsr4 = 182,
        frTPKeyShfUsr5 = 183,
        frTPKeyShfUsr6 = 184,
        frTPKeyShfUsr7 = 211,
        frTPKeyItem = 148,
        frTPKeyStep = 152,
        frTPKeyShfItem = 154,
        frTPKeyShfStep = 157,
        /// <summary>
        /// Enter and Backspace use the ASCII carriage return (13) and backspace (8) codes.
        /// </summary>
        frTPKeyEnter = 13,
        frTPKeyBackspace = 8,
    }
}
