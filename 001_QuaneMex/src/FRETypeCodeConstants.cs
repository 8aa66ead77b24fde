/*
 * Type codes for values and positions passed over COM. Each extended position code is its base
 * code plus 4; for example, frXyzWpr 2 becomes frExtXyzWpr 6. The codes are not contiguous:
 * string, structure and array sit at 209, 210 and 215, well above the rest.
 */
using System.Runtime.InteropServices;

namespace QuaneMex
{
    [Guid("D3840541-51CB-11D0-8901-0020AF68F0A3")]
    public enum FRETypeCodeConstants : int
    {
        frTransform = 1,
        frXyzWpr = 2,
        frXyzAes = 3,
        frXyz456 = 4,
        frExtTransform = 5,
        frExtXyzWpr = 6,
        frExtXyzAes = 7,
        frExtXyz456 = 8,
        frJoint = 9,
        frIntegerType = 16,
        frRealType = 17,
        frBooleanType = 18,
        frVectorType = 19,
        frCommonAssocType = 20,
        frShortType = 23,
        frByteType = 24,
        frStringType = 209,
        frConfigType = 28,
        frFileType = 29,
        frGroupAssocType = 30,
        frPathType = 31,
        frArrayType = 215,
        frStructureType = 210,
        frRegPositionType = 37,
        frRegNumericType = 38,
        frRegStringType = 39,
    }
}
