/*
 * Runs account add and remove, device add and remove, and counter reset operations over a set of
 * devices. DoOperation shows a progress window whose worker, DoOperationThread, logs in to each
 * device and queues one thread-pool job per reachable device (PerformingSpecificOperations). It
 * waits for all of them, then refreshes counters through AccountPolling or updates the in-memory
 * store directly. The account and device collections held by the instance are read by all of these
 * threads, and the account list serves as the fallback for devices that carry none. Progress
 * counts 100 points per unit of work, and the window's maximum is doubled to leave room for the
 * refresh phase.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;

using log4net;

using ICSharpCode.Core;

using Fenvevo.Core.Services.Messaging;

using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers;

using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;

using Fenvevo.Account.Controllers.AccountController;
using Fenvevo.Account.Controllers.AccountController.ModelHandling;
using Fenvevo.Account.Controllers.AccountController.Exceptions;
using Fenvevo.Account.Controllers.AccountController.ValueObjects;

using Fenvevo.Account.Services.AccountInfoPolling;
using Fenvevo.Account.Services.AccountInfoPolling.Api;

using Fenvevo.Account.Data.AccountInfoData;

namespace Fenvevo.Account.Applications.AccountInfo.AddRemove
{
    /// <summary>
    /// Holds the account and device selections that every operation below reads. The same instance
    /// is used from the UI thread, from the progress worker and from thread-pool jobs.
    /// </summary>
    public class UIController
    {
        #region Constants

        /// <summary>
        /// Critical account count that IsRefreshDbFromDevice uses when the property service has no
        /// value stored under ACCOUNT_CRITICAL_UPDATE_COUNT.
        /// </summary>
        private const int DEFAULT_ACCOUNT_UPDATE = 50;
        /// <summary>
        /// Property key under which the critical account count is read in IsRefreshDbFromDevice.
        /// </summary>
        private const string ACCOUNT_CRITICAL_UPDATE_COUNT = "AccountCriticalCountUpdate";

        #endregion Constants

        #region Types

        /// <summary>
        /// The four account operations act on each account by its check state, and the three device
        /// operations act on all accounts of a device by the device's check state.
        /// IsAccountOperation and IsDeviceOperation separate these seven from the two counter
        /// resets.
        /// </summary>
        public enum AccountOperations { NewAccount, AddAccount, RemoveAccount, AddRemAccount,
            AddDevice, RemoveDevice, AddRemDevice, ResetAccountCounters, ResetDeviceCountersForAllAccounts };
        /// <summary>
        /// Signature of InvokeCancelDialog, so it can be passed to sender.InvokeMethod; that call
        /// returns the dialog result as an object, which the callers cast back to DialogResult.
        /// </summary>
        private delegate System.Windows.Forms.DialogResult cancelMessageDelegate(string message,string caption);
        /// <summary>
        /// Signature of ShouldPoolingBeDone, passed to sender.InvokeMethod in
        /// IsRefreshDbFromDevice; the returned object is cast to bool.
        /// </summary>
        private delegate bool DoPoolingDelegate();

        #endregion Types

        #region Fileds

        /// <summary>
        /// One logger shared by all instances; AccountManager requests its own logger under the
        /// same name.
        /// </summary>
        private static ILog logger = LogManager.GetLogger("fenvevo.log");

        /// <summary>
        /// Fallback account list for every device whose DeviceContent.Accounts is null. It may be
        /// null: DoOperation then passes an empty list to the worker, but the field itself stays
        /// null.
        /// </summary>
        private ICollection<AccountContent> accContL;

        /// <summary>
        /// Devices the operations act on. When null, GetOperationCount returns 0, ResetCounters
        /// returns at once, and DoOperationThread fails its parameter check and closes the window.
        /// </summary>
        private ICollection<DeviceContent> devContL;

        #endregion Fileds

        #region Constructors

        /// <summary>
        /// Stores the two collections by reference, so later changes to them are seen by operations
        /// started afterwards.
        /// </summary>
        public UIController(ICollection<AccountContent> accContL, ICollection<DeviceContent> devContL)
        {
            this.AccountContentL = accContL;
            this.DeviceContentL = devContL;
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Setting either property between operations changes what the next DoOperation or
        /// ResetCounters call works on; both setters write the fields used throughout the class.
        /// </summary>
        public ICollection<AccountContent> AccountContentL
        {
            get
            {
                return accContL;
            }
            set
            {
                accContL = value;
            }
        }

        public ICollection<DeviceContent> DeviceContentL
        {
            get
            {
                return devContL;
            }
            set
            {
                devContL = value;
            }
        }

        #endregion Properties

        #region Methods

        #region Public Static

        /// <summary>
        /// gets the sutable AccountController
        /// </summary>
        /// <param name="deviceId">the device id of the required AccountController</param>
        /// <returns>the sutable AccountController</returns>
        public static IAccountController GetController(string deviceId)
        {
            // Requests read-write access itself and returns null when no handle or no connection
            // info comes back, so callers must check the result for null.
            AccessHandle accessHandle = DeviceConnection.Instance.RequestAccess(deviceId, AccessMode.ReadWriteOperation);
            IAccountController controller = null;

            if (accessHandle != null)
            {
                ConnectionInfo connInfo = null;

                if (accessHandle.ConnInfo != null)
                {
                    connInfo = accessHandle.ConnInfo;
                    // The handle's parameters, the model name and the device id from the
                    // connection info are all passed to AccountController.GetController, which
                    // supplies the controller returned here.
                    controller = AccountController.GetController(accessHandle.Params, connInfo.ModelName, connInfo.DeviceId);
                }
            }

            return controller;
        }

        #endregion Public Static

        #region Public

        /// <summary>
        /// gets the sutable AccountController
        /// </summary>
        /// <param name="accessHandle">the access handle of the required AccountController</param>
        /// <returns>the sutable AccountController</returns>
        public IAccountController GetController(AccessHandle accessHandle)
        {
            // Same lookup as the static overload, but for a handle the caller already holds.
            // ResetCounters, CheckDeviceConnected and PerformingSpecificOperations request the
            // handle first and then call this.
            IAccountController controller = null;

            if (accessHandle != null)
            {
                ConnectionInfo connInfo = null;

                if (accessHandle.ConnInfo != null)
                {
                    connInfo = accessHandle.ConnInfo;
                    controller = AccountController.GetController(accessHandle.Params, connInfo.ModelName, connInfo.DeviceId);
                }
            }

            return controller;
        }

        /// <summary>
        /// Builds and shows the modal progress window for one operation. The window calls
        /// DoOperationThread with the parameters added below, and ShowDialog does not return until
        /// the window is closed.
        /// </summary>
        public void DoOperation(AccountOperations operation)
        {
            // Defaults for every operation: a cancel does not close the window, the window waits
            // after a cancel, and the bar is continuous. Both reset operations override the two
            // cancel settings in the switch.
            LoadingWindow loadingWindow = new LoadingWindow();
            loadingWindow.IsCloseOnCancel(false);
            loadingWindow.IsWaitAfterCancel(true);
            loadingWindow.SetProgressType(ProgressBarStyle.Continuous);

            // Only the caption and header text depend on the operation here; each header is a
            // localized text followed by "...".
            switch (operation)
            {
                case AccountOperations.NewAccount:
                {
                    loadingWindow.SetWindowCaption(LocalizeManager.GetLocalized("tool_new_account"));
                    loadingWindow.SetHeaderText(LocalizeManager.GetLocalized("creating_account") + "...");
                    break;
                }
                case AccountOperations.AddAccount:
                {
                    loadingWindow.SetWindowCaption(LocalizeManager.GetLocalized("add_accounts"));
                    loadingWindow.SetHeaderText(LocalizeManager.GetLocalized("adding_accounts") + "...");
                    break;
                }
                case AccountOperations.RemoveAccount:
                {
                    loadingWindow.SetWindowCaption(LocalizeManager.GetLocalized("remove_accounts"));
                    loadingWindow.SetHeaderText(LocalizeManager.GetLocalized("removing_accounts") + "...");
                    break;
                }
                case AccountOperations.AddRemAccount:
                {
                    loadingWindow.SetWindowCaption(LocalizeManager.GetLocalized("add_remove_accounts"));
                    loadingWindow.SetHeaderText(LocalizeManager.GetLocalized("add_remove_accounts") + "...");
                    break;
                }
                case AccountOperations.AddDevice:
                {
                    loadingWindow.SetWindowCaption("Add Devices");
                    loadingWindow.SetHeaderText(LocalizeManager.GetLocalized("mes_add_devices") + "...");
                    break;
                }
                case AccountOperations.RemoveDevice:
                {
                    loadingWindow.SetWindowCaption(LocalizeManager.GetLocalized("remove_devices"));
                    loadingWindow.SetHeaderText(LocalizeManager.GetLocalized("remove_devices") + "...");
                    break;
                }
                case AccountOperations.AddRemDevice:
                {
                    loadingWindow.SetWindowCaption(LocalizeManager.GetLocalized("add_remove_devices"));
                    loadingWindow.SetHeaderText(LocalizeManager.GetLocalized("add_remove_devices") + "...");
                    break;
                }
                case AccountOperations.ResetAccountCounters:
                {
                    loadingWindow.SetWindowCaption(LocalizeManager.GetLocalized("mes_reset_counters"));
                    loadingWindow.SetHeaderText(LocalizeManager.GetLocalized("mes_reset_counters") + "...");
                    // For the two reset operations a cancel closes the window and does not wait,
                    // the reverse of the defaults set above.
                    loadingWindow.IsCloseOnCancel(true);
                    loadingWindow.IsWaitAfterCancel(false);
                    break;
                }
                case AccountOperations.ResetDeviceCountersForAllAccounts:
                {
                    loadingWindow.SetWindowCaption(LocalizeManager.GetLocalized("mes_reset_counters"));
                    loadingWindow.SetHeaderText(LocalizeManager.GetLocalized("mes_reset_counters") + "...");
                    loadingWindow.IsCloseOnCancel(true);
                    loadingWindow.IsWaitAfterCancel(false);
                    break;
                }
            }

            // The maximum is twice the operation count: the per-device operations fill the first
            // half and the counter refresh fills the rest. Example: three devices with no own
            // accounts and four fallback accounts give 3*4*100 = 1200 points, so the maximum is
            // 2400.
            loadingWindow.SetProgressMaximum(GetOperationCount(operation) * 2);
            // The window calls DoOperationThread with the parameters added below, in this order:
            // operation, accounts, devices. That method checks the types in exactly this order.
            loadingWindow.ProcessParamsDelegate = DoOperationThread;

            loadingWindow.IsProgressAfterCancel = true;

            loadingWindow.AddParameter(operation);
            // A null account list is replaced by an empty one, so the account check in
            // DoOperationThread still passes. The device list is passed even when null, and a null
            // value fails that check and closes the window.
            if (AccountContentL == null)
            {
                loadingWindow.AddParameter(new List<AccountContent>());
            }
            else
            {
                loadingWindow.AddParameter(AccountContentL);
            }
            loadingWindow.AddParameter(DeviceContentL);

            // Sets the standard detail columns of the progress window before it is shown.
            CoperUtilites.SetProgressStandardColumns(loadingWindow);

            // Blocks until the window closes, which DoOperationThread requests through
            // CloseProgress when no device failed.
            loadingWindow.ShowDialog();
        }

        /// <summary>
        /// Measures the work in points of 100 per unit. ResetDeviceCountersForAllAccounts counts
        /// one unit per device; every other operation counts one unit per account of each device,
        /// using the fallback list for devices without their own. Example: devices with 2 accounts,
        /// null accounts and 3 accounts, and a fallback list of 4, give (2+4+3)*100 = 900.
        /// </summary>
        private int GetOperationCount(AccountOperations operation)
        {
            int opCount = 0;
            // With no device list the count is 0, so both the window maximum and the refresh share
            // computed from it are 0.
            if (devContL == null)
            {
                return 0;
            }
            if (operation == AccountOperations.ResetDeviceCountersForAllAccounts)
            {
                opCount = devContL.Count;
            }
            else
            {
                foreach (DeviceContent deviceContent in devContL)
                {
                    ICollection<AccountContent> accountsL = deviceContent.Accounts;
                    if (accountsL == null)
                    {
                        accountsL = accContL;
                    }
                    // When both the device's own list and the fallback list are null, the device
                    // adds nothing to the count.
                    if (accountsL != null)
                    {
                        opCount += accountsL.Count;
                    }
                }
            }
            return opCount * 100;
        }

        /// <summary>
        /// Runs a counter reset on a thread-pool thread without any progress window and returns
        /// immediately. Results are only written to the log.
        /// </summary>
        public void ResetCounters(AccountOperations operation)
        {
            ThreadPool.QueueUserWorkItem(new WaitCallback(ResetCounters), operation);
        }

        /// <summary>
        /// For each device it requests access, unlocks the account table, resets either all
        /// counters or the counters of each account in accContL, relocks and asks AccountPolling to
        /// refresh. Unlike the windowed path, account resets here always use accContL, never the
        /// device's own list. A failure on one device is logged and the loop moves on to the next
        /// device.
        /// </summary>
        private void ResetCounters(object obj)
        {
            // The cast below requires an AccountOperations value. This guard returns when the
            // argument is not of that type, when there are no devices, or when an account reset
            // has no accounts.
            if (devContL == null || !(obj is AccountOperations)
                || (accContL == null && (AccountOperations)obj == AccountOperations.ResetAccountCounters))
            {
                return;
            }

            string devID = null;
            AccountOperations operation = (AccountOperations)obj;

            foreach (DeviceContent devContent in DeviceContentL)
            {
                try
                {
                    devID = devContent.DeviceId;
                    AccessHandle accessHandle = DeviceConnection.Instance.RequestAccess(devID, AccessMode.ReadWriteOperation);

                    IAccountController controller = this.GetController(accessHandle);
                    if (controller != null)
                    {
                        // The unlock must succeed before any reset. When it fails, only an error
                        // is logged, and the lock attempt after this branch still runs.
                        if (Unlock(controller))
                        {
                            if (operation ==  AccountOperations.ResetDeviceCountersForAllAccounts)
                            {
                                try
                                {
                                    logger.Debug("UIController.ResetCounters() (1) Starting to reset all counters on deviceID = " + devID);
                                    // Resets every counter of the device in one call. The table is
                                    // then relocked before the refresh, and a lock failure is
                                    // ignored because LockSecurity is called again after this
                                    // branch.
                                    controller.ResetAllAccountCounters();
                                    logger.Debug("UIController.ResetCounters() (2) Reset is done. Starting to refresh deviceID = " + devID);

                                    try
                                    {
                                        controller.LockSecurity();
                                    }
                                    catch
                                    { }

                                    // The device refresh gets only the device id. Exceptions from
                                    // the reset or the refresh land in the catch below and are
                                    // logged at debug level.
                                    AccountPolling.RefreshDevice(devID);
                                }
                                catch (Exception ex)
                                {
                                    logger.Debug("UIController.ResetCounters(). (1)", ex);
                                }
                            }
                            else if (operation == AccountOperations.ResetAccountCounters)
                            {
                                // Each account is reset in its own try, so one failure does not
                                // stop the rest. Only the id, name and subname are copied into the
                                // AccountsValue sent to the controller.
                                foreach (AccountContent accCon in accContL)
                                {
                                        try
                                        {
                                            AccountsValue account = new AccountsValue(accCon.AccountId);
                                            account.AccountName = accCon.AccountName;
                                            account.AccountSubName = accCon.AccountSubName;

                                            logger.Debug("UIController.ResetCounters() (1) Starting to reset counters on deviceID = " + devID
                                            + " for accountID = " + accCon.AccountId);
                                            controller.ResetAccountCounter(account);
                                            logger.Debug("UIController.ResetCounters() (2) Reset is done on deviceID = " + devID
                                            + " for accountID = " + accCon.AccountId);
                                        }
                                        catch (Exception ex)
                                        {
                                            logger.Debug("UIController.ResetCounters(). (1)", ex);
                                        }
                                }

                                // Relocks before the refresh; a failure is ignored here because
                                // the lock is attempted again after this branch.
                                try
                                {
                                    controller.LockSecurity();
                                }
                                catch
                                { }

                                // The refresh is requested for every account in accContL,
                                // including accounts whose reset failed above.
                                List<string> accList = new List<string>();
                                foreach (AccountContent accCon in accContL)
                                {
                                    accList.Add(accCon.AccountId);
                                }

                                IEventManager eventMan = EventManagerFactory.GetEventManager();
                                // Only logs each refresh result: success, timeout or other
                                // failure. Events whose REFRESH_ACCOUNT_RESULT entry is not an
                                // AccountPollingResult are ignored.
                                GlobalEventHandler handler = delegate(object senderE, GlobalEventArgs e) 
                                {
                                    AccountPollingResult pollRes = e["REFRESH_ACCOUNT_RESULT"] as AccountPollingResult;

                                    if (pollRes != null)
                                    {
                                        if (pollRes.Result)
                                        {
                                            logger.DebugFormat("UIController.ResetCounters(): Refreshing accountID={0} on deviceID={1} was successfully",
                                                pollRes.AccountID, pollRes.DeviceID);
                                        }
                                        else if (pollRes.IsTimeout)
                                        {
                                            logger.DebugFormat("UIController.ResetCounters(): Can not refresh accountID={0} on deviceID={1} because was timed out",
                                                pollRes.AccountID, pollRes.DeviceID);
                                        }
                                        else
                                        {
                                            logger.DebugFormat("UIController.ResetCounters(): Can not refresh accountID={0} on deviceID={1}",
                                                pollRes.AccountID, pollRes.DeviceID);
                                        }
                                    }
                                };
                                // The handler is registered only around RefreshAccounts, so
                                // results raised after that call returns are not logged.
                                eventMan.AddHandler(AccountPollingResult.REFRESH_ACCOUNT_RESULT, handler);
                                
                                AccountPolling.RefreshAccounts(devID, accList);

                                eventMan.RemoveHandler(AccountPollingResult.REFRESH_ACCOUNT_RESULT, handler);
                            }                            
                        }
                        else
                        {
                            logger.Error("UIController.ResetCounters(). Cannot Unlock account table.");
                        }

                        // Runs for every device whose controller was found, whether or not the
                        // unlock succeeded. In the reset branches this means the table is locked a
                        // second time.
                        if (!controller.LockSecurity())
                        {
                            logger.Error("UIController.ResetCounters(). Cannot Lock account table.");
                        }
                    }
                    else
                    {
                        logger.Error("UIController.ResetCounters(). Cannot get account controller.");
                    }
                }
                catch (Exception ex)
                {
                    // Any exception from the access request, the controller lookup or the final
                    // lock ends only this device's iteration; the next device is still processed.
                    logger.Debug("UIController.ResetCounters(). (1)", ex);
                }
            }
        }

        /// <summary>
        /// Shows an OK/Cancel question, right-aligned with right-to-left reading for right-to-left
        /// UI cultures. As a side effect it sets AccountInfo.RefreshFromDevice: OK sets it false,
        /// any other result sets it true.
        /// </summary>
        private DialogResult InvokeCancelDialog(string message, string caption)
        {
            DialogResult dialogRes;
            if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
            {
                dialogRes = MessageBox.Show(message, caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
            else
            {
                dialogRes = MessageBox.Show(message, caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            }

            // Because the flag is set here, every use of this dialog changes it, including the
            // stop-refresh question asked by the cancel handler in RefreshDevices.
            AccountInfo.RefreshFromDevice = !(dialogRes == DialogResult.OK);

            return dialogRes;
        }

        #endregion Public

        #region Private

        /// <summary>
        /// Worker called by the progress window with the parameters from DoOperation. It checks
        /// them, logs in to every device, runs PerformingSpecificOperations for each logged-in
        /// device on the thread pool and waits for all of them. It then refreshes counters from the
        /// devices or updates the store, applies local counter resets and writes account names for
        /// add operations. The window closes itself at the end only when no device reported an
        /// error, so failures stay visible in the details.
        /// </summary>
        private void DoOperationThread(IProgressSender sender, object[] prms)
        {
            try
            {
                // Collects login failures and per-device failures; its final value decides whether
                // CloseProgress is called.
                bool wasErrors = false;
                string devId = String.Empty;
                AccountOperations operation;
                ICollection<AccountContent> accConL = null;
                ICollection<DeviceContent> devConL = null;

                List<DeviceContent> devContWithAuthL = new List<DeviceContent>();
                List<string> deviceIDs = new List<string>();

                // The parameters must come in the order set by DoOperation. A null device list, or
                // any other mismatch, closes the window and ends the work.
                if (prms != null && prms.Length > 2 && prms[0] is AccountOperations
                    && prms[1] is ICollection<AccountContent> && prms[2] is ICollection<DeviceContent>)
                {
                    operation = (AccountOperations)prms[0];
                    accConL = (ICollection<AccountContent>)prms[1];
                    devConL = (ICollection<DeviceContent>)prms[2];
                }
                else
                {
                    sender.CloseProgress();
                    return;
                }

                // Returns null when the user cancels during login, which ends the worker at once.
                // Otherwise it returns a boxed bool that is true if any device failed to connect
                // or log in; only devices that logged in are added to devContWithAuthL.
                object tmpRes = CheckForLoginOrConnectionErrs(sender, ref devContWithAuthL, ref deviceIDs, devId, wasErrors);
                if (tmpRes == null) return;
                wasErrors = (bool)tmpRes;

                if (sender.IsCanceled)
                {
                    return;
                }

                // Each logged-in device gets one event and one State. The State carries the
                // sender, device and operation to the pool job and brings back the job's error
                // flag.
                List<ManualResetEvent> mres = new List<ManualResetEvent>();
                List<State> states = new List<State>();
                foreach (DeviceContent devContent in devContWithAuthL)
                {
                    ManualResetEvent mre = new ManualResetEvent(false);
                    mres.Add(mre);

                    State st = new State(sender, devContent, operation, mre);
                    states.Add(st);
                    // The devices are handled concurrently. With no logged-in devices nothing is
                    // queued, and the waits below return at once.
                    ThreadPool.QueueUserWorkItem(new WaitCallback(PerformingSpecificOperations), st);
                }

                // Each event is waited for in turn: WaitHandle.WaitAll takes at most 64 handles.
                foreach (ManualResetEvent mre in mres)
                {
                    mre.WaitOne();
                }

                // Each State's WasErrors is read only after every event is set, since each job
                // writes its flag in its finally block just before setting the event.
                foreach (State st in states)
                {
                    wasErrors = wasErrors || st.WasErrors;
                }

                cancelMessageDelegate cnlDelegate = InvokeCancelDialog;
                
                List<string> devicesToRefresh = new List<string>();
                List<string> devicesThatDoNotNeedRefresh = new List<string>();
                Dictionary<string, List<string>> devicesThatDoNotNeedRefreshWithAccounts
                    = new Dictionary<string, List<string>>();
                // Sorts the devices. A reset that succeeded needs only a local counter reset;
                // failed resets and every add or remove operation are refreshed from the device.
                // Example: ResetAccountCounters succeeding on device A and failing on B puts A,
                // with its account ids, into the dictionary and B into devicesToRefresh.
                foreach (State st in states)
                {
                    if (operation == AccountOperations.ResetDeviceCountersForAllAccounts && !st.WasErrors)
                    {
                        devicesThatDoNotNeedRefresh.Add(st.DeviceContent.DeviceId);
                    }
                    else if (operation == AccountOperations.ResetAccountCounters && !st.WasErrors)
                    {
                        List<string> accIDL = new List<string>();
                        ICollection<AccountContent> accConLTmp = st.DeviceContent.Accounts ?? accConL;
                        foreach (AccountContent accCon in accConLTmp)
                        {
                            accIDL.Add(accCon.AccountId);
                        }
                        devicesThatDoNotNeedRefreshWithAccounts[st.DeviceContent.DeviceId] = accIDL;
                    }
                    else
                    {
                        devicesToRefresh.Add(st.DeviceContent.DeviceId);
                    }
                }

                // After a cancel the user is asked whether to skip the refresh: Cancel sets
                // AccountInfo.RefreshFromDevice to true, OK sets it to false. Without a cancel the
                // flag keeps whatever value it already had.
                if (sender.IsCanceled)
                {
                    string caption = " ";
                    // The window's own text becomes the dialog caption when the sender is a
                    // LoadingWindow; otherwise a single space is used.
                    if (sender is LoadingWindow)
                    {
                        caption = ((LoadingWindow)sender).Text;
                    }

                    AccountInfo.RefreshFromDevice = ((DialogResult)sender.InvokeMethod(cnlDelegate,
                        LocalizeManager.GetLocalized("dont_refresh_counters_confirmation"),
                        caption)).Equals(DialogResult.Cancel);
                }

                if (devicesToRefresh.Count != 0)
                {
                    if (AccountInfo.RefreshFromDevice == true)
                    {
                        sender.SetHeaderText(LocalizeManager.GetLocalized("refreshing_counters"));

                        // The refresh share is proportional to the number of refreshed devices.
                        // Example: 1200 points over three devices, two of them refreshed, give
                        // 1200*2/3 = 800, with integer division dropping any remainder.
                        int refreshMaxProgress = GetOperationCount(operation) * devicesToRefresh.Count / devConL.Count;
                        // Every operation refreshes with the account-list polling type. Through
                        // its ref parameter, RefreshDevices sets wasErrors to true when a device
                        // reports a failed result.
                        RefreshDevices(sender, devicesToRefresh, AccountPolling.AccountPollingProperties.AccountList, ref wasErrors, refreshMaxProgress);
                    }
                    else
                    {
                        // Without a refresh the store is updated from the user's selections
                        // instead. That method walks all states, not only devicesToRefresh, and
                        // skips devices with errors.
                        UpdateDbWithNoRefreshFromDevice(states, sender);
                    }
                }

                // A cancel that reaches this point skips the local counter resets and the name
                // updates below. ThreadFinished is still called, and the window is closed only
                // when there were no errors.
                if (sender.IsCanceled)
                {
                    sender.ThreadFinished();
                    if (!wasErrors)
                    {
                        sender.CloseProgress();
                    }
                    return;
                }

                // Local resets of the in-memory counters: whole devices for
                // ResetDeviceCountersForAllAccounts, and listed account ids per device for
                // ResetAccountCounters. They run whether or not a refresh happened above.
                if (devicesThatDoNotNeedRefresh.Count != 0)
                {
                    AccountInfoMemoryDB.ResetCounters(devicesThatDoNotNeedRefresh);
                }

                if (devicesThatDoNotNeedRefreshWithAccounts.Count != 0)
                {
                    AccountInfoMemoryDB.ResetCounters(devicesThatDoNotNeedRefreshWithAccounts);
                }

                if (sender.IsCanceled)
                {
                    return;
                }

                // For each device without errors whose model has Caption set to false, copies the
                // name and subname of each checked account into the stored counters row after an
                // add-type operation. Other operations add nothing here, and a device entry with
                // no inner objects is not written.
                foreach (State state in states)
                {
                    if (!state.WasErrors)
                    {
                        devId = state.DeviceContent.DeviceId;
                        try
                        {
                            AccountModel model = AccountController.GetDeviceModel(DeviceInfoMemoryDB.GetCorrectModelName(devId));
                            if (model != null && model.Caption == false)
                            {
                                ObjectE devEntry = new ObjectE(new Object[] { devId });
                                devEntry.TableName = AccountInfoDBConstant.TBL_ACC_DEVICE;

                                ICollection<AccountContent> accConLTmp = state.DeviceContent.Accounts ?? accConL;
                                foreach (AccountContent accCon in accConLTmp)
                                {
                                    // An exception for one account is ignored, and the next
                                    // account is tried.
                                    try
                                    {
                                        switch (state.Operation)
                                        {
                                            case AccountOperations.AddAccount:
                                            case AccountOperations.AddRemAccount:
                                            case AccountOperations.NewAccount:
                                            {
                                                if (accCon.IsChecked)
                                                {
                                                    Fenvevo.Account.Data.AccountInfoData.Account account = AccountInfoMemoryDB.GetAccountObject(devId, accCon.AccountId);
                                                    // Accounts that are not in the store, or whose
                                                    // stored id is null, are skipped, so this step only
                                                    // renames existing rows.
                                                    if (account != null && account.AccountID != null)
                                                    {
                                                        ObjectE accEntry = new ObjectE(new object[] { devId, account.AccountID });
                                                        accEntry.Properties.Add(AccountInfoDBConstant.ACC_ACCOUNTNAME, accCon.AccountName);
                                                        accEntry.Properties.Add(AccountInfoDBConstant.ACC_ACCOUNTSUBNAME, accCon.AccountSubName);
                                                        accEntry.TableName = AccountInfoDBConstant.TBL_ACC_COUNTERS;
                                                        devEntry.InnerObjects.Add(accEntry);
                                                    }
                                                }
                                            } break;
                                        }
                                    }
                                    catch
                                    { }
                                }

                                if (devEntry.InnerObjects.Count > 0)
                                {
                                    AccountInfoMemoryDB.InsertUpdateAccountingEntry(devId, devEntry, true);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            logger.Error("UIController.DoOperationThread(). (internal arror) (1) Exception catch : ", ex);
                        }
                    }
                }

                // This path always calls ThreadFinished, but calls CloseProgress only when no
                // error occurred, so failures keep the window and its details open.
                sender.ThreadFinished();
                if (!wasErrors)
                {
                    sender.CloseProgress();
                }
            }
            catch (Exception ex)
            {
               // An unexpected exception marks the work as finished but leaves the window open for
               // the user to close.
               logger.Error("UIController.DoOperationThread(). (global try catch) Exception catch : ", ex);
               sender.ThreadFinished();
            }
        }
        
        /// <summary>
        /// Tests every device in the devContL field, first for a reachable controller and then
        /// through GuiCheckLogin with UnLockAndLock. deviceId and wasErrors are value parameters
        /// used as locals. The result is wasErrors boxed, or null on cancel, and devices that log
        /// in are appended to both ref lists.
        /// </summary>
        private object CheckForLoginOrConnectionErrs(IProgressSender sender, ref List<DeviceContent> devContWithAuthL,
            ref List<string> deviceIDs, string deviceId, bool wasErrors)
        { 
            foreach (DeviceContent devContent in devContL)
            {
                if (sender.IsCanceled)
                {
                    return null;
                }

                deviceId = devContent.DeviceId;
                bool wasConnected = false;

                // Login is tried only when CheckDeviceConnected does not report a connection
                // failure; otherwise the device counts as not connected.
                if (CheckDeviceConnected(deviceId))
                {
                    wasConnected = GuiCheckLogin.Login(sender, deviceId, GuiCheckLogin.LoginLevel.UnLockAndLock);
                }
                
                if (!wasConnected)
                {
                    wasErrors = true;
                    // A device that did not connect or log in marks the run as failed and gets a
                    // failure line; the loop goes on with the next device.
                    DeviceConnectionFailed(sender, deviceId);
                }
                else
                {
                    devContWithAuthL.Add(devContent);
                    deviceIDs.Add(devContent.DeviceId);
                }
            }
            return wasErrors;
        }
        
        /// <summary>
        /// Reports a device that could not be reached or logged in, using the sender.Result left by
        /// the login step. A Cancel finishes the thread with false and closes the window; an
        /// Exception contributes its localized message, and a string is shown as is. Anything else
        /// gives the generic connection-failed text.
        /// </summary>
        private void DeviceConnectionFailed(IProgressSender sender, string deviceId)
        {
            if (sender.Result is DialogResult && (DialogResult)sender.Result == DialogResult.Cancel)
            {
                // cancel has been pressed so no login is needed and we skip that device
                sender.ThreadFinished(false);
                sender.CloseProgress();

                return;
            }

            string addStr = LocalizeManager.GetLocalized("deviceStatusErrorConnectionFailed");
            if (sender.Result is Exception)
            {
                addStr = LocalizeManager.GetLocalized(((Exception)sender.Result).Message);
            }
            else if (sender.Result is string)
            {
                addStr = (string)sender.Result;
            }

            CoperUtilites.AddExtendedMessage(sender, deviceId, LocalizeManager.GetLocalized("connectingToDevice"),
                LocalizeManager.GetLocalized(GuiCheckLogin.FAILED_STATE),
                addStr, ProgressSenderIconList.Fail);

            // Opens the details pane so the failure line is visible, and replaces the header with
            // the error text.
            sender.OpenDetails();

            sender.SetHeaderText(LocalizeManager.GetLocalized("error_has_occurred"));
        }

        /// <summary>
        /// Returns false only when an exception message contains "Cannot connect to the device".
        /// Any other exception, including the one thrown below for a missing controller, is logged
        /// and still yields true, which leaves the decision to the login step.
        /// </summary>
        private bool CheckDeviceConnected(string deviceId)
        {
            try
            {
                AccessHandle accessHandle = DeviceConnection.Instance.RequestAccess(deviceId, AccessMode.ReadWriteOperation);

                IAccountController controller = this.GetController(accessHandle);
                if (controller == null)
                {
                   throw new Exception("Could not retrieve the AccountController corresponding to the device connection AccessHandle");
                }
            }
            catch(Exception ex)
           {
               logger.Debug("AccountInfo.AddRemove.UIController.DoOperationThread(): Device connection test: Exception catch : ", ex);
               if (ex.Message.Contains("Cannot connect to the device"))
               {
                   return false;
               }
           }
           return true;
        }

        /// <summary>
        /// Refreshes one device and turns its polling events into progress and detail lines. It
        /// reads Progress instead of TotalProgress and does not filter events by device id. The
        /// handlers are registered only around RefreshDeviceImmediate, and the captured isError is
        /// copied back to wasErrors after that call returns.
        /// </summary>
        private void RefreshDevice(IProgressSender sender, string deviceID,
            AccountPolling.AccountPollingProperties pollingType, ref bool wasErrors, int refreshMaxProgress)
        {
            int addedPercents = 0;
            int addedPoints = 0;

            IEventManager eventMan = EventManagerFactory.GetEventManager();
            bool isError = wasErrors;
            GlobalEventHandler handler = delegate(object senderE, GlobalEventArgs e) 
                                        {
                                            AccountPollingResult pollRes = e["ACCOUNT_POLLING_RESULT"] as AccountPollingResult;

                                            if(pollRes != null)
                                            {
                                                if (pollRes.Result)
                                                {
                                                    int progress = 0;
                                                    if(pollRes.Progress == 100)
                                                    {
                                                        CoperUtilites.AddExtendedMessage(sender, deviceID, LocalizeManager.GetLocalized("readingAccountList"),
                                                            LocalizeManager.GetLocalized(GuiCheckLogin.SUCCESS_STATE), string.Empty, ProgressSenderIconList.Success);

                                                        // At 100 percent the remaining points are added
                                                        // without updating addedPoints, so the bar reaches
                                                        // exactly refreshMaxProgress for this device.
                                                        progress = refreshMaxProgress - addedPoints;
                                                    }
                                                    else
                                                    {
                                                        // Converts the percent gained since the last counted
                                                        // step into points. A step that rounds to 0 leaves
                                                        // addedPercents unchanged, so small steps accumulate
                                                        // until they are worth at least one point.
                                                        progress = (int)(refreshMaxProgress * (pollRes.Progress - addedPercents) / 100.0);

                                                        if (progress != 0)
                                                        {
                                                            addedPercents = pollRes.Progress;
                                                        }
                                                        
                                                        addedPoints += progress;
                                                    }
                                                    
                                                    sender.IncrementProgress(progress);
                                                }
                                                else
                                                {
                                                    CoperUtilites.AddExtendedMessage(sender, deviceID, LocalizeManager.GetLocalized("readingAccountList"),
                                                        LocalizeManager.GetLocalized(GuiCheckLogin.FAILED_STATE), pollRes.Reason, ProgressSenderIconList.Fail);
                                                    // A failed result marks the refresh as failed, opens
                                                    // the details and sets sender.Result to false.
                                                    isError = true;
                                                    sender.OpenDetails();
                                                    sender.Result = false;
                                                }
                                            }
                                        };
            eventMan.AddHandler(AccountPollingResult.ACCOUNT_POLLING_RESULT, handler);

            // Forwards a window cancel to the polling service as ACCOUNT_POLLING_CANCLE_EVENT, but
            // only when the sender reports that it is cancelled.
            GlobalEventHandler cancellHandler = delegate(object senderE, GlobalEventArgs e)
            {
                if (sender.IsCanceled)
                {
                    GlobalEventArgs ge = new GlobalEventArgs("ACCOUNT_POLLING_CANCLE_EVENT");
                    EventManagerFactory.GetEventManager().FireEvent("ACCOUNT_POLLING_CANCLE_EVENT", this, ge);
                }
            };
            eventMan.AddHandler("LOADING_WINDOW_CANCELED", cancellHandler);

            AccountPolling.RefreshDeviceImmediate(deviceID, pollingType);
        
            // Copies back the flag set by the handler; failures reported after the refresh call
            // returns are not seen here.
            wasErrors = isError;

            eventMan.RemoveHandler(AccountPollingResult.ACCOUNT_POLLING_RESULT, handler);
            eventMan.RemoveHandler("LOADING_WINDOW_CANCELED", cancellHandler);
        }

        /// <summary>
        /// Refreshes several devices with one AccountPolling call. Events for devices outside
        /// deviceIDs are ignored; every counted event adds progress and, on completion or failure,
        /// a detail line. A window cancel is forwarded to the polling service and, unless a stop
        /// was already reported, asks the user whether to stop.
        /// </summary>
        private void RefreshDevices(IProgressSender sender, List<string> deviceIDs,
            AccountPolling.AccountPollingProperties pollingType, ref bool wasErrors, int refreshMaxProgress)
        {
            // Wraps InvokeCancelDialog, so answering the stop question also sets
            // AccountInfo.RefreshFromDevice.
            cancelMessageDelegate cmd = new cancelMessageDelegate(InvokeCancelDialog);

            IEventManager eventMan = EventManagerFactory.GetEventManager();

            int addedPercents = 0;
            int addedPoints = 0;

            bool isError = wasErrors;
            GlobalEventHandler handler = delegate(object senderE, GlobalEventArgs e)
            {
                AccountPollingResult pollRes = e["ACCOUNT_POLLING_RESULT"] as AccountPollingResult;

                // Filters on the device id because the polling event is shared with any other
                // refresh running at the same time.
                if (pollRes != null && deviceIDs.Contains(pollRes.DeviceID))
                {
                    if (pollRes.Result)
                    {
                        if (pollRes.Progress == 100)
                        {
                            CoperUtilites.AddExtendedDeviceMessage(sender, pollRes.DeviceID, LocalizeManager.GetLocalized("Refresh device"),
                                LocalizeManager.GetLocalized(GuiCheckLogin.SUCCESS_STATE), string.Empty, ProgressSenderIconList.Success);
                        }
                    }
                    else
                    {
                        CoperUtilites.AddExtendedDeviceMessage(sender, pollRes.DeviceID, LocalizeManager.GetLocalized("Refresh device"),
                                LocalizeManager.GetLocalized(GuiCheckLogin.FAILED_STATE), pollRes.Reason, ProgressSenderIconList.Fail);
                        isError = true;
                    }

                    int progress = 0;
                    // Worked example with refreshMaxProgress 800: TotalProgress 30 adds
                    // (int)(800*30/100.0) = 240 and records 30; TotalProgress 31 adds
                    // (int)(800*1/100.0) = 8. TotalProgress 100 then adds 800 minus the 248
                    // counted so far, which is 552.
                    if (pollRes.TotalProgress == 100)
                    {
                        progress = refreshMaxProgress - addedPoints;
                    }
                    else
                    {
                        // Rounding example with refreshMaxProgress 50: 1 percent gives (int)0.5 =
                        // 0, so addedPercents stays 0; 2 percent then gives (int)(50*2/100.0) = 1
                        // and records 2.
                        progress = (int)(refreshMaxProgress * (pollRes.TotalProgress - addedPercents) / 100.0);

                        if (progress != 0)
                        {
                            addedPercents = pollRes.TotalProgress;
                        }

                        addedPoints += progress;
                    }

                    sender.IncrementProgress(progress);
                }
            };
            eventMan.AddHandler(AccountPollingResult.ACCOUNT_POLLING_RESULT, handler);

            GlobalEventHandler cancellHandler = delegate(object senderE, GlobalEventArgs e)
            {
                if (sender.IsCanceled)
                {
                    GlobalEventArgs ge = new GlobalEventArgs("ACCOUNT_POLLING_CANCLE_EVENT");
                    EventManagerFactory.GetEventManager().FireEvent("ACCOUNT_POLLING_CANCLE_EVENT", this, ge);

                    // The stop question is asked only if the polling service has not already
                    // reported a stop. BStopRefresh is true while the dialog is open and is reset
                    // to false in both branches, and CanceledRefresh becomes true when the user
                    // answers OK.
                    if (!AccountPolling.WasNotifiedAboutStopRefresh)
                    {
                        AccountPolling.BStopRefresh = true;
                        string caption = " ";
                        if (sender is LoadingWindow)
                        {
                            caption = ((LoadingWindow)sender).Text;
                        }

                        sender.SetHeaderText(LocalizeManager.GetLocalized("refreshing_counters"));

                        AccountPolling.CanceledRefresh = ((DialogResult)sender.InvokeMethod(cmd,
                            LocalizeManager.GetLocalized("stop_refresh_counters_confirmation"),
                            caption)).Equals(DialogResult.OK);

                        AccountPolling.BStopRefresh = false;
                    }
                    else
                    {
                        AccountPolling.BStopRefresh = false;
                    }
                }
            };
            eventMan.AddHandler("LOADING_WINDOW_CANCELED", cancellHandler);

            // The handlers are removed after this call returns, so events raised later are
            // ignored. wasErrors receives the flag the handler set.
            AccountPolling.RefreshDevices(deviceIDs, pollingType);

            wasErrors = isError;

            eventMan.RemoveHandler(AccountPollingResult.ACCOUNT_POLLING_RESULT, handler);
            eventMan.RemoveHandler("LOADING_WINDOW_CANCELED", cancellHandler);
        }

        /// <summary>
        /// Pool job for one device: it gets the controller, unlocks the account table, runs the
        /// reset or add/remove work, relocks, and reports failures as detail lines. On every path,
        /// the outer finally stores the error flag in the State and sets its event, which
        /// DoOperationThread is waiting on.
        /// </summary>
        private void PerformingSpecificOperations(object state)
        {
            // The argument is the State that DoOperationThread queued for this device.
            State xstate = state as State;
            IProgressSender sender = xstate.Sender;
            DeviceContent devContent = xstate.DeviceContent;
            AccountOperations operation = xstate.Operation;

            bool wasDevErrs = false;

            string message = string.Empty;

            // A cancel before any work sets the event here, because the try/finally that would set
            // it has not been entered yet.
            if (sender.IsCanceled)
            {
                xstate.ResEv.Set();
                return;
            }

            string deviceId = devContent.DeviceId;

            try
            {
                IAccountController controller = null;

                IEventManager eventMan = EventManagerFactory.GetEventManager();
                // While this job runs, a window cancel is forwarded as
                // ACCOUNT_CONTROLLER_CANCLE_EVENT carrying this device's id. The inner finally
                // removes the handler on every exit, including the early returns.
                GlobalEventHandler cancellHandler = delegate(object senderE, GlobalEventArgs e)
                {
                    if (sender.IsCanceled)
                    {
                        GlobalEventArgs ge = new GlobalEventArgs("ACCOUNT_CONTROLLER_CANCLE_EVENT");
                        ge["device_id"] = deviceId;
                        EventManagerFactory.GetEventManager().FireEvent("ACCOUNT_CONTROLLER_CANCLE_EVENT", this, ge);
                    }
                };
                eventMan.AddHandler("LOADING_WINDOW_CANCELED", cancellHandler);
                try
                {
                    // Returning here, or at the later cancel checks, leaves wasDevErrs false, so a
                    // cancelled device is not counted as failed.
                    if (sender.IsCanceled)
                    {
                        return;
                    }


                    message = LocalizeManager.GetLocalized("mes_getting_account_controller");
                    AccessHandle accessHandle = null;
                    string exceptionMessage;
                    try
                    {
                        accessHandle = DeviceConnection.Instance.RequestAccess(deviceId, AccessMode.ReadWriteOperation);
                        controller = this.GetController(accessHandle);
                        if (controller == null)
                        {
                            // A missing controller is turned into an exception so that it gets the
                            // same failure report as an access error.
                            throw new Exception("UnknownError");
                        }
                    }
                    catch (Exception ex)
                    {
                        logger.Debug("UIController.DoOperationThread(). (getting account controller) Exception catch : ", ex);
                        // The detail text is the localized connection-failed message when the
                        // message names a connection failure, the exception's own message for an
                        // AccountControllerException, and "UnknownError" otherwise.
                        if (ex.Message.Contains("Cannot connect to the device"))
                        {
                            exceptionMessage = LocalizeManager.GetLocalized("deviceStatusErrorConnectionFailed");
                        }
                        else
                        {
                            exceptionMessage = ex is AccountControllerException ? ex.Message : "UnknownError";
                        }                        
                        CoperUtilites.AddExtendedDeviceMessage(sender, deviceId, message, GuiCheckLogin.FAILED_STATE,
                            exceptionMessage, ProgressSenderIconList.Fail);
                        controller = null;
                        wasDevErrs = true;
                        return;
                    }

                    if (sender.IsCanceled)
                    {
                        return;
                    }

                    message = LocalizeManager.GetLocalized("mes_connecting_to_device");
                    try
                    {
                        // A false unlock is reported as an authentication error and marks the
                        // device as failed without running any operation.
                        if (Unlock(controller) == false)
                        {
                            throw new AccountControllerException(LocalizeManager.GetLocalized("authenticationError"));
                        }
                    }
                    catch (Exception ex)
                    {
                        logger.Debug("UIController.DoOperationThread(). (connecting to device ) Exception catch : ", ex);
                        exceptionMessage = ex is AccountControllerException ? ex.Message : "UnknownError";
                        CoperUtilites.AddExtendedDeviceMessage(sender, deviceId, message, GuiCheckLogin.FAILED_STATE,
                            exceptionMessage, ProgressSenderIconList.Fail);
                        wasDevErrs = true;
                        return;
                    }

                    // After a successful unlock, a cancel relocks the table before leaving; a lock
                    // failure here is only logged.
                    if (sender.IsCanceled)
                    {
                        try
                        {
                            controller.LockSecurity();
                        }
                        catch (Exception ex)
                        {
                            logger.Error("UIController.DoOperationThread(). (locking controller) Exception catch : ", ex);
                        }
                        return;
                    }

                    // The whole device is reset in one call. The helper has already added the
                    // failure line before it rethrows, so the catch only marks the device as
                    // failed.
                    if (operation == AccountOperations.ResetDeviceCountersForAllAccounts)
                    {
                        try
                        {
                            ResetDeviceAllAccountCounters(controller, devContent, sender);
                        }
                        catch (Exception ex)
                        {
                            logger.Debug("UIController.DoOperationThread(). (1)", ex);
                            wasDevErrs = true;
                        }
                    }
                    else
                    {
                        // Accounts come from the device's own list when present, and from the
                        // fallback field otherwise.
                        ICollection<AccountContent> accConLTmp = devContent.Accounts ?? accContL;

                        if (operation == AccountOperations.ResetAccountCounters)
                        {
                            // Accounts are reset one at a time. A failure marks the device as
                            // failed but the loop goes on, and a cancel stops it before the next
                            // account.
                            foreach (AccountContent accCon in accConLTmp)
                            {
                                    try
                                    {
                                        if (sender.IsCanceled)
                                        {
                                            break;
                                        }

                                        ResetAccountCounters(controller, devContent, accCon, sender);
                                    }
                                    catch (Exception ex)
                                    {
                                        logger.Debug("UIController.DoOperationThread(). (2)", ex);
                                        wasDevErrs = true;
                                    }
                            }
                        }

                        // For add and remove operations the reset loop above did nothing and
                        // wasDevErrs is still false, so the short-circuit never skips
                        // AddRemoveAccounts. A false result marks the device as failed.
                        if (IsAccountOperation(operation) || IsDeviceOperation(operation))
                        {
                            wasDevErrs = wasDevErrs || !AddRemoveAccounts(controller, operation, devContent, accConLTmp, sender);
                        }
                    }

                    try
                    {
                        // The table is relocked on every path that got past the unlock. A false
                        // result or an exception is only logged and does not mark the device as
                        // failed.
                        if (controller.LockSecurity() == false)
                        {
                            logger.Error("UIController.DoOperationThread(). Cannot Lock account table.");
                        }
                    }
                    catch (Exception ex)
                    {
                        logger.Error("UIController.DoOperationThread(). (locking controller) Exception catch : ", ex);
                    }
                }
                finally
                {
                    eventMan.RemoveHandler("LOADING_WINDOW_CANCELED", cancellHandler);
                }
            }
            catch(Exception ex)
            {
                // Anything not caught by the steps above, including a null argument reported by
                // AddRemoveAccounts, becomes a generic internal-error line for this device.
                logger.Error("UIController.DoOperationThread(). (internal arror) Exception catch : ", ex);

                // It's a general error.
                message = LocalizeManager.GetLocalized("mes_performing_operation");
                CoperUtilites.AddExtendedDeviceMessage(sender, deviceId, message,
                    GuiCheckLogin.FAILED_STATE, "err_internal_error", ProgressSenderIconList.Fail);
                wasDevErrs = true;
            }
            finally
            {
                // Runs on every exit, so the waiting worker is released even after an exception.
                xstate.WasErrors = wasDevErrs;
                xstate.ResEv.Set();
            }
        }

        /// <summary>
        /// The two reset operations belong to neither group, so AddRemoveAccounts is not used for
        /// them.
        /// </summary>
        private static bool IsAccountOperation(AccountOperations operation) 
        {
            return operation == AccountOperations.AddAccount
                || operation == AccountOperations.RemoveAccount
                || operation == AccountOperations.AddRemAccount
                || operation == AccountOperations.NewAccount;
        }

        private static bool IsDeviceOperation(AccountOperations operation) 
        {
            return operation == AccountOperations.AddDevice
                || operation == AccountOperations.RemoveDevice
                || operation == AccountOperations.AddRemDevice;
        }

        /// <summary>
        /// Sends this device's additions and removals to the controller. For account operations,
        /// each checked account is added and each unchecked one removed; for device operations, the
        /// device's check state decides for all of its accounts. Returns true when neither call
        /// threw and false when one did, while controller result events supply the progress and
        /// per-account lines.
        /// </summary>
        private static bool AddRemoveAccounts(IAccountController controller, AccountOperations operation,
            DeviceContent deviceContent, IEnumerable<AccountContent> accountContents, IProgressSender sender)
        {
            if (controller == null || deviceContent == null || accountContents == null)
            {
                logger.Error("UIController.AddRemoveAccount(). Controller or device content or account content is null.");
                // Null arguments throw; PerformingSpecificOperations reports this through its
                // general internal-error catch.
                throw new Exception(LocalizeManager.GetLocalized("UIController.AddRemoveAccount(). Controller or device content or account content is null."));
            }

            // Starts true and is set false by any failed call below, so the value returned means
            // success.
            bool wasDevErrs = true;

            IEventManager eventMan = EventManagerFactory.GetEventManager();

            string deviceId = deviceContent.DeviceId;

            List<AccountsValue> accounts = new List<AccountsValue>();
            List<AccountsValue> accountsToRemove = new List<AccountsValue>();

            foreach (AccountContent accCon in accountContents)
            {
                AccountsValue account = new AccountsValue(accCon.AccountId);
                account.AccountName = accCon.AccountName;
                account.AccountSubName = accCon.AccountSubName;

                if (IsAccountOperation(operation))
                {
                    if (accCon.IsChecked)
                    {
                        logger.Debug(string.Format("UIController.AddRemoveAccounts() account to add : ID {0} Name {1}",
                            account.AccountID, account.AccountName));
                        accounts.Add(account);
                    }
                    else
                    {
                        accountsToRemove.Add(account);
                    }
                }
                else if (IsDeviceOperation(operation))
                {
                    // Example: RemoveDevice with the device unchecked puts all of its accounts
                    // into accountsToRemove, and none into accounts.
                    if (deviceContent.IsChecked)
                    {
                        accounts.Add(account);
                    }
                    else
                    {
                        accountsToRemove.Add(account);
                    }
                }
            }

            // For each result of this device, unless cancelled, adds a detail line and
            // result.Count*100 points. The text is the removing message whenever accountsToRemove
            // is not empty, and the adding message otherwise.
            GlobalEventHandler handler = delegate(object senderE, GlobalEventArgs e)
            {
                AccountsControllerResult result = e["ACCOUNT_CONTROLLER_RESULT"] as AccountsControllerResult;

                if (result != null)
                {
                    if (result.DeviceID.Equals(deviceId) && !sender.IsCanceled)
                    {
                        CoperUtilites.AddExtendedMessage(sender, result.DeviceID,
                            string.Format(accountsToRemove.Count > 0 ? LocalizeManager.GetLocalized("mes_removing_account_id") : LocalizeManager.GetLocalized("mes_adding_account_id"),
                                result.Account != null ? result.Account.AccountID : ""),
                            result.Result ? LocalizeManager.GetLocalized(GuiCheckLogin.SUCCESS_STATE) : LocalizeManager.GetLocalized(GuiCheckLogin.FAILED_STATE),
                            result.Reason, result.Result ? ProgressSenderIconList.Success : ProgressSenderIconList.Fail);

                        sender.IncrementProgress(result.Count * 100);
                    }
                }
            };
            eventMan.AddHandler(AccountsControllerResult.ACCOUNT_CONTROLLER_RESULT, handler);

            try
            {
                // Additions run before removals, and a failed addition does not stop the removals;
                // each failure adds its own line.
                if (accounts.Count > 0)
                {
                    try
                    {
                        logger.Debug("UIController.AddRemoveAccounts() controller.AddAccounts called");
                        controller.AddAccounts(accounts.ToArray());
                    }
                    catch (AccountControllerException ace)
                    {
                        logger.Error("UIController.AddRemoveAccounts(). Can't add accounts.", ace);
                        
                        CoperUtilites.AddExtendedMessage(sender, deviceId,
                            string.Format(LocalizeManager.GetLocalized("mes_adding_account_id"), string.Empty),
                            LocalizeManager.GetLocalized(GuiCheckLogin.FAILED_STATE), LocalizeManager.GetLocalized(ace.Message), ProgressSenderIconList.Fail);
                        wasDevErrs = false;
                    }
                    catch (Exception ex)
                    {
                        logger.Error("UIController.AddRemoveAccounts(). Can't add accounts.", ex);
                        CoperUtilites.AddExtendedMessage(sender, deviceId,
                            LocalizeManager.GetLocalized("dateWroteToDevice"),
                            LocalizeManager.GetLocalized(GuiCheckLogin.FAILED_STATE), LocalizeManager.GetLocalized(ex.Message), ProgressSenderIconList.Fail);
                        wasDevErrs = false;
                    }
                }

                if (accountsToRemove.Count > 0)
                {
                    try
                    {
                        controller.RemoveAccounts(accountsToRemove.ToArray());
                    }
                    catch (AccountControllerException ace)
                    {
                        logger.Error("UIController.AddRemoveAccount(). Can't remove account.", ace);

                        CoperUtilites.AddExtendedMessage(sender, deviceId,
                            string.Format(LocalizeManager.GetLocalized("mes_removing_account_id"), string.Empty),
                            LocalizeManager.GetLocalized(GuiCheckLogin.FAILED_STATE), LocalizeManager.GetLocalized(ace.Message), ProgressSenderIconList.Fail);
                        wasDevErrs = false;
                    }
                    catch (Exception ex)
                    {
                        logger.Error("UIController.AddRemoveAccount(). Can't remove account.", ex);
                        CoperUtilites.AddExtendedMessage(sender, deviceId,
                            LocalizeManager.GetLocalized("dateWroteToDevice"),
                            LocalizeManager.GetLocalized(GuiCheckLogin.FAILED_STATE), LocalizeManager.GetLocalized(ex.Message), ProgressSenderIconList.Fail);
                        wasDevErrs = false;
                    }
                }
            }
            finally
            {
                // Removing the handler in finally keeps later results, for example those of
                // another device's job, from reaching this sender after the call ends.
                eventMan.RemoveHandler(AccountsControllerResult.ACCOUNT_CONTROLLER_RESULT, handler);
            }
            
            return wasDevErrs;
        }

        /// <summary>
        /// Resets one account's counters, then adds a success line and 100 progress points. On
        /// failure it adds a failed line and rethrows, so the caller can mark the device as failed.
        /// </summary>
        private static void ResetAccountCounters(IAccountController controller,
            DeviceContent deviceContent, AccountContent accountContent, IProgressSender sender)
        {
            if (controller == null || deviceContent == null || accountContent == null)
            {
                logger.Error("UIController.ResetAccountCounters() (0) Controller or device content or account content is null.");
                throw new Exception(LocalizeManager.GetLocalized("err_internal_error"));
            }

            string deviceId = deviceContent.DeviceId;

            AccountsValue account = new AccountsValue(accountContent.AccountId);
            account.AccountName = accountContent.AccountName;
            account.AccountSubName = accountContent.AccountSubName;

            string message = string.Format(LocalizeManager.GetLocalized("mes_resetting_id_account_counters"), accountContent.AccountId);

            try
            {
                logger.Debug("UIController.ResetAccountCounters() (1) Starting to reset counters on deviceID = " + deviceId
                + " for accountID = " + accountContent.AccountId);
                controller.ResetAccountCounter(account);
                logger.Debug("UIController.ResetAccountCounters() (2) Reset is done. Starting to refresh accountID = " + accountContent.AccountId
                + " on deviceID = " + deviceId);

                CoperUtilites.AddExtendedDeviceMessage(sender, deviceId, message, GuiCheckLogin.SUCCESS_STATE,
                       string.Empty, ProgressSenderIconList.Success);

                // One hundred points per account, which is the unit GetOperationCount counts for
                // account resets.
                sender.IncrementProgress(100);
            }
            catch (AccountControllerException ace)
            {
                logger.Error("UIController.ResetAccountCounters() (3) Can't reset account.", ace);
                CoperUtilites.AddExtendedDeviceMessage(sender, deviceId, message, GuiCheckLogin.FAILED_STATE,
                    ace.Message, ProgressSenderIconList.Fail);
                throw ace;
            }
            catch (Exception ex)
            {
                // An AccountControllerException is taken by the catch above, so this catch always
                // shows "UnknownError" as its detail.
                logger.Error("UIController.ResetAccountCounters() (4) Can't reset account.", ex);
                string exceptionMessage = ex is AccountControllerException ? ex.Message : "UnknownError";
                CoperUtilites.AddExtendedDeviceMessage(sender, deviceId, message, GuiCheckLogin.FAILED_STATE,
                    exceptionMessage, ProgressSenderIconList.Fail);
                throw ex;
            }
        }

        /// <summary>
        /// Resets every account counter of one device, adds 100 points on success (one unit per
        /// device, as GetOperationCount counts for this operation), and adds a failed line and
        /// rethrows on error.
        /// </summary>
        private static void ResetDeviceAllAccountCounters(IAccountController controller,
            DeviceContent deviceContent, IProgressSender sender)
        {
            if (controller == null || deviceContent == null)
            {
                logger.Error("UIController.ResetDeviceAllAccountCounters() (0) Controller or device content is null.");
                throw new Exception(LocalizeManager.GetLocalized("err_internal_error"));
            }

            string deviceId = deviceContent.DeviceId;

            string message = LocalizeManager.GetLocalized("mes_resetting_all_account_counters");

            try
            {
                logger.Debug("UIController.ResetDeviceAllAccountCounters() (1) Starting to reset all counters on deviceID = "
                    + deviceId);
                controller.ResetAllAccountCounters();
                logger.Debug("UIController.ResetDeviceAllAccountCounters() (2) Reset is done. Starting to refresh deviceID = "
                    + deviceId);
                
                CoperUtilites.AddExtendedDeviceMessage(sender, deviceId, message, GuiCheckLogin.SUCCESS_STATE,
                       string.Empty, ProgressSenderIconList.Success);

                sender.IncrementProgress(100);
            }
            catch (AccountControllerException ace)
            {
                logger.Error("UIController.ResetDeviceAllAccountCounters() (3) Can't reset account.", ace);
                CoperUtilites.AddExtendedDeviceMessage(sender, deviceId, message, GuiCheckLogin.FAILED_STATE,
                    ace.Message, ProgressSenderIconList.Fail);
                throw;
            }
            catch (Exception ex)
            {
                logger.Error("UIController.ResetDeviceAllAccountCounters() (4) Can't reset account.", ex);
                string exceptionMessage = ex is AccountControllerException ? ex.Message : "UnknownError";
                CoperUtilites.AddExtendedDeviceMessage(sender, deviceId, message, GuiCheckLogin.FAILED_STATE,
                    exceptionMessage, ProgressSenderIconList.Fail);
                throw;
            }
        }

        /// <summary>
        /// unlock the account table of the connected device 
        /// </summary>
        /// <param name="controller">the account controller</param>
        /// <returns>return true if unlock have been successfuly or false if not</returns>
        private  bool Unlock(IAccountController controller)
        {
            // Exceptions from UnlockSecurity are not caught here; ResetCounters and
            // PerformingSpecificOperations catch them.
            return controller.UnlockSecurity();
        }


        /// <summary>
        /// Used instead of a device refresh for add operations. It builds a zeroed counters row and
        /// a default restrictions row for every account of the device (its own list or the
        /// fallback), raises the stored account count, and writes everything in one entry. An
        /// account whose rows cannot be built is logged and not counted.
        /// </summary>
        private void AddAccountToDB(State state)
        {
            logger.DebugFormat("UIController.UpdateDbWithNoRefreshFromDevice.AddAccountToDB()");

            if (state == null)
            {
                // A null state throws here, before the try, so the exception reaches the caller.
                throw new ArgumentNullException("state","state should be non null value");
            }

            string devId = state.DeviceContent.DeviceId;

            try
            {
                AccountModel model = AccountController.GetDeviceModel(DeviceInfoMemoryDB.GetCorrectModelName(devId));
                if (model != null)
                {
                    
                    // Reads the device's stored accounting data, model and media list once, and
                    // reuses them for every account below.
                    AccountManager Manager = new AccountManager(devId);

                    ObjectE devEntry = new ObjectE(new Object[] { devId });
                    devEntry.TableName = AccountInfoDBConstant.TBL_ACC_DEVICE;

                    ICollection<AccountContent> accConLTmp = state.DeviceContent.Accounts ?? accContL;
                    int newAcc = 0;
                    foreach (AccountContent accCon in accConLTmp)
                    {
                        try
                        {
                            devEntry.InnerObjects.Add(Manager.CreateObjectE(accCon));
                            devEntry.InnerObjects.Add(Manager.CreataObjectR(accCon));
                            newAcc++;
                            logger.DebugFormat("UIController.UpdateDbWithNoRefreshFromDevice.AddAccountToDB() added Account {0}: {1}",
                                    accCon.AccountId, accCon.AccountName);
                        }
                        catch (Exception ex)
                        {
                            logger.Error("UIController.UpdateDbWithNoRefreshFromDevice.AddAccountToDB() added Account. Exception catch : ", ex);
                        }
                    }
                    
                    try
                    { 
                        AccountingDevice ad = AccountInfoMemoryDB.GetDeviceAccountObject(devId, false, true);
                        // Example: a stored NumberAccounts of "5" and three added accounts give 8.
                        // If the stored device or its count cannot be read or parsed, the count is
                        // left out but the account rows are still written.
                        int newCount = newAcc + Int32.Parse(ad.NumberAccounts);
                        logger.DebugFormat("UIController.UpdateDbWithNoRefreshFromDevice.AddAccountToDB() AccCount Old:{0}; New:{1}",
                                ad.NumberAccounts, newCount);
                        devEntry.Properties.Add(AccountInfoDBConstant.DEV_NUMBERACCOUNTS, newCount);
                    }
                    catch(Exception ex)
                    {
                        logger.Error("UIController.UpdateDbWithNoRefreshFromDevice.AddAccountToDB() AccCount. Exception catch : ", ex);
                    }

                    // Each account that succeeded adds two inner objects, so nothing is written
                    // only when no account row was built.
                    if (devEntry.InnerObjects.Count > 0)
                    {
                        AccountInfoMemoryDB.InsertUpdateAccountingEntry(devId, devEntry, true);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error("UIController.UpdateDbWithNoRefreshFromDevice.AddAccountToDB(). Exception catch : ", ex);
            }
        }

        /// <summary>
        /// Used instead of a device refresh for remove operations: deletes the removed accounts
        /// from the store and writes the reduced account count.
        /// </summary>
        private void DeleteAccountFromDB(State state)
        {
            logger.DebugFormat("UIController.UpdateDbWithNoRefreshFromDevice.DeleteAccountFromDB()");

            if (state == null)
            {
                throw new ArgumentNullException("state", "state should be non null value");
            }

            try
            {
                string devId = state.DeviceContent.DeviceId;

                ObjectE devEntry = new ObjectE(new Object[] { devId });
                devEntry.TableName = AccountInfoDBConstant.TBL_ACC_DEVICE;                
                List<string> accIdForDel = new List<string>();

                ICollection<AccountContent> accConLTmp = state.DeviceContent.Accounts ?? accContL;

                foreach (AccountContent accCon in accConLTmp)
                {                    
                    // Removed on the device are unchecked accounts, or for device operations
                    // every account of an unchecked device, as in AddRemoveAccounts.
                    if (IsDeviceOperation(state.Operation) ? !state.DeviceContent.IsChecked : !accCon.IsChecked)
                    {
                        accIdForDel.Add(accCon.AccountId);
                    }
                }

                // Deletion happens before the count is read and parsed, so a failure there leaves
                // the accounts deleted but the count unchanged. Example: a count of "5" with two
                // deleted accounts is written as 3.
                AccountInfoMemoryDB.DeleteAccounts(devId, accIdForDel);
                AccountingDevice ad = AccountInfoMemoryDB.GetDeviceAccountObject(devId, false, true);
                devEntry.Properties.Add(AccountInfoDBConstant.DEV_NUMBERACCOUNTS, 
                                        Int32.Parse(ad.NumberAccounts) - accIdForDel.Count);

                AccountInfoMemoryDB.InsertUpdateAccountingEntry(devId, devEntry, true);
            }
            catch (Exception ex)
            {
                logger.Error("UIController.UpdateDbWithNoRefreshFromDevice.DeleteAccountFromDB(). Exception catch : ", ex);
            }
        }

        /// <summary>
        /// Used when the user declined the refresh. NewAccount, AddAccount, AddDevice, RemoveAccount
        /// and RemoveDevice change the store, and each adds 100 points for every device without
        /// errors. Devices with errors are skipped.
        /// </summary>
        private void UpdateDbWithNoRefreshFromDevice(List<State> states, IProgressSender progressSender) 
        {
            foreach (State state in states)
            {
                if (!state.WasErrors)
                {
                    switch (state.Operation)
                    {
                        // The combined add/remove operations and both resets change nothing here
                        // and add no progress points.
                        case AccountOperations.AddRemAccount:
                        {                            
                            break;
                        }
                        case AccountOperations.AddDevice:
                        {
                            AddAccountToDB(state);
                            progressSender.IncrementProgress(100);
                            break;
                        }
                        case AccountOperations.RemoveDevice:
                        {
                            DeleteAccountFromDB(state);
                            progressSender.IncrementProgress(100);
                            break;
                        }
                        case AccountOperations.AddRemDevice:
                        {
                            break;
                        }
                        case AccountOperations.ResetAccountCounters:
                        {
                            break;
                        }
                        case AccountOperations.ResetDeviceCountersForAllAccounts:
                        {
                            break;
                        }
                        case AccountOperations.NewAccount:
                        {
                            AddAccountToDB(state);
                            progressSender.IncrementProgress(100);
                            break;
                        }
                        case AccountOperations.AddAccount:
                        {
                            AddAccountToDB(state);
                            progressSender.IncrementProgress(100);
                            break;
                        }
                        case AccountOperations.RemoveAccount:
                        {
                            DeleteAccountFromDB(state);
                            progressSender.IncrementProgress(100);
                            break;
                        }
                        default:
                        {
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Decides whether a refresh from the device is wanted. Null input, an operation other than
        /// NewAccount, AddAccount, RemoveAccount or AddDevice, or any exception gives true.
        /// Otherwise it takes the largest per-device account count after the change and asks the
        /// user when that count reaches the critical count.
        /// </summary>
        private bool IsRefreshDbFromDevice(IProgressSender sender, AccountOperations operation,
            ICollection<DeviceContent> devCon, ICollection<AccountContent> accCon)
        {
            if (devCon == null || accCon == null || sender == null)
            {
                return true;
            }

            try
            {
                logger.DebugFormat("UIController.IsRefreshDbFromDevice() {0} {1} {2}", operation, devCon.Count, accCon.Count );
            }
            catch
            {
            }

            try
            {
                // The critical count comes from the property service, and is
                // DEFAULT_ACCOUNT_UPDATE (50) when no value is set.
                int criticalCount = PropertyService.Get(ACCOUNT_CRITICAL_UPDATE_COUNT, DEFAULT_ACCOUNT_UPDATE);
            
                int incomingNewAccountNumber = accCon.Count;
                int maxExistAccount = 0;

                logger.DebugFormat("UIController.IsRefreshDbFromDevice() Operation: {1}; CriticalCount: {0}", criticalCount, operation);

                switch (operation)
                {
                   
                    // Example with a critical count of 50, devices holding 30 and 45 stored
                    // accounts, and 10 incoming: additions give a maximum of 55, so the user is
                    // asked. RemoveAccount or AddDevice give 35, and true is returned without a
                    // question.
                    case AccountOperations.NewAccount:
                    {
                        foreach (DeviceContent devC in devCon)
                        {                            
                            int existAccount = AccountInfoMemoryDB.GetAccountsCount(devC.DeviceId);
                            if (existAccount + incomingNewAccountNumber > maxExistAccount)
                            {
                                maxExistAccount = existAccount + incomingNewAccountNumber;
                            }
                        }
                    } break;
                    case AccountOperations.AddAccount:
                    {
                        foreach (DeviceContent devC in devCon)
                        {
                            int existAccount = AccountInfoMemoryDB.GetAccountsCount(devC.DeviceId);
                            if (existAccount + incomingNewAccountNumber > maxExistAccount)
                            {
                                maxExistAccount = existAccount + incomingNewAccountNumber;
                            }
                        }
                    } break;
                    case AccountOperations.RemoveAccount:
                    {
                        foreach (DeviceContent devC in devCon)
                        {
                            int existAccount = AccountInfoMemoryDB.GetAccountsCount(devC.DeviceId);
                            if (existAccount - incomingNewAccountNumber > maxExistAccount)
                            {
                                maxExistAccount = existAccount - incomingNewAccountNumber;
                            }
                        }
                    } break;
                    case AccountOperations.AddDevice:
                    {
                        foreach (DeviceContent devC in devCon)
                        {
                            int existAccount = AccountInfoMemoryDB.GetAccountsCount(devC.DeviceId);
                            if (existAccount - incomingNewAccountNumber > maxExistAccount)
                            {
                                maxExistAccount = existAccount - incomingNewAccountNumber;
                            }
                        }
                    } break;
                    default:
                    {
                        return true;
                    }
                }

                // maxExistAccount starts at 0, so differences that are negative after a
                // subtraction never raise it.
                if (maxExistAccount < criticalCount)
                {
                    return true;
                }

                // The Yes/No question runs through sender.InvokeMethod, and its answer is returned
                // as it is.
                bool res = (bool)sender.InvokeMethod(new DoPoolingDelegate(ShouldPoolingBeDone), null);
                logger.DebugFormat("UIController.IsRefreshDbFromDevice() Do pooling: {0}", res);
                return res;
            }
            catch(Exception ex) 
            {
                logger.DebugFormat("UIController.IsRefreshDbFromDevice() Exeption: {0}", ex.ToString());
                logger.Debug("UIController.IsRefreshDbFromDevice() Do pooling (exeption): true");
                return true;
            }
        }

        /// <summary>
        /// Asks the Yes/No refresh question, mirrored for right-to-left UI cultures; only Yes gives
        /// true.
        /// </summary>
        private bool ShouldPoolingBeDone() 
        {
            if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
            {
                DialogResult res = MessageBox.Show
                                   (LocalizeManager.GetLocalized("msDoPooling"), LocalizeManager.GetLocalized("msDoPoolingCap"),
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1,
                                    MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);

                return res == DialogResult.Yes ? true : false;
            }
            else
            {
                DialogResult res = MessageBox.Show
                                   (LocalizeManager.GetLocalized("msDoPooling"), LocalizeManager.GetLocalized("msDoPoolingCap"),
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                return res == DialogResult.Yes ? true : false;
            }
        }

        #endregion Private

        #endregion Methods

        #region types
        /// <summary>
        /// Builds the rows that AddAccountToDB stores for a new account. Which counters a device
        /// has is decided from its stored accounting data, its model and its fax and scanner
        /// properties, all read once in the constructor. The integer constants are the ids that
        /// IsSupportedCounter accepts.
        /// </summary>
        private class AccountManager
        {
            #region public fields

            /* Account ID */
            public const int ACCOUNT_ID = 0x0101;
            /* Account Name*/
            public const int ACCOUNT_NAME = 0x0102;
            /* Account SubName*/
            public const int ACCOUNT_SUBNAME = 0x0103;
            /* Account ID */
            public const int ACCOUNT_ID_R = 0x0601;
            /* Account Name*/
            public const int ACCOUNT_NAME_R = 0x0602;
            /* Account SubName*/
            public const int ACCOUNT_SUBNAME_R = 0x0603;

            /* Print Total */
            public const int PRINT_TOTAL = 0x0201;
            /* Print Full Color */
            public const int PRINT_FULLCOLOR = 0x0202;
            /* Print Single Color */
            public const int PRINT_SINGLECOLOR = 0x0203;
            /* Print Mono Color */
            public const int PRINT_MONOCOLOR = 0x0204;
            /* Copy Total */
            public const int COPY_TOTAL = 0x0205;
            /* Copy Full Color */
            public const int COPY_FULLCOLOR = 0x0206;
            /* Copy Single Color */
            public const int COPY_SINGLECOLOR = 0x0207;
            /* Copy Mono Color */
            public const int COPY_MONOCOLOR = 0x0208;
            /* Fax Receive */
            public const int FAX_RECEIVE = 0x0209;
            /* Scan Total */
            public const int SCAN_TOTAL = 0x0210;
            /* Scan Copy */
            public const int SCAN_COPY = 0x0211;
            /* Scan Fax */
            public const int SCAN_FAX = 0x0212;
            /* Scan Other */
            public const int SCAN_OTHER = 0x0213;
            /* Fax Transmission(Pages) */
            public const int FAX_TRANSMISSION_PAGES = 0x0214;
            /* Fax Transmission(Time) */
            public const int FAX_TRANSMISSION_TIME = 0x0215;

            /* Duplex - 1 sided */
            public const int DUPLEX_1_SIDED = 0x0301;
            /* Duplex - 2 sided */
            public const int DUPLEX_2_SIDED = 0x0302;

            /* Combine - None */
            public const int COMBINE_NONE = 0x0303;
            /* Combine - 2 in 1 */
            public const int COMBINE_2_IN_1 = 0x0304;
            /* Combine - 4 in 1 */
            public const int COMBINE_4_IN_1 = 0x0305;

            /* Paper size 1 */
            public const int PS_1 = 0x0401;
            /* Paper size 2 */ 
            public const int PS_2 = 0x0402;
            /* Paper size 3 */
            public const int PS_3 = 0x0403;
            /* Paper size 4 */
            public const int PS_4 = 0x0404;
            /* Paper size 5 */
            public const int PS_5 = 0x0405;
            /* Paper size OTHER */
            public const int PS_OTHER = 0x0406;
            /* Paper size list */
            public const int PS_MEDIAS = 0x0407;
            /* Paper size and type */
            public const int PS_MEDIASIZE = 0x0408;
            /* time */
            public const int TIMESTAMP = 0x0409;
            /* Paper size and type list */
            public const int PS_MEDIALIST = 0x0410;

            /* Times print count */
            public const int PRINT_TOTAL_ITEM = 0x0502;
            /* Full Color print item */
            public const int PRINT_FULLCOLOR_ITEM = 0x0504;
            /* Single Color print item */
            public const int PRINT_SINGLECOLOR_ITEM = 0x0506;

            /* Times copy count */
            public const int COPY_TOTAL_ITEM = 0x0508;
            /* Full Color copy item */
            public const int COPY_FULLCOLOR_ITEM = 0x0510;
            /* Single Color copy item */
            public const int COPY_SINGLECOLOR_ITEM = 0x0512;
            /* Scan total item */
            public const int SCAN_TOTAL_ITEM = 0x0514;
            /* Scan other item */
            public const int SCAN_OTHER_ITEM = 0x0516;
            /* Fax transmission item */
            public const int FAX_TRANSMISSION_ITEM = 0x0518;
            /* Fax transmission port */
            public const int FAX_TRANSMISSION_PORT = 0x0520;

            /* Table "Restrictions" */
            /* Print total limit */
            public const int PRINT_TOTAL_LIMIT = 0x0501;
            /* Full color print limit */
            public const int PRINT_FULLCOLOR_LIMIT = 0x0503;
            /* Single color print limit */
            public const int PRINT_SINGLECOLOR_LIMIT = 0x0505;
            /* Copy total limit */
            public const int COPY_TOTAL_LIMIT = 0x0507;
            /* Full color copy limit */
            public const int COPY_FULLCOLOR_LIMIT = 0x0509;
            /* Single color copy limit */
            public const int COPY_SINGLECOLOR_LIMIT = 0x0511;
            /* Scan total limit */
            public const int SCAN_TOTAL_LIMIT = 0x0513;
            /* Scan limit */
            public const int SCAN_OTHER_LIMIT = 0x0515;
            /* Fax transmission limit */
            public const int FAX_TRANSMISSION_LIMIT = 0x0517;

            /// <summary>
            /// Limit value that CreataObjectR writes for each restriction it treats as available.
            /// </summary>
            public const string MAX_LIMIT_RESTRICTION = "0(9999999)";
            /* */
            public const int LIMIT_RANGE = 0x0601;
           #endregion public fields
            #region private fields
            /// <summary>
            /// Stored accounting object of the device; it may be null, and the paper-size checks
            /// then fail inside IsSupportedCounter's try.
            /// </summary>
            private AccountingDevice deviceToRead;
            private AccountModel model;
            private DeviceMediaList deviceMediaList;
            private string deviceId;
            private bool isSF;
            private bool isMfp;
            /// <summary>
            /// Set only when the device property SUPPORT_FAX, or SUPPORT_SCANNER for the field
            /// below, reads yes in any letter case.
            /// </summary>
            private bool isFaxSupport;
            private bool isScanSupport;
            /// <summary>
            /// True only when the stored CopyCounter parses to 1. It switches the print counters to
            /// the Total entries and turns off the copy counters.
            /// </summary>
            private bool isTotal;
            private ILog log = LogManager.GetLogger("fenvevo.log");
            #endregion private fields
            #region constructor
            /// <summary>
            /// Throws ArgumentNullException for a null or empty id, then reads the stored device,
            /// the model and the media list for that id.
            /// </summary>
            public AccountManager(string deviceId)
            {
                if (String.IsNullOrEmpty(deviceId))
                {
                    throw new ArgumentNullException("deviceId", "deviceId should be non null value");
                }
                this.deviceId = deviceId;
                this.deviceToRead = AccountInfoMemoryDB.GetDeviceAccountObject(deviceId, true, true);
                this.model = AccountController.GetDeviceModel(DeviceInfoMemoryDB.GetCorrectModelName(deviceId));
                this.deviceMediaList = AccountInfoMemoryDB.GetDeviceMediaList(deviceId);
                isTotal = false;
                int res;
                // Example: a CopyCounter of "1" gives isTotal true; "0", a non-number, or no
                // stored device give false.
                if (deviceToRead != null && Int32.TryParse(deviceToRead.CopyCounter, out res))
                {
                    isTotal = res == 1 ? true : false;
                }
                // The model is dereferenced here, so the constructor needs a model for the
                // device's corrected model name.
                isSF = this.model.DeviceGeneration == AccountModel.DeviceGenerations.SF;
                isMfp = this.model.IsMFP;
                isFaxSupport = false;
                isScanSupport = false;
                object objSupportFax = DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, "SUPPORT_FAX");
                object objSupportScanner = DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, "SUPPORT_SCANNER");

                if(objSupportFax != null && objSupportFax.ToString().ToLower() == "yes")
                {
                    isFaxSupport = true;
                }

                if (objSupportScanner != null && objSupportScanner.ToString().ToLower() == "yes")
                {
                    isScanSupport = true;
                }

                try
                {
                    log.DebugFormat("UIController.AccountManager.Constructor({0}): isTotal:{1}; isSF:{2}; isMfp:{3}; isFaxSup:{4}; isScanSup:{5}",
                        deviceId, isTotal, isSF, isMfp, isFaxSupport, isScanSupport);
                }
                catch
                {
                }
            }
            #endregion constructor

            #region public methods
            /// <summary>
            /// return true if id is supported by device
            /// </summary>
            /// <param name="id">Id</param>
            /// <returns>true if supported</returns>
            public bool IsSupportedCounter(int id)
            {
                bool res = false;

                try
                {
                    // The mono print and mono copy counters, and the account id, name and subname
                    // ids of both tables, are always supported.
                    if (id == PRINT_MONOCOLOR)
                    {
                        res = true;
                    }
                    if (id == COPY_MONOCOLOR)
                    {
                        res = true;
                    }

                    if (id == AccountManager.ACCOUNT_ID)
                    {
                        res = true;
                    }
                    else if (id == AccountManager.ACCOUNT_NAME ||
                       id == AccountManager.ACCOUNT_SUBNAME)
                    {
                        res = true;
                    }
                    else if (id == AccountManager.ACCOUNT_ID_R)
                    {
                        res = true;
                    }
                    else if (id == AccountManager.ACCOUNT_NAME_R ||
                       id == AccountManager.ACCOUNT_SUBNAME_R)
                    {
                        res = true;
                    }
                    else if (id == AccountManager.PRINT_TOTAL_ITEM ||
                             id == AccountManager.PRINT_TOTAL_LIMIT ||
                             id == AccountManager.PRINT_TOTAL)
                    {
                        // With isTotal on an MFP, print ids are checked against the Total entries
                        // of the model's balance support list, otherwise against the Printer
                        // entries. Single color print exists only in the first case.
                        res = (isTotal && isMfp) ? model.Supportlist_balance.Contains("TotalPrint") : model.Supportlist_balance.Contains("PrinterTotal");
                    }
                    else if (id == AccountManager.PRINT_FULLCOLOR_ITEM ||
                             id == AccountManager.PRINT_FULLCOLOR_LIMIT||
                             id == AccountManager.PRINT_FULLCOLOR)
                    {
                        res = (isTotal && isMfp) ?
                            model.Supportlist_balance.Contains("TotalFullColorPrint") : model.Supportlist_balance.Contains("PrinterFullColor");
                    }
                    else if (id == AccountManager.PRINT_SINGLECOLOR_ITEM ||
                             id == AccountManager.PRINT_SINGLECOLOR_LIMIT ||
                             id == AccountManager.PRINT_SINGLECOLOR)
                    {
                        res = (isTotal && isMfp) ? model.Supportlist_balance.Contains("TotalMonoColorPrint") : false;
                    }
                    else if (id == AccountManager.COPY_TOTAL_ITEM ||
                             id == AccountManager.COPY_TOTAL_LIMIT ||
                             id == AccountManager.COPY_TOTAL)
                    {
                        // Copy counters exist only on an MFP when isTotal is false, and then only
                        // if the model lists them.
                        res = (!isTotal && isMfp) ? model.Supportlist_balance.Contains("CopyTotal") : false;
                    }
                    else if (id == AccountManager.COPY_FULLCOLOR_ITEM ||
                             id == AccountManager.COPY_FULLCOLOR_LIMIT ||
                             id == AccountManager.COPY_FULLCOLOR)
                    {
                        res = (!isTotal && isMfp) ? model.Supportlist_balance.Contains("CopyFullColor") : false;
                    }
                    else if (id == AccountManager.COPY_SINGLECOLOR_ITEM ||
                             id == AccountManager.COPY_SINGLECOLOR_LIMIT ||
                             id == AccountManager.COPY_SINGLECOLOR)
                    {
                        res = (!isTotal && isMfp) ? model.Supportlist_balance.Contains("CopyMonoColor") : false;
                    }
                    else if (id == AccountManager.SCAN_OTHER_ITEM ||
                             id == AccountManager.SCAN_OTHER_LIMIT)
                    {
                        // The scan item and limit ids need both the model's list entry and scanner
                        // support, while the plain SCAN_OTHER and SCAN_TOTAL counters depend only
                        // on the generation and on isMfp.
                        res = model.Supportlist_balance.Contains("ScanOther") && isScanSupport;
                    }
                    else if (id == AccountManager.SCAN_OTHER)
                    {
                        res = (!isSF && isMfp);
                    }
                    else if (id == AccountManager.SCAN_TOTAL_ITEM ||
                             id == AccountManager.SCAN_TOTAL_LIMIT)
                    {
                        res = model.Supportlist_balance.Contains("ScanTotal") && isScanSupport; 
                    }
                    else if (id == SCAN_TOTAL)
                    {
                        res = (isMfp);
                    }
                    else if (id == AccountManager.SCAN_FAX)
                    {
                        // SCAN_FAX also needs fax support and requires that the RF bit is not set
                        // in DeviceGeneration.
                        res = (!isSF && isMfp && isFaxSupport && (((int)(model.DeviceGeneration & AccountModel.DeviceGenerations.RF)) == 0));
                    }
                    else if (id == AccountManager.SCAN_COPY)
                    {
                        res = (!isSF && isMfp);
                    }
                    else if (id == AccountManager.FAX_TRANSMISSION_ITEM ||
                             id == AccountManager.FAX_TRANSMISSION_LIMIT||
                             id == AccountManager.FAX_TRANSMISSION_PORT)
                    {
                        if (model.Supportlist_balance.Contains("FaxSend") && isFaxSupport
                            && model.MaxFaxPortNum > 0)
                        {
                            if (id == FAX_TRANSMISSION_PORT && model.MaxFaxPortNum != 2)
                            {
                                res = false;
                            }
                            else
                            {
                                res = true;
                            }
                        }
                        res = false;
                    }
                    else if (id == AccountManager.FAX_TRANSMISSION_PAGES ||
                             id == AccountManager.FAX_TRANSMISSION_TIME ||
                             id == AccountManager.FAX_RECEIVE)
                    {
                        res = isMfp && isFaxSupport;
                    }
                    else if (id == AccountManager.DUPLEX_1_SIDED || id == AccountManager.DUPLEX_2_SIDED)
                    {
                        res = !isSF;
                    }
                    else if (id == AccountManager.COMBINE_NONE || id == AccountManager.COMBINE_2_IN_1 ||
                             id == AccountManager.COMBINE_4_IN_1)
                    {
                        // Combine counters exist only for the NC and ST generations.
                        res = model.DeviceGeneration == AccountModel.DeviceGenerations.NC ||
                              model.DeviceGeneration == AccountModel.DeviceGenerations.ST;

                    }
                    else if (id == PS_MEDIAS)
                    {
                        // True when the stored device has at least one media entry.
                        if (deviceToRead == null || deviceToRead.Medias == null || deviceToRead.Medias.Count == 0)
                        {
                            res = false;
                        }
                        else
                        {
                            res = true;
                        }
                    }
                    else if (id == PS_1)
                    {
                        // PS_1 to PS_5 read media entries 0 to 4 directly. A missing stored device
                        // or a shorter list throws, and the catch turns that into false; a paper
                        // size of "none", in any letter case, is unsupported.
                        res = (deviceToRead.Medias[0].PaperSize.ToLower() != "none");
                    }
                    else if (id == PS_2)
                    {
                        res = (deviceToRead.Medias[1].PaperSize.ToLower() != "none");
                    }
                    else if (id == PS_3)
                    {
                        res = (deviceToRead.Medias[2].PaperSize.ToLower() != "none");
                    }
                    else if (id == PS_4)
                    {
                        res = (deviceToRead.Medias[3].PaperSize.ToLower() != "none");
                    }
                    else if (id == PS_5)
                    {
                        res = (deviceToRead.Medias[4].PaperSize.ToLower() != "none");
                    }
                    else if (id == PS_OTHER)
                    {
                        // PS_OTHER is supported when any media entry has a paper size other than
                        // "none".
                        res = (deviceToRead.Medias.Any(m => m.PaperSize.ToLower() != "none"));
                    }
                    else if (id == PS_MEDIALIST)
                    {
                        // The media list is supported when either the stored device's media or the
                        // device media list has entries.
                        if ((deviceToRead == null || deviceToRead.Medias == null || deviceToRead.Medias.Count == 0) &&
                            (deviceMediaList == null || deviceMediaList.MediaTypes == null || deviceMediaList.MediaTypes.Count == 0))
                        {
                            res = false;
                        }
                        else
                        {
                            res = true;
                        }
                    }
                    else if (id == TIMESTAMP)
                    {
                        res = true;
                    }

                    log.DebugFormat("UIController.AccountManager.IsSupportedCounter({0}): {1}", id, res);
                }
                catch (Exception ex)
                {
                    log.DebugFormat("UIController.AccountManager.IsSupportedCounter({0}): exception: {1}", id, ex.ToString());
                    // Any exception gives false. Ids that match no branch keep the initial false,
                    // and TIMESTAMP is always true.
                    return false;
                }

                return res;
            }

            /// <summary>
            /// Create ObjectE for pushing counter data in to DB
            /// </summary>
            /// <param name="accCon">Account info</param>
            /// <returns>object ready to be stored in the DB</returns>
            public ObjectE CreateObjectE(AccountContent accCon)
            {
                if (null == accCon)
                {
                    return null;
                }

                try
                {
                    log.DebugFormat("UIController.AccountManager.CreateObjectE(): id:{0}; name:{1}; subname:{2};",
                        accCon.AccountId, accCon.AccountName, accCon.AccountSubName);
                }
                catch
                {
                }

                // The status is built from 0, both as the integer column and through
                // GetAccountStatusByInt.
                int timestamp = 0;

                ObjectE enid = new ObjectE(new Object[] { deviceId, accCon.AccountId });

                enid.TableName = AccountInfoDBConstant.TBL_ACC_COUNTERS;
                enid.Properties.Add(AccountInfoDBConstant.ACC_ACCOUNTNAME, accCon.AccountName);
                enid.Properties.Add(AccountInfoDBConstant.ACC_ACCOUNTSUBNAME, accCon.AccountSubName);

                enid.Properties.Add(AccountInfoDBConstant.ACC_STATUS_INT, timestamp);
                enid.Properties.Add(AccountInfoDBConstant.ACC_STATUS, AccountInfoDBConstant.GetAccountStatusByInt(timestamp));

                // Each supported counter starts at 0; unsupported counters are left out of the row
                // entirely. IsSupportedCounter logs every check it makes.
                if (IsSupportedCounter(AccountManager.PRINT_TOTAL))
                {
                    enid.Properties.Add(AccountInfoDBConstant.ACC_PRINTTOTAL, 0);
                }

                if (IsSupportedCounter(AccountManager.PRINT_FULLCOLOR))
                {
                    enid.Properties.Add(AccountInfoDBConstant.ACC_PRINTFULLCOLOR, 0);
                }

                if (IsSupportedCounter(AccountManager.PRINT_SINGLECOLOR))
                {
                    enid.Properties.Add(AccountInfoDBConstant.ACC_PRINTSINGLECOLOR, 0);
                }

                if (IsSupportedCounter(AccountManager.PRINT_MONOCOLOR))
                {
                    enid.Properties.Add(AccountInfoDBConstant.ACC_PRINTMONOCOLOR, 0);
                }

                if (IsSupportedCounter(AccountManager.COPY_TOTAL))
                {
                    enid.Properties.Add(AccountInfoDBConstant.ACC_COPYTOTAL, 0);
                }

                if (IsSupportedCounter(AccountManager.COPY_FULLCOLOR))
                {
                    enid.Properties.Add(AccountInfoDBConstant.ACC_COPYFULLCOLOR, 0);
                }

                if (IsSupportedCounter(AccountManager.COPY_SINGLECOLOR))
                {
                    enid.Properties.Add(AccountInfoDBConstant.ACC_COPYSINGLECOLOR, 0);
                }

                if (IsSupportedCounter(AccountManager.COPY_MONOCOLOR))
                {
                    enid.Properties.Add(AccountInfoDBConstant.ACC_COPYMONOCOLOR, 0);
                }

                if (IsSupportedCounter(AccountManager.FAX_RECEIVE))
                {
                    enid.Properties.Add(AccountInfoDBConstant.ACC_FAXRECEIVE, 0);
                }

                if (IsSupportedCounter(AccountManager.SCAN_TOTAL))
                {
                    enid.Properties.Add(AccountInfoDBConstant.ACC_SCANTOTAL, 0);
                }

                if (IsSupportedCounter(AccountManager.SCAN_COPY))
                {
                    enid.Properties.Add(AccountInfoDBConstant.ACC_SCANCOPY, 0);
                }

                if (IsSupportedCounter(AccountManager.SCAN_FAX))
                {
                    enid.Properties.Add(AccountInfoDBConstant.ACC_SCANFAX, 0);
                }

                if (IsSupportedCounter(AccountManager.SCAN_OTHER))
                {
                    enid.Properties.Add(AccountInfoDBConstant.ACC_SCANOTHER, 0);
                }

                if (IsSupportedCounter(AccountManager.FAX_TRANSMISSION_PAGES))
                {
                    enid.Properties.Add(AccountInfoDBConstant.ACC_FAXTRANSMISSIONPAGES, 0);
                }

                if (IsSupportedCounter(AccountManager.FAX_TRANSMISSION_TIME))
                {
                    enid.Properties.Add(AccountInfoDBConstant.ACC_FAXTRANSMISSIONTIME, 0);
                }

                if (IsSupportedCounter(AccountManager.DUPLEX_1_SIDED))
                {
                    enid.Properties.Add(AccountInfoDBConstant.ACC_DUPLEX1SIDED, 0);
                }

                if (IsSupportedCounter(AccountManager.DUPLEX_2_SIDED))
                {
                    enid.Properties.Add(AccountInfoDBConstant.ACC_DUPLEX2SIDED, 0);
                }

                if (IsSupportedCounter(AccountManager.COMBINE_NONE))
                {
                    enid.Properties.Add(AccountInfoDBConstant.ACC_COMBINENONE, 0);
                }

                if (IsSupportedCounter(AccountManager.COMBINE_2_IN_1))
                {
                    enid.Properties.Add(AccountInfoDBConstant.ACC_COMBINE2IN1, 0);
                }

                if (IsSupportedCounter(AccountManager.COMBINE_4_IN_1))
                {
                    enid.Properties.Add(AccountInfoDBConstant.ACC_COMBINE4IN1, 0);
                }

                // The paper-size columns use literal keys that match the constant names.
                if (IsSupportedCounter(AccountManager.PS_1))
                {
                    enid.Properties.Add("PS_1", 0);
                }

                if (IsSupportedCounter(AccountManager.PS_2))
                {
                    enid.Properties.Add("PS_2", 0);
                }

                if (IsSupportedCounter(AccountManager.PS_3))
                {
                    enid.Properties.Add("PS_3", 0);
                }

                if (IsSupportedCounter(AccountManager.PS_4))
                {
                    enid.Properties.Add("PS_4", 0);
                }

                if (IsSupportedCounter(AccountManager.PS_5))
                {
                    enid.Properties.Add("PS_5", 0);
                }

                if (IsSupportedCounter(AccountManager.PS_OTHER))
                {
                    enid.Properties.Add("PS_OTHER", 0);
                }

                // UPDATED is set to the local time at which the row is built.
                enid.Properties.Add("UPDATED", DateTime.Now);

                return enid;
            }

            /// <summary>
            /// Builds the restrictions row for a new account under the same device and account key
            /// as the counters row. Returns null for a null account, as CreateObjectE does.
            /// </summary>
            public ObjectE CreataObjectR(AccountContent accCon)
            {
                if (null == accCon)
                {
                    return null;
                }

                try
                {
                    log.DebugFormat("UIController.AccountManager.CreateObjectR(): id:{0}; name:{1}; subname:{2};",
                        accCon.AccountId, accCon.AccountName, accCon.AccountSubName);
                }
                catch
                {
                }

                ObjectE enid = new ObjectE(new Object[] { deviceId, accCon.AccountId });

                enid.TableName = AccountInfoDBConstant.TBL_ACC_RESTRICTIONS;

                // Uses the same isTotal and isMfp test that selects the Total print entries in
                // IsSupportedCounter. Single color print and the three copy limits swap between
                // MAX_LIMIT_RESTRICTION and "-1(-1)" depending on it.
                if (isTotal && isMfp)
                {
                    enid.Properties.Add(AccountInfoDBConstant.ACCR_PRINTSINGLECOLOR, AccountManager.MAX_LIMIT_RESTRICTION);
                    enid.Properties.Add(AccountInfoDBConstant.ACCR_COPYTOTAL, "-1(-1)");
                    enid.Properties.Add(AccountInfoDBConstant.ACCR_COPYFULLCOLOR, "-1(-1)");
                    enid.Properties.Add(AccountInfoDBConstant.ACCR_COPYSINGLECOLOR, "-1(-1)");
                }
                else
                {
                    enid.Properties.Add(AccountInfoDBConstant.ACCR_PRINTSINGLECOLOR, "-1(-1)");
                    enid.Properties.Add(AccountInfoDBConstant.ACCR_COPYTOTAL, AccountManager.MAX_LIMIT_RESTRICTION);
                    enid.Properties.Add(AccountInfoDBConstant.ACCR_COPYFULLCOLOR, AccountManager.MAX_LIMIT_RESTRICTION);
                    enid.Properties.Add(AccountInfoDBConstant.ACCR_COPYSINGLECOLOR, AccountManager.MAX_LIMIT_RESTRICTION);
                }

                // These limits, and the fax port limit, get MAX_LIMIT_RESTRICTION for every
                // device.
                enid.Properties.Add(AccountInfoDBConstant.ACCR_PRINTTOTAL, AccountManager.MAX_LIMIT_RESTRICTION);
                enid.Properties.Add(AccountInfoDBConstant.ACCR_PRINTFULLCOLOR, AccountManager.MAX_LIMIT_RESTRICTION);
                enid.Properties.Add(AccountInfoDBConstant.ACCR_SCANTOTAL, AccountManager.MAX_LIMIT_RESTRICTION);
                enid.Properties.Add(AccountInfoDBConstant.ACCR_SCANOTHER, AccountManager.MAX_LIMIT_RESTRICTION);
                enid.Properties.Add(AccountInfoDBConstant.ACCR_FAXTRANSMISSION, AccountManager.MAX_LIMIT_RESTRICTION);
                enid.Properties.Add("FAX_TRANSMISSION_PORT_R", AccountManager.MAX_LIMIT_RESTRICTION);

                return enid;
            }
        #endregion public methods
        }
        /// <summary>
        /// Carries one device's job from DoOperationThread to PerformingSpecificOperations and
        /// back. Everything except WasErrors is fixed at construction.
        /// </summary>
        private class State
        {
            private IProgressSender sender;
            private DeviceContent deviceContent;
            private AccountOperations operation;

            private ManualResetEvent resEv;
            bool wasErrors = false;

            public State(IProgressSender sender, DeviceContent deviceContent, AccountOperations operation, ManualResetEvent resEv)
            {
                this.sender = sender;
                this.deviceContent = deviceContent;
                this.operation = operation;
                this.resEv = resEv;
            }

            public IProgressSender Sender
            {
                get
                {
                    return sender;
                }
            }

            public DeviceContent DeviceContent
            {
                get
                {
                    return deviceContent;
                }
            }

            public AccountOperations Operation
            {
                get
                {
                    return operation;
                }
            }

            public ManualResetEvent ResEv
            {
                get
                {
                    return resEv;
                }
            }

            /// <summary>
            /// Written by the job before it sets ResEv, and read by DoOperationThread only after
            /// waiting on that event.
            /// </summary>
            public bool WasErrors
            {
                get
                {
                    return wasErrors;
                }
                set
                {
                    wasErrors = value;
                }
            }
        }
        #endregion types
    }    
}
