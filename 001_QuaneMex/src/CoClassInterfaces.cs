/*
 * Gives each COM class one managed interface type that joins its default interface with its _Event
 * interface from EventInterfaces.cs, so a single reference reaches both the class's methods and
 * the add_/remove_ handler methods. The ones marked ComImport with a Guid are resolved on a COM
 * object by QueryInterface for that Guid when a reference is cast to them. The rest carry no
 * attributes and are ordinary managed interfaces. FRCVar is the only one here that declares
 * members of its own; all the others have empty bodies and get everything through inheritance.
 */
namespace QuaneMex
{
    using System.Runtime.InteropServices;

    // Coclass interfaces, declared as tlbimp does: the default interface and the event interface
    // of the class, with the default interface's Guid where the declarations hold it.

    [ComImport, Guid("7C37F232-A494-11D0-A37F-0020AF39BE5A")]
    public interface FRCAlarms : IAlarms, IAlarmNotify_Event
    {
    }

    [ComImport, Guid("78063945-E50A-11D1-B778-00C04FB99C75")]
    public interface FRCApplications : IApplications
    {
    }

    [ComImport, Guid("75CEF1D6-1E43-11D1-B6FF-00C04FB9C401")]
    public interface FRCCurGroupPosition : ICurGroupPosition, ICurGroupPositionEvents_Event
    {
    }

    [ComImport, Guid("E2686FA8-1E42-11D1-B6FF-00C04FB9C401")]
    public interface FRCCurPosition : ICurPosition, ICurPositionEvents_Event
    {
    }

    [ComImport, Guid("A47A5880-056D-11D0-8901-0020AF68F0A3")]
    public interface FRCGroupPosition : IGroupPosition, IGroupPositionEvents_Event
    {
    }

    /// <summary>
    /// No ComImport or Guid; its sole content is IIOConfigEvents_Event, which itself declares no
    /// methods.
    /// </summary>
    public interface FRCIOConfig : IIOConfigEvents_Event
    {
    }

    [ComImport, Guid("59DC16FB-AF91-11D0-A072-00A02436CF7E")]
    public interface FRCIOSignal : IIOSignal, IIOSignalEvents_Event
    {
    }

    [ComImport, Guid("59DC16EB-AF91-11D0-A072-00A02436CF7E")]
    public interface FRCIOTypes : IIOTypes, IIOTypesEvents_Event
    {
    }

    [ComImport, Guid("D21DF523-8D4A-4A7C-B367-5725E53A21A1")]
    public interface FRCIndPosition : IIndPosition, IIndPositionEvents_Event
    {
    }

    /// <summary>
    /// Empty and attribute-free, like FRCRobotErrorInfo, FRCSynchData and FRCSysInfo below; it
    /// names a type without adding any members.
    /// </summary>
    public interface FRCMotionErrorInfo
    {
    }

    [ComImport, Guid("7B125AAE-9330-11D1-B751-00C04FB99C75")]
    public interface FRCPacket : IPacket
    {
    }

    /// <summary>
    /// Inherits add_Receive and remove_Receive from IPacketEventEvents_Event, so a reference of
    /// this type can subscribe Receive handlers directly.
    /// </summary>
    public interface FRCPacketEvent : IPacketEventEvents_Event
    {
    }

    [ComImport, Guid("B475BC94-3AF1-11D4-9F66-00105AE428C3")]
    public interface FRCPipe : IPipe
    {
    }

    [ComImport, Guid("B475BC90-3AF1-11D4-9F66-00105AE428C3")]
    public interface FRCPipes : IPipes, IPipesEvents_Event
    {
    }

    [ComImport, Guid("18F67740-46A8-11D0-8901-0020AF68F0A3")]
    public interface FRCPrograms : IPrograms, IProgramsEvents_Event
    {
    }

    [ComImport, Guid("6C779F22-4383-11D0-8901-0020AF68F0A3")]
    public interface FRCRobot : IRobot, IRobotEvents_Event
    {
    }

    public interface FRCRobotErrorInfo
    {
    }

    [ComImport, Guid("6F33A4D2-91F3-11D3-877C-00C04F81118D")]
    public interface FRCScatteredAccess : IScatteredAccess
    {
    }

    public interface FRCSynchApplDataItem
    {
    }

    public interface FRCSynchData
    {
    }

    [ComImport, Guid("DC2FA0C7-FFAB-11D0-B6F4-00C04FB9C401")]
    public interface FRCSysGroupPosition : ISysGroupPosition, ISysGroupPositionEvents_Event
    {
    }

    public interface FRCSysInfo
    {
    }

    [ComImport, Guid("6055D69A-FFAE-11D0-B6F4-00C04FB9C401")]
    public interface FRCSysPositions : ISysPositions, ISysPositionsEvents_Event
    {
    }

    public interface FRCTPInstruction
    {
    }

    public interface FRCTPLabel : ITPLabelEvents_Event
    {
    }

    [ComImport, Guid("3A49BE60-F5B9-11CF-8901-0020AF68F0A3")]
    public interface FRCTPPosition : ITPPosition, ITPPositionEvents_Event
    {
    }

    [ComImport, Guid("D42AB5D3-8FFB-11D0-94CC-0020AF68F0A3")]
    public interface FRCTPProgram : ITPProgram, ITPProgramEvents_Event
    {
    }

    [ComImport, Guid("DEE5EAE0-E283-11D0-8BB6-0020AF39BE5A")]
    public interface FRCTPScreen : ITPScreen, ITPScreenEvents_Event
    {
    }

    /// <summary>
    /// ITasksEvents.Change passes a value of this type as its Task argument, marshaled as an
    /// interface pointer.
    /// </summary>
    public interface FRCTask : ITaskEvents_Event
    {
    }

    public interface FRCTasks : ITasksEvents_Event
    {
    }

    /// <summary>
    /// Parameter type of IUserIOSignalsEvents.Create and Delete, which receive it as an interface
    /// pointer.
    /// </summary>
    public interface FRCUserIOSignal
    {
    }

    public interface FRCUserIOType : IUserIOTypeEvents_Event
    {
    }

    /// <summary>
    /// A program or system variable. With NoUpdate set, an assigned Value is held until the
    /// scattered access that holds the variable commits it with Update.
    /// </summary>
    public interface FRCVar
    {
        /// <summary>
        /// Typed object, so a caller gets or sets any kind of variable value and must cast what it
        /// reads back itself.
        /// </summary>
        object Value { get; set; }

        bool NoUpdate { get; set; }
    }

    [ComImport, Guid("88B57BCA-D0CA-11CF-959F-00A024329125")]
    public interface FRCVars : IVars, IVarsEvents_Event
    {
    }

    /// <summary>
    /// CoClass lets C# code write new FRCWeldDigitalIOSignal(), which creates
    /// FRCWeldDigitalIOSignalClass. It has the same Guid and bases as FRCWeldStickIOSignal below;
    /// the two differ only in the class that new creates.
    /// </summary>
    [ComImport, Guid("59DC16FC-AF91-11D0-A072-00A02436CF7E"), CoClass(typeof(FRCWeldDigitalIOSignalClass))]
    public interface FRCWeldDigitalIOSignal : IDigitalIOSignal, IIOSignalEvents_Event
    {
    }

    [ComImport, Guid("59DC16FC-AF91-11D0-A072-00A02436CF7E"), CoClass(typeof(FRCWeldStickIOSignalClass))]
    public interface FRCWeldStickIOSignal : IDigitalIOSignal, IIOSignalEvents_Event
    {
    }

    public interface FRCXyzWpr : IXyzWpr
    {
    }
}
