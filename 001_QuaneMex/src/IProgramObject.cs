/*
 * Dual interface that ties a program object to its owning robot and to its program.
 */
namespace QuaneMex {
    using System.Runtime.InteropServices;

    [Guid("D42AB5D9-8FFB-11D0-94CC-0020AF68F0A3")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IProgramObject : IRobotObject {
        [DispId(1)]
        FRCRobot Robot {
            [DispId(1)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(101)]
        IProgram Program {
            [DispId(101)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}
