/*
 * An imported COM class for a record of six double values, X, Y, Z, W, P and R. GetAll fills all
 * six through out parameters, and SetAll writes all six, in one call each. Both calls are
 * forwarded to the registered COM object.
 */
namespace QuaneMex
{

    #pragma warning disable 1591

    /// <summary>
    /// There is no ComSourceInterfaces attribute, so this class, unlike the signal classes, exposes
    /// no events.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.GuidAttribute("A47A5885-056D-11D0-8901-0020AF68F0A3")]
    public class FRCXyzWprClass : IXyzWpr, FRCXyzWpr
    {
        /// <summary>
        /// The COM call assigns the out parameters. The caller needs six variables, even when it
        /// reads only one value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(307)]
        public virtual extern void GetAll(out double X, out double Y, out double Z, out double W, out double P, out double R);

        /// <summary>
        /// The In attributes mark each double as passed into the call only. Nothing is written back
        /// to the caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(308)]
        public virtual extern void SetAll([System.Runtime.InteropServices.InAttribute()] double X, [System.Runtime.InteropServices.InAttribute()] double Y, [System.Runtime.InteropServices.InAttribute()] double Z, [System.Runtime.InteropServices.InAttribute()] double W, [System.Runtime.InteropServices.InAttribute()] double P, [System.Runtime.InteropServices.InAttribute()] double R);
    }
}
