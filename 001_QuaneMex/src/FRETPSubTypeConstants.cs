/*
 * Integer codes for a teach pendant program's subtype, where 0 means none and 1 to 4 are the
 * specific kinds.
 */
using System.Runtime.InteropServices;

namespace QuaneMex
{
    [Guid("827A5981-4DFF-11D0-8901-0020AF68F0A3")]
    public enum FRETPSubTypeConstants : int
    {
        frNoneTPSubType = 0,
        frJobTPSubType = 1,
        frProcessTPSubType = 2,
        frMacroTPSubType = 3,
        frConditionTPSubType = 4,
    }
}
