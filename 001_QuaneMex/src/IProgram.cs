/*
 * COM import of a dual program interface whose Name, at DispId 0, is also the default member. It
 * exposes the program's variables and per-constant abort and pause ignore flags, and has calls to
 * reopen the program with new access and reject modes and to save it to a file.
 */
namespace QuaneMex {
    using System.Runtime.InteropServices;

    [Guid("8C8ACC99-4F57-11D0-BC32-444553540000")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [System.Reflection.DefaultMember("Name")]
    public interface IProgram : IRobotObject {
        [DispId(0)]
        string Name {
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(101)]
        FRCVars Variables {
            [DispId(101)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// An indexed property written as a get_/set_ pair: both halves share DispId 117 and take
        /// the constant as the index.
        /// </summary>
        [DispId(117)]
        bool get_IgnoreAbort([In] FRETaskIgnoreConstants IgnoreConstant);
        [DispId(117)]
        void set_IgnoreAbort(
            [In] FRETaskIgnoreConstants IgnoreConstant,
            [In] bool IgnoreAbort);

        /// <summary>
        /// Same pattern as IgnoreAbort, keyed by the same constant type and sharing DispId 118.
        /// </summary>
        [DispId(118)]
        bool get_IgnorePause([In] FRETaskIgnoreConstants IgnoreConstant);
        [DispId(118)]
        void set_IgnorePause(
            [In] FRETaskIgnoreConstants IgnoreConstant,
            [In] bool IgnorePause);

        [DispId(150)]
        void ReOpen(
            [In] FREAccessModeConstants AccessMode,
            [In] FRERejectModeConstants RejectMode);

        /// <summary>
        /// Option and SaveClass are optional and marshalled as VARIANTs, so a caller may leave
        /// either one out.
        /// </summary>
        [DispId(151)]
        void Save(
            [In,
            MarshalAs(UnmanagedType.BStr)] string FileName,
            [In,
            Optional,
            MarshalAs(UnmanagedType.Struct)] object Option,
            [In,
            Optional,
            MarshalAs(UnmanagedType.Struct)] object SaveClass);
    }
}
