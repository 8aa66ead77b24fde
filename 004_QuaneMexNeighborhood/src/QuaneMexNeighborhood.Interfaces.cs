namespace QuaneMexNeighborhood
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The CoClass attribute lets new FRCRNRobots() create an FRCRNRobotsClass instance. Its Guid
    /// equals the one on IRNRobots, so both names denote one COM interface.
    /// </summary>
    [ComImport, Guid("2EB0E3B0-268B-484F-BEC3-3B9B55E5D170"), CoClass(typeof(FRCRNRobotsClass))]
    public interface FRCRNRobots : IRNRobots, _IRNRobotsEvents_Event
    {
    }

    /// <summary>
    /// Shares the Guid of IRNRobot, and new FRCRNRobot() creates an FRCRNRobotClass.
    /// </summary>
    [ComImport, Guid("AD89CAA8-F912-4638-954A-3EDDE19DC8E5"), CoClass(typeof(FRCRNRobotClass))]
    public interface FRCRNRobot : IRNRobot, _IRNRobotEvents_Event
    {
    }

    [ComImport, Guid("D7436665-9C06-47E2-8818-AB94F7A2477C"), CoClass(typeof(FRCRNRealRobotClass))]
    public interface FRCRNRealRobot : IRNRealRobot, _IRNRobotEvents_Event
    {
    }

    [ComImport, Guid("67909ED3-ECFC-4AAF-886C-38B74F321E09"), CoClass(typeof(FRCRNVirtualRobotClass))]
    public interface FRCRNVirtualRobot : IRNVirtualRobot, _IRNVirtualRobotEvents_Event
    {
    }

    [ComImport, Guid("6B117BF8-3A13-4FAF-BFC1-40CC2716B92E"), CoClass(typeof(FRCRNServicesClass))]
    public interface FRCRNServices : IRNServices
    {
    }

    [ComImport, Guid("FCAA0182-4A1C-4FAA-8053-AB61B90D8755"), CoClass(typeof(FRCRNRDMResponsesClass))]
    public interface FRCRNRDMResponses : IRNRDMResponses, _IRNRDMResponsesEvents_Event
    {
    }

    /// <summary>
    /// Neither its default interface nor its class is declared here, so it carries the member the
    /// callers use itself.
    /// </summary>
    public interface FRCRobotNeighborhood : _IRobotNeighborhoodEvents_Event
    {
        /// <summary>
        /// Comes back as an interface pointer, which the runtime wraps in a runtime callable
        /// wrapper typed as FRCRNRobots.
        /// </summary>
        FRCRNRobots Robots { [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    public interface FRCRNRDMResponse
    {
    }

    public interface IRNVirtualRobotInternal
    {
    }

    /// <summary>
    /// Dispatch-only: events arrive through IDispatch::Invoke and are matched by DISPID, not by
    /// member order.
    /// </summary>
    [ComImport, Guid("F96CA340-8EDA-4F8E-AD44-A71BAFAE2A66"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IRobotNeighborhoodEvents
    {
    }

    /// <summary>
    /// ComEventInterface pairs this .NET event interface with its source interface and with the
    /// provider that advises the connection point. ComVisible(false) keeps it out of COM.
    /// </summary>
    [ComEventInterface(typeof(_IRobotNeighborhoodEvents), typeof(_IRobotNeighborhoodEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IRobotNeighborhoodEvents_Event
    {
    }

    [ComEventInterface(typeof(_IRNRobotsEvents), typeof(_IRNRobotsEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IRNRobotsEvents_Event
    {
    }

    [ComEventInterface(typeof(_IRNRobotEvents), typeof(_IRNRobotEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IRNRobotEvents_Event
    {
        event _IRNRobotEvents_OnConnectionStatusChangeEventHandler OnConnectionStatusChange;
    }

    [ComEventInterface(typeof(_IRNVirtualRobotEvents), typeof(_IRNVirtualRobotEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IRNVirtualRobotEvents_Event
    {
    }

    [ComEventInterface(typeof(_IRNServiceEvents), typeof(_IRNServiceEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IRNServiceEvents_Event
    {
    }

    [ComEventInterface(typeof(_IRNRDMResponsesEvents), typeof(_IRNRDMResponsesEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IRNRDMResponsesEvents_Event
    {
    }
}
