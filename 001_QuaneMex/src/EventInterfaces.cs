namespace QuaneMex
{
    using System.Runtime.InteropServices;

    [ComEventInterface(typeof(IAlarmNotify), typeof(IAlarmNotify_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface IAlarmNotify_Event
    {
        void add_AlarmNotify(IAlarmNotify_AlarmNotifyEventHandler handler);
        void remove_AlarmNotify(IAlarmNotify_AlarmNotifyEventHandler handler);
    }

    [ComEventInterface(typeof(ICurGroupPositionEvents), typeof(ICurGroupPositionEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface ICurGroupPositionEvents_Event
    {
        void add_Change(ICurGroupPositionEvents_ChangeEventHandler handler);
        void remove_Change(ICurGroupPositionEvents_ChangeEventHandler handler);
    }

    [ComEventInterface(typeof(ICurPositionEvents), typeof(ICurPositionEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface ICurPositionEvents_Event
    {
        void add_Change(ICurPositionEvents_ChangeEventHandler handler);
        void remove_Change(ICurPositionEvents_ChangeEventHandler handler);
    }

    [ComEventInterface(typeof(IGroupPositionEvents), typeof(IGroupPositionEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface IGroupPositionEvents_Event
    {
        void add_Change(IGroupPositionEvents_ChangeEventHandler handler);
        void remove_Change(IGroupPositionEvents_ChangeEventHandler handler);
    }

    [ComEventInterface(typeof(IIOConfigEvents), typeof(IIOConfigEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface IIOConfigEvents_Event
    {
        void add_Delete(IIOConfigEvents_DeleteEventHandler handler);
        void remove_Delete(IIOConfigEvents_DeleteEventHandler handler);
    }

    [ComEventInterface(typeof(IIOSignalEvents), typeof(IIOSignalEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface IIOSignalEvents_Event
    {
        void add_Delete(IIOSignalEvents_DeleteEventHandler handler);
        void remove_Delete(IIOSignalEvents_DeleteEventHandler handler);
        void add_Change(IIOSignalEvents_ChangeEventHandler handler);
        void remove_Change(IIOSignalEvents_ChangeEventHandler handler);
        void add_Simulate(IIOSignalEvents_SimulateEventHandler handler);
        void remove_Simulate(IIOSignalEvents_SimulateEventHandler handler);
        void add_Unsimulate(IIOSignalEvents_UnsimulateEventHandler handler);
        void remove_Unsimulate(IIOSignalEvents_UnsimulateEventHandler handler);
    }

    [ComEventInterface(typeof(IIOSignalsEvents), typeof(IIOSignalsEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface IIOSignalsEvents_Event
    {
        void add_Create(IIOSignalsEvents_CreateEventHandler handler);
        void remove_Create(IIOSignalsEvents_CreateEventHandler handler);
        void add_Delete(IIOSignalsEvents_DeleteEventHandler handler);
        void remove_Delete(IIOSignalsEvents_DeleteEventHandler handler);
        void add_Change(IIOSignalsEvents_ChangeEventHandler handler);
        void remove_Change(IIOSignalsEvents_ChangeEventHandler handler);
        void add_Simulate(IIOSignalsEvents_SimulateEventHandler handler);
        void remove_Simulate(IIOSignalsEvents_SimulateEventHandler handler);
        void add_Unsimulate(IIOSignalsEvents_UnsimulateEventHandler handler);
        void remove_Unsimulate(IIOSignalsEvents_UnsimulateEventHandler handler);
    }

    [ComEventInterface(typeof(IIOTypesEvents), typeof(IIOTypesEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface IIOTypesEvents_Event
    {
        void add_Create(IIOTypesEvents_CreateEventHandler handler);
        void remove_Create(IIOTypesEvents_CreateEventHandler handler);
        void add_Delete(IIOTypesEvents_DeleteEventHandler handler);
        void remove_Delete(IIOTypesEvents_DeleteEventHandler handler);
        void add_Refresh(IIOTypesEvents_RefreshEventHandler handler);
        void remove_Refresh(IIOTypesEvents_RefreshEventHandler handler);
    }

    [ComEventInterface(typeof(IIndGroupPositionEvents), typeof(IIndGroupPositionEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface IIndGroupPositionEvents_Event
    {
        void add_Change(IIndGroupPositionEvents_ChangeEventHandler handler);
        void remove_Change(IIndGroupPositionEvents_ChangeEventHandler handler);
    }

    [ComEventInterface(typeof(IIndPositionEvents), typeof(IIndPositionEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface IIndPositionEvents_Event
    {
        void add_Change(IIndPositionEvents_ChangeEventHandler handler);
        void remove_Change(IIndPositionEvents_ChangeEventHandler handler);
    }

    [ComEventInterface(typeof(IKARELProgramEvents), typeof(IKARELProgramEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface IKARELProgramEvents_Event
    {
        void add_Delete(IKARELProgramEvents_DeleteEventHandler handler);
        void remove_Delete(IKARELProgramEvents_DeleteEventHandler handler);
        void add_AttrChange(IKARELProgramEvents_AttrChangeEventHandler handler);
        void remove_AttrChange(IKARELProgramEvents_AttrChangeEventHandler handler);
        void add_Refresh(IKARELProgramEvents_RefreshEventHandler handler);
        void remove_Refresh(IKARELProgramEvents_RefreshEventHandler handler);
        void add_RefreshVars(IKARELProgramEvents_RefreshVarsEventHandler handler);
        void remove_RefreshVars(IKARELProgramEvents_RefreshVarsEventHandler handler);
        void add_SubTypeChange(IKARELProgramEvents_SubTypeChangeEventHandler handler);
        void remove_SubTypeChange(IKARELProgramEvents_SubTypeChangeEventHandler handler);
    }

    [ComEventInterface(typeof(IPacketEventEvents), typeof(IPacketEventEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface IPacketEventEvents_Event
    {
        void add_Receive(IPacketEventEvents_ReceiveEventHandler handler);
        void remove_Receive(IPacketEventEvents_ReceiveEventHandler handler);
    }

    [ComEventInterface(typeof(IPipesEvents), typeof(IPipesEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface IPipesEvents_Event
    {
        void add_Register(IPipesEvents_RegisterEventHandler handler);
        void remove_Register(IPipesEvents_RegisterEventHandler handler);
        void add_Unregister(IPipesEvents_UnregisterEventHandler handler);
        void remove_Unregister(IPipesEvents_UnregisterEventHandler handler);
    }

    [ComEventInterface(typeof(IPositionEvents), typeof(IPositionEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface IPositionEvents_Event
    {
        void add_Change(IPositionEvents_ChangeEventHandler handler);
        void remove_Change(IPositionEvents_ChangeEventHandler handler);
    }

    [ComEventInterface(typeof(IProgramEvents), typeof(IProgramEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface IProgramEvents_Event
    {
        void add_Delete(IProgramEvents_DeleteEventHandler handler);
        void remove_Delete(IProgramEvents_DeleteEventHandler handler);
        void add_AttrChange(IProgramEvents_AttrChangeEventHandler handler);
        void remove_AttrChange(IProgramEvents_AttrChangeEventHandler handler);
        void add_Refresh(IProgramEvents_RefreshEventHandler handler);
        void remove_Refresh(IProgramEvents_RefreshEventHandler handler);
        void add_RefreshVars(IProgramEvents_RefreshVarsEventHandler handler);
        void remove_RefreshVars(IProgramEvents_RefreshVarsEventHandler handler);
    }

    [ComEventInterface(typeof(IProgramsEvents), typeof(IProgramsEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface IProgramsEvents_Event
    {
        event IProgramsEvents_CreateEventHandler Create;
        event IProgramsEvents_DeleteEventHandler Delete;
        event IProgramsEvents_AttrChangeEventHandler AttrChange;
        event IProgramsEvents_SelectEventHandler Select;
        event IProgramsEvents_RenameEventHandler Rename;
        event IProgramsEvents_SubTypeChangeEventHandler SubTypeChange;
        event IProgramsEvents_RefreshEventHandler Refresh;
        event IProgramsEvents_RefreshVarsEventHandler RefreshVars;
        event IProgramsEvents_SubTypeChange2EventHandler SubTypeChange2;
    }

    [ComEventInterface(typeof(IRobManProxyEvents), typeof(IRobManProxyEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface IRobManProxyEvents_Event
    {
        void add_TerminateRobot(IRobManProxyEvents_TerminateRobotEventHandler handler);
        void remove_TerminateRobot(IRobManProxyEvents_TerminateRobotEventHandler handler);
        void add_Connect(IRobManProxyEvents_ConnectEventHandler handler);
        void remove_Connect(IRobManProxyEvents_ConnectEventHandler handler);
        void add_Disconnect(IRobManProxyEvents_DisconnectEventHandler handler);
        void remove_Disconnect(IRobManProxyEvents_DisconnectEventHandler handler);
        void add_Error(IRobManProxyEvents_ErrorEventHandler handler);
        void remove_Error(IRobManProxyEvents_ErrorEventHandler handler);
    }

    [ComEventInterface(typeof(IRobotEvents), typeof(IRobotEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface IRobotEvents_Event
    {
        void add_Connect(IRobotEvents_ConnectEventHandler handler);
        void remove_Connect(IRobotEvents_ConnectEventHandler handler);
        void add_Disconnect(IRobotEvents_DisconnectEventHandler handler);
        void remove_Disconnect(IRobotEvents_DisconnectEventHandler handler);
        void add_Error(IRobotEvents_ErrorEventHandler handler);
        void remove_Error(IRobotEvents_ErrorEventHandler handler);
    }

    [ComEventInterface(typeof(ISelectedLinesEvents), typeof(ISelectedLinesEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface ISelectedLinesEvents_Event
    {
        void add_Copy(ISelectedLinesEvents_CopyEventHandler handler);
        void remove_Copy(ISelectedLinesEvents_CopyEventHandler handler);
        void add_BeginCut(ISelectedLinesEvents_BeginCutEventHandler handler);
        void remove_BeginCut(ISelectedLinesEvents_BeginCutEventHandler handler);
        void add_EndCut(ISelectedLinesEvents_EndCutEventHandler handler);
        void remove_EndCut(ISelectedLinesEvents_EndCutEventHandler handler);
        void add_BeginPaste(ISelectedLinesEvents_BeginPasteEventHandler handler);
        void remove_BeginPaste(ISelectedLinesEvents_BeginPasteEventHandler handler);
        void add_EndPaste(ISelectedLinesEvents_EndPasteEventHandler handler);
        void remove_EndPaste(ISelectedLinesEvents_EndPasteEventHandler handler);
    }

    [ComEventInterface(typeof(ISysGroupPositionEvents), typeof(ISysGroupPositionEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface ISysGroupPositionEvents_Event
    {
        void add_Change(ISysGroupPositionEvents_ChangeEventHandler handler);
        void remove_Change(ISysGroupPositionEvents_ChangeEventHandler handler);
        void add_CommentChange(ISysGroupPositionEvents_CommentChangeEventHandler handler);
        void remove_CommentChange(ISysGroupPositionEvents_CommentChangeEventHandler handler);
    }

    [ComEventInterface(typeof(ISysPositionsEvents), typeof(ISysPositionsEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface ISysPositionsEvents_Event
    {
        void add_Change(ISysPositionsEvents_ChangeEventHandler handler);
        void remove_Change(ISysPositionsEvents_ChangeEventHandler handler);
        void add_CommentChange(ISysPositionsEvents_CommentChangeEventHandler handler);
        void remove_CommentChange(ISysPositionsEvents_CommentChangeEventHandler handler);
    }

    [ComEventInterface(typeof(ITPApplDataCollectionEvents), typeof(ITPApplDataCollectionEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface ITPApplDataCollectionEvents_Event
    {
        void add_Create(ITPApplDataCollectionEvents_CreateEventHandler handler);
        void remove_Create(ITPApplDataCollectionEvents_CreateEventHandler handler);
        void add_Change(ITPApplDataCollectionEvents_ChangeEventHandler handler);
        void remove_Change(ITPApplDataCollectionEvents_ChangeEventHandler handler);
        void add_Delete(ITPApplDataCollectionEvents_DeleteEventHandler handler);
        void remove_Delete(ITPApplDataCollectionEvents_DeleteEventHandler handler);
    }

    [ComEventInterface(typeof(ITPApplDataEvents), typeof(ITPApplDataEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface ITPApplDataEvents_Event
    {
        void add_Change(ITPApplDataEvents_ChangeEventHandler handler);
        void remove_Change(ITPApplDataEvents_ChangeEventHandler handler);
        void add_Delete(ITPApplDataEvents_DeleteEventHandler handler);
        void remove_Delete(ITPApplDataEvents_DeleteEventHandler handler);
    }

    [ComEventInterface(typeof(ITPLabelEvents), typeof(ITPLabelEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface ITPLabelEvents_Event
    {
        void add_Change(ITPLabelEvents_ChangeEventHandler handler);
        void remove_Change(ITPLabelEvents_ChangeEventHandler handler);
        void add_Delete(ITPLabelEvents_DeleteEventHandler handler);
        void remove_Delete(ITPLabelEvents_DeleteEventHandler handler);
    }

    [ComEventInterface(typeof(ITPLabelsEvents), typeof(ITPLabelsEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface ITPLabelsEvents_Event
    {
        void add_Create(ITPLabelsEvents_CreateEventHandler handler);
        void remove_Create(ITPLabelsEvents_CreateEventHandler handler);
        void add_Change(ITPLabelsEvents_ChangeEventHandler handler);
        void remove_Change(ITPLabelsEvents_ChangeEventHandler handler);
        void add_Delete(ITPLabelsEvents_DeleteEventHandler handler);
        void remove_Delete(ITPLabelsEvents_DeleteEventHandler handler);
    }

    [ComEventInterface(typeof(ITPLineEvents), typeof(ITPLineEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface ITPLineEvents_Event
    {
        void add_Change(ITPLineEvents_ChangeEventHandler handler);
        void remove_Change(ITPLineEvents_ChangeEventHandler handler);
        void add_Delete(ITPLineEvents_DeleteEventHandler handler);
        void remove_Delete(ITPLineEvents_DeleteEventHandler handler);
        void add_Replace(ITPLineEvents_ReplaceEventHandler handler);
        void remove_Replace(ITPLineEvents_ReplaceEventHandler handler);
    }

    [ComEventInterface(typeof(ITPLinesEvents), typeof(ITPLinesEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface ITPLinesEvents_Event
    {
        void add_CurChange(ITPLinesEvents_CurChangeEventHandler handler);
        void remove_CurChange(ITPLinesEvents_CurChangeEventHandler handler);
        void add_Create(ITPLinesEvents_CreateEventHandler handler);
        void remove_Create(ITPLinesEvents_CreateEventHandler handler);
        void add_Change(ITPLinesEvents_ChangeEventHandler handler);
        void remove_Change(ITPLinesEvents_ChangeEventHandler handler);
        void add_Delete(ITPLinesEvents_DeleteEventHandler handler);
        void remove_Delete(ITPLinesEvents_DeleteEventHandler handler);
        void add_Replace(ITPLinesEvents_ReplaceEventHandler handler);
        void remove_Replace(ITPLinesEvents_ReplaceEventHandler handler);
    }

    [ComEventInterface(typeof(ITPPositionEvents), typeof(ITPPositionEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface ITPPositionEvents_Event
    {
        void add_Change(ITPPositionEvents_ChangeEventHandler handler);
        void remove_Change(ITPPositionEvents_ChangeEventHandler handler);
        void add_Delete(ITPPositionEvents_DeleteEventHandler handler);
        void remove_Delete(ITPPositionEvents_DeleteEventHandler handler);
        void add_Renumber(ITPPositionEvents_RenumberEventHandler handler);
        void remove_Renumber(ITPPositionEvents_RenumberEventHandler handler);
    }

    [ComEventInterface(typeof(ITPPositionsEvents), typeof(ITPPositionsEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface ITPPositionsEvents_Event
    {
        void add_Create(ITPPositionsEvents_CreateEventHandler handler);
        void remove_Create(ITPPositionsEvents_CreateEventHandler handler);
        void add_Change(ITPPositionsEvents_ChangeEventHandler handler);
        void remove_Change(ITPPositionsEvents_ChangeEventHandler handler);
        void add_Delete(ITPPositionsEvents_DeleteEventHandler handler);
        void remove_Delete(ITPPositionsEvents_DeleteEventHandler handler);
        void add_Renumber(ITPPositionsEvents_RenumberEventHandler handler);
        void remove_Renumber(ITPPositionsEvents_RenumberEventHandler handler);
        void add_BeginRenumberAll(ITPPositionsEvents_BeginRenumberAllEventHandler handler);
        void remove_BeginRenumberAll(ITPPositionsEvents_BeginRenumberAllEventHandler handler);
        void add_EndRenumberAll(ITPPositionsEvents_EndRenumberAllEventHandler handler);
        void remove_EndRenumberAll(ITPPositionsEvents_EndRenumberAllEventHandler handler);
    }

    [ComEventInterface(typeof(ITPProgramEvents), typeof(ITPProgramEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface ITPProgramEvents_Event
    {
        void add_Delete(ITPProgramEvents_DeleteEventHandler handler);
        void remove_Delete(ITPProgramEvents_DeleteEventHandler handler);
        void add_AttrChange(ITPProgramEvents_AttrChangeEventHandler handler);
        void remove_AttrChange(ITPProgramEvents_AttrChangeEventHandler handler);
        void add_Refresh(ITPProgramEvents_RefreshEventHandler handler);
        void remove_Refresh(ITPProgramEvents_RefreshEventHandler handler);
        void add_RefreshVars(ITPProgramEvents_RefreshVarsEventHandler handler);
        void remove_RefreshVars(ITPProgramEvents_RefreshVarsEventHandler handler);
        void add_Rename(ITPProgramEvents_RenameEventHandler handler);
        void remove_Rename(ITPProgramEvents_RenameEventHandler handler);
        void add_SubTypeChange(ITPProgramEvents_SubTypeChangeEventHandler handler);
        void remove_SubTypeChange(ITPProgramEvents_SubTypeChangeEventHandler handler);
    }

    [ComEventInterface(typeof(ITPScreenEvents), typeof(ITPScreenEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface ITPScreenEvents_Event
    {
        void add_KeyDown(ITPScreenEvents_KeyDownEventHandler handler);
        void remove_KeyDown(ITPScreenEvents_KeyDownEventHandler handler);
        void add_KeyUp(ITPScreenEvents_KeyUpEventHandler handler);
        void remove_KeyUp(ITPScreenEvents_KeyUpEventHandler handler);
    }

    [ComEventInterface(typeof(ITaskEvents), typeof(ITaskEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface ITaskEvents_Event
    {
        void add_Change(ITaskEvents_ChangeEventHandler handler);
        void remove_Change(ITaskEvents_ChangeEventHandler handler);
    }

    [ComEventInterface(typeof(ITasksEvents), typeof(ITasksEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface ITasksEvents_Event
    {
        void add_Change(ITasksEvents_ChangeEventHandler handler);
        void remove_Change(ITasksEvents_ChangeEventHandler handler);
    }

    [ComEventInterface(typeof(IUserIOSignalsEvents), typeof(IUserIOSignalsEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface IUserIOSignalsEvents_Event
    {
        void add_Create(IUserIOSignalsEvents_CreateEventHandler handler);
        void remove_Create(IUserIOSignalsEvents_CreateEventHandler handler);
        void add_Delete(IUserIOSignalsEvents_DeleteEventHandler handler);
        void remove_Delete(IUserIOSignalsEvents_DeleteEventHandler handler);
        void add_Refresh(IUserIOSignalsEvents_RefreshEventHandler handler);
        void remove_Refresh(IUserIOSignalsEvents_RefreshEventHandler handler);
        void add_Change(IUserIOSignalsEvents_ChangeEventHandler handler);
        void remove_Change(IUserIOSignalsEvents_ChangeEventHandler handler);
        void add_Simulate(IUserIOSignalsEvents_SimulateEventHandler handler);
        void remove_Simulate(IUserIOSignalsEvents_SimulateEventHandler handler);
        void add_Unsimulate(IUserIOSignalsEvents_UnsimulateEventHandler handler);
        void remove_Unsimulate(IUserIOSignalsEvents_UnsimulateEventHandler handler);
    }

    [ComEventInterface(typeof(IUserIOTypeEvents), typeof(IUserIOTypeEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface IUserIOTypeEvents_Event
    {
        event IUserIOTypeEvents_DeleteEventHandler Delete;
    }

    [ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface IVarsEvents_Event
    {
        void add_Create(IVarsEvents_CreateEventHandler handler);
        void remove_Create(IVarsEvents_CreateEventHandler handler);
        void add_Delete(IVarsEvents_DeleteEventHandler handler);
        void remove_Delete(IVarsEvents_DeleteEventHandler handler);
        void add_Change(IVarsEvents_ChangeEventHandler handler);
        void remove_Change(IVarsEvents_ChangeEventHandler handler);
        void add_Rename(IVarsEvents_RenameEventHandler handler);
        void remove_Rename(IVarsEvents_RenameEventHandler handler);
        void add_Realloc(IVarsEvents_ReallocEventHandler handler);
        void remove_Realloc(IVarsEvents_ReallocEventHandler handler);
        void add_CommentChange(IVarsEvents_CommentChangeEventHandler handler);
        void remove_CommentChange(IVarsEvents_CommentChangeEventHandler handler);
    }
}
