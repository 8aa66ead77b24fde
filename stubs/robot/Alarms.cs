// Stand-in for the robot controller's PC interface: the robot's alarm list and its notify event
// (RobotServer.RaiseAlarm stands for the robot raising one).
namespace RobotStub
{
    using System;
    using System.Collections;
    using QuaneMex;

    public class AlarmList : FRCAlarms
    {
        private IAlarmNotify_AlarmNotifyEventHandler alarmNotify;

        internal void Raise(Alarm alarm) => this.alarmNotify?.Invoke(alarm);

        public IEnumerator GetEnumerator() => throw new NotImplementedException();
        public void add_AlarmNotify(IAlarmNotify_AlarmNotifyEventHandler handler) => this.alarmNotify += handler;
        public void remove_AlarmNotify(IAlarmNotify_AlarmNotifyEventHandler handler) => this.alarmNotify -= handler;
        public void Reset() => throw new NotImplementedException();
    }

    public class Alarm
    {
        public Alarm(string errorMnemonic, string errorMessage)
        {
            this.ErrorMnemonic = errorMnemonic;
            this.ErrorMessage = errorMessage;
        }

        public string ErrorMnemonic { get; }
        public string ErrorMessage { get; }
    }
}
