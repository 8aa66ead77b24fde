/*
 * Dual COM interface extending IRobotObject with only Refresh and Update; their DispIds 101 and
 * 102 belong to this interface, unlike IRobotIOSignal's 252 and 253 for the same names.
 */
namespace QuaneMex {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport(), Guid("6F33A4D2-91F3-11D3-877C-00C04F81118D"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IScatteredAccess : IRobotObject {
        
        [DispId(101)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Refresh();
        
        [DispId(102)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Update();
    }
}
