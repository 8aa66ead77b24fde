/*
 * Int codes 0 to 6 naming the unit of a speed value, from percent to milliseconds; only numbers
 * cross COM.
 */
using System.Runtime.InteropServices;

namespace QuaneMex
{
    [Guid("88602476-52F9-4A43-8DA4-5C152C7C521B")]
    public enum FRESpeedUnitConstants : int
    {
        frPercentSpeedUnit = 0,
        frMillimetersPerSecondSpeedUnit = 1,
        frCentimetersPerMinuteSpeedUnit = 2,
        frInchesPerMinuteSpeedUnit = 3,
        frDegreesPerSecondSpeedUnit = 4,
        frSecondsSpeedUnit = 5,
        frMillisecondsSpeedUnit = 6,
    }
}
