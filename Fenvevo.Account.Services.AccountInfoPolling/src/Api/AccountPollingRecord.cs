/*
 * Holds one device's polling schedule settings: mode, time of day, weekday, day of month, enable
 * flag and warning level, with defaults set in the constructor.
 */
using System;

namespace Fenvevo.Account.Services.AccountInfoPolling.Api
{
    public class AccountPollingRecord
    {
        public enum AccountPollingMode
        {
            Daily,
            Weekly,
            Monthly
        }

        public enum Weekdays
        {
            Sunday,
            Monday,
            Tuesday,
            Wednesday,
            Thursday,
            Friday,
            Saturday
        }

        public enum WarningLevels
        {
            Warm60,
            Warm80
        }

        public AccountPollingRecord()
        {
            monthDay = 1;
            mode = AccountPollingMode.Daily;
            // Assigned to the field directly, so until Time is set this keeps the full current
            // date and seconds rather than the normalized form.
            time = DateTime.Now;
            weekday = Weekdays.Monday;
            enable = true;
            warningLevel = WarningLevels.Warm80;
        }

        private string deviceID;
        public string DeviceID { get { return deviceID; } set { deviceID = value; } }

        private AccountPollingMode mode;
        public AccountPollingMode Mode { get { return mode; } set { mode = value; } }

        private DateTime time;
        public DateTime Time 
        { 
            get { return time; } 
            set 
            {
                // Only hour and minute survive because the value is rebuilt on a fixed day, so
                // 14:35:50 on any date is stored as 14:35:00 on that day, and comparing two Time
                // values compares time of day only.
                time = new DateTime(2010, 1, 1); 
                time = time.AddMinutes(value.Minute); 
                time = time.AddHours(value.Hour); 
            } 
        }

        private Weekdays weekday;
        public Weekdays Weekday { get { return weekday; } set { weekday = value; } }

        private int monthDay;
        public int MonthDay { get { return monthDay; } set { monthDay = value; } }

        private bool enable;
        public bool Enable { get { return enable; } set { enable = value; } }

        private WarningLevels warningLevel;
        public WarningLevels WarningLevel { get { return warningLevel; } set { warningLevel = value; } }
    }
}
