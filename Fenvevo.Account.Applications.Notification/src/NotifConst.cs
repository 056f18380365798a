/*
 * Integer status codes and an event type name for the accounting notification code.
 */
namespace Fenvevo.Account.Applications.Notification
{
    public class NotifConst
    {
        public const int STATUS_EXCEEDS_WARNING_LEVEL = 1;
        public const int STATUS_EXCEEDS_COUNTER_LIMIT = 2;
        public const int STATUS_ALL = 3;

        public const string EVENT_TYPE_NOTIF_LINK_CLICK = "EVENT_ACCOUNTING_NOTIF_LINK_CLICK";
    }
}
