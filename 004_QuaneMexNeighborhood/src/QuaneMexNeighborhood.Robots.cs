/*
 * Declares the managed side of a COM robot library: ComImport classes whose extern members have no
 * managed body, so the runtime forwards each call to the COM object, and the dual interfaces those
 * calls travel through. A robots collection creates real robots from a name and host name, virtual
 * robots from a name and location, and further collections from a name. Its items are read back by
 * enumeration or by TryItem. Robots expose connection settings and status, and the virtual robot
 * class adds Backup, Start and Stop. Failing calls throw COMException, whose HResult can be
 * matched against FRERNErrorConstants.
 */
namespace QuaneMexNeighborhood
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Using new on this class asks COM for the coclass with this Guid. ClassInterface None adds no
    /// interface of its own. The ComSourceInterfaces string is a null-separated list of outgoing
    /// interfaces ended by a double null, and here it names one.
    /// </summary>
    [Guid("BCECA03B-3CFD-4510-BA75-4304347BB55B"), ClassInterface(ClassInterfaceType.None), ComImport, ComSourceInterfaces("QuaneMexNeighborhood._IRNRobotsEvents\0\0"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class FRCRNRobotsClass : IRNRobots, FRCRNRobots, _IRNRobotsEvents_Event, System.Collections.IEnumerable
    {
        /// <summary>
        /// Both strings go out as BSTRs, and the returned interface pointer is wrapped as
        /// FRCRNRealRobot; a failing HRESULT becomes an exception instead of a return value.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern FRCRNRealRobot AddRealRobot([In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.BStr)] string HostName);

        /// <summary>
        /// Returns another FRCRNRobots, built from the name alone.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern FRCRNRobots AddRobots([In, MarshalAs(UnmanagedType.BStr)] string Name);

        /// <summary>
        /// Like AddRealRobot, but the second string is a location and the result is
        /// FRCRNVirtualRobot, whose class declares Start, Stop and Backup.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern FRCRNVirtualRobot AddVirtualRobot([In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.BStr)] string Location);

        /// <summary>
        /// Omitting the argument passes "" because C# fills optional values in at the call site, so
        /// COM receives an empty BSTR rather than a missing argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(9)]
        public virtual extern void Copy([In, MarshalAs(UnmanagedType.BStr)] string MultiSelectList = "");
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern string Paste();
        /// <summary>
        /// The defaults "" and -1 are compiled into each caller, so Remove("A") sends Index -1 and
        /// Remove(Index: 2) sends Name ""; both values always travel together.
        /// </summary>
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Remove([In, MarshalAs(UnmanagedType.BStr)] string Name = "", [In] int Index = -1);
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void CancelKeepAlive();
        /// <summary>
        /// DispId -4 is the standard DISPID_NEWENUM; the custom marshaler wraps the returned
        /// IEnumVARIANT as an IEnumerator, so foreach works and yields each item as object.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern IEnumerator GetEnumerator();
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Purge();
        /// <summary>
        /// The bool tells whether Name was found; the item comes back through IDispatch as a
        /// late-bound object, so cast it to the interface you expect.
        /// </summary>
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool TryItem([In, MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.IDispatch)] out object RobotsItem);
        /// <summary>
        /// The marshaler copies the returned BSTR into a managed string and frees it.
        /// </summary>
        public virtual extern string Name { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        public virtual extern string PathName { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
    }

    /// <summary>
    /// Wraps one robot and raises OnConnectionStatusChange through _IRNRobotEvents; every property
    /// get and set crosses to COM, so two reads of ConnectionStatus can differ.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("801CE09E-9BEE-4CD8-A3E2-9050648B8A44"), ComSourceInterfaces("QuaneMexNeighborhood._IRNRobotEvents\0\0"), ClassInterface(ClassInterfaceType.None), ComImport]
    public class FRCRNRobotClass : IRNRobot, FRCRNRobot, _IRNRobotEvents_Event
    {
        /// <summary>
        /// Copy uses DispId 0x11 here, in IRNRobot, and in the real and virtual robot classes
        /// alike.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x11)]
        public virtual extern void Copy();
        /// <summary>
        /// ComAliasName only records the typelib alias; the value arrives as a plain int, so a
        /// number outside the listed members, such as 6, still casts to the enum.
        /// </summary>
        public virtual extern FRERNConnectionStatusConstants ConnectionStatus { [return: ComAliasName("QuaneMexNeighborhood.FRERNConnectionStatusConstants")] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// Getters read from the COM object rather than from a managed field, so a value read back
        /// reflects what the COM side kept.
        /// </summary>
        public virtual extern bool AutoReconnectEnable { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        public virtual extern bool HeartbeatEnable { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        /// <summary>
        /// HeartbeatPeriod and KeepAliveDuration are plain ints with no managed range check;
        /// whatever is set goes straight to the COM object.
        /// </summary>
        public virtual extern int HeartbeatPeriod { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        public virtual extern bool KeepAliveEnable { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        public virtual extern int KeepAliveDuration { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        /// <summary>
        /// Typed as object through IDispatch, so the caller must cast it or use dynamic to call
        /// into it.
        /// </summary>
        public virtual extern object RobotServer { [return: MarshalAs(UnmanagedType.IDispatch)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        public virtual extern string Name { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        public virtual extern string PathName { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// The event is extern, so adding a handler runs no managed body here; subscription goes
        /// through _IRNRobotEvents_Event.
        /// </summary>
        public virtual extern event _IRNRobotEvents_OnConnectionStatusChangeEventHandler OnConnectionStatusChange;
    }

    /// <summary>
    /// A dual, dispatchable interface that is callable through its vtable or through IDispatch;
    /// casting a robot to it performs QueryInterface with this Guid.
    /// </summary>
    [Guid("AD89CAA8-F912-4638-954A-3EDDE19DC8E5"), ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRNRobot
    {
        [DispId(0x11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Copy();
        /// <summary>
        /// The five settings that follow have both get and set; ConnectionStatus, RobotServer, Name
        /// and PathName are read-only.
        /// </summary>
        FRERNConnectionStatusConstants ConnectionStatus { [return: ComAliasName("QuaneMexNeighborhood.FRERNConnectionStatusConstants")] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        bool AutoReconnectEnable { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        bool HeartbeatEnable { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        int HeartbeatPeriod { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        bool KeepAliveEnable { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        int KeepAliveDuration { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        object RobotServer { [return: MarshalAs(UnmanagedType.IDispatch)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        string Name { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        string PathName { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
    }

    /// <summary>
    /// Wraps a virtual robot; its source interface is _IRNVirtualRobotEvents, not the one real
    /// robots use.
    /// </summary>
    [Guid("64E6E8C4-D936-4E84-A93B-62C2723C74D1"), ComSourceInterfaces("QuaneMexNeighborhood._IRNVirtualRobotEvents\0\0"), ClassInterface(ClassInterfaceType.None), ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class FRCRNVirtualRobotClass : IRNVirtualRobot, FRCRNVirtualRobot, _IRNVirtualRobotEvents_Event, IRNVirtualRobotInternal
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x15)]
        public virtual extern void Backup([In, MarshalAs(UnmanagedType.BStr)] string BackupPath = "");
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x11)]
        public virtual extern void Copy();
        /// <summary>
        /// Sends the requested mode with AutoRecover and BackupPath and returns a start mode; for
        /// example, Start(frRNColdStartMode) sends 2, true and "".
        /// </summary>
        [return: ComAliasName("QuaneMexNeighborhood.FRERNStartModeConstants")]
        [DispId(0x16), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern FRERNStartModeConstants Start([In, ComAliasName("QuaneMexNeighborhood.FRERNStartModeConstants")] FRERNStartModeConstants RequestedStartMode, [In] bool AutoRecover = true, [In, MarshalAs(UnmanagedType.BStr)] string BackupPath = "");
        /// <summary>
        /// Takes no arguments and returns nothing, so a failure shows only as an exception.
        /// </summary>
        [DispId(0x17), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Stop();
    }

    /// <summary>
    /// Deriving from IEnumerable lets foreach and Cast&lt;T&gt; work directly on the collection.
    /// </summary>
    [Guid("2EB0E3B0-268B-484F-BEC3-3B9B55E5D170"), ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRNRobots : System.Collections.IEnumerable
    {
        /// <summary>
        /// The new keyword redeclares GetEnumerator with DispId -4 and the enumerator marshaler,
        /// hiding IEnumerable's version so calls through this interface reach the COM enumerator.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// The DispIds (2, 3, 6 and 9 to 14) match the class; if one differed, late-bound calls
        /// would reach another member.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        FRCRNRealRobot AddRealRobot([In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.BStr)] string HostName);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        FRCRNRobots AddRobots([In, MarshalAs(UnmanagedType.BStr)] string Name);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        FRCRNVirtualRobot AddVirtualRobot([In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.BStr)] string Location);
        /// <summary>
        /// Defaults come from the static type used at the call site, so these values, not the
        /// class's, apply when calling through IRNRobots.
        /// </summary>
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Copy([In, MarshalAs(UnmanagedType.BStr)] string MultiSelectList = "");
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string Paste();
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Remove([In, MarshalAs(UnmanagedType.BStr)] string Name = "", [In] int Index = -1);
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void CancelKeepAlive();
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Purge();
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool TryItem([In, MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.IDispatch)] out object RobotsItem);
        string Name { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        string PathName { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
    }
}
