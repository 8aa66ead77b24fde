/*
 * Declares a COM-imported enumerable collection whose default indexer takes an optional name and
 * an optional index.
 */
namespace QuaneMex
{
    using System.Collections;
    using System.Runtime.InteropServices;

    [ComImport]
    [Guid("88B57BCA-D0CA-11CF-959F-00A024329125")]
    public interface IVars : IVarObject, IEnumerable
    {
        /// <summary>
        /// Both arguments travel as VARIANTs, and the result comes back as an IDispatch object.
        /// </summary>
        [DispId(0)]
        object this[[In, Optional, MarshalAs(UnmanagedType.Struct)] object Name, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Index] { [return: MarshalAs(UnmanagedType.IDispatch)] [DispId(0)] get; }
    }
}
