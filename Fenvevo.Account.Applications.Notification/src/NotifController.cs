/*
 * Turns changes in a device's accounting counters into warning and limit notices.
 * HandleAccountUpdated takes the old and new counter Hashtables from a global event and reads the
 * device's stored settings from the shared dataset. It builds a CounterDetail for each restricted
 * counter through GetRestrictionCounter and CounterRestriction, then sorts every counter that
 * crossed a threshold into a warning list or a limit list. CreateNotifDetail and
 * CreateNotifContent format each non-empty list into a NotificationDetail, which is fired through
 * the event manager. SetNotifSettings fills the settings dataset, the update handler reads it and
 * HandleDeviceDeleted removes entries from it, and each notice carries a PopupLinkClickHandler
 * that reports clicks with the device and account IDs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using Fenvevo.Core.Common.Localization;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Account.Applications.AccountInfo;
using Fenvevo.Account.Services.AccountInfoPolling;
using Fenvevo.Account.Services.AccountInfoPolling.Api;
using ICSharpCode.Core;
using log4net;

namespace Fenvevo.Account.Applications.Notification
{
    /// <summary>
    /// Holds per-device notification settings and reacts to accounting updates and device deletions
    /// passed in through GlobalEventArgs handlers.
    /// </summary>
    public class NotifController
    {
        /// <summary>
        /// Backing field for Instance; it stays null until the first call creates the shared
        /// controller.
        /// </summary>
        private static NotifController controller;

        /// <summary>
        /// Settings keyed by device ID, read by GetNotifSetting and changed by SetNotifSettings and
        /// HandleDeviceDeleted, so all three work on the same data only when they go through the
        /// same controller.
        /// </summary>
        private NotifSettingsDataSet dataSet;
        /// <summary>
        /// Used only by GetCounterName to turn counter IDs into display names for the notices.
        /// </summary>
        private ResourceManager commonResources;
        private ILog logger = LogManager.GetLogger("fenvevo.log");

        /// <summary>
        /// Lazily created without locking, so two threads calling this first could each create a
        /// controller.
        /// </summary>
        public static NotifController Instance()
        {
            if (controller == null)
            {
                controller = new NotifController();
            }
            return controller;
        }

        /// <summary>
        /// The constructor is public, so a controller built with new gets its own dataset and does
        /// not share settings with the one returned by Instance.
        /// </summary>
        public NotifController()
        {
            dataSet = new NotifSettingsDataSet();
            commonResources = CommonStringResourceManager.StringResourceManager;
        }

        /// <summary>
        /// Returns the live dataset rather than a copy, so changes made through this property are
        /// seen by the update handler.
        /// </summary>
        public NotifSettingsDataSet DataSet
        {
            get { return dataSet; }
        }

        #region NotificationSettings logic

        /// <summary>
        /// Passes the details straight to the dataset; how duplicates are merged is decided there.
        /// </summary>
        public void SetNotifSettings(NotifSettingsDetail[] details)
        {
            dataSet.SetSettings(details);
        }

        /// <summary>
        /// Looks up several devices in one call by passing the ID array to the dataset.
        /// </summary>
        public NotifSettingsDetail[] GetNotifSettings(string[] deviceIds)
        {
            return dataSet.FindSettings(deviceIds);
        }

        /// <summary>
        /// Single-device lookup used by HandleAccountUpdated before any counter is examined.
        /// </summary>
        public NotifSettingsDetail GetNotifSetting(string deviceId)
        {
            return dataSet.FindSetting(deviceId);
        }

        #endregion

        /// <summary>
        /// Fires a finished notice through the event manager the factory returns, the same call
        /// HandleAccountUpdated makes directly.
        /// </summary>
        private void SendNotif(NotificationDetail notifDetail)
        {
            EventManagerFactory.GetEventManager().FireNotification(notifDetail);
        }

        /// <summary>
        /// Compares the old and new accounting snapshots for one account and sends at most two
        /// notices, one for counters that crossed the warning level and one for counters that
        /// reached the limit.
        /// </summary>
        public void HandleAccountUpdated(object sender, GlobalEventArgs args)
        {
            logger.Debug("Accounting NotifController receives notification event...");
      
            // The as casts give null when the entry is not a Hashtable, and the check below then
            // ends the handler without sending a notice.
            Hashtable oldValue = args["DeviceAccountingDataOldValue"] as Hashtable;
            Hashtable newValue = args["DeviceAccountingDataNewValue"] as Hashtable;
            if (oldValue == null || newValue == null)
            {
                return;
            }

            // DEVICE_ID must be present; a missing key throws here, unlike the optional account
            // fields below.
            string deviceId = newValue["DEVICE_ID"].ToString();

            // The IP address is read from the account info store by device ID, not from the
            // snapshot, and is used in the log line and in both notice texts.
            string ipAddress = AccountInfo.AccountInfo.Instance.GetPropertyById(deviceId, "IP_ADDRESS");      

            // A missing account ID or name becomes an empty string, so the subject and body
            // formatting below still get a value.
            string accountId = newValue["ACCOUNT_ID"] == null ? "" : newValue["ACCOUNT_ID"].ToString();
            string accountName = newValue["ACCOUNT_NAME"] == null ? "" : newValue["ACCOUNT_NAME"].ToString();

            logger.Debug("Accounting NotifController find event device id: " + deviceId + ", ip: " + ipAddress + ", account ID: " + accountId + ", account name: " + accountName);

            // The returned setting is dereferenced at once, so a device with no stored setting
            // would throw here.
            NotifSettingsDetail notifSetting = GetNotifSetting(deviceId);

            // MonitoredErrors is treated as a bit mask: each flag enables one kind of check, and
            // both may be on at once.
            bool warnningLevelMonitoring = (notifSetting.MonitoredErrors & NotifConst.STATUS_EXCEEDS_WARNING_LEVEL) > 0;
            bool limitMonitoring = (notifSetting.MonitoredErrors & NotifConst.STATUS_EXCEEDS_COUNTER_LIMIT) > 0;

            // With neither flag set, no counter is parsed and nothing is sent.
            if (!warnningLevelMonitoring && !limitMonitoring)
            {
                return;
            }

            // Crossings from all counters are gathered first, so one update sends one notice per
            // kind that lists every affected counter, not one notice per counter.
            List<CounterDetail> warningCounterDetails = new List<CounterDetail>();
            List<CounterDetail> limitCounterDetails = new List<CounterDetail>();

            logger.Debug("Accounting NotifController checking print total counter...");

            // Each block below follows the same pattern: a counter with no limit, or with values
            // that do not parse, is skipped, and the empty catch keeps one bad counter from
            // stopping the others.
            CounterDetail rPrintTotal = GetRestrictionCounter("PRINT_TOTAL", GetCounterName("PRINT_TOTAL"), newValue["PRINT_TOTAL"], newValue["PRINT_TOTAL_R"]);
            // Null means the counter has no type 1 restriction or its values could not be read, so
            // the old value is never parsed for it.
            if (rPrintTotal != null)
            {
                try
                {
                    // A missing old value throws on ToString, and the catch below then skips this
                    // counter only.
                    long oldCounterValue = long.Parse(oldValue["PRINT_TOTAL"].ToString());

                    // A counter that reached its limit is not also reported as a warning, because
                    // the warning check sits in the else branch.
                    if (limitMonitoring && CheckCounterExceedsLimit(oldCounterValue, rPrintTotal))
                    {
                        limitCounterDetails.Add(rPrintTotal);
                    }
                    else if (warnningLevelMonitoring && CheckCounterExceedsWarning(deviceId, oldCounterValue, rPrintTotal))
                    {
                        warningCounterDetails.Add(rPrintTotal);
                    }
                }
                catch (Exception)
                { 
                }
            }

            logger.Debug("Accounting NotifController checking print full color counter...");

            // Full-colour printing is checked the same way as the print total, against its own
            // limit.
            CounterDetail rPrintFullcolor = GetRestrictionCounter("PRINT_FULLCOLOR", GetCounterName("PRINT_FULLCOLOR"), newValue["PRINT_FULLCOLOR"], newValue["PRINT_FULLCOLOR_R"]);
            if (rPrintFullcolor != null)
            {
                try
                {
                    long oldCounterValue = long.Parse(oldValue["PRINT_FULLCOLOR"].ToString());

                    if (limitMonitoring && CheckCounterExceedsLimit(oldCounterValue, rPrintFullcolor))
                    {
                        limitCounterDetails.Add(rPrintFullcolor);
                    }
                    else if (warnningLevelMonitoring && CheckCounterExceedsWarning(deviceId, oldCounterValue, rPrintFullcolor))
                    {
                        warningCounterDetails.Add(rPrintFullcolor);
                    }
                }
                catch (Exception)
                {
                }
            }

            logger.Debug("Accounting NotifController checking print single color...");

            // Single-colour printing keeps its own restriction under the _R suffix key.
            CounterDetail rPrintSinglecolor = GetRestrictionCounter("PRINT_SINGLECOLOR", GetCounterName("PRINT_SINGLECOLOR"), newValue["PRINT_SINGLECOLOR"], newValue["PRINT_SINGLECOLOR_R"]);
            if (rPrintSinglecolor != null)
            {
                try
                {
                    long oldCounterValue = long.Parse(oldValue["PRINT_SINGLECOLOR"].ToString());

                    if (limitMonitoring && CheckCounterExceedsLimit(oldCounterValue, rPrintSinglecolor))
                    {
                        limitCounterDetails.Add(rPrintSinglecolor);
                    }
                    else if (warnningLevelMonitoring && CheckCounterExceedsWarning(deviceId, oldCounterValue, rPrintSinglecolor))
                    {
                        warningCounterDetails.Add(rPrintSinglecolor);
                    }
                }
                catch (Exception)
                {
                }
            }

            logger.Debug("Accounting NotifController checking copy total counter...");

            // Copy counters follow the same pattern; a counter can reach the limit list while
            // another reaches the warning list in the same update.
            CounterDetail rCopyTotal = GetRestrictionCounter("COPY_TOTAL", GetCounterName("COPY_TOTAL"), newValue["COPY_TOTAL"], newValue["COPY_TOTAL_R"]);
            if (rCopyTotal != null)
            {
                try
                {
                    long oldCounterValue = long.Parse(oldValue["COPY_TOTAL"].ToString());

                    if (limitMonitoring && CheckCounterExceedsLimit(oldCounterValue, rCopyTotal))
                    {
                        limitCounterDetails.Add(rCopyTotal);
                    }
                    else if (warnningLevelMonitoring && CheckCounterExceedsWarning(deviceId, oldCounterValue, rCopyTotal))
                    {
                        warningCounterDetails.Add(rCopyTotal);
                    }
                }
                catch (Exception)
                {
                }
            }                    

            logger.Debug("Accounting NotifController checking copy full color counter...");

            // Old and new values come from the same key in the two snapshots, so both must hold
            // the same counter for the crossing test to mean anything.
            CounterDetail rCopyFullcolor = GetRestrictionCounter("COPY_FULLCOLOR", GetCounterName("COPY_FULLCOLOR"), newValue["COPY_FULLCOLOR"], newValue["COPY_FULLCOLOR_R"]);
            if (rCopyFullcolor != null)
            {
                try
                {
                    long oldCounterValue = long.Parse(oldValue["COPY_FULLCOLOR"].ToString());

                    if (limitMonitoring && CheckCounterExceedsLimit(oldCounterValue, rCopyFullcolor))
                    {
                        limitCounterDetails.Add(rCopyFullcolor);
                    }
                    else if (warnningLevelMonitoring && CheckCounterExceedsWarning(deviceId, oldCounterValue, rCopyFullcolor))
                    {
                        warningCounterDetails.Add(rCopyFullcolor);
                    }
                }
                catch (Exception)
                {
                }
            }

            logger.Debug("Accounting NotifController checking copy single color counter...");

            // Single-colour copy counter, checked with the same limit-first order as the others.
            CounterDetail rCopySinglecolor = GetRestrictionCounter("COPY_SINGLECOLOR", GetCounterName("COPY_SINGLECOLOR"), newValue["COPY_SINGLECOLOR"], newValue["COPY_SINGLECOLOR_R"]);
            if (rCopySinglecolor != null)
            {
                try
                {
                    long oldCounterValue = long.Parse(oldValue["COPY_SINGLECOLOR"].ToString());

                    if (limitMonitoring && CheckCounterExceedsLimit(oldCounterValue, rCopySinglecolor))
                    {
                        limitCounterDetails.Add(rCopySinglecolor);
                    }
                    else if (warnningLevelMonitoring && CheckCounterExceedsWarning(deviceId, oldCounterValue, rCopySinglecolor))
                    {
                        warningCounterDetails.Add(rCopySinglecolor);
                    }
                }
                catch (Exception)
                {
                }
            }

            logger.Debug("Accounting NotifController checking scan total counter...");

            // Scan counters use the same checks, so a scan total and a scan-other counter may both
            // be listed in one notice.
            CounterDetail rScanTotal = GetRestrictionCounter("SCAN_TOTAL", GetCounterName("SCAN_TOTAL"), newValue["SCAN_TOTAL"], newValue["SCAN_TOTAL_R"]);
            if (rScanTotal != null)
            {
                try
                {
                    long oldCounterValue = long.Parse(oldValue["SCAN_TOTAL"].ToString());

                    if (limitMonitoring && CheckCounterExceedsLimit(oldCounterValue, rScanTotal))
                    {
                        limitCounterDetails.Add(rScanTotal);
                    }
                    else if (warnningLevelMonitoring && CheckCounterExceedsWarning(deviceId, oldCounterValue, rScanTotal))
                    {
                        warningCounterDetails.Add(rScanTotal);
                    }
                }
                catch (Exception)
                {
                }
            }

            logger.Debug("Accounting NotifController checking scan other counter...");

            // The remaining scan counter is handled like the others.
            CounterDetail rScanOther = GetRestrictionCounter("SCAN_OTHER", GetCounterName("SCAN_OTHER"), newValue["SCAN_OTHER"], newValue["SCAN_OTHER_R"]);
            if (rScanOther != null)
            {
                try
                {
                    long oldCounterValue = long.Parse(oldValue["SCAN_OTHER"].ToString());

                    if (limitMonitoring && CheckCounterExceedsLimit(oldCounterValue, rScanOther))
                    {
                        limitCounterDetails.Add(rScanOther);
                    }
                    else if (warnningLevelMonitoring && CheckCounterExceedsWarning(deviceId, oldCounterValue, rScanOther))
                    {
                        warningCounterDetails.Add(rScanOther);
                    }
                }
                catch (Exception)
                {
                }
            }

            logger.Debug("Accounting NotifController checking fax transmission...");

            // The fax restriction key ends in FAX_TRANSMISSION_R, not FAX_TRANSMISSION_PAGES_R
            // like the pattern of the other counters.
            CounterDetail rFaxTransmission = GetRestrictionCounter("FAX_TRANSMISSION_PAGES", GetCounterName("FAX_TRANSMISSION_PAGES"), newValue["FAX_TRANSMISSION_PAGES"], newValue["FAX_TRANSMISSION_R"]);
            if (rFaxTransmission != null)
            {
                try
                {
                    // The old fax value is read under the pages key, the same key as the new
                    // value.
                    long oldCounterValue = long.Parse(oldValue["FAX_TRANSMISSION_PAGES"].ToString());

                    if (limitMonitoring && CheckCounterExceedsLimit(oldCounterValue, rFaxTransmission))
                    {
                        limitCounterDetails.Add(rFaxTransmission);
                    }
                    else if (warnningLevelMonitoring && CheckCounterExceedsWarning(deviceId, oldCounterValue, rFaxTransmission))
                    {
                        warningCounterDetails.Add(rFaxTransmission);
                    }
                }
                catch (Exception)
                {
                }
            }

            // Display and host names are fetched only after the checks and appear in the subject
            // and the popup message of each notice.
            string displayName = AccountInfo.AccountInfo.Instance.GetPropertyById(deviceId, "DISPLAY_NAME");
            string hostname = AccountInfo.AccountInfo.Instance.GetPropertyById(deviceId, "HOST_NAME");

            // The warning notice is fired before the limit notice, each with its own status text.
            if (warningCounterDetails.Count > 0)
            {
                // Both notices share the same settings and device details and differ only in the
                // status text and the counter list.
                NotificationDetail notifDetail = CreateNotifDetail(notifSetting,
                                                                    displayName,
                                                                    ipAddress,
                                                                    hostname,
                                                                    accountId,
                                                                    accountName,
                                                                    ResourceService.GetString("exceeds_warning_msg"),
                                                                    warningCounterDetails);
                
                EventManagerFactory.GetEventManager().FireNotification(notifDetail);
            }
            
            // This check is separate from the one above, so one update can fire both notices when
            // some counters reached the warning level and others the limit.
            if (limitCounterDetails.Count > 0)
            {                
                NotificationDetail notifDetail = CreateNotifDetail(notifSetting,
                                                                    displayName,
                                                                    ipAddress,
                                                                    hostname,
                                                                    accountId,
                                                                    accountName,
                                                                    ResourceService.GetString("exceeds_limit_msg"),
                                                                    limitCounterDetails);

                EventManagerFactory.GetEventManager().FireNotification(notifDetail);
            }
        }

        /// <summary>
        /// Builds one notice for every counter in the list, sent to up to three non-empty e-mail
        /// addresses.
        /// </summary>
        private NotificationDetail CreateNotifDetail(NotifSettingsDetail settingsDetail, string displayName, string ipAddress, string hostname, string accountId, string accountName, string status, List<CounterDetail> counterDetails)
        {
            // The notification type comes from the device's settings and is passed to the
            // NotificationDetail constructor.
            NotificationDetail notifDetail = new NotificationDetail(settingsDetail.NotificationType);

            // Empty and null addresses are skipped, so with no address configured Target is an
            // empty array rather than null.
            List<string> targets = new List<string>();

            if (settingsDetail.Email1 != null && settingsDetail.Email1.Length > 0)
            {
                targets.Add(settingsDetail.Email1);
            }

            if (settingsDetail.Email2 != null && settingsDetail.Email2.Length > 0)
            {
                targets.Add(settingsDetail.Email2);
            }

            if (settingsDetail.Email3 != null && settingsDetail.Email3.Length > 0)
            {
                targets.Add(settingsDetail.Email3);
            }

            notifDetail.Target = targets.ToArray();

            // Format arguments: {0} display name, {1} IP, {2} host name, {3} account name, {4}
            // account ID, {5} status.
            notifDetail.EmailSubject = String.Format(ResourceService.GetString("acct_notif_subject"), displayName, ipAddress, hostname, accountName, accountId, status);
            // The body lists each counter with its value and limit, while the subject names only
            // the device and account.
            notifDetail.EmailContent = CreateNotifContent(accountId, accountName, counterDetails, status);

            // The popup message uses five arguments, without the status; the status is shown as
            // the separate linked text set next.
            notifDetail.PopupMessage = String.Format(ResourceService.GetString("acct_notif_message"), displayName, ipAddress, hostname, accountName, accountId);
            notifDetail.PopupLinkedMessage = status;

            // Each notice gets its own handler so a popup link click reports the device and
            // account that produced it.
            PopupLinkClickHandler linkClickHandler = new PopupLinkClickHandler(settingsDetail.DeviceId, accountId);
            // The handler object keeps the device and account IDs, so a later click still reports
            // this notice's device and account.
            notifDetail.LinkClickedEventHandler = new LinkLabelLinkClickedEventHandler(linkClickHandler.HandleLinkClicked);

            return notifDetail;
        }

        /// <summary>
        /// Builds the plain-text e-mail body: for account "A1" named "Sales" with one counter the
        /// output is an ID line, a name line, a blank line, then name, value, limit and status
        /// lines for the counter, followed by another blank line.
        /// </summary>
        private string CreateNotifContent(string accountId, string accountName, List<CounterDetail> counterDetails, string status)
        {
            StringBuilder sb = new StringBuilder();

            // Each label comes from the resource service and is followed by one space and the
            // value.
            sb.Append(ResourceService.GetString("acct_id"));
            sb.Append(" ").Append(accountId).Append(Environment.NewLine);

            sb.Append(ResourceService.GetString("acct_name"));
            sb.Append(" ").Append(accountName).Append(Environment.NewLine).Append(Environment.NewLine);

            // Every counter block repeats the same status, since all counters in one list crossed
            // the same kind of threshold.
            foreach (CounterDetail detail in counterDetails)
            {
                sb.Append(ResourceService.GetString("counter_name"));
                sb.Append(" ").Append(detail.Name).Append(Environment.NewLine);

                sb.Append(ResourceService.GetString("counter_value"));
                sb.Append(" ").Append(detail.CounterValue).Append(Environment.NewLine);

                sb.Append(ResourceService.GetString("counter_limit"));
                sb.Append(" ").Append(detail.Limit).Append(Environment.NewLine);

                sb.Append(ResourceService.GetString("counter_status"));
                sb.Append(" ").Append(status).Append(Environment.NewLine).Append(Environment.NewLine);
            }

            return sb.ToString();
        }
        
        /// <summary>
        /// Reports only the update that moves the counter from below the warning level to at or
        /// above it, so later updates above the level send nothing more.
        /// </summary>
        private bool CheckCounterExceedsWarning(string deviceId, long oldCounterValue, CounterDetail counterDetail)
        {
            // A negative value or limit means an unknown reading, and then no notice is sent.
            if (counterDetail.CounterValue < 0 || counterDetail.Limit < 0)
            {
                return false;
            }

            // With limit 100 and an 80 percent setting the level is 80: old 79 and new 85 return
            // true, while old 80 and new 90 return false because the level was already reached.
            long warningLevel = GetWarningLevel(deviceId, counterDetail.Limit);
            return oldCounterValue < warningLevel && counterDetail.CounterValue >= warningLevel;
        }

        /// <summary>
        /// Logs old value, new value and limit for every call, before deciding anything, so the log
        /// shows why a limit notice was or was not sent.
        /// </summary>
        private bool CheckCounterExceedsLimit(long oldCounterValue, CounterDetail counterDetail)
        {
            logger.Debug("Accounting NotifController find old counter value " + oldCounterValue.ToString());
            logger.Debug("Accounting NotifController find new counter value " + counterDetail.CounterValue.ToString());
            logger.Debug("Accounting NotifController find counter limit " + counterDetail.Limit.ToString());

            // A restriction such as "1(abc)" parses to type 1 with limit -1, passes HasLimit and
            // is turned away here.
            if (counterDetail.CounterValue < 0 || counterDetail.Limit < 0)
            {
                return false;
            }

            // Fires only on the crossing itself: with limit 100, old 99 and new 100 report, while
            // old 100 and new 105 do not.
            return oldCounterValue < counterDetail.Limit && counterDetail.CounterValue >= counterDetail.Limit;
        }

        /// <summary>
        /// ResourceManager.GetString returns null for a missing key, and the counter then has a
        /// null name in the notice body.
        /// </summary>
        private string GetCounterName(string id)
        {
            // Resource keys are the lower-case counter IDs, e.g. "print_total".
            return commonResources.GetString(id.ToLower());
        }

        /// <summary>
        /// Returns null when the restriction has no limit or when any value is missing or does not
        /// parse; a null value or restriction throws inside the try and ends up here.
        /// </summary>
        private CounterDetail GetRestrictionCounter(string id, string name, object value, object restriction)
        {
            // The logging sits inside the try, so a null value or restriction fails on its
            // ToString call and the method returns null.
            try
            {
                logger.Debug("Accounting NotifController trying to find restriction counter...");
                logger.Debug("Accounting NotifController found counter id: " + id);
                logger.Debug("Accounting NotifController found counter name: " + name);
                logger.Debug("Accounting NotifController found counter value: " + value.ToString());
                logger.Debug("Accounting NotifController found counter restriction: " + restriction.ToString());

                // Parsing never throws out of the constructor; bad text only leaves the type at
                // -1.
                CounterRestriction counterRestriction = new CounterRestriction(restriction.ToString());
                if (!counterRestriction.HasLimit())
                {
                    return null;
                }

                CounterDetail detail = new CounterDetail();
                detail.Id = id;
                detail.Name = name;
                // A counter value that is not a whole number throws here after the restriction has
                // been accepted, and that too ends in null.
                detail.CounterValue = long.Parse(value.ToString());
                detail.Limit = counterRestriction.Limit;

                return detail;
            }
            catch (Exception)
            {                
            }

            return null;
        }

        /// <summary>
        /// The warning level comes from the default polling record for every device, so the
        /// deviceId argument is not used.
        /// </summary>
        private long GetWarningLevel(string deviceId, long counterLimit)
        {
            // A failure here, such as a null record, propagates into the per-counter try in
            // HandleAccountUpdated, so that counter is skipped without a warning check.
            AccountPollingRecord defRecord = PollingManager.Instance.GetDefaulAccountPollingRecord();
            // Warm60 puts the level at 60 percent of the limit; with limit 10 it is exactly 6,
            // since 600 divides by 100 with no remainder.
            if (defRecord.WarningLevel == AccountPollingRecord.WarningLevels.Warm60)
            {
                // Rounds up: a limit of 7 at 60% gives 420 / 100 = 4 with remainder 20, so the
                // level is 5.
                if ((counterLimit * 60) % 100 > 0)
                {
                    return (counterLimit * 60) / 100 + 1;
                }
                else
                {
                    return (counterLimit * 60) / 100;
                }

            }
            else if (defRecord.WarningLevel == AccountPollingRecord.WarningLevels.Warm80)
            {
                // Warm80 rounds up the same way: limit 7 gives 560, that is 5 with remainder 60,
                // so the level is 6, while limit 5 gives exactly 4.
                if ((counterLimit * 80) % 100 > 0)
                {
                    return (counterLimit * 80) / 100 + 1;
                }
                else
                {
                    return (counterLimit * 80) / 100;
                }

            }

            // Any other warning level setting makes the warning level equal to the limit.
            return counterLimit;
        }

        /// <summary>
        /// Removes stored settings for each deleted device, so a later update from that ID finds no
        /// setting.
        /// </summary>
        public void HandleDeviceDeleted(object sender, GlobalEventArgs args)
        {
            // Throws if the argument is absent or is not a List<string>.
            List<string> deviceIDs = (List<string>)(args["delete_devices_ids"]);
            // Devices are removed one at a time; the handler stops at the first removal that
            // throws.
            foreach (String deviceID in deviceIDs)
            {
                this.DataSet.deleteSettings(deviceID);
            }

            return;
        }
    }

    /// <summary>
    /// Data holder that GetRestrictionCounter fills and that the limit and warning checks and the
    /// e-mail body read.
    /// </summary>
    public class CounterDetail
    {
        string id;
        string name;
        /// <summary>
        /// The new reading from the latest snapshot; the old reading is passed to the checks
        /// separately.
        /// </summary>
        long counterValue;
        /// <summary>
        /// Copied from the parsed restriction; -1 when the limit text did not parse.
        /// </summary>
        long limit;

        public string Id
        {
            get { return id; }
            set { id = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public long CounterValue
        {
            get { return counterValue; }
            set { counterValue = value; }
        }

        public long Limit
        {
            get { return limit; }
            set { limit = value; }
        }
    }

    /// <summary>
    /// Parses restrictions of the form "type(limit)", for example "1(100)" gives type 1 and limit
    /// 100. Text that does not parse leaves the type at -1, so HasLimit is false.
    /// </summary>
    public class CounterRestriction
    {
        //Restrictions
        int type = -1;
        /// <summary>
        /// Stays -1 when the text has no readable limit; the checks treat a negative limit as
        /// unknown.
        /// </summary>
        long limit = -1;
            
        /// <summary>
        /// A null string fails on Trim and leaves both fields at -1.
        /// </summary>
        public CounterRestriction(string s)
        {     
            try
            {
                // Trim means surrounding spaces such as " 1(100) " still parse.
                s = s.Trim();

                //ex: 1(100)
                int leftPar = s.IndexOf("(");
                // Text with no "(" gives an index of -1, so Substring throws and the type stays
                // -1; "2(500)" sets type 2, which HasLimit rejects.
                type = int.Parse(s.Substring(0, leftPar));

                
                // For "1(100)" this leaves "100)", and the closing character is then cut off.
                string leftValue = s.Substring(leftPar + 1);
                // Drops the last character, which is taken to be the closing parenthesis.
                limit = long.Parse(leftValue.Substring(0, leftValue.Length - 1));
            }
            catch (Exception)
            { 
            }
        }

        /// <summary>
        /// The setters let a caller override what the constructor parsed, which changes what
        /// HasLimit reports.
        /// </summary>
        public int Type
        {
            get { return type; }
            set { type = value; }
        }

        public long Limit
        {
            get { return limit; }
            set { limit = value; }
        }      

        /// <summary>
        /// Only type 1 counts as a limit; every other type is treated as unrestricted.
        /// </summary>
        public bool HasLimit()
        {
            return type == 1;
        }
    }

    /// <summary>
    /// Each instance is bound to one notice and keeps the device and account IDs that notice was
    /// built for.
    /// </summary>
    public class PopupLinkClickHandler
    {
        private string deviceId;
        private string accountId;
        private ILog logger = LogManager.GetLogger("fenvevo.log");

        /// <summary>
        /// The IDs are stored as given; an empty account ID from the update handler is passed on
        /// unchanged.
        /// </summary>
        public PopupLinkClickHandler(string deviceId, string accountId)
        {
            this.deviceId = deviceId;
            this.accountId = accountId;
        }

        /// <summary>
        /// Matches LinkLabelLinkClickedEventHandler, so it can be attached to the notice's link
        /// text; the link and sender are not read.
        /// </summary>
        public void HandleLinkClicked(object sender, LinkLabelLinkClickedEventArgs args)
        {
            try
            {
                // The event arguments use the same DEVICE_ID and ACCOUNT_ID keys as the accounting
                // snapshots, and the event type constant is used both here and in the fire call
                // below.
                GlobalEventArgs linkClickArgs = new GlobalEventArgs(NotifConst.EVENT_TYPE_NOTIF_LINK_CLICK);
                linkClickArgs["DEVICE_ID"] = deviceId;
                linkClickArgs["ACCOUNT_ID"] = accountId;
                // The event is fired asynchronously so the popup click returns at once; any
                // failure is swallowed.
                EventManagerFactory.GetEventManager().FireAsynchronizedEvent(NotifConst.EVENT_TYPE_NOTIF_LINK_CLICK, this, linkClickArgs);
            }
            catch (Exception)
            { 
            }
        }
    }
}
