/*
 * Declares a dispatch-only COM event interface that reports an alarm as an IDispatch object, plus
 * a delegate of the same shape so managed handlers can receive the alarm.
 */
using System.Runtime.InteropServices;

namespace QuaneMex
{
    [ComImport]
    [Guid("7DD25A00-AC49-11D0-8B7F-0020AF39BE5A")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IAlarmNotify
    {
        [PreserveSig]
        [DispId(1)]
        void AlarmNotify([MarshalAs(UnmanagedType.IDispatch)] object Alarm);
    }

    [ComVisible(false)]
    public delegate void IAlarmNotify_AlarmNotifyEventHandler([MarshalAs(UnmanagedType.IDispatch)] object Alarm);
}
