/*
 * Declares the dispatch-only sink for label creation, change and deletion within a label
 * collection. Each notice passes the affected label.
 */
#pragma warning disable 1591

namespace QuaneMex
{
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.Guid("90E827A1-DCDB-11D0-A083-00A02436CF7E")]
    [global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface ITPLabelsEvents
    {
        
        /// <summary>
        /// Label arrives as a typed FRCTPLabel interface pointer rather than as IDispatch, unlike
        /// the application data collection's events, so handlers get early-bound access to it.
        /// </summary>
        [global::System.Runtime.InteropServices.PreserveSig()]
        [global::System.Runtime.InteropServices.DispId(1)]
        void Create([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] FRCTPLabel Label);

        [global::System.Runtime.InteropServices.PreserveSig()]
        [global::System.Runtime.InteropServices.DispId(2)]
        void Change([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] FRCTPLabel Label);

        /// <summary>
        /// Delete still passes the label, and it keeps DispId 3, the same slot the application data
        /// collection sink gives its Delete.
        /// </summary>
        [global::System.Runtime.InteropServices.PreserveSig()]
        [global::System.Runtime.InteropServices.DispId(3)]
        void Delete([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] FRCTPLabel Label);
    }
}

#pragma warning restore 1591
