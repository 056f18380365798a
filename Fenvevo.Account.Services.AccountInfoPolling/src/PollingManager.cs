/*
 * Reads accounting data from devices into the in-memory account database, and manages the
 * scheduling and default settings of that polling. DoPolling can refresh the device status, then
 * log in and get an account controller from a read access handle. It unlocks security, copies the
 * device's accounting settings and account list into one ObjectE tree through SaveAccount,
 * relocks, and writes the tree with a single InsertUpdateAccountingEntry call. StartPollingAccount
 * and StartPollingAccounts keep the same unlock, read, relock and write order for the account IDs
 * they are given. DoPolling and StartPollingAccounts each register a handler for
 * ACCOUNT_POLLING_DEVICE_CANCEL that only sets a local flag, which is checked between steps, and
 * they report outcomes through PollingExecutiveContext or REFRESH_ACCOUNT_RESULT events. The other
 * members pause and resume scheduler jobs and read or write polling records kept in
 * PropertyService or AccountPollingConnectionDB.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Core.Services.Scheduler;
using Fenvevo.Account.Data.AccountInfoData;
using System.Net.NetworkInformation;
using ICSharpCode.Core;
using Fenvevo.Account.Controllers.AccountController;
using Fenvevo.Account.Controllers.AccountController.ValueObjects;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Controllers.LoginController;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceInfoPolling.DevicePolling;
using log4net;
using Fenvevo.Account.Services.AccountInfoPolling.Api;
using Quartz;
using Fenvevo.Core.Security.Protection;
using Fenvevo.Device.Services.DeviceInfoPolling;

namespace Fenvevo.Account.Services.AccountInfoPolling
{
    /// <summary>
    /// Class PollingManager.
    /// </summary>
    public class PollingManager
    {
        /// <summary>
        /// The logger
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger("fenvevo.log");

        #region Public members

        /// <summary>
        /// The event account polling
        /// </summary>
        public const string EVENT_ACCOUNT_POLLING = "ACCOUNT_POLLING";

        #endregion Public members

        #region Private members

        /// <summary>
        /// The workspacepollingsettings
        /// </summary>
        private const string WORKSPACE_POLLING_SETTINGS = "POLLING_SETTINGS";

        /// <summary>
        /// The instance
        /// </summary>
        private static PollingManager instance;

        /// <summary>
        /// The account polling default
        /// </summary>
        public const string ACCOUNT_POLLING_DEFAULT = "ACCOUNT_POLLING";
        /// <summary>
        /// Name of the global event that cancels polling for one device, and also the key under
        /// which the event arguments carry that device ID. The handlers in StartPollingAccounts and
        /// DoPolling set their local cancel flag only when this ID equals their own device ID.
        /// </summary>
        internal const string ACCOUNT_POLLING_DEVICE_CANCEL = "ACCOUNT_POLLING_DEVICE_CANCEL";
        /// <summary>
        /// Polling ID passed to Manager.Refresh when DoPolling refreshes the device data before it
        /// reads accounts.
        /// </summary>
        private const string ACCOUNT_POLLING_ID = "PID_ACCOUNT";
        /// <summary>
        /// These three statuses are compared with the upper-cased DEVICE_STATUS value in DoPolling.
        /// Any of them ends the run before the device is asked for account data, and only NOT
        /// CONNECTED also marks the result as a timeout.
        /// </summary>
        private const string STATUS_NOT_CONNECTED = "NOT CONNECTED";
        private const string STATUS_UPGRADING = "UPGRADING";
        private const string STATUS_CONFIGURING = "CONFIGURING";
        /// <summary>
        /// Gets the instance.
        /// </summary>
        /// <value>The instance.</value>
        public static PollingManager Instance
        {
            get
            {
                // The single instance is created on the first read of this property, and every
                // later read returns it. Because the constructor is private, no other instance can
                // be created from outside the class.
                if (instance == null)
                {
                    instance = new PollingManager();
                }

                return instance;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PollingManager"/> class.
        /// </summary>
        private PollingManager()
        {
        }

        /// <summary>
        /// Starts the polling.
        /// </summary>
        /// <param name="deviceId">The device ID.</param>
        internal void StartPolling(string deviceId)
        {
            // Passes the All flag value on, and DoPolling tests it against the DevicePolling,
            // AccountList and DeviceAccountingSettings bits to decide which stages run.
            this.StartPolling(deviceId, AccountPolling.AccountPollingProperties.All);
        }

        /// <summary>
        /// Starts the polling.
        /// </summary>
        /// <param name="deviceId">The device identifier.</param>
        /// <param name="properties">The properties.</param>
        internal void StartPolling(string deviceId, AccountPolling.AccountPollingProperties properties)
        {
            // Runs DoPolling on the calling thread and ignores the string it returns. The outcome
            // reaches listeners only through PollingExecutiveContext.Finishid, which DoPolling
            // calls at each of its return points.
            this.DoPolling(deviceId, properties);
        }

        /// <summary>
        /// Starts the polling account.
        /// </summary>
        /// <param name="deviceId">The device identifier.</param>
        /// <param name="accountId">The account identifier.</param>
        public string StartPollingAccount(string deviceId, string accountId)
        {
            // The method returns null on success. It also returns null when no controller is
            // found, when security cannot be unlocked, or when the account is missing on the
            // device. Only a thrown exception gives a non-null value, which is its message.
            string strReturn = null;
            try
            {
                // The read access handle supplies the connection info and adaptor parameters that
                // GetController uses to build the account controller.
                AccessHandle ah = DeviceConnection.Instance.RequestAccess(deviceId, AccessMode.Read); ;
                var controller = this.GetController(ah);
                if (controller == null)
                {
                    return strReturn; //cannot get controller
                }
                // Account data is read only after UnlockSecurity succeeds. The LockSecurity call
                // further down restores the lock once the single account has been read.
                if (!Unlock(ah.ConnInfo, controller))
                {
                    return strReturn; //cannot get Lock securety
                }
                // isTotal is true when the device's BalancePattern is Total. SaveAccount uses it,
                // together with IsMFP, to choose between combined total counters and separate copy
                // and printer counters. Here a null settings object just leaves it false, while
                // StartPollingAccounts throws in that case.
                bool isTotal = false;
                var accountingSettings = controller.GetDeviceAccountSettings();
                if (accountingSettings != null)
                {
                    isTotal = accountingSettings.BalancePattern == Account.Controllers.AccountController.ValueObjects.balancePatterns.Total;
                }

                // In SaveAccount the model info decides whether account names come from the device
                // or from the stored record, and whether OFF limits are rewritten.
                var model = controller.GetModelInfo();
                var value = controller.GetAccount(accountId);
                if (value == null)
                {//no found account in device
                    return strReturn;
                }
                // A new ObjectE keyed by the device ID collects this account's ACC_COUNTERS and
                // ACC_RESTRICTIONS child rows. SaveAccount also sets the entry's table name to
                // ACC_DEVICE.
                ObjectE entry = new ObjectE(deviceId);
                SaveAccount(entry, value, isTotal, model);

                // Relocking is tried before the database write. A relock failure is ignored, so it
                // cannot stop the account from being stored.
                try
                {
                    controller.LockSecurity();

                }
                catch { }

                // The device entry and its child rows are written in one call after the device has
                // been relocked.
                AccountInfoMemoryDB.InsertUpdateAccountingEntry(deviceId, entry, true);

            }
            catch (Exception exp)
            {
                // The raw exception message, not a localized text, becomes the return value.
                AccountPolling.logger.Error("PollingManager.StartPollingAccount().", exp);
                strReturn = exp.Message;
            }
            return strReturn;
        }

        /// <summary>
        /// Starts the polling accounts.
        /// </summary>
        /// <param name="deviceId">The device identifier.</param>
        /// <param name="accountIds">The account ids.</param>
        public void StartPollingAccounts(string deviceId, List<string> accountIds)
        {
            AccountUtilites.Logger.Debug($"StartPollingAccounts(): Account polling started: device ID = {deviceId}");

            // apResult holds the overall outcome of the run. It starts as success and any failed
            // check switches it to failure with a localized reason. The finally block broadcasts
            // it only on failure, while each account also gets its own result event.
            AccountPollingResult apResult = new AccountPollingResult();
            apResult.DeviceID = deviceId;
            apResult.Result = true;
            bool isCanceled = false;

            IEventManager eventManager = EventManagerFactory.GetEventManager();
            // The handler runs when another component fires the cancel event, and it only sets
            // isCanceled. The code below tests that flag between steps, so a cancel takes effect
            // at the next check and does not interrupt a device call already running.
            GlobalEventHandler geh = (sender, gea) =>
            {
                string canceled_deviceID = gea[ACCOUNT_POLLING_DEVICE_CANCEL] as string;
                if (canceled_deviceID != null && canceled_deviceID.Equals(deviceId))
                {
                    isCanceled = true;
                }
            };
            // The handler is registered before any device access and removed in the outer finally,
            // so it stays attached for the whole run, including the failure paths.
            eventManager.AddHandler(ACCOUNT_POLLING_DEVICE_CANCEL, geh);

            try
            {
                // A connection failure here, like any exception not handled further down, goes to
                // the outer catch. That catch marks DeviceControllerTimeoutException and
                // ConnectException as timeouts.
                AccessHandle ah = DeviceConnection.Instance.RequestAccess(deviceId, AccessMode.Read);
                var controller = this.GetController(ah);
                // A cancel at this point returns while apResult is still successful, so the
                // finally fires no failure event.
                if (isCanceled) return;
                if (controller == null)
                {
                    if (AccountPolling.logger.IsErrorEnabled)
                    {
                        AccountPolling.logger.Error("PollingManager.StartPollingAccounts(). Cannot get account controller.");
                    }
                    // A missing controller and a failed unlock give the same UNEXPECTED_RESPONSE
                    // reason.
                    apResult.Result = false;
                    apResult.Reason = AccountUtilites.GetLocalized("UNEXPECTED_RESPONSE");
                    return; //cannot get controller
                }
                if (isCanceled) return;
                if (!Unlock(ah.ConnInfo, controller))
                {
                    if (AccountPolling.logger.IsErrorEnabled)
                    {
                        AccountPolling.logger.Error("PollingManager.StartPollingAccounts(). Cannot get account controller.");
                    }
                    apResult.Result = false;
                    apResult.Reason = AccountUtilites.GetLocalized("UNEXPECTED_RESPONSE");

                    return; //cannot get Lock securety
                }
                // Security is unlocked at this point, so this cancel exit relocks the device
                // before it returns.
                if (isCanceled)
                {
                    try { controller.LockSecurity(); } catch { }
                    return;
                }
                // Unlike StartPollingAccount, missing settings end this run. The exception thrown
                // below is caught by the outer catch, which reports UNEXPECTED_RESPONSE for the
                // whole request.
                var isTotal = false;
                var accountingSettings = controller.GetDeviceAccountSettings();
                if (accountingSettings != null)
                {
                    isTotal = accountingSettings.BalancePattern == Account.Controllers.AccountController.ValueObjects.balancePatterns.Total;
                }
                else
                {
                    throw new Exception("UNEXPECTED_RESPONSE");
                }

                var model = controller.GetModelInfo();
                // One shared entry collects the rows of every account that is read successfully.
                // Failed accounts add nothing, and the entry is written once after the loop.
                var entry = new ObjectE(deviceId);
                AccountPollingResult accountResult = null;
                // Each account is read and reported on its own. A failure of one account is caught
                // inside the loop, so the remaining accounts are still read.
                foreach (string accountId in accountIds)
                {
                    try
                    {
                        // A cancel stops the loop before the next account is read. Once isCanceled
                        // is set, the write below is skipped, so the accounts read so far are not
                        // stored.
                        if (isCanceled) break;
                        accountResult = new AccountPollingResult();
                        accountResult.DeviceID = deviceId;
                        accountResult.AccountID = accountId;
                        accountResult.Result = true;
                        // A null account means the ID was not found on the device. Throwing here
                        // sends it to the per-account catch, which marks only this account as
                        // failed.
                        var value = controller.GetAccount(accountId);
                        if (value == null)
                        {//no found account in device

                            throw new Exception("UNEXPECTED_RESPONSE");
                        }
                        this.SaveAccount(entry, value, isTotal, model);
                    }
                    catch (Exception exp)
                    {
                        AccountPolling.logger.Error("PollingManager.StartPollingAccounts().", exp);
                        accountResult.Result = false;
                        // For an AccountControllerException the exception message itself is used
                        // as the localization key, so the controller's error reaches the user as
                        // localized text. Any other exception gives the generic
                        // UNEXPECTED_RESPONSE.
                        if (exp is Fenvevo.Account.Controllers.AccountController.Exceptions.AccountControllerException)
                        {
                            accountResult.Reason = AccountUtilites.GetLocalized(exp.Message);
                        }
                        else
                        {
                            accountResult.Reason = AccountUtilites.GetLocalized("UNEXPECTED_RESPONSE");
                        }
                        AccountUtilites.Logger.DebugFormat("StartPollingAccounts(): Can't get account {0} for deviceID {1}:", accountId, deviceId);
                    }
                    finally
                    {
                        // After each account is read, whether it succeeded or failed, this finally
                        // fires a REFRESH_ACCOUNT_RESULT event carrying that account's result.
                        GlobalEventArgs args = new GlobalEventArgs("REFRESH_ACCOUNT_RESULT");
                        args["REFRESH_ACCOUNT_RESULT"] = accountResult;
                        EventManagerFactory.GetEventManager().FireEvent("REFRESH_ACCOUNT_RESULT", this, args);
                    }
                }

                // Relocking happens once, after all accounts are read and before the write. A
                // relock failure is ignored.
                try
                {
                    controller.LockSecurity();

                }
                catch { }
                // The cancel check comes after relocking, so a cancel during the last account
                // still leaves the device relocked but skips the write.
                if (isCanceled) return;

                // Nothing is written when no account was saved, for example when every ID failed
                // or the ID list was empty. Otherwise all saved accounts go to the database in one
                // call.
                if (entry.InnerObjects != null && entry.InnerObjects.Count > 0)
                {
                    AccountInfoMemoryDB.InsertUpdateAccountingEntry(deviceId, entry, true);
                }
            }
            catch (Exception exp)
            {
                // The reason starts as UNEXPECTED_RESPONSE. It is replaced for the two
                // connection-level exception types, which also mark the result as a timeout.
                apResult.Reason = AccountUtilites.GetLocalized("UNEXPECTED_RESPONSE");
                if (exp is DeviceControllerTimeoutException || exp is ConnectException)
                {
                    apResult.IsTimeout = true;
                    apResult.Reason = AccountUtilites.GetLocalized("deviceStatusErrorConnectionFailed");
                }
                apResult.Result = false;
                if (AccountPolling.logger.IsErrorEnabled)
                {
                    AccountPolling.logger.Error("PollingManager.StartPollingAccounts().", exp);
                }
            }
            finally
            {
                // The cancel handler is removed on every exit. Only a failed overall result is
                // broadcast. On success Progress is set to 100 but no event is fired for apResult,
                // and each account has already reported its own result.
                eventManager.RemoveHandler(ACCOUNT_POLLING_DEVICE_CANCEL, geh);
                if (apResult.Result)
                {
                    apResult.Progress = 100;
                }
                else
                {
                    GlobalEventArgs args = new GlobalEventArgs("REFRESH_ACCOUNT_RESULT");
                    args["REFRESH_ACCOUNT_RESULT"] = apResult;
                    EventManagerFactory.GetEventManager().FireEvent("REFRESH_ACCOUNT_RESULT", this, args);
                }
            }
        }

        /// <summary>
        /// Suspends the specified device identifier list.
        /// </summary>
        /// <param name="deviceIdList">The device identifier list.</param>
        public void Suspend(IEnumerable<string> deviceIdList)
        {
            // Job names in the scheduler group named default are narrowed to those belonging to
            // the given devices. The matching rules are the ones in
            // SchedulerManagerUtility.GetJobNamesFor.
            List<string> jobNameList = SchedulerManagerUtility.GetJobNamesFor(SchedulerManagerUtility.GetJobNames("default"), deviceIdList);
            IScheduler iScheduler = SchedulerManagerFactory.GetSchedulerManager().GetDefaultScheduler();
            foreach (string str in jobNameList)
            {
                // PauseJob returns a task. Waiting on it here makes each pause finish before the
                // next one starts and before Suspend returns.
                iScheduler.PauseJob(new JobKey(str, "default")).GetAwaiter().GetResult();
            }
        }

        /// <summary>
        /// Suspends all.
        /// </summary>
        public void SuspendAll()
        {
            IScheduler iScheduler = SchedulerManagerFactory.GetSchedulerManager().GetDefaultScheduler();
            // Pauses every job in the default scheduler, not only the jobs of the given devices.
            iScheduler.PauseAll();
        }

        /// <summary>
        /// Resumes the specified device identifier.
        /// </summary>
        /// <param name="deviceId">The device identifier.</param>
        /// <param name="pollingId">The polling identifier.</param>
        public void Resume(string deviceId, string pollingId)
        {
            IScheduler iScheduler = SchedulerManagerFactory.GetSchedulerManager().GetDefaultScheduler();
            // Every job in the default group whose name contains deviceId anywhere is resumed.
            // Suspend uses GetJobNamesFor to pick jobs, but this method uses a plain substring
            // test.
            string[] jobNames = SchedulerManagerUtility.GetJobNames("default").ToArray();
            if (jobNames != null)
            {
                foreach (string jobName in jobNames)
                {
                    if (jobName.Contains(deviceId))
                    {
                        // Each resume is waited on before the next job name is checked.
                        iScheduler.ResumeJob(new JobKey(jobName, "default")).GetAwaiter().GetResult();
                    }
                }
            }
        }

        /// <summary>
        /// Resumes all.
        /// </summary>
        public void ResumeAll()
        {
            IScheduler iScheduler = SchedulerManagerFactory.GetSchedulerManager().GetDefaultScheduler();
            // Resumes every paused job in the default scheduler, including jobs paused through
            // Suspend for particular devices.
            iScheduler.ResumeAll();
        }

        /// <summary>
        /// Gets the default account polling record.
        /// </summary>
        /// <returns>AccountPollingRecord.</returns>
        public AccountPollingRecord GetDefaulAccountPollingRecord()
        {
            // sett starts with the defaults of a new AccountPollingRecord, and values found in the
            // stored settings overwrite them one at a time below.
            var sett = new AccountPollingRecord();
            try
            {
                // Settings are stored as a nested pair: a POLLING_SETTINGS group in
                // PropertyService that holds an ACCOUNT_POLLING group, the same layout
                // SetDefaulAccountPollingRecord writes. If either group is missing, a new default
                // record is returned.
                Properties p = PropertyService.Get<Properties>(WORKSPACE_POLLING_SETTINGS, null);
                if (p == null) return new AccountPollingRecord();
                Properties ps = p.Get<Properties>(ACCOUNT_POLLING_DEFAULT, null);
                if (ps == null) return new AccountPollingRecord();
                // Each field is read in its own try, so an unreadable value keeps its default
                // while the rest still load. The defaults here are Mode Daily, MonthDay 1, Weekday
                // 0, Enable true and WarningLevel 1; Time keeps the value of a new record.
                try { sett.Mode = (AccountPollingRecord.AccountPollingMode)ps.Get("Mode", (int)AccountPollingRecord.AccountPollingMode.Daily); } catch { }
                try { sett.MonthDay = ps.Get("MonthDay", 1); } catch { }
                try { sett.Weekday = (AccountPollingRecord.Weekdays)ps.Get("Weekday", 0); } catch { }
                // Time is stored as a tick count and rebuilt with new DateTime(ticks). The
                // fallback is the ticks of the new record's own Time, so a missing key leaves Time
                // unchanged.
                try { sett.Time = new DateTime(ps.Get("Time", sett.Time.Ticks)); } catch { }
                try { sett.Enable = ps.Get("Enable", true); } catch { }
                try { sett.WarningLevel = (AccountPollingRecord.WarningLevels)ps.Get("WarningLevel", 1); } catch { }
            }
            catch (Exception exp)
            {
                // Any other failure is logged, and the partly loaded record is still returned, so
                // callers always get a non-null record.
                logger.Error("AccountPollingManager.GetDefaulAccountPollingRecord.Exception.Message: " + exp.Message);
                logger.Error("AccountPollingManager.GetDefaulAccountPollingRecord.Exception.StackTrace: " + exp.StackTrace);
            }
            return sett;
        }

        /// <summary>
        /// Sets the defaul account polling record.
        /// </summary>
        /// <param name="record">The record.</param>
        public void SetDefaulAccountPollingRecord(AccountPollingRecord record)
        {
            try
            {
                // A null record is ignored without logging.
                if (record == null) return;
                // Existing groups are read back, so other keys stored in them are kept. A group
                // that is missing, or that is not a Properties object, is replaced by an empty
                // one.
                Properties p = PropertyService.Get(WORKSPACE_POLLING_SETTINGS, new Properties()) as Properties;
                if (p == null) p = new Properties();
                Properties ps = p.Get(ACCOUNT_POLLING_DEFAULT, new Properties()) as Properties;
                if (ps == null) ps = new Properties();
                // Enums are stored as ints and Time as its Ticks, which matches the casts and the
                // new DateTime(ticks) in GetDefaulAccountPollingRecord.
                ps.Set("Mode", (int)record.Mode);
                ps.Set("MonthDay", record.MonthDay);
                ps.Set("Weekday", (int)record.Weekday);
                ps.Set("Time", record.Time.Ticks);
                ps.Set("Enable", record.Enable);
                ps.Set("WarningLevel", (int)record.WarningLevel);
                // The inner group is set back into the outer group, and the outer group into
                // PropertyService, so a newly created group is saved as well.
                p.Set(ACCOUNT_POLLING_DEFAULT, ps);
                PropertyService.Set(WORKSPACE_POLLING_SETTINGS, p);
            }
            catch (Exception exp)
            {
                logger.Error("AccountPollingManager.SetDefaulAccountPollingRecord.Exception.Message: " + exp.Message);
                logger.Error("AccountPollingManager.SetDefaulAccountPollingRecord.Exception.StackTrace: " + exp.StackTrace);
            }
        }

        /// <summary>
        /// Sets the account polling record.
        /// </summary>
        /// <param name="record">The record.</param>
        public void SetAccountPollingRecord(AccountPollingRecord record)
        {
            // The record is stored first, and the schedule is then updated from the same record.
            // An exception from the store also stops the schedule update, because nothing here
            // catches it.
            Fenvevo.Account.Services.AccountInfoPolling.Data.AccountPollingConnectionDB.SetPollingReccord(record);
            Fenvevo.Account.Services.AccountInfoPolling.AccountPolling.UpdateSchedule(record);
        }

        /// <summary>
        /// Gets the account polling record.
        /// </summary>
        /// <param name="deviceID">The device ID.</param>
        /// <returns>AccountPollingRecord.</returns>
        public AccountPollingRecord GetAccountPollingRecord(string deviceID)
        {
            // Reads the per-device record from AccountPollingConnectionDB, not the PropertyService
            // defaults used by GetDefaulAccountPollingRecord.
            return Fenvevo.Account.Services.AccountInfoPolling.Data.AccountPollingConnectionDB.GetPollingRecord(deviceID);
        }

        /// <summary>
        /// Gets the account polling records.
        /// </summary>
        /// <returns>List&lt;AccountPollingRecord&gt;.</returns>
        public List<AccountPollingRecord> GetAccountPollingRecords()
        {
            return Fenvevo.Account.Services.AccountInfoPolling.Data.AccountPollingConnectionDB.GetPollingRecords();            
        }

        /// <summary>
        /// Deletes the account polling record.
        /// </summary>
        /// <param name="deviceID">The device ID.</param>
        public void DeleteAccountPollingRecord(string deviceID)
        {
            // Removes only the stored record; this method does not change any scheduler job.
            Fenvevo.Account.Services.AccountInfoPolling.Data.AccountPollingConnectionDB.DeletePollingReccord(deviceID);
        }
        #endregion Public members

        #region Private metods

        /// <summary>
        /// Handles the thread pool callback.
        /// </summary>
        /// <param name="deviceID">The device ID.</param>
        /// <param name="properties">The properties.</param>
        /// <returns>System.Object.</returns>
        private object DoPolling(string deviceID, AccountPolling.AccountPollingProperties properties)
        {
            AccountUtilites.Logger.Debug($"DoPolling(): Account polling started: device ID = {deviceID}");

            // accountPollingResult starts as success. It carries the outcome, reason, timeout flag
            // and progress to PollingExecutiveContext.Finishid and to the progress events.
            var accountPollingResult = new AccountPollingResult();
            accountPollingResult.DeviceID = deviceID;
            accountPollingResult.Result = true;
            bool isCanceled = false;

            IEventManager eventManager = EventManagerFactory.GetEventManager();
            // Besides setting isCanceled, the handler fires ACCOUNT_CONTROLLER_CANCLE_EVENT with
            // the device ID under device_id, which passes the cancel on to that event's listeners.
            // This method reads the flag only between its own steps.
            GlobalEventHandler geh = (sender, gea) =>
            {
                string canceled_deviceID = gea[ACCOUNT_POLLING_DEVICE_CANCEL] as string;
                if (canceled_deviceID != null && canceled_deviceID.Equals(deviceID))
                {
                    isCanceled = true;
                    AccountUtilites.Logger.Debug($"DoPolling(): Polling has canceled. Device ID: {deviceID}");

                    var canceleEvent = new GlobalEventArgs("ACCOUNT_CONTROLLER_CANCLE_EVENT");
                    canceleEvent["device_id"] = deviceID;
                    EventManagerFactory.GetEventManager().FireEvent("ACCOUNT_CONTROLLER_CANCLE_EVENT", this, canceleEvent);
                }
            };
            eventManager.AddHandler(ACCOUNT_POLLING_DEVICE_CANCEL, geh);

            //Retrieve data via DevicePolling
            /////////////////////////////////////////////////////////////////////////////////
            if ((properties & AccountPolling.AccountPollingProperties.DevicePolling) != 0)
            {
                try
                {
                    Manager.Refresh(deviceID, ACCOUNT_POLLING_ID);

                    // The status read back after the refresh is upper-cased before the comparison,
                    // so mixed-case values also match. The raw value is used as the localization
                    // key inserted into the deviceStatusError text.
                    string status = DeviceInfoMemoryDB.GetPropertyByColumnName(deviceID, "DEVICE_STATUS").ToString();
                    if (status.ToUpper() == STATUS_NOT_CONNECTED || status.ToUpper() == STATUS_UPGRADING || status.ToUpper() == STATUS_CONFIGURING)
                    {
                        accountPollingResult.Result = false;
                        accountPollingResult.Reason = String.Format(AccountUtilites.GetLocalized("deviceStatusError"), AccountUtilites.GetLocalized(status));
                        if (status.ToUpper() == STATUS_NOT_CONNECTED)
                        {
                            accountPollingResult.IsTimeout = true;
                        }
                    }
                }
                catch (Exception exp)
                {
                    // Any exception in this stage, including one raised while reading the status,
                    // is logged at debug level and reported as UNEXPECTED_RESPONSE.
                    logger.Debug($"AccountInfoPolling.PollingManager.DoPolling({deviceID}, {ACCOUNT_POLLING_ID}): Exception caught.", exp);
                    accountPollingResult.Result = false;
                    accountPollingResult.Reason = AccountUtilites.GetLocalized("UNEXPECTED_RESPONSE");
                }
                // This early exit comes before the try whose finally normally reports the result.
                // It therefore removes the cancel handler and calls Finishid itself, so that the
                // handler is not left registered and a result is still reported.
                if (!accountPollingResult.Result)
                {
                    eventManager.RemoveHandler(ACCOUNT_POLLING_DEVICE_CANCEL, geh);
                    PollingExecutiveContext.Instance.Finishid(accountPollingResult, properties);
                    return null;
                }
            }

            //Retrieve data via WSDL
            /////////////////////////////////////////////////////////////////////////////////
            AccessHandle accessHandle = null;
            try
            {
                // Stage two runs only when AccountList or DeviceAccountingSettings is requested.
                // The check is inside the try, so even this early return passes through the
                // finally, which reports success with Progress 100.
                if (((properties & AccountPolling.AccountPollingProperties.AccountList)
                    | (properties & AccountPolling.AccountPollingProperties.DeviceAccountingSettings)) == 0)
                {
                    return null;
                }

                // The access handle supplies the connection info used for logging and for
                // GetController and Unlock. The connection info is passed through LogProtector
                // before it is logged.
                accessHandle = DeviceConnection.Instance.RequestAccess(deviceID, AccessMode.Read);
                AccountUtilites.Logger.Debug($"DoPolling(): accessHandle.ConnInfo = {LogProtector.Protect(accessHandle.ConnInfo.ToString())}");

                // Logs in at UsrAcLogin for both levels before the controller is created. A
                // non-null message means the login failed, and that message is both returned and
                // used as the reason.
                string errMessage = LoginWithoutAuthDialog(deviceID, LoginController.LoginLevel.UsrAcLogin, LoginController.LoginLevel.UsrAcLogin);
                if (null != errMessage)
                {
                    accountPollingResult.Result = false;
                    accountPollingResult.Reason = errMessage;

                    if (AccountPolling.logger.IsErrorEnabled)
                    {
                        AccountPolling.logger.Error("PollingManager.DoPolling().AuthenticationError");
                    }
                    return errMessage;
                }
                IAccountController controller = this.GetController(accessHandle);
                // Security has not been unlocked yet, so a cancel here just returns without
                // relocking, and the finally still reports the current result.
                if (isCanceled) return null;

                if (controller != null)
                {
                    if (isCanceled) return null;
                    // Everything in this branch runs with security unlocked. The relock after the
                    // branch runs on the normal path, and each cancel exit inside the branch
                    // relocks on its own before returning.
                    if (Unlock(accessHandle.ConnInfo, controller))
                    {                        
                        var controllerModel = controller.GetModelInfo();
                        bool isTotal = false;                        
                        // deviceEntry is the root of the tree written at the end. Settings fields
                        // go into its Properties, while the media rows and each account's counter
                        // and restriction rows go into its InnerObjects.
                        ObjectE deviceEntry = new ObjectE(deviceID);

                        try
                        {
                            if (isCanceled)
                            {
                                try { controller.LockSecurity(); } catch { }
                                return null;
                            }
                            ObjectE mediaEntry;
                            // Here isMfp is true only for an SF-generation MFP, while
                            // SaveAccount uses IsMFP alone.
                            var isMfp = controllerModel.DeviceGeneration == Account.Controllers.AccountController.ModelHandling.AccountModel.DeviceGenerations.SF && controllerModel.IsMFP;
                            // Missing settings end the settings stage through the catch below and
                            // leave isTotal false. The account list stage still runs, but with
                            // Result false nothing is written at the end.
                            var accountingSettings = controller.GetDeviceAccountSettings();
                            if (accountingSettings == null)
                            {
                                throw new Exception("UNEXPECTED_RESPONSE");
                            }
                            isTotal = accountingSettings.BalancePattern == Account.Controllers.AccountController.ValueObjects.balancePatterns.Total;

                            // Device-wide accounting settings are copied into deviceEntry only
                            // when DeviceAccountingSettings is requested. Otherwise deviceEntry
                            // carries only the account rows.
                            if ((properties & AccountPolling.AccountPollingProperties.DeviceAccountingSettings) != 0)
                            {
                                try
                                {
                                    logger.DebugFormat("AccountInfoPolling.PollingManager.DoPolling. Start save device accounting settings for {0} to database.", accessHandle.ConnInfo.ModelName);
                                    AccountUtilites.AddLogForAccountsDeviceValue(accountingSettings);
                                    // Settings are stored under fixed column names, and enum
                                    // values are stored as their ints.
                                    deviceEntry.Properties.Add("NUMBER_ACCOUNTS", accountingSettings.AccountsNum);
                                    deviceEntry.Properties.Add("LIMIT_COUNTER_UNIT", accountingSettings.CountLimit_Base);  //BalanceLimitsValue Restrictions
                                    deviceEntry.Properties.Add("LIMITCOUNTER_MAX", accountingSettings.CountLimit_Max);  //BalanceLimitsValue Restrictions
                                    deviceEntry.Properties.Add("ACCOUNT_MODE_MAIN", (int)accountingSettings.AccountModeMain);
                                    deviceEntry.Properties.Add("ACCOUNT_MODE", (int)accountingSettings.AccountMode);

                                    deviceEntry.Properties.Add("MANAGEMENT_TYPE", (int)accountingSettings.ManagementType);
                                    // ERROR_REPORT and LIMIT_REPORT are stored as 1 for on, 0 for
                                    // off and -1 for an unknown setting. For Illegal_ON_Exceed_OFF,
                                    // LIMIT_REPORT is 1 on an SF MFP and 0 otherwise;
                                    // Illegal_OFF_Exceed_ON gives the reverse.
                                    switch (accountingSettings.ErrorReport)
                                    {
                                        case Account.Controllers.AccountController.ValueObjects.errorReports.Illegal_OFF_Exceed_OFF:
                                            deviceEntry.Properties.Add("ERROR_REPORT", 0);
                                            deviceEntry.Properties.Add("LIMIT_REPORT", 0);
                                            break;
                                        case Account.Controllers.AccountController.ValueObjects.errorReports.Illegal_ON_Exceed_OFF:
                                            deviceEntry.Properties.Add("ERROR_REPORT", 1);
                                            deviceEntry.Properties.Add("LIMIT_REPORT", isMfp ? 1 : 0);
                                            break;
                                        case Account.Controllers.AccountController.ValueObjects.errorReports.Illegal_OFF_Exceed_ON:
                                            deviceEntry.Properties.Add("ERROR_REPORT", 0);
                                            deviceEntry.Properties.Add("LIMIT_REPORT", isMfp ? 0 : 1);
                                            break;
                                        case Account.Controllers.AccountController.ValueObjects.errorReports.Illegal_ON_Exceed_ON:
                                            deviceEntry.Properties.Add("ERROR_REPORT", 1);
                                            deviceEntry.Properties.Add("LIMIT_REPORT", 1);
                                            break;
                                        default:
                                            deviceEntry.Properties.Add("LIMIT_REPORT", -1);
                                            deviceEntry.Properties.Add("ERROR_REPORT", -1);
                                            break;
                                    }
                                    // JOB_LIMMIT is 0, 1 or 2 for Exceeded OFF, Subsequently and
                                    // Immediately. JOB_ERROR is 1 for every Illegal_ON value; for
                                    // Illegal_OFF values it is 1 only when isMfp is true. An
                                    // unknown value stores -1 in both.
                                    switch (accountingSettings.ErrorCancel)
                                    {
                                        case Account.Controllers.AccountController.ValueObjects.errorCancels.Illegal_OFF_Exceeded_OFF:
                                            deviceEntry.Properties.Add("JOB_ERROR", isMfp ? 1 : 0);
                                            deviceEntry.Properties.Add("JOB_LIMMIT", 0);
                                            break;
                                        case Account.Controllers.AccountController.ValueObjects.errorCancels.Illegal_ON_Exceeded_OFF_MFPAlert:
                                            deviceEntry.Properties.Add("JOB_ERROR", 1);
                                            deviceEntry.Properties.Add("JOB_LIMMIT", 0);
                                            break;
                                        case Account.Controllers.AccountController.ValueObjects.errorCancels.Illegal_OFF_Exceeded_Subsequently:
                                            deviceEntry.Properties.Add("JOB_ERROR", isMfp ? 1 : 0);
                                            deviceEntry.Properties.Add("JOB_LIMMIT", 1);
                                            break;
                                        case Account.Controllers.AccountController.ValueObjects.errorCancels.Illegal_ON_Exceeded_Subsequently:
                                            deviceEntry.Properties.Add("JOB_ERROR", 1);
                                            deviceEntry.Properties.Add("JOB_LIMMIT", 1);
                                            break;
                                        case Account.Controllers.AccountController.ValueObjects.errorCancels.Illegal_OFF_Exceeded_Immediately:
                                            deviceEntry.Properties.Add("JOB_ERROR", isMfp ? 1 : 0);
                                            deviceEntry.Properties.Add("JOB_LIMMIT", 2);
                                            break;
                                        case Account.Controllers.AccountController.ValueObjects.errorCancels.Illegal_ON_Exceeded_Immediately:
                                            deviceEntry.Properties.Add("JOB_ERROR", 1);
                                            deviceEntry.Properties.Add("JOB_LIMMIT", 2);
                                            break;
                                        default:
                                            deviceEntry.Properties.Add("JOB_ERROR", -1);
                                            deviceEntry.Properties.Add("JOB_LIMMIT", -1);
                                            break;
                                    }
                                    deviceEntry.Properties.Add("PRINT_PERMITTION", (int)accountingSettings.PrintPermittion);
                                    deviceEntry.Properties.Add("COPY_COUNTER", (int)accountingSettings.BalancePattern);

                                    // ACC_MEDIA rows pair MediaSize[i] with MediaType[i] under the
                                    // 1-based ID i + 1. The loop stops at the first null size, so
                                    // for sizes [A, B, null, D] only IDs 1 and 2 are stored.
                                    if (accountingSettings.MediaSize != null && accountingSettings.MediaType != null)
                                    {
                                        for (int i = 0; i < accountingSettings.MediaSize.Count; i++)
                                        {
                                            if (accountingSettings.MediaSize[i] == null)
                                            {
                                                break;
                                            }
                                            mediaEntry = new ObjectE(deviceID, (i + 1).ToString());
                                            mediaEntry.Properties.Add("MEDIA_ID", (i + 1).ToString());
                                            var size = accountingSettings.MediaSize[i];
                                            mediaEntry.Properties.Add("PAPER_SIZE", size);
                                            var type = accountingSettings.MediaType[i];
                                            mediaEntry.Properties.Add("MEDIA_TYPE", type);
                                            mediaEntry.TableName = "ACC_MEDIA";
                                            deviceEntry.InnerObjects.Add(mediaEntry);
                                        }
                                    }

                                    // The stored media list is removed just before the
                                    // replacement ACC_MEDIA_LIST rows are written with
                                    // deviceEntry at the end, under the same success and cancel
                                    // conditions as the accounts.
                                    if (accountingSettings.MediaSizeList != null)
                                    {
                                        for (int i = 0; i < accountingSettings.MediaSizeList.Count; i++)
                                        {
                                            // Names in MediaSizeList get media type codes from 100
                                            // upward in list order, so the third entry is stored
                                            // as 102.
                                            mediaEntry = new ObjectE(deviceID, 100 + i, accountingSettings.MediaSizeList[i]);
                                            mediaEntry.Properties.Add("MEDIA_TYPE", 100 + i);
                                            mediaEntry.Properties.Add("MEDIA_NAME", accountingSettings.MediaSizeList[i]);
                                            mediaEntry.TableName = "ACC_MEDIA_LIST";
                                            deviceEntry.InnerObjects.Add(mediaEntry);
                                        }
                                    }

                                    if (accountingSettings.MediaTypeList != null)
                                    {
                                        // addIndex counts the skipped entries, which keeps the
                                        // codes from 200 consecutive. With Japan_Metric set,
                                        // [Plain, Rough, Thick] is stored as Plain 200 and Thick
                                        // 201; without it, Thick is 202. The name is upper-cased
                                        // first, so Rough is skipped in any casing.
                                        var addIndex = 0;
                                        for (int i = 0; i < accountingSettings.MediaTypeList.Count; i++)
                                        {
                                            if (accountingSettings.MediaTypeList[i].ToUpper() == "ROUGH" && accountingSettings.Japan_Metric)
                                            {
                                                addIndex +=1;
                                                continue;
                                            }
                                            else{
                                                mediaEntry = new ObjectE(deviceID, 200 + i - addIndex, accountingSettings.MediaTypeList[i]);
                                                mediaEntry.Properties.Add("MEDIA_TYPE", 200 + i - addIndex);
                                                mediaEntry.Properties.Add("MEDIA_NAME", accountingSettings.MediaTypeList[i]);
                                                mediaEntry.TableName = "ACC_MEDIA_LIST";
                                                deviceEntry.InnerObjects.Add(mediaEntry); 
                                            }
                                        }
                                    }

                                    // The table name is set after all rows are added, and
                                    // SaveAccount sets the same name on this entry.
                                    deviceEntry.TableName = "ACC_DEVICE";
                                    logger.DebugFormat("AccountInfoPolling.PollingManager.DoPolling. End save device accounting settings for {0} to database.", accessHandle.ConnInfo.ModelName);
                                }
                                catch (Exception exp)
                                {
                                    if (AccountPolling.logger.IsErrorEnabled)
                                    {
                                        AccountPolling.logger.Error("PollingManager.DoPolling().", exp);
                                    }
                                    throw new Exception("UNEXPECTED_RESPONSE");
                                }

                            }
                        }
                        catch (Exception exp)
                        {
                            // A failure in the settings stage is recorded, but control continues
                            // to the account stage below. The final write is then skipped because
                            // Result is false.
                            AccountPolling.logger.Error("PollingManager.DoPolling().", exp);
                            accountPollingResult.Result = false;
                            accountPollingResult.Reason = AccountUtilites.GetLocalized("UNEXPECTED_RESPONSE");
                        }
                        try
                        {
                            if (isCanceled)
                            {
                                try { controller.LockSecurity(); } catch { }
                                return null;
                            }
                            if ((properties & AccountPolling.AccountPollingProperties.AccountList) != 0)
                            {
                                // The total is one more than the device's account count. For
                                // example, a count of 9 gives 10, and with 4 accounts returned the
                                // progress is (4 / 10) * 100 = 40.
                                var totalAccountsCount = controller.GetAccountCount() + 1;
                                int returnedAccountCount = 0;
                                // While GetAccountList runs, the handler adds up the Count of each
                                // ACCOUNT_CONTROLLER_RESULT event for this device and fires a
                                // progress event each time. Progress is held at 99, so 100 is set
                                // only by the finally when the run succeeds.
                                GlobalEventHandler progressHandler = (senderE, e) =>
                                {
                                    AccountsControllerResult acResult = e["ACCOUNT_CONTROLLER_RESULT"] as AccountsControllerResult;
                                    if (acResult != null && !isCanceled && acResult.DeviceID.Equals(deviceID))
                                    {
                                        returnedAccountCount += acResult.Count;
                                        int progress = (int)(((double)returnedAccountCount / (double)totalAccountsCount) * 100);
                                        if (progress >= 100)
                                            progress = 99;
                                        accountPollingResult.Progress = progress;
                                        PollingExecutiveContext.Instance.FireProgressEvent(accountPollingResult);
                                    }
                                };
                                // The handler is removed in a finally so that it does not stay
                                // registered if GetAccountList throws.
                                eventManager.AddHandler("ACCOUNT_CONTROLLER_RESULT", progressHandler);
                                AccountsListValue accountList = null;
                                try
                                {
                                    accountList = controller.GetAccountList();
                                }
                                finally
                                {
                                    eventManager.RemoveHandler("ACCOUNT_CONTROLLER_RESULT", progressHandler);
                                }
                                // A null list is treated as a bad response and is handled by the
                                // catch below like any other failure in this stage.
                                if(accountList == null)
                                {
                                    throw new Exception("UNEXPECTED_RESPONSE");
                                }
                                if (isCanceled)
                                {
                                    try { controller.LockSecurity(); } catch { }
                                    return null;
                                }
                                // The stored accounts are read before any deletion, so
                                // DeleteAccounts can compare them with the device list.
                                var dataBaseAccounts = AccountInfoMemoryDB.GetDeviceAccountObject(deviceID, false, false).AccountsCounters;

                                AccountUtilites.Logger.Debug($"DoPolling(): Point ¹0 before write to DB. isCanceled: {isCanceled.ToString()}");
                                // The one-second pause between the two checkpoint logs is followed
                                // by another cancel check. A cancel that arrives during the pause
                                // therefore still stops the run before any stored account is
                                // deleted.
                                Thread.Sleep(TimeSpan.FromSeconds(1));
                                AccountUtilites.Logger.Debug($"DoPolling(): Point ¹1 before write to DB. isCanceled: {isCanceled.ToString()}");

                                if (isCanceled)
                                {
                                    try { controller.LockSecurity(); } catch { }
                                    return null;
                                }
                                // Stored accounts that are missing from the device list are
                                // deleted at once, before the new values are saved. This deletion
                                // stands even if the run is cancelled or fails afterwards.
                                DeleteAccounts(deviceID, accountList, dataBaseAccounts);

                                // Each account's rows are added to deviceEntry, and nothing is
                                // written until this stage ends. A cancel during the loop relocks
                                // the device and drops every row collected so far.
                                foreach (AccountsValue value in accountList)
                                {
                                    if (isCanceled)
                                    {
                                        try { controller.LockSecurity(); } catch { }
                                        return null;
                                    }
                                    this.SaveAccount(deviceEntry, value, isTotal, controllerModel);
                                }
                            }
                        }
                        catch (Exception exp)
                        {
                            AccountPolling.logger.Error("PollingManager.DoPolling().", exp);
                            accountPollingResult.Result = false;
                            // As in StartPollingAccounts, the message of an
                            // AccountControllerException is used as the localization key.
                            if (exp is Fenvevo.Account.Controllers.AccountController.Exceptions.AccountControllerException)
                            {
                                accountPollingResult.Reason = AccountUtilites.GetLocalized(exp.Message);
                            }
                            else
                            {
                                accountPollingResult.Reason = AccountUtilites.GetLocalized("UNEXPECTED_RESPONSE");
                            }
                        }

                        AccountUtilites.Logger.Debug($"DoPolling(): Point ¹2 before write to DB. isCanceled: {isCanceled.ToString()}");

                        // The write is timed only for the debug log.
                        DateTime start = System.DateTime.Now;
                        // A failure in either stage above leaves Result false and skips this
                        // write. No data read in this run is then stored, apart from the deletions
                        // already made by DeleteAccounts.
                        if (!isCanceled && accountPollingResult.Result)
                        {
                            if ((properties & AccountPolling.AccountPollingProperties.DeviceAccountingSettings) != 0)
                            {
                                AccountInfoMemoryDB.DeleteDeviceMediaList(deviceID);
                            }
                            AccountInfoMemoryDB.InsertUpdateAccountingEntry(deviceID, deviceEntry, true);
                        }
                        // A DateTime built from the elapsed ticks is logged by its minute, second
                        // and millisecond parts only. An elapsed time of 1.25 seconds logs as
                        // 0:1:250, and whole hours are dropped.
                        var end = new DateTime(System.DateTime.Now.Ticks - start.Ticks);
                        logger.Debug(string.Format("PollingManager.DoPolling: Save to DB time {0}:{1}:{2}", end.Minute, end.Second, end.Millisecond));
                    }
                    else
                    {
                        if (AccountPolling.logger.IsErrorEnabled)
                        {
                            AccountPolling.logger.Error("PollingManager.DoPolling(). Cannot Unlock account table.");
                        }
                        accountPollingResult.Result = false;
                        accountPollingResult.Reason = AccountUtilites.GetLocalized("UNEXPECTED_RESPONSE");
                        // A failed unlock returns a message and the finally reports the failed
                        // result. No relock is tried because security was never unlocked.
                        return "PollingManager.HandleThreadPoolCallback(). Cannot Unlock account table.";
                    }
                    try
                    {
                        // On the normal path the device is relocked after both stages, whether
                        // they succeeded or not. A relock failure is ignored and does not change
                        // the result.
                        controller.LockSecurity();
                    }
                    catch { }
                }
                else
                {
                    if (AccountPolling.logger.IsErrorEnabled)
                    {
                        AccountPolling.logger.Error("PollingManager.DoPolling(). Cannot get account controller.");
                    }
                    accountPollingResult.Result = false;
                    accountPollingResult.Reason = AccountUtilites.GetLocalized("UNEXPECTED_RESPONSE");
                    // Without a controller there is nothing to unlock. The message is returned,
                    // and the finally reports UNEXPECTED_RESPONSE.
                    return "PollingManager.DoPolling(). Cannot get account controller.";
                }

            }
            catch (Exception exp)
            {
                // Exceptions that no stage catches, such as those from RequestAccess or
                // GetController, end up here. Connection timeouts and connect failures are marked
                // with IsTimeout and given a connection-failed reason.
                accountPollingResult.Reason = AccountUtilites.GetLocalized("UNEXPECTED_RESPONSE");
                if (exp is DeviceControllerTimeoutException || exp is ConnectException)
                {
                    accountPollingResult.IsTimeout = true;
                    accountPollingResult.Reason = AccountUtilites.GetLocalized("deviceStatusErrorConnectionFailed");
                }
                accountPollingResult.Result = false;
                if (AccountPolling.logger.IsErrorEnabled)
                {
                    AccountPolling.logger.Error("PollingManager.DoPolling().", exp);
                }
                return exp.Message;
            }
            finally
            {
                // Runs on every exit of the try: the cancel handler is removed and Finishid
                // receives the result. Progress becomes 100 only on success, so a failed run keeps
                // its last progress value.
                eventManager.RemoveHandler(ACCOUNT_POLLING_DEVICE_CANCEL, geh);
                if (accountPollingResult.Result)
                {
                    accountPollingResult.Progress = 100;
                }
                PollingExecutiveContext.Instance.Finishid(accountPollingResult, properties);
            }
            return null;
        }

        /// <summary>
        /// Gets the counter status.
        /// </summary>
        /// <param name="counter">The counter.</param>
        /// <param name="counterLimit">The limit.</param>
        /// <param name="restriction">The restriction.</param>
        /// <param name="warningLevel">The warning level.</param>
        /// <returns>System.Int32.</returns>
        private int GetCounterStatus(int counter, int counterLimit, Account.Controllers.AccountController.ValueObjects.balanceLimits restriction, decimal warningLevel)
        {
            // Only a CounterLimit restriction is checked, and any other restriction gives No. Over
            // is tested before Warn, so a counter at or past the limit is never reported as Warn.
            // For counterLimit 1000 and warningLevel 0.8 the warn threshold is floor(800) = 800,
            // so 799 is OK, 850 is Warn and 1000 is Over.
            if (restriction == Account.Controllers.AccountController.ValueObjects.balanceLimits.CounterLimit)
            {
                if (counter >= counterLimit) return (int)AccountDBStatus.Over;
                if (counter >= Math.Floor(counterLimit * warningLevel)) return (int)AccountDBStatus.Warn;
                return (int)AccountDBStatus.OK;
            }
            return (int)AccountDBStatus.No;
        }

        /// <summary>
        /// Gets the account status.
        /// </summary>
        /// <param name="deviceId">The device identifier.</param>
        /// <param name="account">The account.</param>
        /// <returns>System.Int32.</returns>
        public int GetAccountStatus(string deviceId, Account.Controllers.AccountController.ValueObjects.AccountsValue account)
        {
            // The status of each counter is merged into result with bitwise OR, starting from No.
            // SaveAccount stores the combined value and converts it with GetAccountStatusByInt.
            int result = (int)AccountDBStatus.No;

            // The warning level comes from the default settings in PropertyService, read again for
            // every account, not from the device's own polling record.
            var record = GetDefaulAccountPollingRecord();
            // Warning levels map to fractions of the limit: Warm60 gives 0.6, Warm80 gives 0.8, and
            // anything else 1.0. At 1.0 the warn threshold equals the limit, so only OK or Over
            // can result.
            decimal warningLevel = new decimal(1.0);
            if (record.WarningLevel == AccountPollingRecord.WarningLevels.Warm60)
            {
                warningLevel = new decimal(0.6);
            }
            else if (record.WarningLevel == AccountPollingRecord.WarningLevels.Warm80)
            {
                warningLevel = new decimal(0.8);
            }
            else
            {
                // This debug message is written for every level other than Warm60 and Warm80, and
                // those levels keep the 1.0 factor.
                logger.Debug("AccountInfoPolling.PollingManager.UpdateAccountStatus  (1)  Incorrect Warning Level for device deviceID = " + deviceId);
            }

            var accountsCounters = account.BalItemValue;
            var accountsLimits = account.BalLimitValue;

            // Unless both the balance items and the balance limits are present, the account keeps
            // status No. Each call passes the account's used count as the counter, the matching
            // BalItem value as the limit and the BalLim value as the restriction. The printer
            // color call uses BalItem_PrinterColor.
            if (accountsCounters != null && accountsLimits != null)
            {
                result |= GetCounterStatus(account.Count_PrinterTotal, accountsCounters.BalItem_PrinterTotal, accountsLimits.BalLim_PrinterTotal, warningLevel);
                result |= GetCounterStatus(account.Count_TotalPrint, accountsCounters.BalItem_TotalPrint, accountsLimits.BalLim_TotalPrint, warningLevel);
                result |= GetCounterStatus(account.Count_PrinterFullColor, accountsCounters.BalItem_PrinterColor, accountsLimits.BalLim_PrinterFullColor, warningLevel);
                result |= GetCounterStatus(account.Count_TotalFullColorPrint, accountsCounters.BalItem_TotalFullColorPrint, accountsLimits.BalLim_TotalFullColorPrint, warningLevel);
                result |= GetCounterStatus(account.Count_TotalMonoColorPrint, accountsCounters.BalItem_TotalMonoColorPrint, accountsLimits.BalLim_TotalMonoColorPrint, warningLevel);
                result |= GetCounterStatus(account.Count_CopyTotal, accountsCounters.BalItem_CopyTotal, accountsLimits.BalLim_CopyTotal, warningLevel);
                result |= GetCounterStatus(account.Count_CopyFullColor, accountsCounters.BalItem_CopyFullColor, accountsLimits.BalLim_CopyFullColor, warningLevel);
                result |= GetCounterStatus(account.Count_CopyMonoColor, accountsCounters.BalItem_CopyMonoColor, accountsLimits.BalLim_CopyMonoColor, warningLevel);
                result |= GetCounterStatus(account.Count_ScanTotal, accountsCounters.BalItem_ScanTotal, accountsLimits.BalLim_ScanTotal, warningLevel);
                result |= GetCounterStatus(account.Count_ScanOther, accountsCounters.BalItem_ScanOther, accountsLimits.BalLim_ScanOther, warningLevel);
                result |= GetCounterStatus(account.Count_FaxSend, accountsCounters.BalItem_FaxSend, accountsLimits.BalLim_FaxSend, warningLevel);
            }
            return result;
        }

        /// <summary>
        /// Deletes the accounts.
        /// </summary>
        /// <param name="deviceId">The device identifier.</param>
        /// <param name="existList">The exist list.</param>
        /// <param name="dataBaseAccounts">The data base accounts.</param>
        private void DeleteAccounts(string deviceId, Account.Controllers.AccountController.ValueObjects.AccountsListValue existList,
            System.Collections.Generic.IEnumerable<Account.Data.AccountInfoData.Account> dataBaseAccounts)
        {
            // Collects the IDs of stored accounts that no longer appear in the device list. IDs
            // are compared with ==, which is ordinal and case-sensitive, and the check is a nested
            // loop over both lists.
            var list = new System.Collections.Generic.List<string>();
            foreach (var dataBaseAccount in dataBaseAccounts)
            {
                bool exist = false;
                foreach (Account.Controllers.AccountController.ValueObjects.AccountsValue accountsValue in existList)
                {
                    if (accountsValue.AccountID == dataBaseAccount.AccountID)
                    {
                        exist = true;
                        break;
                    }
                }
                if (!exist)
                {
                    list.Add(dataBaseAccount.AccountID);
                }
            }
            // The database is called only when at least one account is to be removed.
            if (list.Count != 0)
            {
                AccountInfoMemoryDB.DeleteAccounts(deviceId, list);
            }
        }

        /// <summary>
        /// Saves the account.
        /// </summary>
        /// <param name="entry">The entry.</param>
        /// <param name="value">The value.</param>
        /// <param name="isTotal">if set to <c>true</c> [is total].</param>
        /// <param name="model">The model.</param>
        private void SaveAccount(ObjectE entry, Account.Controllers.AccountController.ValueObjects.AccountsValue value, bool isTotal, Account.Controllers.AccountController.ModelHandling.AccountModel model)
        {
            // A null entry or a null value adds nothing.
            if (entry == null || value == null)
            {
                return;
            }
            // Any casing of OTHER is rewritten to Other by assigning to value.AccountID. The
            // stored ID and the later == "Other" tests therefore see one spelling.
            if (value.AccountID.ToUpper() == "OTHER")
            {
                value.AccountID = "Other";
            }
            bool isMfp = false;
            bool isPremium = false;
            // The device ID is taken from the entry's first ID, which is how the callers build
            // entries with new ObjectE(deviceId).
            string deviceId = (string)entry.IDs[0];
            // With a null model both flags stay false, so separate copy and printer counters are
            // stored and no limit is rewritten.
            if (model != null)
            {
                isMfp = model.IsMFP;
                isPremium = model.DeviceGeneration == Account.Controllers.AccountController.ModelHandling.AccountModel.DeviceGenerations.SF;
            }
            // The status is computed from the limits as they were received, before the 999999
            // rewrite below changes them.
            int statusInt = GetAccountStatus(deviceId, value);
            ObjectE accountEntry = new ObjectE(deviceId, value.AccountID);

            logger.DebugFormat("AccountInfoPolling.PollingManager.SaveAccount. Start save account to database.");
            logger.DebugFormat("AccountInfoPolling.PollingManager.SaveAccount: Is Copy counter settings total - {0}", isTotal);
            logger.DebugFormat("AccountInfoPolling.PollingManager.SaveAccount: Is MFP device  - {0}", isMfp);
            AccountUtilites.AddLogForAccountsValue(deviceId, value);


            // ACCOUNT_STATUS_INT holds the combined status bits, and ACCOUNT_STATUS holds their
            // text form from GetAccountStatusByInt.
            accountEntry.Properties.Add("ACCOUNT_ID", value.AccountID);
            accountEntry.Properties.Add("ACCOUNT_STATUS_INT", statusInt);
            string accountStatStr = AccountInfoDBConstant.GetAccountStatusByInt(statusInt);
            accountEntry.Properties.Add("ACCOUNT_STATUS", accountStatStr);

            // When the model reports Caption, names come from the device, with the account ID used
            // in place of an empty name or subname. Other always gets an empty subname.
            if ((model != null) && (model.Caption))
            {
                if (String.IsNullOrEmpty(value.AccountName))
                {
                    accountEntry.Properties.Add("ACCOUNT_NAME", value.AccountID);
                }
                else
                {
                    accountEntry.Properties.Add("ACCOUNT_NAME", value.AccountName);
                }
                if (value.AccountID == "Other")
                {
                    accountEntry.Properties.Add("ACCOUNT_SUBNAME", string.Empty);
                }
                else
                {
                    if (String.IsNullOrEmpty(value.AccountSubName))
                    {
                        accountEntry.Properties.Add("ACCOUNT_SUBNAME", value.AccountID);
                    }
                    else
                    {
                        accountEntry.Properties.Add("ACCOUNT_SUBNAME", value.AccountSubName);
                    }
                }
            }
            else
            {
                // Otherwise the names already stored for this account are kept. An account not yet
                // stored gets its ID as both name and subname, except Other, whose subname is
                // empty.
                var accountObject = AccountInfoMemoryDB.GetAccountObject(deviceId, value.AccountID);
                if ((accountObject != null) && (accountObject.AccountID != null))
                {
                    accountEntry.Properties.Add("ACCOUNT_NAME", accountObject.AccountName);
                    accountEntry.Properties.Add("ACCOUNT_SUBNAME", accountObject.AccountSubName);
                }
                else
                {
                    accountEntry.Properties.Add("ACCOUNT_NAME", value.AccountID);
                    if (value.AccountID == "Other")
                    {
                        accountEntry.Properties.Add("ACCOUNT_SUBNAME", string.Empty);
                    }
                    else
                    {
                        accountEntry.Properties.Add("ACCOUNT_SUBNAME", value.AccountID);
                    }
                }
            }
            //store in ObjectE
            if (isTotal & isMfp)
            {//Total
                accountEntry.Properties.Add("COPY_TOTAL", -1);
                accountEntry.Properties.Add("COPY_FULLCOLOR", -1);
                accountEntry.Properties.Add("COPY_MONOCOLOR", -1);
                accountEntry.Properties.Add("COPY_SINGLECOLOR", -1);

                accountEntry.Properties.Add("PRINT_TOTAL", value.Count_TotalPrint);
                accountEntry.Properties.Add("PRINT_FULLCOLOR", value.Count_TotalFullColorPrint);
                accountEntry.Properties.Add("PRINT_MONOCOLOR", value.Count_TotalBlackWhite);
                accountEntry.Properties.Add("PRINT_SINGLECOLOR", value.Count_TotalMonoColorPrint);

                accountEntry.Properties.Add("PRINT_FULLCOLOR_LEVEL1", value.Count_TotalFullColor1);
                accountEntry.Properties.Add("PRINT_FULLCOLOR_LEVEL2", value.Count_TotalFullColor2);
                accountEntry.Properties.Add("PRINT_FULLCOLOR_LEVEL3", value.Count_TotalFullColor3);
            }
            else
            {
                accountEntry.Properties.Add("COPY_TOTAL", value.Count_CopyTotal);
                accountEntry.Properties.Add("COPY_FULLCOLOR", value.Count_CopyFullColor);
                accountEntry.Properties.Add("COPY_MONOCOLOR", value.Count_CopyBlackWhite);
                accountEntry.Properties.Add("COPY_SINGLECOLOR", value.Count_CopyMonoColor);

                accountEntry.Properties.Add("COPY_FULLCOLOR_LEVEL1", value.Count_CopyFullColor1);
                accountEntry.Properties.Add("COPY_FULLCOLOR_LEVEL2", value.Count_CopyFullColor2);
                accountEntry.Properties.Add("COPY_FULLCOLOR_LEVEL3", value.Count_CopyFullColor3);

                accountEntry.Properties.Add("PRINT_TOTAL", value.Count_PrinterTotal);
                accountEntry.Properties.Add("PRINT_FULLCOLOR", value.Count_PrinterFullColor);
                accountEntry.Properties.Add("PRINT_MONOCOLOR", value.Count_PrinterBlackWhite);

                accountEntry.Properties.Add("PRINT_FULLCOLOR_LEVEL1", value.Count_PrinterFullColor1);
                accountEntry.Properties.Add("PRINT_FULLCOLOR_LEVEL2", value.Count_PrinterFullColor2);
                accountEntry.Properties.Add("PRINT_FULLCOLOR_LEVEL3", value.Count_PrinterFullColor3);

                accountEntry.Properties.Add("PRINT_SINGLECOLOR", -1);
            }

            // The scan, fax, layout, duplex and media columns below are stored the same way in
            // both cases.
            accountEntry.Properties.Add("SCAN_COPY", value.Count_ScanCopy);
            accountEntry.Properties.Add("SCAN_FAX", value.Count_ScanFax);
            accountEntry.Properties.Add("SCAN_OTHER", value.Count_ScanOther);
            accountEntry.Properties.Add("SCAN_TOTAL", value.Count_ScanTotal);
            accountEntry.Properties.Add("FAX_RECEIVE", value.Count_FaxReceivePrint);
            accountEntry.Properties.Add("FAX_TRANSMISSION_PAGES", value.Count_FaxSend);
            accountEntry.Properties.Add("FAX_TRANSMISSION_TIME", value.FaxSendTime);



            accountEntry.Properties.Add("COMBINE_4_IN_1", value.Count_NupFourInOne);
            accountEntry.Properties.Add("COMBINE_2_IN_1", value.Count_NupTwoInOne);
            accountEntry.Properties.Add("COMBINE_NONE", value.Count_NupNone);
            accountEntry.Properties.Add("DUPLEX_2_SIDED", value.Count_Duplex);
            accountEntry.Properties.Add("DUPLEX_1_SIDED", value.Count_Simplex);
            accountEntry.Properties.Add("PS_1", value.Count_Media1);
            accountEntry.Properties.Add("PS_2", value.Count_Media2);
            accountEntry.Properties.Add("PS_3", value.Count_Media3);
            accountEntry.Properties.Add("PS_4", value.Count_Media4);
            accountEntry.Properties.Add("PS_5", value.Count_Media5);
            accountEntry.Properties.Add("PS_OTHER", value.Count_MediaOther);
            // UPDATED records the local time at which this row is built.
            accountEntry.Properties.Add("UPDATED", DateTime.Now);
            // The counter row is added to entry as an ACC_COUNTERS child, and it is written only
            // when the caller writes entry.
            accountEntry.TableName = "ACC_COUNTERS";
            entry.InnerObjects.Add(accountEntry);

            // Restriction rows are built only when both the balance items and the limits are
            // present. Otherwise the account gets no ACC_RESTRICTIONS row.
            if (value.BalItemValue != null && value.BalLimitValue != null)
            {
                // On SF-generation devices, an item of -1 under an OFF limit is replaced by 999999
                // for each of the eleven pairs, and the change is made on the value object itself.
                // An item of -1 under any other limit is kept.
                if (isPremium)
                {
                    if (value.BalLimitValue.BalLim_CopyFullColor == Account.Controllers.AccountController.ValueObjects.balanceLimits.OFF
                        && value.BalItemValue.BalItem_CopyFullColor == -1)
                    {
                        value.BalItemValue.BalItem_CopyFullColor = 999999;
                    }

                    if (value.BalLimitValue.BalLim_CopyMonoColor == Account.Controllers.AccountController.ValueObjects.balanceLimits.OFF
                        && value.BalItemValue.BalItem_CopyMonoColor == -1)
                    {
                        value.BalItemValue.BalItem_CopyMonoColor = 999999;
                    }
                    if (value.BalLimitValue.BalLim_CopyTotal == Account.Controllers.AccountController.ValueObjects.balanceLimits.OFF
                        && value.BalItemValue.BalItem_CopyTotal == -1)
                    {
                        value.BalItemValue.BalItem_CopyTotal = 999999;
                    }
                    if (value.BalLimitValue.BalLim_FaxSend == Account.Controllers.AccountController.ValueObjects.balanceLimits.OFF
                        && value.BalItemValue.BalItem_FaxSend == -1)
                    {
                        value.BalItemValue.BalItem_FaxSend = 999999;
                    }
                    if (value.BalLimitValue.BalLim_PrinterFullColor == Account.Controllers.AccountController.ValueObjects.balanceLimits.OFF
                        && value.BalItemValue.BalItem_PrinterColor == -1)
                    {
                        value.BalItemValue.BalItem_PrinterColor = 999999;
                    }
                    if (value.BalLimitValue.BalLim_PrinterTotal == Account.Controllers.AccountController.ValueObjects.balanceLimits.OFF
                        && value.BalItemValue.BalItem_PrinterTotal == -1)
                    {
                        value.BalItemValue.BalItem_PrinterTotal = 999999;
                    }
                    if (value.BalLimitValue.BalLim_ScanOther == Account.Controllers.AccountController.ValueObjects.balanceLimits.OFF
                        && value.BalItemValue.BalItem_ScanOther == -1)
                    {
                        value.BalItemValue.BalItem_ScanOther = 999999;
                    }
                    if (value.BalLimitValue.BalLim_ScanTotal == Account.Controllers.AccountController.ValueObjects.balanceLimits.OFF
                        && value.BalItemValue.BalItem_ScanTotal == -1)
                    {
                        value.BalItemValue.BalItem_ScanTotal = 999999;
                    }
                    if (value.BalLimitValue.BalLim_TotalFullColorPrint == Account.Controllers.AccountController.ValueObjects.balanceLimits.OFF
                        && value.BalItemValue.BalItem_TotalFullColorPrint == -1)
                    {
                        value.BalItemValue.BalItem_TotalFullColorPrint = 999999;
                    }
                    if (value.BalLimitValue.BalLim_TotalMonoColorPrint == Account.Controllers.AccountController.ValueObjects.balanceLimits.OFF
                        && value.BalItemValue.BalItem_TotalMonoColorPrint == -1)
                    {
                        value.BalItemValue.BalItem_TotalMonoColorPrint = 999999;
                    }
                    if (value.BalLimitValue.BalLim_TotalPrint == Account.Controllers.AccountController.ValueObjects.balanceLimits.OFF
                        && value.BalItemValue.BalItem_TotalPrint == -1)
                    {
                        value.BalItemValue.BalItem_TotalPrint = 999999;
                    }
                }
                // Each restriction column holds the limit enum's int followed by the item in
                // parentheses. A limit of int 1 with item 500 is stored as 1(500), and columns
                // that do not apply hold -1(-1).
                var accountLimitsEntry = new ObjectE(deviceId, value.AccountID);
                // The same Total-on-MFP test used for the counter row decides which limits fill
                // the print and copy columns.
                if (isTotal & isMfp)
                {//Total
                    accountLimitsEntry.Properties.Add("PRINT_TOTAL_R", ((int)value.BalLimitValue.BalLim_TotalPrint).ToString() + "(" +
                        value.BalItemValue.BalItem_TotalPrint.ToString() + ")");
                    accountLimitsEntry.Properties.Add("PRINT_FULLCOLOR_R", ((int)value.BalLimitValue.BalLim_TotalFullColorPrint).ToString() +
                        "(" + value.BalItemValue.BalItem_TotalFullColorPrint.ToString() + ")");
                    accountLimitsEntry.Properties.Add("PRINT_SINGLECOLOR_R", ((int)value.BalLimitValue.BalLim_TotalMonoColorPrint).ToString() +
                        "(" + value.BalItemValue.BalItem_TotalMonoColorPrint.ToString() + ")");


                    accountLimitsEntry.Properties.Add("COPY_TOTAL_R", "-1(-1)");
                    accountLimitsEntry.Properties.Add("COPY_FULLCOLOR_R", "-1(-1)");
                    accountLimitsEntry.Properties.Add("COPY_SINGLECOLOR_R", "-1(-1)");

                }
                else
                {
                    accountLimitsEntry.Properties.Add("PRINT_TOTAL_R", ((int)value.BalLimitValue.BalLim_PrinterTotal).ToString() + "(" +
                        value.BalItemValue.BalItem_PrinterTotal.ToString() + ")");
                    accountLimitsEntry.Properties.Add("PRINT_FULLCOLOR_R", ((int)value.BalLimitValue.BalLim_PrinterFullColor).ToString() + "(" +
                        value.BalItemValue.BalItem_PrinterColor.ToString() + ")");
                    accountLimitsEntry.Properties.Add("PRINT_SINGLECOLOR_R", "-1(-1)");


                    accountLimitsEntry.Properties.Add("COPY_TOTAL_R", ((int)value.BalLimitValue.BalLim_CopyTotal).ToString() + "(" +
                        value.BalItemValue.BalItem_CopyTotal.ToString() + ")");
                    accountLimitsEntry.Properties.Add("COPY_FULLCOLOR_R", ((int)value.BalLimitValue.BalLim_CopyFullColor).ToString() + "(" +
                        value.BalItemValue.BalItem_CopyFullColor.ToString() + ")");
                    accountLimitsEntry.Properties.Add("COPY_SINGLECOLOR_R", ((int)value.BalLimitValue.BalLim_CopyMonoColor).ToString() + "(" +
                        value.BalItemValue.BalItem_CopyMonoColor.ToString() + ")");
                }

                accountLimitsEntry.Properties.Add("SCAN_TOTAL_R", ((int)value.BalLimitValue.BalLim_ScanTotal).ToString() + "(" + value.BalItemValue.BalItem_ScanTotal.ToString() + ")");
                accountLimitsEntry.Properties.Add("SCAN_OTHER_R", ((int)value.BalLimitValue.BalLim_ScanOther).ToString() + "(" + value.BalItemValue.BalItem_ScanOther.ToString() + ")");

                accountLimitsEntry.Properties.Add("FAX_TRANSMISSION_R", ((int)value.BalLimitValue.BalLim_FaxSend).ToString() + "(" + value.BalItemValue.BalItem_FaxSend.ToString() + ")");
                // The fax port restriction is stored as its int alone, without an item part.
                accountLimitsEntry.Properties.Add("FAX_TRANSMISSION_PORT_R", ((int)value.FaxPortRestriction).ToString());

                accountLimitsEntry.TableName = "ACC_RESTRICTIONS";
                entry.InnerObjects.Add(accountLimitsEntry);
            }

            // entry gets the ACC_DEVICE table name on every call, so an entry built only from
            // accounts still has a table name when it is written.
            entry.TableName = "ACC_DEVICE";
            logger.DebugFormat("AccountInfoPolling.PollingManager.SaveAccount. End save account to database.");
        }

        /// <summary>
        /// Gets the controller.
        /// </summary>
        /// <returns>IAccountController.</returns>
        private IAccountController GetController(AccessHandle accessHandle)
        {
            IAccountController controller = null;
            // Returns null when there is no handle or no connection info, and every caller treats
            // null as a failure to get the controller.
            if (accessHandle != null && accessHandle.ConnInfo != null)
            {
                Fenvevo.Device.Services.DeviceConnection.ValueObjects.ConnectionInfo connInfo = accessHandle.ConnInfo;
                controller = AccountController.GetController(accessHandle.Params, connInfo.ModelName, connInfo.DeviceId);
            }
            return controller;
        }

        /// <summary>
        /// Unlocks the specified conn information.
        /// </summary>
        /// <param name="connInfo">The conn information.</param>
        /// <param name="controller">The controller.</param>
        /// <returns><c>true</c> if the security was unlocked, <c>false</c> otherwise.</returns>
        private bool Unlock(Fenvevo.Device.Services.DeviceConnection.ValueObjects.ConnectionInfo connInfo, Account.Controllers.AccountController.IAccountController controller)
        {
            bool result = false;
            // Returns false without contacting the device when either argument is null. Otherwise
            // the result is whatever UnlockSecurity reports.
            if (connInfo != null && controller != null)
            {
                Account.Controllers.AccountController.ModelHandling.AccountModel model = controller.GetModelInfo();
                result = controller.UnlockSecurity();
            }
            return result;
        }

        /// <summary>
        /// Login without authotization dialog.
        /// </summary>
        /// <param name="deviceID">The device ID.</param>
        /// <param name="loginLevel">The login level.</param>
        /// <param name="wsdlLoginLevel">The wsdl login level.</param>
        /// <returns></returns>
        public string LoginWithoutAuthDialog(string deviceID, LoginController.LoginLevel loginLevel, LoginController.LoginLevel wsdlLoginLevel)
        {
            string strReturn = null;

            try
            {
                // The primary connection's stored login and password are copied into its user
                // access fields. A LoginController is then built from the connection's adaptor
                // parameters.
                Fenvevo.Device.Services.DeviceConnection.ValueObjects.ConnectionInfo connInfo = DeviceConnection.Instance.GetPrimaryConnection(deviceID);

                connInfo.Login.UserAccessLogin = connInfo.Login.GetLogin;
                connInfo.Login.UserAccessPassword = connInfo.Login.GetPassword;

                var adaptorParam = connInfo.GetAdaptorParams();
                LoginController aLoginController = LoginController.GetLoginController(adaptorParam, connInfo.ModelName, connInfo.DeviceId);
                // A failed login gives the localized authenticationError text, which DoPolling
                // returns and uses as the failure reason.
                bool loginSuccessed = aLoginController.Login(loginLevel, wsdlLoginLevel);
                if (loginSuccessed == false)
                {
                    strReturn = AccountUtilites.GetLocalized("authenticationError");
                }
            }
            catch (Exception)
            {
            }

            // Any exception, for example from GetPrimaryConnection, leaves the result null, which
            // is the same value a successful login returns.
            return strReturn;
        }

        #endregion Private metods
    }
}
