/*
 * Declares a dual interface based on IRobotObject whose one member, ApplDataChanged, takes no
 * arguments and returns nothing. It is reached by vtable slot or by DispId 251.
 */
#pragma warning disable 1591

namespace QuaneMex
{
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [global::System.Runtime.InteropServices.Guid("343D8EB1-DCE1-11D0-A083-00A02436CF7E")]
    public interface ITPApplDataHelper : IRobotObject
    {

        [global::System.Runtime.InteropServices.DispId(251)]
        void ApplDataChanged();
    }
}

#pragma warning restore 1591
