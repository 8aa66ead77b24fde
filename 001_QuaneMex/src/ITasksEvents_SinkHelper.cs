/*
 * Relays the single Change callback of the ITasksEvents interface, which carries a status type and
 * a task, to m_ChangeDelegate. The callback is ignored while that field is null.
 */
namespace QuaneMex;

using System;
using System.Runtime.InteropServices;

/// <summary>Provides event sink helper for the QuaneMex.ITasksEvents dispinterface.</summary>
[global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
[global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
public sealed class ITasksEvents_SinkHelper : global::QuaneMex.ITasksEvents {
    public QuaneMex.ITasksEvents_ChangeEventHandler m_ChangeDelegate;
    public Int32 m_dwCookie;
    /// <param name="statusType">[in] FREStatusTypeConstants.</param>
    /// <param name="task">[in] FRCTask.</param>
    public void Change(global::QuaneMex.FREStatusTypeConstants statusType, global::QuaneMex.FRCTask task){
        if ((this.m_ChangeDelegate != null)) {
            this.m_ChangeDelegate(statusType, task);
            return;
        }
    }

    /// <summary>
    /// Leaves the sink inert until m_ChangeDelegate is assigned.
    /// </summary>
    internal ITasksEvents_SinkHelper() {
        this.m_dwCookie = 0;
        this.m_ChangeDelegate = null;
    }

}
