// Stand-in for the robot controller's PC interface: the robot's alarm list and its notify event
// (RobotServer.RaiseAlarm stands for the robot raising one).
namespace RobotStub
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using QuaneMex;

    public class AlarmList : FRCAlarms
    {
        private readonly List<Alarm> alarms = new List<Alarm>();
        private IAlarmNotify_AlarmNotifyEventHandler alarmNotify;

        internal void Raise(Alarm alarm)
        {
            this.alarms.Add(alarm);
            this.alarmNotify?.Invoke(alarm);
        }

        public IEnumerator GetEnumerator() => this.alarms.GetEnumerator();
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
