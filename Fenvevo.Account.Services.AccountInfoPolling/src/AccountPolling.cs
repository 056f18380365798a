/*
 * Keeps per-device account polling jobs in the shared scheduler and drives manual refreshes.
 * Start, UpdateSchedule and AddSchedulePolling turn the enabled AccountPollingRecord of a managed
 * device into a cron job of type AccountPollingJob, named from POLLING_SCHEDULE_NAME. The Stop
 * overloads delete such jobs by name from the "default" group. The Refresh methods schedule
 * immediate jobs; the blocking ones listen to PollingExecutiveContext.DeviceHasRefreshed, forward
 * progress as ACCOUNT_POLLING_RESULT events, and poll once a second until the devices finish or a
 * cancel event arrives. Static flags set from outside, together with the suspendEvents list, steer
 * the pause-and-resume path of RefreshDevices, while the handlers at the end react to manage
 * changes, newly discovered devices and deleted devices.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using log4net;
using Quartz;

using Fenvevo.Core.Services.Messaging;
using Fenvevo.Core.Services.Scheduler;
using Fenvevo.Core.Services.Config;
using Fenvevo.Core.FileUtilities;


using Fenvevo.Account.Services.AccountInfoPolling.Api;
using Fenvevo.Account.Controllers.AccountController;
using Fenvevo.Account.Controllers.AccountController.ModelHandling;
using Fenvevo.Account.Data.AccountInfoData;
using Fenvevo.Device.Data.DeviceInfoData;


namespace Fenvevo.Account.Services.AccountInfoPolling
{
    /// <summary>
    /// Handles the account polling.
    /// </summary>
    public class AccountPolling
    {
        #region Modified Data

        /// <summary>
        /// Shared log4net logger for the whole class; every method here writes to the same
        /// "fenvevo.log" logger.
        /// </summary>
        public static ILog logger = LogManager.GetLogger("fenvevo.log");
        #endregion
        #region Modified Implementation

        /// <summary>
        /// {1} gets DateTime.Now.Ticks so each scheduled job has a distinct name, e.g.
        /// "AccountPollingSchedule : DeviceID D1 : UniqueKey: 6380...". Stop finds a device's jobs
        /// by the name up to the unique key, so the device ID must stay a field of its own there.
        /// </summary>
        internal static string POLLING_SCHEDULE_NAME = "AccountPollingSchedule : DeviceID {0} : UniqueKey: {1}";
        /// <summary>
        /// Once true, a cancel in RefreshDevices skips the pause branch and cancels the unfinished
        /// devices at once. Inside this class it is only set to true, after a resumed pause; any
        /// other change comes through the property setter.
        /// </summary>
        private static bool wasNotifiedAboutStopRefresh = false;
        /// <summary>
        /// While true, RefreshDevices, after a cancel, holds its loop and buffers progress events
        /// instead of cancelling. Only the write-only BStopRefresh setter changes it, so whoever
        /// opens the stop question must clear it for the loop to go on.
        /// </summary>
        private static bool bStopRefresh = false;
         /// <summary>
         /// Read once RefreshDevices leaves its wait on bStopRefresh: true ends the refresh with
         /// cancel events, false resumes it.
         /// </summary>
         public static bool canceledRefresh = false;

        /// <summary>
        /// Lets outside code read and reset the flag that decides between pausing and cancelling
        /// directly in RefreshDevices.
        /// </summary>
        public static bool WasNotifiedAboutStopRefresh
        {
            get { return wasNotifiedAboutStopRefresh; }
            set { wasNotifiedAboutStopRefresh = value; }
        }


        /// <summary>
        /// Write-only from outside; the fields behind these setters are read only inside
        /// RefreshDevices.
        /// </summary>
        public static bool BStopRefresh { set { bStopRefresh = value; } }
        public static bool CanceledRefresh { set { canceledRefresh = value; } }

        private delegate DialogResult cancelMessageDelegate(string message, string caption);

        #endregion

        /// <summary>
        /// Every call goes to the single PollingManager instance, which holds the
        /// AccountPollingRecord settings per device.
        /// </summary>
        public static PollingManager Manager
        {
            get { return PollingManager.Instance; }
        }

        /// <summary>
        /// Progress events held back while a RefreshDevices pause is open. The list is cleared when
        /// a pause begins and replayed in order if the refresh resumes; being static, it is shared
        /// by all concurrent RefreshDevices calls.
        /// </summary>
        private static List<refreshHandlStruct> suspendEvents = new
        List<refreshHandlStruct>();

        /// <summary>
        /// One held-back event: its type, the device it belongs to and the prepared arguments,
        /// which is enough to fire it later through the event manager unchanged.
        /// </summary>
        private struct refreshHandlStruct
        {
            internal string eventType;
            internal string DeviceID;
            internal GlobalEventArgs gea;

            public refreshHandlStruct(string eventType, string DeviceID, GlobalEventArgs gea)
            {
                this.eventType = eventType;
                this.DeviceID = DeviceID;
                this.gea = gea;
            }
        }

        /// <summary>
        /// The account polling properties.
        /// </summary>
        [Flags]
        public enum AccountPollingProperties
        {
            DeviceAccountingSettings = 0x00000001,
            AccountList = 0x00000002,
            DevicePolling = 0x00000004,
            /// <summary>
            /// All is 0x7, the three flags together. Cron jobs and RefreshDevice pass All, and the
            /// parameterless RefreshDevices passes only AccountList.
            /// </summary>
            All = DeviceAccountingSettings | AccountList | DevicePolling
        }

        /// <summary>
        /// Starts the account polling.
        /// </summary>
        public static void Start()
        {
            // Runs first, so devices known to device management but missing from accounting get
            // their add event before the polling records are read.
            UpdateDeviceListInAccounting();
            List<AccountPollingRecord> records = Manager.GetAccountPollingRecords();
            if (records == null)
            {
                // Without records nothing is scheduled; an empty list reaches the same end through
                // the loop.
                return;
            }
            foreach (AccountPollingRecord record in records)
            {
                if (record.Enable)
                {
                    // The try sits inside the loop, so a failure for one record is dropped and the
                    // remaining records are still scheduled.
                    try
                    {
                        if (AccountInfoMemoryDB.IsDeviceManaged(record.DeviceID))
                        {
                            AddSchedulePolling(record);
                        }
                    }
                    catch (Exception )
                    {
                    }
                }
            }
        }
        /// <summary>
        /// Single-device variant, called when a device becomes managed; it does nothing when the
        /// record is missing or disabled. It adds a job without stopping an existing one, so
        /// UpdateSchedule, which stops first, is the path for replacing a schedule.
        /// </summary>
        internal static void Start(string deviceID)
        {
            AccountPollingRecord record = Manager.GetAccountPollingRecord(deviceID);
            if (record == null
                || !record.Enable)
            {
                return;
            }
            try
            {
                if (AccountInfoMemoryDB.IsDeviceManaged(record.DeviceID))
                {
                    AddSchedulePolling(record);
                }
            }
            catch (Exception )
            {
            }
        }

        /// <summary>
        /// Stops the account polling.
        /// </summary>
        public static void Stop()
        {
            try
            {
                IScheduler scheduler = SchedulerManagerFactory.GetSchedulerManager().GetDefaultScheduler();
                // Deletes every job in the "default" group whose name contains
                // "AccountPollingSchedule", which includes the cron jobs and any immediate refresh
                // jobs still listed there. An exception ends the loop and is dropped, and later
                // jobs stay in place.
                foreach (string jobName in SchedulerManagerUtility.GetJobNames("default"))
                {
                    if (jobName.Contains("AccountPollingSchedule"))
                    {
                        scheduler.DeleteJob(new JobKey(jobName, "default")).GetAwaiter().GetResult();
                    }
                }
            }
            catch (Exception )
            {
            }
        }
        /// <summary>
        /// Removes the job of one device. The name is formatted with an empty unique key, e.g.
        /// "AccountPollingSchedule : DeviceID D1 : UniqueKey: ", and matched as an ordinal prefix;
        /// the text after the ID keeps "D1" from matching "D10". Because of the break, only the
        /// first matching job is deleted.
        /// </summary>
        internal static void Stop(String deviceID)
        {
            try
            {
                IScheduler scheduler = SchedulerManagerFactory.GetSchedulerManager().GetDefaultScheduler();
                foreach (string jobName in SchedulerManagerUtility.GetJobNames("default"))
                {
                    if (jobName.StartsWith(string.Format(POLLING_SCHEDULE_NAME, deviceID, string.Empty), StringComparison.Ordinal))
                    {
                        scheduler.DeleteJob(new JobKey(jobName, "default")).GetAwaiter().GetResult();
                        break;
                    }
                }
            }
            catch (Exception )
            {
            }
        }

        /// <summary>
        /// Replaces a device's schedule after its record changes. The old job is deleted first, so
        /// a disabled record or an unmanaged device ends with no job; if GetDeviceAccountObject
        /// returns null, the exception is dropped and no job is added.
        /// </summary>
        internal static void UpdateSchedule(AccountPollingRecord record)
        {
            AccountPolling.Stop(record.DeviceID);
            try
            {
                if (!record.Enable)
                {
                    return;
                }
                if (AccountInfoMemoryDB.GetDeviceAccountObject(record.DeviceID, true, false).Manage == 1)
                {
                    AddSchedulePolling(record);
                }
            }
            catch (Exception )
            {
            }

        }

        /// <summary>
        /// Finds rows of the cached DEV_DEVICE_INFO table whose DEVICE_ID has no row among the
        /// accounting devices, and fires EVENT_TYPE_ADD_EXISTING_DEVICE for each. The device's info
        /// entry travels as DeviceInfoDataNewValue, the key DiscoveryNewDeviceEvent reads. Errors
        /// are logged at debug level only and stop the remaining rows.
        /// </summary>
        private static void UpdateDeviceListInAccounting()
        {
            DateTime time = DateTime.Now;
            DateTime diff;
            try
            {
                logger.Debug("AccountPolling.UpdateDeviceListInAccounting: Started");
                DataTable deviceManagementDevices = DeviceInfoMemoryDB.CacheDataSet.Tables["DEV_DEVICE_INFO"];
                // Elapsed time becomes a DateTime built from the tick difference and is logged as
                // seconds:milliseconds, e.g. 1.25 s logs "1:250". Whole minutes are not shown, so
                // 61.5 s logs "1:500".
                diff = new DateTime(DateTime.Now.Ticks - time.Ticks);
                logger.Debug(string.Format("AccountPolling.UpdateDeviceListInAccounting:: Get device managment devices {0}:{1}", diff.Second, diff.Millisecond));

                DataTable accountingDevices = AccountInfoMemoryDB.GetAccountingDevices();

                diff = new DateTime(DateTime.Now.Ticks - time.Ticks);
                logger.Debug(string.Format("AccountPolling.UpdateDeviceListInAccounting:: Get account managment devices {0}:{1}", diff.Second, diff.Millisecond));


                for (int i = 0; i < deviceManagementDevices.Rows.Count; i++)
                {
                    string deviceID = (string)deviceManagementDevices.Rows[i]["DEVICE_ID"];
                    // Runs one DataTable.Select per device row, so the cost grows with the size of
                    // both tables.
                    if (!IsDeviceExistInTable(accountingDevices, deviceID))
                    {
                        // call discovery new device handler 
                        ObjectEntry deviceEntry = DeviceInfoMemoryDB.GetDeviceInfoEntry(deviceID);
                        GlobalEventArgs gea = new GlobalEventArgs("EVENT_TYPE_ADD_EXISTING_DEVICE");
                        gea["DeviceInfoDataNewValue"] = deviceEntry;
                        // No sender is passed, and the outcome of the handlers is not checked
                        // here.
                        EventManagerFactory.GetEventManager().FireEvent(gea.EventType, null, gea);

                    }

                }

            }
            catch (Exception ex)
            {
                logger.Debug("AccountPolling.UpdateDeviceListInAccounting: Exception", ex);
            }
            finally
            {
                diff = new DateTime(DateTime.Now.Ticks - time.Ticks);
                logger.Debug(string.Format("AccountPolling.UpdateDeviceListInAccounting: End {0}:{1}", diff.Second, diff.Millisecond));
            }
        }

        /// <summary>
        /// Builds a DataTable.Select filter on DEVICE_ID and doubles single quotes, so an ID like
        /// A'B becomes DEVICE_ID='A''B' and stays one literal. A null ID compares against an empty
        /// string. Returns true when at least one row matches.
        /// </summary>
        private static bool IsDeviceExistInTable(DataTable acDevices, string deviceID)
        {
            string query = "DEVICE_ID='" + (deviceID == null ? null : deviceID.Replace("'", "''")) + "'";
            DataRow[] sRows = acDevices.Select(query);

            DataRow detailDevice = (sRows.Length > 0) ? sRows[0] : null;
            if (detailDevice != null)
            {
                return true;
            }
            return false;


        }

        /// <summary>
        /// Manually refreshes a device.
        /// </summary>
        /// <param name="deviceId">The device id.</param>
        public static void RefreshDevice(string deviceId)
        {
            try
            {
                Hashtable data = new Hashtable();
                data.Add("device-id", deviceId);
                data.Add("properties", AccountPollingProperties.All);
                // Fire-and-forget: schedules one immediate AccountPollingJob for all properties
                // and returns without waiting. The tick suffix gives the job a name distinct from
                // the device's cron job.
                SchedulerManagerFactory.GetSchedulerManager().ScheduleImmediateJob(string.Format(POLLING_SCHEDULE_NAME, deviceId, DateTime.Now.Ticks), typeof(AccountPollingJob), data);

            }
            catch (Exception e)
            {
                if (logger.IsErrorEnabled)
                {
                    logger.Error("AccountPolling.RefreshDevice: Caught exception.", e);
                }
            }
        }

        /// <summary>
        /// Manually refreshes a device.
        /// </summary>
        /// <param name="deviceId">The device id.</param>
        /// <param name="properties">The account polling properties.</param>
        public static void RefreshDeviceImmediate(string deviceId, AccountPollingProperties properties)
        {
            try
            {
                // Blocks the calling thread until this device's job reports an end or a cancel
                // event arrives. finished and isCanceled are captured locals: the two handlers set
                // them and the loop below polls them.
                bool finished = false;
                // Ignores results for other devices. With a single device the total progress is
                // the device's own, so TotalProgress is copied from Progress before the result is
                // forwarded as ACCOUNT_POLLING_RESULT; progress 100 or a failed Result ends the
                // wait.
                DeviceHasRefreshedHandler handler = delegate(AccountPollingResult eventResult)
                {
                    if (deviceId == eventResult.DeviceID)
                    {
                        eventResult.TotalProgress = eventResult.Progress;
                        GlobalEventArgs gea = new GlobalEventArgs("ACCOUNT_POLLING_RESULT");
                        gea.GetProperties()["ACCOUNT_POLLING_RESULT"] = eventResult;
                        EventManagerFactory.GetEventManager().FireEvent("ACCOUNT_POLLING_RESULT", eventResult.DeviceID, gea);
                        if (eventResult.Progress == 100 || !eventResult.Result)
                        {
                            finished = true;
                        }
                    }
                };

                // Subscribed before the job is scheduled, so the earliest progress report is not
                // lost.
                PollingExecutiveContext.Instance.DeviceHasRefreshed += handler;

                bool isCanceled = false;

                IEventManager eventManager = EventManagerFactory.GetEventManager();
                GlobalEventHandler cancelEventHandler = delegate(object sender, GlobalEventArgs gea)
                {
                    isCanceled = true;
                };
                // The cancel listener is keyed only by event name, so any
                // ACCOUNT_POLLING_CANCLE_EVENT fired while this method waits cancels this refresh.
                eventManager.AddHandler("ACCOUNT_POLLING_CANCLE_EVENT", cancelEventHandler);

                Hashtable data = new Hashtable();
                data.Add("device-id", deviceId);
                data.Add("properties", properties);
                SchedulerManagerFactory.GetSchedulerManager().ScheduleImmediateJob(string.Format(POLLING_SCHEDULE_NAME, deviceId, DateTime.Now.Ticks), typeof(AccountPollingJob), data);

                // Polls once a second, so a finish or a cancel is noticed up to about a second
                // late. A cancel only ends the wait and fires the event below; the job is not
                // deleted here.
                while (!isCanceled && !finished)
                {
                    System.Threading.Thread.Sleep(1000);
                }

                if (isCanceled)
                {
                    GlobalEventArgs gea = new GlobalEventArgs("ACCOUNT_POLLING_DEVICE_CANCEL");
                    gea.GetProperties()["ACCOUNT_POLLING_DEVICE_CANCEL"] = deviceId;
                    EventManagerFactory.GetEventManager().FireEvent("ACCOUNT_POLLING_DEVICE_CANCEL", deviceId, gea);
                }

                PollingExecutiveContext.Instance.DeviceHasRefreshed -= handler;
                eventManager.RemoveHandler("ACCOUNT_POLLING_CANCLE_EVENT", cancelEventHandler);

            }
            catch (Exception e)
            {
                if (logger.IsErrorEnabled)
                {
                    logger.Error("AccountPolling.RefreshDeviceImmediate: Caught exception.", e);
                }
            }
        }

        /// <summary>
        /// Manually refreshes a list of devices.
        /// </summary>
        /// <param name="deviceIDs">The list of devices ids.</param>
        public static void RefreshDevices(List<string> deviceIDs, AccountPollingProperties properties)
        {
            // Refreshes several devices together, waits for all of them and reports their average
            // progress. An empty list returns at once, before any listener is attached.
            bool isRestarted = false;
            if (deviceIDs.Count == 0)
            {
                return;
            }
            bool isCanceled = false;
            // Progress per device, starting at 0. Duplicate IDs share one entry, so the average
            // divides by the number of distinct devices.
            Dictionary<string, int> progress = new Dictionary<string, int>();
            foreach (string deviceID in deviceIDs)
            {
                progress[deviceID] = 0;
            }

            IEventManager eventManager = EventManagerFactory.GetEventManager();
            GlobalEventHandler cancelEventHandler = delegate(object sender, GlobalEventArgs gea)
            {
                isCanceled = true;
            };
            eventManager.AddHandler("ACCOUNT_POLLING_CANCLE_EVENT", cancelEventHandler);

            // A copy: the handlers remove finished devices from it while the jobs are still being
            // scheduled from deviceIDs, and the caller's list stays as it was.
            List<string> notFinished = new List<string>(deviceIDs);

            // Normal handler: stores the device's progress, sets TotalProgress to the truncated
            // mean over all devices and fires ACCOUNT_POLLING_RESULT at once. E.g. three devices
            // at 100, 33 and 0 give 133 / 3 = 44.33, reported as 44. A device leaves notFinished
            // at 100 or on a failed Result, and its later reports are then ignored.
            DeviceHasRefreshedHandler handler = delegate(AccountPollingResult eventResult)
            {
                if (!notFinished.Contains(eventResult.DeviceID))
                {
                    return;
                }
                progress[eventResult.DeviceID] = eventResult.Progress;

                int totalProgress = 0;
                foreach (KeyValuePair<string, int> deviceProgress in progress)
                {
                    totalProgress += deviceProgress.Value;
                }
                eventResult.TotalProgress = (int)(totalProgress / (double)progress.Count);

                GlobalEventArgs gea = new GlobalEventArgs("ACCOUNT_POLLING_RESULT");
                gea.GetProperties()["ACCOUNT_POLLING_RESULT"] = eventResult;
                EventManagerFactory.GetEventManager().FireEvent("ACCOUNT_POLLING_RESULT", eventResult.DeviceID, gea);

                if (eventResult.Progress == 100 || !eventResult.Result)
                {
                    notFinished.Remove(eventResult.DeviceID);
                }
            };

            // Paused handler: computes the same progress but stores the event in suspendEvents
            // instead of firing it, so listeners see nothing while the stop question is open. It
            // still removes finished devices, so devices that end during the pause are not waited
            // for afterwards.
            DeviceHasRefreshedHandler handler2 = delegate(AccountPollingResult eventResult)
            {
                if (!notFinished.Contains(eventResult.DeviceID))
                {
                    return;
                }
                progress[eventResult.DeviceID] = eventResult.Progress;

                int totalProgress = 0;
                foreach (KeyValuePair<string, int> deviceProgress in progress)
                {
                    totalProgress += deviceProgress.Value;
                }
                eventResult.TotalProgress = (int)(totalProgress / (double)progress.Count);

                GlobalEventArgs gea = new GlobalEventArgs("ACCOUNT_POLLING_RESULT");
                gea.GetProperties()["ACCOUNT_POLLING_RESULT"] = eventResult;
                suspendEvents.Add(new refreshHandlStruct("ACCOUNT_POLLING_RESULT", eventResult.DeviceID, gea));

                if (eventResult.Progress == 100 || !eventResult.Result)
                {
                    notFinished.Remove(eventResult.DeviceID);
                }
            };


            // Only the normal handler is attached at first; handler2 takes its place while a pause
            // is open.
            PollingExecutiveContext.Instance.DeviceHasRefreshed += handler;

            try
            {
                ISchedulerManager schedulerManager = SchedulerManagerFactory.GetSchedulerManager();
                List<string> refreshNames = new List<string>();
                foreach (string deviceID in deviceIDs)
                {
                    Hashtable data = new Hashtable();
                    data.Add("device-id", deviceID);
                    data.Add("properties", properties);
                    refreshNames.Add(string.Format(POLLING_SCHEDULE_NAME, deviceID, DateTime.Now.Ticks));
                    // Jobs for all devices are scheduled before the wait loop starts. If
                    // scheduling throws, the catch logs it, the method returns and the finally
                    // block detaches the listeners.
                    schedulerManager.ScheduleImmediateJob(string.Format(POLLING_SCHEDULE_NAME, deviceID, DateTime.Now.Ticks), typeof(AccountPollingJob), data);
                }
                isRestarted = false;
                // Main wait loop, one pass per second. A cancel takes one of two paths: when no
                // pause has been handled yet (wasNotifiedAboutStopRefresh false) the method
                // switches to buffering and consults bStopRefresh, otherwise it cancels directly.
                while (true)
                {
                    if (isCanceled)
                    {
                        // Short delay after the cancel before the shared flags, which are set from
                        // outside this method, are read.
                        System.Threading.Thread.Sleep(200);
                        if (!wasNotifiedAboutStopRefresh)
                        {
                            logger.Debug("The Refresh device for account management was cancelled" + wasNotifiedAboutStopRefresh.ToString());
                            // Cleared first, so only events from this pause are replayed later.
                            suspendEvents.Clear();
                            PollingExecutiveContext.Instance.DeviceHasRefreshed -= handler;
                            PollingExecutiveContext.Instance.DeviceHasRefreshed += handler2;

                            if (!bStopRefresh)
                            {
                                logger.Debug("The Refresh device for account management was cancelled:isCanceled:" + isCanceled.ToString());

                                // With no stop question open, every device still unfinished gets
                                // its own cancel event before returning; the finally block
                                // detaches both handlers.
                                foreach (string deviceID in notFinished.ToArray())
                                {
                                    GlobalEventArgs gea = new GlobalEventArgs("ACCOUNT_POLLING_DEVICE_CANCEL");
                                    gea.GetProperties()["ACCOUNT_POLLING_DEVICE_CANCEL"] = deviceID;
                                    EventManagerFactory.GetEventManager().FireEvent("ACCOUNT_POLLING_DEVICE_CANCEL", deviceID, gea);
                                }
                                return;
                            }
                            if (bStopRefresh)
                            {
                                logger.Debug("The Refresh device for account management was cancelled:bStopRefresh" + bStopRefresh.ToString());
                                isRestarted = true;
                                // Waits as long as the stop question is open; once another thread
                                // clears bStopRefresh, the outcome is read from canceledRefresh.
                                while (bStopRefresh)
                                {
                                    System.Threading.Thread.Sleep(1000);
                                }
                                logger.Debug("The Refresh device for account management was cancelled:bStopRefresh: out of while loop" + bStopRefresh.ToString());
                           }

                            if (isRestarted)
                            {
                                // Confirmed cancel: each device still unfinished gets
                                // ACCOUNT_POLLING_DEVICE_CANCEL, the buffered events are never
                                // fired, and the finally block detaches the handlers.
                                if (canceledRefresh)
                                 {
                                    logger.Debug("The Refresh device for account management was cancelled:canceledRefresh" + canceledRefresh.ToString());

                                    foreach (string deviceID in notFinished.ToArray())
                                    {
                                        GlobalEventArgs gea = new GlobalEventArgs("ACCOUNT_POLLING_DEVICE_CANCEL");
                                        gea.GetProperties()["ACCOUNT_POLLING_DEVICE_CANCEL"] = deviceID;
                                        EventManagerFactory.GetEventManager().FireEvent("ACCOUNT_POLLING_DEVICE_CANCEL", deviceID, gea);

                                    }
                                    return;
                                }
                                else
                                {
                                    // Resume: the normal handler takes the place of handler2, then
                                    // the held-back events are fired in the order they were
                                    // collected. The list stays as it is until the next pause
                                    // clears it.
                                    PollingExecutiveContext.Instance.DeviceHasRefreshed += handler;
                                    PollingExecutiveContext.Instance.DeviceHasRefreshed -= handler2;


                                    foreach (refreshHandlStruct eventHandler in suspendEvents)
                                    {
                                        EventManagerFactory.GetEventManager().FireEvent(eventHandler.eventType, eventHandler.DeviceID, eventHandler.gea);
                                    }


                                   // The refresh goes on; the pause is marked as handled, so a
                                   // later cancel takes the direct cancel branch.
                                   isCanceled = false;
                                   wasNotifiedAboutStopRefresh = true;
                                    logger.Debug("The Refresh device for account management was cancelled:canceledRefresh:false" + canceledRefresh.ToString());
                                    logger.Debug("The Refresh device for account management was cancelled:canceledRefresh:wasNotifiedAboutStopRefresh" + wasNotifiedAboutStopRefresh.ToString());
                                }
                            }
                        }

                        else if (isCanceled)
                        {
                            logger.Debug("The Refresh device for account management was cancelled:isCanceled:" + isCanceled.ToString());

                            foreach (string deviceID in notFinished.ToArray())
                            {
                                GlobalEventArgs gea = new GlobalEventArgs("ACCOUNT_POLLING_DEVICE_CANCEL");
                                gea.GetProperties()["ACCOUNT_POLLING_DEVICE_CANCEL"] = deviceID;
                                EventManagerFactory.GetEventManager().FireEvent("ACCOUNT_POLLING_DEVICE_CANCEL", deviceID, gea);

                            }
                            return;
                        }
                    }

                    // Normal end: every device reached 100 or reported a failed Result.
                    if (notFinished.Count == 0)
                    {
                        logger.Debug("The Refresh device for account management:notFinished:" + notFinished.ToString());
                        break;
                    }
                    logger.Debug("The Refresh device for account management:notFinished:before the sleep:" + notFinished.ToString());
                    System.Threading.Thread.Sleep(1000);
                }

                logger.Debug("The Refresh device for account management was out of main while loop");
            }
            catch (Exception e)
            {
                if (logger.IsErrorEnabled)
                {
                    logger.Error("AccountPolling.RefreshDeviceImmediate: Caught exception.", e);
                }
            }
            finally
            {
                // Runs on every exit path, including the returns inside the loop. Removing a
                // delegate that is not attached leaves the invocation list unchanged, so both
                // handlers are removed without a check.
                PollingExecutiveContext.Instance.DeviceHasRefreshed -= handler;
                PollingExecutiveContext.Instance.DeviceHasRefreshed -= handler2;
                eventManager.RemoveHandler("ACCOUNT_POLLING_CANCLE_EVENT", cancelEventHandler);
            }
        }

        /// <summary>
        /// Manually refreshes all devices that are in the accounting management.
        /// </summary>
        public static void RefreshDevices()
        {
            // Takes only rows whose MANAGE equals 1 and refreshes them for the account list only,
            // blocking like the list overload.
            DataTable acDevices = AccountInfoMemoryDB.GetAccountingDevices();
            List<string> deviceList = new List<string>();
            foreach (DataRow drDevice in acDevices.Rows)
            {
                if ((int)drDevice["MANAGE"] == 1)
                {
                    deviceList.Add((string)drDevice["DEVICE_ID"]);
                }

            }
            RefreshDevices(deviceList, AccountPollingProperties.AccountList);
        }

        /// <summary>
        /// Manually refreshes an account.
        /// </summary>
        /// <param name="deviceId">The device id.</param>
        public static string RefreshAccount(string deviceId, string accountId)
        {
            // Hands the single account to PollingManager and returns its string result unchanged.
            return Manager.StartPollingAccount(deviceId, accountId);
        }
        public static void RefreshAccounts(string deviceId, List<string> accountIds)
        {
            // Same for several accounts of one device, with no result returned.
            Manager.StartPollingAccounts(deviceId, accountIds);
        }
        /// <summary>
        /// Builds a cron schedule from the record, always with minute and hour. Weekly adds a day
        /// of week and Monthly a day of month; any other mode sets only minute and hour.
        /// </summary>
        private static void AddSchedulePolling(AccountPollingRecord record)
        {
            if (record == null
                || !record.Enable)
            {
                return;
            }
            Hashtable data = new Hashtable();
            data.Add("device-id", record.DeviceID);
            data.Add("properties", AccountPollingProperties.All);
            CronSchedule cron = new CronSchedule();
            cron.SetSelectedMinute(record.Time.Minute.ToString());
            cron.SetSelectedHour(record.Time.Hour.ToString());
            if (record.Mode == AccountPollingRecord.AccountPollingMode.Weekly)
            {
                // The weekday value is raised by one before it goes into the cron day-of-week
                // field, e.g. 0 becomes "1".
                int weekday = (int)record.Weekday + 1;
                cron.SetSelectedDayOfWeek(weekday.ToString());
            }
            else if (record.Mode == AccountPollingRecord.AccountPollingMode.Monthly)
            {
                // 32 stands for the last day of the month and is written as "L", the cron mark for
                // it; other values pass through as numbers.
                cron.SetSelectedDayOfMonth(record.MonthDay == 32 ? "L" : record.MonthDay.ToString());
            }

            try
            {
                // The name gets a fresh tick value on each attempt. If the scheduler reports the
                // name as already taken, the method calls itself and tries again with a newer
                // tick; the job data always asks for all properties.
                SchedulerManagerFactory.GetSchedulerManager().ScheduleCronJob(
                    string.Format(POLLING_SCHEDULE_NAME, record.DeviceID, DateTime.Now.Ticks), typeof(AccountPollingJob), data, cron);
            }
            catch (ObjectAlreadyExistsException )
            {
                AccountPolling.AddSchedulePolling(record);
            }

        }



        /// <summary>
        /// Handles a manage change. The event is ignored unless "Manage" parses with bool.TryParse
        /// ("True" or "false", any case) and EVENT_DEVICE_MANAGE holds a non-null device ID. True
        /// starts the device's polling, false stops it.
        /// </summary>
        public static void HandleManagedChangedEvent(object sender, GlobalEventArgs e)
        {
            Hashtable properties = (Hashtable)e.GetProperties();
            bool on;
            if (properties.Contains("Manage")
                && bool.TryParse(properties["Manage"].ToString(), out on)
                && properties.Contains("EVENT_DEVICE_MANAGE")
                && properties["EVENT_DEVICE_MANAGE"] != null)
            {

                string deviceID = properties["EVENT_DEVICE_MANAGE"].ToString();
                try
                {
                    if (on)
                    {
                        Start(deviceID);
                    }
                    else
                    {
                        Stop(deviceID);
                    }
                }
                catch (Exception ex)
                {
                    if (logger.IsErrorEnabled)
                    {
                        logger.Error("AccountPolling.HandleManagedChangedEvent: Caught exception.", ex);
                    }
                }
            }
        }

        /// <summary>
        /// Registers a discovered device for accounting. The event must carry a
        /// DeviceInfoDataNewValue entry with DEV_MODELNAME; BASE_MODEL_NAME is used when it is a
        /// string, else MODEL_NAME. The device is skipped unless its AccountController model
        /// exists, allows more than zero accounts and has a known generation. A default polling
        /// record and an AccountingDevice are added only where none exists, so repeated events for
        /// one device change nothing; no job is scheduled here.
        /// </summary>
        public static void DiscoveryNewDeviceEvent(object sender, GlobalEventArgs e)
        {
            try
            {
                Hashtable data = (Hashtable)e.GetProperties();
                AccountingDevice accountDeviceObject = new AccountingDevice();
                ObjectEntry deviceEntry = data.ContainsKey("DeviceInfoDataNewValue") ? data["DeviceInfoDataNewValue"] as ObjectEntry : null;

                if (deviceEntry == null)
                {
                    return;
                }

                if (deviceEntry.Properties == null || !deviceEntry.Properties.Contains("DEV_MODELNAME"))
                {
                    logger.InfoFormat("AccountPolling.DiscoveryNewDeviceEvent(): Skipping device {0}. Unable to get model name [1]", deviceEntry.ID);
                    return;
                }

                string fullModelName = null;
                if (deviceEntry.Properties.Contains(DeviceInfoDBConstant.GetPropertyName("BASE_MODEL_NAME")) &&
                        (deviceEntry.Properties[DeviceInfoDBConstant.GetPropertyName("BASE_MODEL_NAME")] is string))
                {
                    fullModelName = ((string)deviceEntry.Properties[DeviceInfoDBConstant.GetPropertyName("BASE_MODEL_NAME")]).ToString();
                }
                else if (deviceEntry.Properties.Contains(DeviceInfoDBConstant.GetPropertyName("MODEL_NAME")) &&
                    (deviceEntry.Properties[DeviceInfoDBConstant.GetPropertyName("MODEL_NAME")] is string))
                {
                    fullModelName = ((string)deviceEntry.Properties[DeviceInfoDBConstant.GetPropertyName("MODEL_NAME")]).ToString();
                }
                else
                {
                    logger.InfoFormat("AccountPolling.DiscoveryNewDeviceEvent(): Skipping device {0}. Unable to get model name [2]", deviceEntry.ID);
                    return;
                }

                logger.InfoFormat("AccountPolling.DiscoveryNewDeviceEvent(): Get AccountModel for model name {0}", fullModelName);

                AccountModel model = AccountController.GetDeviceModel(fullModelName);
                if (model == null
                    || model.MaxAccount <= 0
                    || model.DeviceGeneration == AccountModel.DeviceGenerations.Unknown)
                {
                    logger.InfoFormat("AccountPolling.DiscoveryNewDeviceEvent(): Skipping device {0}. [model == null] is {1}, model.MaxAccount is {2}, model.DeviceGeneration is {3}.",
                                      deviceEntry.ID, model == null, (model != null) ? model.MaxAccount.ToString() : "N/A", (model != null) ? model.DeviceGeneration.ToString() : "N/A");
                    return;
                }

                accountDeviceObject.DeviceID = deviceEntry.ID;

                if (accountDeviceObject.DeviceID != null)
                {
                    AccountPollingRecord record = Manager.GetAccountPollingRecord(accountDeviceObject.DeviceID);
                    if (record == null)
                    {
                        logger.InfoFormat("AccountPolling.DiscoveryNewDeviceEvent(): Adding DefaultAccountPollingRecord for device {0}", accountDeviceObject.DeviceID);
                        // The manager's default record gets this device's ID before it is saved.
                        record = Manager.GetDefaulAccountPollingRecord();
                        record.DeviceID = accountDeviceObject.DeviceID;
                        Manager.SetAccountPollingRecord(record);
                    }
                    else
                    {
                        logger.InfoFormat("AccountPolling.DiscoveryNewDeviceEvent(): Skip adding DefaultAccountPollingRecord, because of already existing AccountPollingRecord for device {0}", accountDeviceObject.DeviceID);
                    }
                }

                // Checked apart from the record above, so a device that already had a polling
                // record but no accounting object still gets one.
                if (AccountInfoMemoryDB.GetDeviceAccountObject(accountDeviceObject.DeviceID, true, false) == null)
                {
                    AccountInfoMemoryDB.SaveDeviceAccountObject(accountDeviceObject);
                }
                else
                {
                    logger.InfoFormat("AccountPolling.DiscoveryNewDeviceEvent(): Skip adding AccountingDevice, because of already existing such record for device {0}", accountDeviceObject.DeviceID);
                }
            }
            catch (Exception exc)
            {
                logger.Debug("AccountPolling.DiscoveryNewDeviceEvent() Exception catch: ", exc);
            }
        }

        /// <summary>
        /// For each ID in "delete_devices_ids", removes the polling record, the scheduled job and
        /// the accounting data, in that order. The try wraps the whole loop, so an exception on one
        /// device is dropped and the remaining devices are left untouched.
        /// </summary>
        public static void HandleDeleteDevicesEvent(object sender, GlobalEventArgs e)
        {
            try
            {
                Hashtable data = (Hashtable)e.GetProperties();
                AccountingDevice accountDeviceObject = new AccountingDevice();

                List<string> deviceIDs = (List<string>)data["delete_devices_ids"];
                foreach (string deviceID in deviceIDs)
                {
                    AccountPolling.Manager.DeleteAccountPollingRecord(deviceID);
                    AccountPolling.Stop(deviceID);
                    AccountInfoMemoryDB.DeleteDevice(deviceID);
                }

            }
            catch (Exception )
            {
            }
        }



    }
}
