namespace QuaneMex {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport(), Guid("12585150-9394-11D2-877C-00C04FB9C401"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ISelectedLines : IRobotObject {
        
        /// <summary>
        /// EndLine is marked Optional but is a plain int, not a VARIANT, so a caller that leaves it
        /// out passes 0 rather than a missing value.
        /// </summary>
        [DispId(251)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Add([In()] int StartLine, [In()] [Optional()] int EndLine);
        
        [DispId(252)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Copy();
        
        [DispId(253)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Cut();
        
        /// <summary>
        /// PasteType is a raw int rather than an enum, so no value checks happen on the managed
        /// side.
        /// </summary>
        [DispId(254)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Paste([In()] int LineNum, [In()] int PasteType);
        
        [DispId(255)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Remove([In()] int LineNum);
        
        [DispId(256)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveAll();
    }
}
