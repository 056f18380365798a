/*
 * Shows the properties dialog for one account on one device and saves what the user changed.
 * ShowDialogForDeviceAccount loads the account, the device data and the model from in-memory
 * stores, wraps them in an AccountPropertyController, and opens the dialog either modally or as a
 * non-modal window. The window manager keeps one non-modal window for each device IP and account
 * pair. When the dialog closes with OK, a LoadingWindow runs SaveAccountProperties with four
 * parameters in a fixed order: it logs in as device admin, unlocks security, edits the account,
 * relocks, and may update the local counter cache or refresh from the device. The static
 * AccountInfo.RefreshFromDevice flag follows the dialog's checkbox and decides whether that
 * refresh polls the whole device with progress or only the one account.
 */
#region Using directives
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;
using System.Text;

using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
using FenvevoCommonProperties = Fenvevo.Device.Applications.CommonDeviceProperties;
using WindowManager = Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager.WindowManager;
using DeviceInfo = Fenvevo.Device.Applications.DeviceInfo.DeviceInfo;

using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers;

using Fenvevo.Account.Applications.AccountInfo;
using Fenvevo.Account.Applications.AccountInfo.AddRemove;

using Fenvevo.Account.Applications.AccountProperties.Resources;
using Fenvevo.Account.Applications.AccountProperties.Properties;

using Fenvevo.Account.Controllers.AccountController;
using Fenvevo.Account.Controllers.AccountController.ValueObjects;
using Fenvevo.Account.Controllers.AccountController.ModelHandling;
using Fenvevo.Account.Controllers.AccountController.Exceptions;

using Fenvevo.Account.Data.AccountInfoData;
using Fenvevo.Device.Data.DeviceInfoData;


using Fenvevo.Account.Services.AccountInfoPolling;
using Fenvevo.Account.Services.AccountInfoPolling.Api;
using Fenvevo.Core.Services.Messaging;

using log4net;
using Fenvevo.Core.Workbench;

#endregion

namespace Fenvevo.Account.Applications.AccountProperties.Gui
{
    /// <summary>
    /// Section-based dialog whose sections are loaded from the
    /// "/Fenvevo/AccountProperties/Sections" path given to the base class; its static members also
    /// drive opening the dialog and saving its values.
    /// </summary>
    public class AccountProperties : SectionsDialog
	{
        #region Consts

        /// <summary>
        /// Shared by every instance and by the static save path; all messages here go out at Debug
        /// level, including caught exceptions, so failures to open the dialog are visible only in
        /// this log.
        /// </summary>
        public static readonly ILog logger = LogManager.GetLogger("fenvevo.log");

        private const int DEFAULT_ACCOUNT_UPDATE = 50;
        private const string ACCOUNT_CRITICAL_UPDATE_COUNT = "AccountCriticalCountUpdate";

        #endregion

        #region Members
        /// <summary>
        /// Text appended after the resource caption by GetWindowText; it stays null when the short
        /// constructor is used.
        /// </summary>
        private string additionalCaptionText;
        /// <summary>
        /// Window manager key for this dialog; only the non-modal path in
        /// ShowDialogForDeviceAccount sets it, so modal dialogs leave it null.
        /// </summary>
        private string dialogKey;
        public static System.Data.DataTable Table;
		private System.ComponentModel.IContainer components;
        private System.Windows.Forms.CheckBox cbRefresh;
        private delegate bool DoPoolingDelegate();

        #endregion

        #region Construction
        /// <summary>
        /// The ids array is handed to the base dialog together with the controller;
        /// ShowDialogForDeviceAccount passes a single device id and multiSet false.
        /// </summary>
        public AccountProperties(IPropertyController controller, bool multiSet, string[] ids)
            : base("/Fenvevo/AccountProperties/Sections", ids, controller, multiSet)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            ShowIcon = false;
            ShowInTaskbar = false;

            // Only OK-style closing is left, so changes are applied by closing the dialog with OK
            // rather than in place.
            HideRefreshButton();
            HideApplyButton();

            FormClosed += new FormClosedEventHandler(AccountProperties_FormClosed);
            FormClosing += new FormClosingEventHandler(AccountProperties_FormClosing);

            // The designer sets cbRefresh to checked before its handler is attached, so each new
            // dialog resets the process-wide refresh flag to true, whatever an earlier dialog left
            // in it.
            AccountInfo.AccountInfo.RefreshFromDevice = cbRefresh.Checked;
		}

        /// <summary>
        /// Chains to the other constructor first, so the controls exist before the caption is
        /// changed.
        /// </summary>
        public AccountProperties(IPropertyController controller, bool multiSet, string additionalCaptionText, string[] ids)
            : this(controller, multiSet, ids)
        {
            this.additionalCaptionText = additionalCaptionText;

            // During the chained constructor additionalCaptionText was still null; refreshing now
            // makes the caption include it.
            UpdateWindowText();
        }

        #endregion

        #region Overrides

        public string DialogKey
        {
            get { return dialogKey; }
            set { dialogKey = value; }
        }

        /// <summary>
        /// Builds the caption from the "$this.Text" resource plus a space and the extra text, e.g.
        /// resource "Account" and extra "M (A)" give "Account M (A)"; a null or empty extra leaves
        /// the resource text alone.
        /// </summary>
        protected override string GetWindowText()
        {
            string retval = new ComponentResourceManager(typeof(AccountProperties)).GetString("$this.Text");
            if (!string.IsNullOrEmpty(additionalCaptionText))
            {
                retval += " " + additionalCaptionText;
            }
            return retval;
        }
        #endregion

        #region Event handlers
        private void AccountProperties_FormClosing(object sender, FormClosingEventArgs e)
        {
            logger.Debug("AccountProperties.AccountProperties_FormClosing() DialogKey = " + DialogKey + "   CloseReason = " + e.CloseReason.ToString() + "\n   StackTrace = " + Environment.StackTrace);
        }

        /// <summary>
        /// Drops this dialog from the window manager so that a later non-modal open for the same
        /// key creates a new form instead of activating this closed one; modal dialogs have no key
        /// and skip this.
        /// </summary>
        private void AccountProperties_FormClosed(object sender, FormClosedEventArgs e)
        {
            logger.Debug("AccountProperties.AccountProperties_FormClosed() DialogKey = " + DialogKey + "    CloseReason = " + e.CloseReason.ToString() + "\n   StackTrace = " + Environment.StackTrace);
            if (!string.IsNullOrEmpty(DialogKey))
            {
                WindowManager.Instance().RemoveDialogWindow(DialogKey);
            }
        }
        protected override void OnClosed(EventArgs e)
        {
            logger.Debug("AccountProperties.OnClosed() DialogKey = " + DialogKey + "    StackTrace = " + Environment.StackTrace);
            base.OnClosed(e);
        }
        protected override void OnClosing(CancelEventArgs e)
        {
            logger.Debug("AccountProperties.OnClosing() DialogKey = " + DialogKey + "    StackTrace = " + Environment.StackTrace);
            base.OnClosing(e);
        }

        /// <summary>
        /// Picks the help topic from the runtime type name, using the new topic table when the
        /// workbench reports its help file as EN or JA and the old table otherwise; a new Form is
        /// passed as the help window's parent.
        /// </summary>
        private void EditItemForm_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            if (WorkbenchForm.Instance.IsHelpFileENorJA)
            {
                Help.ShowHelp(new Form(), WorkbenchForm.Instance.HelpFilePath, HelpNavigator.Topic, HelpTopicTitles.GetNewTopicTitle(GetType().Name));
            }
            else
            {
                Help.ShowHelp(new Form(), WorkbenchForm.Instance.HelpFilePath, HelpNavigator.Topic, HelpTopicTitles.GetOldTopicTitle(GetType().Name));
            }
        }

        #endregion

        #region Property Handling

        /// <summary>
        /// Ignores which entity changed and asks the whole properties panel, so reverting one field
        /// clears the flag only if no other field still differs.
        /// </summary>
        public override void NotifyAboutPropertyChanged(PropertyEntity entity)
		{
            IsAnyProprtyChanged = pnlProperties.IsChanged();
		}
        #endregion

        #region Button handlers

        /// <summary>
        /// Reuses the base dialog's update-button handler so code outside the dialog can trigger
        /// the same refresh without a click.
        /// </summary>
        internal void RefreshExpandedSections()
        {
            btnUpdate_Click(this, new EventArgs());
        }
        #endregion

        #region Static methods

        /// <summary>
        /// Opens the dialog modally and without the model/IP caption.
        /// </summary>
        public static void ShowDialogForDeviceAccount(string deviceId, string accountId)
        {
            ShowDialogForDeviceAccount(deviceId, accountId, false, true);
        }

        /// <summary>
        /// showModal decides both how the form is shown and whether the window manager is used at
        /// all; showCaption only controls whether "modelName (ipAddress)" is appended to the title.
        /// </summary>
        public static void ShowDialogForDeviceAccount(string deviceId, string accountId, bool showCaption, bool showModal)
        {
            string key;
            AccountProperties propForm;
            AccountModel model;
            try
            {
                Fenvevo.Account.Data.AccountInfoData.Account accObj = Data.AccountInfoData.AccountInfoMemoryDB.GetAccountObject(deviceId, accountId);

                AccountingDevice defVal = Data.AccountInfoData.AccountInfoMemoryDB.GetDeviceAccountObject(deviceId, true ,true);
                
                string baseModelName = DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceId, "BASE_MODEL_NAME");
                string modelName = DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceId, "MODEL_NAME");
                string friendlyName = DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceId, "DISPLAY_NAME");
                string ipAddress = DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceId, "IP_ADDRESS");
                
                // The model is looked up by the device's base model name, not by MODEL_NAME, which
                // only feeds the caption.
                model = ModelHandler.GetModelHandler().GetAccountModelGroupHandler().GetAcconutModel(baseModelName);

                object objSupportFax = DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, "SUPPORT_FAX");
                object objSupportScanner = DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, "SUPPORT_SCANNER");
                // Fax and scanner support count only when the stored value is "yes" in any case,
                // e.g. "YES" gives true while null or "1" gives false.
                AccountPropertyController flowController = new AccountPropertyController(model, accObj, false, (objSupportFax != null) && objSupportFax.ToString().ToLower().Equals("yes"), (objSupportScanner != null) && objSupportScanner.ToString().ToLower().Equals("yes"), defVal);

                // With model name M and IP A the extra caption text becomes "M (A)".
                string caption = modelName + " (" + ipAddress + ")";
                if (!showCaption)
                {
                    caption = null;
                }

                key = null;
                IWindowManager windowManager = FenvevoCommonProperties.WindowManager.WindowManager.Instance();
                // Only non-modal opens go through the window manager; a modal call always builds a
                // new form and leaves key null.
                if ((windowManager != null) && !showModal)
                {
                    // The key combines this type, the device IP and the account id, so a second
                    // request for the same account on the same device reuses the open window.
                    key = windowManager.GenerateKey(typeof(AccountProperties), ipAddress, accountId);
                    Form lastWindow = windowManager.GetDialogWindow(key);
                    if (lastWindow != null)
                    {
                        // An existing window is brought to the front and nothing new is created.
                        lastWindow.Activate();
                        return;
                    }
                }

                propForm = new AccountProperties(flowController, false, caption, new string[] { deviceId });

                if (showModal)
                {
                    // The save runs only after an OK close; any other result discards the edits
                    // held by flowController.
                    if (propForm.ShowDialog() == DialogResult.OK)
                    {
                        LoadingWindow loadForm = new LoadingWindow();
                        loadForm.SetWindowCaption(propForm.Text);
                        loadForm.IsCloseOnCancel(true);
                        // The four parameters must be added in this order, because
                        // SaveAccountProperties reads them back by index as value, model, device
                        // id and refresh flag.
                        loadForm.ProcessParamsDelegate = new ProgressRoutineDelegateParams(SaveAccountProperties);
                        loadForm.AddParameter(flowController.ValueToSave);
                        loadForm.AddParameter(model);
                        loadForm.AddParameter(deviceId);
                        loadForm.AddParameter(flowController.IsNeedToRefresh);
                        loadForm.SetHeaderText(LocalizeManager.GetLocalized("Saving_account_properties___"));
                        // Cancel is disabled while saving, so a save already running on the device
                        // is not broken off through this button.
                        loadForm.DisableCancelButton = true;
                        CoperUtilites.SetProgressStandardColumns(loadForm);
                        loadForm.ShowDialog();
                    }
                }
                else
                {
                    // The form is registered under its key before it is shown, so a request
                    // arriving while it is open finds it and activates it.
                    windowManager.CenterFormTo(propForm, WorkbenchForm.Instance);
                    windowManager.SetDialogWindow(key, propForm);
                    propForm.DialogKey = key;
                    // Non-modal forms return from Show at once, so the save is moved into the
                    // Closed handler; it captures propForm, key, model, deviceId and
                    // flowController from this call and repeats the modal save steps.
                    propForm.Closed += delegate (object sender, EventArgs e) 
                    {
                        logger.Debug("AccountProperties.ShowDialogForDeviceAccount() DialogKey = " + key + "    StackTrace = " + Environment.StackTrace);
                        if (propForm.DialogResult == DialogResult.OK)
                        {
                            LoadingWindow loadForm = new LoadingWindow();
                            loadForm.SetWindowCaption(propForm.Text);
                            loadForm.IsCloseOnCancel(true);
                            loadForm.ProcessParamsDelegate = new ProgressRoutineDelegateParams(SaveAccountProperties);
                            loadForm.AddParameter(flowController.ValueToSave);
                            loadForm.AddParameter(model);
                            loadForm.AddParameter(deviceId);
                            loadForm.AddParameter(flowController.IsNeedToRefresh);
                            loadForm.SetHeaderText(LocalizeManager.GetLocalized("Saving_account_properties___"));
                            loadForm.DisableCancelButton = true;
                            CoperUtilites.SetProgressStandardColumns(loadForm);
                            loadForm.ShowDialog();
                        }
                    };
                    propForm.Show();
                }
            }
            catch (AccountControllerException exc)
            {
                logger.Debug("AccountProperties.ShowDialogForDeviceAccount", exc);
            }
            catch (Exception exc)
            {
                logger.Debug("AccountProperties.ShowDialogForDeviceAccount", exc);
            }
        }

        /// <summary>
        /// Runs as the LoadingWindow's worker; progSender carries progress, messages, cancel state
        /// and the login result, and wasErrors decides in the finally whether the window closes or
        /// stays open with an error header.
        /// </summary>
        private static void SaveAccountProperties(IProgressSender progSender, object[] prms)
        {
            bool wasErrors      = false;
            // Returns before the try, so the finally's ThreadFinished and CloseProgress are not
            // reached for missing parameters.
            if (prms == null || prms.Length < 4)
            {
                return;
            }
            AccountsValue accValue        = prms[0] as AccountsValue;
            AccountModel model          = prms[1] as AccountModel;
            string       deviceId       = prms[2] as string;
            bool         needToRefresh  = (bool)prms[3];
            try
            {
                // An account id of "Other" in any case is never saved; the return still passes
                // through the finally, which with no errors closes the progress window.
                if (accValue != null && "Other".Equals(accValue.AccountID, StringComparison.InvariantCultureIgnoreCase))
                {
                    return;
                }

                String deviceName = LocalizeManager.GetLocalized("mes_editing_dev_acc_sett");
                // Device admin login is needed before any change; when it fails, progSender.Result
                // tells a user cancel apart from an error.
                if (!GuiCheckLogin.Login(progSender, deviceId, GuiCheckLogin.LoginLevel.DeviceAdmin))
                {
                    wasErrors = true;
                    if ((progSender.Result is DialogResult) && ((DialogResult)progSender.Result == DialogResult.Cancel))
                    {
                        // After this return the finally still runs, calling ThreadFinished(true)
                        // and, since wasErrors is set, showing the error header.
                        progSender.ThreadFinished(false);
                        progSender.CloseProgress();
                        return;
                    }
                    // The message falls back to the localized authentication error unless Result
                    // holds an exception, whose message is used, or a plain string, which is used
                    // as is.
                    string errorMsg = LocalizeManager.GetLocalized("authenticationError");
                    if (progSender.Result is Exception)
                    {
                        errorMsg = ((Exception)progSender.Result).Message;
                    }
                    else if (progSender.Result is string)
                    {
                        errorMsg = (string)progSender.Result;
                    }
                    CoperUtilites.AddExtendedMessage(progSender, deviceId, LocalizeManager.GetLocalized("connectingToDevice"), LocalizeManager.GetLocalized("Failed"), errorMsg, ProgressSenderIconList.IconWarning, false);
                    progSender.OpenDetails();
                    return;
                }
                // With no controller for the device or no value to save, the whole edit and
                // refresh block is skipped and the finally closes the window as a success.
                IAccountController accController = UIController.GetController(deviceId);
                if (accController != null && accValue != null)
                {
                    // Edit account information including account permission.
                    String taskString = String.Format(LocalizeManager.GetLocalized("mes_editing_acc_prop"), accValue.AccountID);
                    try
                    {
                        // Editing happens only while security is unlocked; a false return is
                        // reported as an unexpected response and counts as an error.
                        if (accController.UnlockSecurity())
                        {
                            // The change is logged before the edit is sent, so it is recorded even
                            // if EditAccount then throws.
                            AccountUtilites.AddLogForAccountsValue(deviceId, accValue);

                            // A cancel seen after unlocking returns before the edit, so it
                            // relocks here: the finally that relocks guards only EditAccount.
                            if (progSender.IsCanceled)
                            {
                                try { accController.LockSecurity(); } catch { }
                                return;
                            }

                            try
                            {
                                accController.EditAccount(accValue);
                            }
                            finally
                            {
                                accController.LockSecurity();
                            }
                        }
                        else
                        {
                            wasErrors = true;
                            CoperUtilites.AddExtendedDeviceMessage(progSender, deviceId, taskString, "Failed", "UNEXPECTED_RESPONSE", ProgressSenderIconList.IconWarning);
                        }
                    }
                    catch (AccountControllerException exc)
                    {
                        logger.Debug("AccountProperties.SaveAccountProperties", exc);
                        CoperUtilites.AddExtendedDeviceMessage(progSender, deviceId, taskString, "Failed", exc.Message, ProgressSenderIconList.IconWarning);
                        wasErrors = true;
                    }
                    catch (Exception exc)
                    {
                        logger.Debug("AccountProperties.SaveAccountProperties", exc);
                        string errorMessage = (exc is AccountControllerException) ? exc.Message : "UnknownError";
                        CoperUtilites.AddExtendedDeviceMessage(progSender, deviceId, taskString, "Failed", errorMessage, ProgressSenderIconList.IconWarning);
                        wasErrors = true;
                    }

                    // The local ACC_COUNTERS entry is written from the edited values when the
                    // model has no caption or no refresh was requested, and only after an
                    // error-free save; e.g. needToRefresh false, no errors, gives a cache update
                    // and no device refresh, while a null model with needToRefresh true gives
                    // neither cache update nor skip.
                    if (((model != null) && (!model.Caption)) || (!needToRefresh))
                    {
                        if (!wasErrors)
                        {
                            // The entry is keyed by device id and account id, and only the account
                            // name and subname are copied into it.
                            ObjectE entry = new ObjectE(new object[] { deviceId, accValue.AccountID });
                            entry.Properties.Add("ACCOUNT_NAME", accValue.AccountName);
                            entry.Properties.Add("ACCOUNT_SUBNAME", accValue.AccountSubName);
                            entry.TableName = "ACC_COUNTERS";
                            AccountInfoMemoryDB.InsertUpdateAccountingEntry(deviceId, entry, true);
                        }
                    }
                    
                    // A cancel raised during the edit stops here, before any refresh starts.
                    if (progSender.IsCanceled)
                    {
                        return;
                    }
                    
                    // A refresh also runs after a failed edit, so the shown data is re-read from
                    // the device whether or not the change went through.
                    if (needToRefresh || wasErrors)
                    {
                        // Read from the static flag the dialog's checkbox last set, not from a
                        // parameter, so it reflects the most recent checkbox change in any account
                        // dialog.
                        bool refreshFromDevice = AccountInfo.AccountInfo.RefreshFromDevice;
                        logger.DebugFormat("AccountProperties.SaveAccountProperties() Do pooling: {0}", refreshFromDevice);
                        // True polls the whole device account list with a progress bar; false
                        // refreshes only this one account with no progress.
                        if (refreshFromDevice)
                        {
                            progSender.SetHeaderText(LocalizeManager.GetLocalized("refreshing_counters"));
                            progSender.SetProgressType(System.Windows.Forms.ProgressBarStyle.Blocks);
                            progSender.SetProgressMaximum(100);
                            IEventManager eventManager = EventManagerFactory.GetEventManager();
                            // Each polling result updates the bar to its TotalProgress; success is
                            // reported only once Progress reaches 100, while a failure reports the
                            // reason and sets the captured wasErrors so the finally keeps the
                            // window open.
                            GlobalEventHandler onCounterPolled = delegate(object senderE, GlobalEventArgs e) 
                            {
                                AccountPollingResult res = e["ACCOUNT_POLLING_RESULT"] as AccountPollingResult;
                                if (res != null)
                                {
                                    if (res.Result)
                                    {
                                        if (res.Progress == 100)
                                        {
                                            CoperUtilites.AddExtendedDeviceMessage
                                                    (progSender, res.DeviceID, LocalizeManager.GetLocalized("Refresh device"),
                                                    LocalizeManager.GetLocalized("Success"), "", ProgressSenderIconList.IconOk);                
                                 
                                        }
                                    }
                                    else
                                    {
                                        CoperUtilites.AddExtendedDeviceMessage
                                                    (progSender, res.DeviceID, LocalizeManager.GetLocalized("Refresh device"),
                                                    LocalizeManager.GetLocalized("Failed"), res.Reason, ProgressSenderIconList.IconWarning);

                                        wasErrors = true;      
                                        progSender.OpenDetails();          
                                        progSender.Result = false;
                                    }
                                    progSender.SendProgress(res.TotalProgress);
                                }
                                    
                            };

                            eventManager.AddHandler("ACCOUNT_POLLING_RESULT", onCounterPolled);
                         

                            // Turns a loading window cancel into the polling cancel event, but
                            // only when progSender has really been marked canceled.
                            GlobalEventHandler onLoadingWindowCanceled = delegate(object senderE, GlobalEventArgs e)
                            {
                                if (progSender.IsCanceled)
                                {
                                    GlobalEventArgs param = new GlobalEventArgs("ACCOUNT_POLLING_CANCLE_EVENT");
                                    Fenvevo.Core.Services.Messaging.EventManagerFactory.GetEventManager().FireEvent("ACCOUNT_POLLING_CANCLE_EVENT", null, param);
                                }
                            };

                            // Both handlers are added before the poll starts and removed right
                            // after the call returns, so they only see events raised while this
                            // refresh runs.
                            eventManager.AddHandler("LOADING_WINDOW_CANCELED", onLoadingWindowCanceled);

                            AccountPolling.RefreshDeviceImmediate(deviceId, AccountPolling.AccountPollingProperties.AccountList);

                            eventManager.RemoveHandler("ACCOUNT_POLLING_RESULT", onCounterPolled);
                            eventManager.RemoveHandler("LOADING_WINDOW_CANCELED", onLoadingWindowCanceled);

                        }
                        else
                        {
                            // A null return means the single-account refresh succeeded; an error
                            // text is only logged and does not set wasErrors.
                            string errorMessage = AccountPolling.RefreshAccount(deviceId, accValue.AccountID);
                            if (errorMessage != null)
                            {
                                logger.DebugFormat("AccountProperties.SaveAccountProperties {0}", errorMessage);
                            }
                        }
                    }
                    
                    
                }
            }
            catch (ConnectException exc)
            {
                logger.Debug("AccountProperties.SaveAccountProperties ConnectException", exc);
                CoperUtilites.AddExtendedDeviceMessage(progSender, deviceId,  String.Format(LocalizeManager.GetLocalized("accPropError"), DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceId, "DISPLAY_NAME")), "Failed", LocalizeManager.GetLocalized("deviceStatusErrorConnectionFailed"), ProgressSenderIconList.IconWarning);
                wasErrors = true;
            }
            catch (Exception exc)
            {
                logger.Debug("AccountProperties.SaveAccountProperties", exc);
                CoperUtilites.AddExtendedDeviceMessage(progSender, deviceId, String.Format(LocalizeManager.GetLocalized("accPropError"), DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceId, "DISPLAY_NAME")), "Failed", exc.Message, ProgressSenderIconList.IconWarning);
                wasErrors = true;
            }
            finally
            {
                // Marks the worker finished; without errors the window closes at once, otherwise
                // it stays open with the error header so the added messages can be read.
                progSender.ThreadFinished(true);
                if (!wasErrors)
                {
                    progSender.CloseProgress();
                }
                else
                {
                    progSender.SetHeaderText(LocalizeManager.GetLocalized("error_has_occurred"));
                }
            }
        }

        /// <summary>
        /// Asks the user a yes/no question and returns true only for Yes; right-to-left UI cultures
        /// get a right-aligned, RTL-reading box with Yes as the default button.
        /// </summary>
        private static bool ShouldPoolingBeDone()
        {
            if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
            {
                return MessageBox.Show(LocalizeManager.GetLocalized("msDoPooling"),
                        LocalizeManager.GetLocalized("msDoPoolingCap"),
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1,
                        MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading) == DialogResult.Yes;
            }
            else
            {
                return MessageBox.Show(LocalizeManager.GetLocalized("msDoPooling"),
                        LocalizeManager.GetLocalized("msDoPoolingCap"),
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
            }
        }
        #endregion

        #region Account processor delegate
        /// <summary>
        /// Handle clicked account in Menu
        /// </summary>
        /// <param name="sender">Account Processor</param>
        /// <param name="args">Event arguments with DEVICE_ID and ACCOUNT_ID.</param>
        public static void HandleClickedDeviceAccountProperties(object sender, GlobalEventArgs args)
        {
            logger.Debug("HandleClickedDeviceAccountProperties Started...");

            try
            {
                // Marshals to the UI thread through the workbench, which is there whether or not
                // one of the program's forms is active when the link is clicked.
                WorkbenchForm.Instance.Invoke(new GlobalEventHandler(HandleClickedDeviceAccountPropertiesInMainThread), new object[] { sender, args });
            }
            catch (Exception e)
            {
                logger.Debug("HandleClickedDeviceAccountProperties() Exception catch :", e);
            }
            logger.Debug("HandleClickedDeviceAccountProperties Ended");
        }

        /// <summary>
        /// Handle clicked account in Menu
        /// </summary>
        /// <param name="sender">Account Processor</param>
        /// <param name="args">Event arguments with DEVICE_ID and ACCOUNT_ID.</param>
        public static void HandleClickedDeviceAccountPropertiesInMainThread(object sender, GlobalEventArgs args)
        {
            logger.Debug("HandleClickedDeviceAccountPropertiesInMainThread Started...");

            try
            {
                // Both values must be strings; any other type throws a cast exception, which is
                // logged and opens nothing.
                string deviceId = (string)args["DEVICE_ID"];
                string accountId = (string)args["ACCOUNT_ID"];

                logger.Debug("HandleClickedDeviceAccountPropertiesInMainThread  deviceId = " + deviceId + "  accountId = " + accountId);
                // Menu clicks always open a captioned, non-modal window, so clicking the same
                // account again activates the existing window.
                ShowDialogForDeviceAccount(deviceId, accountId, true, false);
            }
            catch (Exception e)
            {
                logger.Debug("HandleClickedDeviceAccountPropertiesInMainThread() Exception catch :", e);
            }
            logger.Debug("HandleClickedDeviceAccountPropertiesInMainThread Ended");
        }
        #endregion

        /// <summary>
        /// The first uncheck in the process asks for confirmation; OK turns refresh off, Cancel
        /// keeps it on and re-checks the box. That re-check raises this handler again, but
        /// WasNotifiedAboutRefresh is now true, so the else branch just copies Checked into the
        /// flag.
        /// </summary>
        private void cbRefresh_CheckedChanged(object sender, EventArgs e)
        {
            if (!AccountInfo.AccountInfo.WasNotifiedAboutRefresh && !cbRefresh.Checked)
            {
                AccountInfo.AccountInfo.WasNotifiedAboutRefresh = true;
                if (MessageBox.Show(LocalizeManager.GetLocalized("dont_refresh_counters_confirmation"), this.Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    AccountInfo.AccountInfo.RefreshFromDevice = false;
                }
                else
                {
                    AccountInfo.AccountInfo.RefreshFromDevice = true;
                }

                // Keeps the box and the static flag in step after the prompt; after OK the box is
                // already unchecked, so this assignment changes nothing.
                cbRefresh.Checked = AccountInfo.AccountInfo.RefreshFromDevice;
            }
            else
            {
                AccountInfo.AccountInfo.RefreshFromDevice = cbRefresh.Checked;
            }
        }

        #region Template Methods from SectionDialog

        /// <summary>
        /// Releases the designer component container, if any, before the base dialog releases its
        /// own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Disigner
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccountProperties));
            this.cbRefresh = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // cbRefresh
            // 
            resources.ApplyResources(this.cbRefresh, "cbRefresh");
            this.cbRefresh.Checked = true;
            this.cbRefresh.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRefresh.Name = "cbRefresh";
            this.cbRefresh.UseVisualStyleBackColor = true;
            this.cbRefresh.CheckedChanged += new System.EventHandler(this.cbRefresh_CheckedChanged);
            // 
            // AccountProperties
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.cbRefresh);
            this.Name = "AccountProperties";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.EditItemForm_HelpRequested);
            this.Controls.SetChildIndex(this.btnApply, 0);
            this.Controls.SetChildIndex(this.cbRefresh, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
