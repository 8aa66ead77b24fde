/*
 * Application codes come in two kinds: plain IDs and single-bit masks. The IDs are distinct
 * numbers used one at a time. The masks are powers of two that can be ORed into a set. The two
 * kinds, and masks of different families, reuse the same numbers. A value alone therefore doesn't
 * say which member was meant, and ToString may return any name that shares it.
 */
namespace QuaneMex
{

#pragma warning disable 1591

    [System.Runtime.InteropServices.GuidAttribute("378FE0A1-A86E-11D1-B700-00C04FA3BD85")]
    public enum FREAPCodeConstants
    {

        // Fields
        frArcWeldingID = 1,
        frArcWeldingMask = 1,
        frBellToolID = 0x12,
        frHandlingToolID = 0x11,
        /// <summary>
        /// frHandlingToolMask is 8, the same as frKARELProcess3Mask, so a mask has meaning only
        /// within its own family.
        /// </summary>
        frHandlingToolMask = 8,
        /// <summary>
        /// KAREL process n has ID 20 + n and mask 1 &lt;&lt; n. For example, process 3 gives 0x17 =
        /// 23 and 8.
        /// </summary>
        frKARELProcess0ID = 20,
        frKARELProcess0Mask = 1,
        frKARELProcess1ID = 0x15,
        frKARELProcess1Mask = 2,
        frKARELProcess2ID = 0x16,
        frKARELProcess2Mask = 4,
        frKARELProcess3ID = 0x17,
        frKARELProcess3Mask = 8,
        frKARELProcess4ID = 0x18,
        frKARELProcess4Mask = 0x10,
        frKARELProcess5ID = 0x19,
        frKARELProcess5Mask = 0x20,
        frKARELProcess6ID = 0x1a,
        frKARELProcess6Mask = 0x40,
        frKARELProcess7ID = 0x1b,
        frKARELProcess7Mask = 0x80,
        frKARELProcess8ID = 0x1c,
        frKARELProcess8Mask = 0x100,
        frKARELProcess9ID = 0x1d,
        frKARELProcess9Mask = 0x200,
        frLaserApplicationID = 4,
        frLaserMask = 0x10,
        frLDYagGeneratorID = 30,
        frLDYagRobotID = 0x1f,
        frMaterialHandlingID = 3,
        /// <summary>
        /// Both frNoAppID and frSampleAppID are 0.
        /// </summary>
        frNoAppID = 0,
        frNoAppMask = 0,
        frPaintingID = 6,
        frPaintMask = 0x40,
        frSampleAppID = 0,
        frSealingGracoID = 9,
        frSealingID = 5,
        frSealingJESCOID = 13,
        frSealingMask = 0x20,
        frSealingNordsonAnalogID = 7,
        frSealingNordsonDigitalID = 8,
        frSealingNordsonSelectCoatID = 10,
        frSealingNordsonUrethaneID = 11,
        frSealingReservedID = 12,
        frSealingRoboticsIncID = 15,
        frSealingSchuckerID = 0x10,
        frSealingFluidKineticsID = 14,
        frSpotWeldingID = 2,
        frSpotWeldingMask = 2,
        frPalletizingMask = 4,
        frDispenseMask = 128,
        /// <summary>
        /// frUserAMRID is 1, equal to frArcWeldingID and frArcWeldingMask.
        /// </summary>
        frUserAMRID = 1
    }
}
