/*
 * Plain data holder for one device's notification settings: device id, notification type,
 * monitored errors and up to three email addresses.
 */
namespace Fenvevo.Account.Applications.Notification
{
    public class NotifSettingsDetail
    {            
        /// <summary>
        /// The email fields start as empty strings, so their getters return "" rather than null
        /// until set; deviceId starts null and both ints start at 0.
        /// </summary>
        string email1 = "";
        string email2 = "";
        string email3 = "";

        string deviceId;
        int notificationType;
        int monitoredErrors;

        public string DeviceId
        {
            get { return deviceId; }
            set { deviceId = value; }
        }

        public int NotificationType
        {
            get { return notificationType; }
            set { notificationType = value; }
        }

        public string Email1
        {
            get { return email1; }
            set { email1 = value; }
        }

        public string Email2
        {
            get { return email2; }
            set { email2 = value; }
        }

        public string Email3
        {
            get { return email3; }
            set { email3 = value; }
        }

        public int MonitoredErrors
        {
            get { return monitoredErrors; }
            set { monitoredErrors = value; }
        }
    }
}
