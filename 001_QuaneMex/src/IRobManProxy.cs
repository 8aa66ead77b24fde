/*
 * Restricted, hidden dual interface whose only member, ReleaseRobot, returns an int.
 */
namespace QuaneMex {
    using System.Runtime.InteropServices;

    [Guid("53D6E5D1-F5E2-11D3-9F35-00500409FF06")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FRestricted | TypeLibTypeFlags.FDispatchable)]
    public interface IRobManProxy {
        [DispId(102)]
        int ReleaseRobot();
    }
}
