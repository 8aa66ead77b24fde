/*
 * Declares the hidden _Event interfaces that pair each COM source interface with a managed event
 * provider; the ComEventInterface attribute names both. When a caller invokes an add_ or remove_
 * method on a COM object cast to one of these, the runtime hands the call to an instance of the
 * named provider, which subscribes or unsubscribes through the source's connection point.
 * ComVisible(false) keeps them out of exported type libraries, and FHidden marks them hidden to
 * browsers. Only IAlarmNotify_Event and IPacketEventEvents_Event declare methods; the others are
 * empty.
 */
namespace QuaneMex
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// FRCAlarms inherits this interface, so its handlers are IAlarmNotify_AlarmNotifyEventHandler
    /// delegates bound to the IAlarmNotify source.
    /// </summary>
    [ComEventInterface(typeof(IAlarmNotify), typeof(IAlarmNotify_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface IAlarmNotify_Event
    {
        /// <summary>
        /// These are plain methods rather than a C# event, so callers write
        /// add_AlarmNotify(handler) and remove_AlarmNotify(handler); the += and -= operators are
        /// not available through this interface.
        /// </summary>
        void add_AlarmNotify(IAlarmNotify_AlarmNotifyEventHandler handler);
        void remove_AlarmNotify(IAlarmNotify_AlarmNotifyEventHandler handler);
    }

    /// <summary>
    /// FRCCurGroupPosition inherits this; its provider's teardown is the first Finalize in
    /// EventProviderFinalize.cs.
    /// </summary>
    [ComEventInterface(typeof(ICurGroupPositionEvents), typeof(ICurGroupPositionEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface ICurGroupPositionEvents_Event
    {
    }

    /// <summary>
    /// FRCCurPosition inherits this one.
    /// </summary>
    [ComEventInterface(typeof(ICurPositionEvents), typeof(ICurPositionEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface ICurPositionEvents_Event
    {
    }

    [ComEventInterface(typeof(IGroupPositionEvents), typeof(IGroupPositionEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface IGroupPositionEvents_Event
    {
    }

    [ComEventInterface(typeof(IIOConfigEvents), typeof(IIOConfigEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface IIOConfigEvents_Event
    {
    }

    /// <summary>
    /// Inherited by FRCIOSignal and by both weld signal interfaces, so all three use the same
    /// provider type.
    /// </summary>
    [ComEventInterface(typeof(IIOSignalEvents), typeof(IIOSignalEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface IIOSignalEvents_Event
    {
    }

    [ComEventInterface(typeof(IIOSignalsEvents), typeof(IIOSignalsEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface IIOSignalsEvents_Event
    {
    }

    /// <summary>
    /// FRCIOTypes inherits this one.
    /// </summary>
    [ComEventInterface(typeof(IIOTypesEvents), typeof(IIOTypesEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface IIOTypesEvents_Event
    {
    }

    [ComEventInterface(typeof(IIndGroupPositionEvents), typeof(IIndGroupPositionEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface IIndGroupPositionEvents_Event
    {
    }

    [ComEventInterface(typeof(IIndPositionEvents), typeof(IIndPositionEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface IIndPositionEvents_Event
    {
    }

    [ComEventInterface(typeof(IKARELProgramEvents), typeof(IKARELProgramEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface IKARELProgramEvents_Event
    {
    }

    [ComEventInterface(typeof(IPacketEventEvents), typeof(IPacketEventEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface IPacketEventEvents_Event
    {
        /// <summary>
        /// The other interface here that declares methods; FRCPacketEvent inherits it, and Receive
        /// handlers are subscribed with add_Receive(handler) in the same way as AlarmNotify.
        /// </summary>
        void add_Receive(IPacketEventEvents_ReceiveEventHandler handler);
        void remove_Receive(IPacketEventEvents_ReceiveEventHandler handler);
    }

    /// <summary>
    /// FRCPipes inherits this one.
    /// </summary>
    [ComEventInterface(typeof(IPipesEvents), typeof(IPipesEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface IPipesEvents_Event
    {
    }

    [ComEventInterface(typeof(IPositionEvents), typeof(IPositionEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface IPositionEvents_Event
    {
    }

    [ComEventInterface(typeof(IProgramEvents), typeof(IProgramEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface IProgramEvents_Event
    {
    }

    /// <summary>
    /// FRCPrograms inherits this one; IProgramEvents_Event above is a separate source with its own
    /// provider type.
    /// </summary>
    [ComEventInterface(typeof(IProgramsEvents), typeof(IProgramsEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface IProgramsEvents_Event
    {
    }

    [ComEventInterface(typeof(IRobManProxyEvents), typeof(IRobManProxyEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface IRobManProxyEvents_Event
    {
    }

    /// <summary>
    /// FRCRobot inherits this one.
    /// </summary>
    [ComEventInterface(typeof(IRobotEvents), typeof(IRobotEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface IRobotEvents_Event
    {
    }

    [ComEventInterface(typeof(ISelectedLinesEvents), typeof(ISelectedLinesEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface ISelectedLinesEvents_Event
    {
    }

    /// <summary>
    /// FRCSysGroupPosition inherits this one.
    /// </summary>
    [ComEventInterface(typeof(ISysGroupPositionEvents), typeof(ISysGroupPositionEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface ISysGroupPositionEvents_Event
    {
    }

    /// <summary>
    /// FRCSysPositions inherits this one.
    /// </summary>
    [ComEventInterface(typeof(ISysPositionsEvents), typeof(ISysPositionsEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface ISysPositionsEvents_Event
    {
    }

    [ComEventInterface(typeof(ITPApplDataCollectionEvents), typeof(ITPApplDataCollectionEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface ITPApplDataCollectionEvents_Event
    {
    }

    [ComEventInterface(typeof(ITPApplDataEvents), typeof(ITPApplDataEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface ITPApplDataEvents_Event
    {
    }

    [ComEventInterface(typeof(ITPLabelEvents), typeof(ITPLabelEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface ITPLabelEvents_Event
    {
    }

    [ComEventInterface(typeof(ITPLabelsEvents), typeof(ITPLabelsEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface ITPLabelsEvents_Event
    {
    }

    [ComEventInterface(typeof(ITPLineEvents), typeof(ITPLineEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface ITPLineEvents_Event
    {
    }

    [ComEventInterface(typeof(ITPLinesEvents), typeof(ITPLinesEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface ITPLinesEvents_Event
    {
    }

    /// <summary>
    /// FRCTPPosition inherits this one.
    /// </summary>
    [ComEventInterface(typeof(ITPPositionEvents), typeof(ITPPositionEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface ITPPositionEvents_Event
    {
    }

    [ComEventInterface(typeof(ITPPositionsEvents), typeof(ITPPositionsEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface ITPPositionsEvents_Event
    {
    }

    /// <summary>
    /// FRCTPProgram inherits this one.
    /// </summary>
    [ComEventInterface(typeof(ITPProgramEvents), typeof(ITPProgramEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface ITPProgramEvents_Event
    {
    }

    /// <summary>
    /// FRCTPScreen inherits this one.
    /// </summary>
    [ComEventInterface(typeof(ITPScreenEvents), typeof(ITPScreenEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface ITPScreenEvents_Event
    {
    }

    /// <summary>
    /// FRCTask inherits this; its source ITaskEvents in EventSources.cs raises Change with a status
    /// type.
    /// </summary>
    [ComEventInterface(typeof(ITaskEvents), typeof(ITaskEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface ITaskEvents_Event
    {
    }

    /// <summary>
    /// FRCTasks inherits this; its source ITasksEvents passes an FRCTask along with the status
    /// type.
    /// </summary>
    [ComEventInterface(typeof(ITasksEvents), typeof(ITasksEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface ITasksEvents_Event
    {
    }

    [ComEventInterface(typeof(IUserIOSignalsEvents), typeof(IUserIOSignalsEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface IUserIOSignalsEvents_Event
    {
    }

    /// <summary>
    /// FRCUserIOType inherits this; its source IUserIOTypeEvents has a single Delete event with no
    /// arguments.
    /// </summary>
    [ComEventInterface(typeof(IUserIOTypeEvents), typeof(IUserIOTypeEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface IUserIOTypeEvents_Event
    {
    }

    /// <summary>
    /// Unlike the interfaces above, this one has no ComEventInterface attribute, so the runtime has
    /// no source interface or provider type tied to it. FRCVars still inherits it, and it declares
    /// no members.
    /// </summary>
    [ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface IVarsEvents_Event
    {
    }
}
