/*
 * Shows a modal dialog for one device's accounting settings and then saves the edits in the
 * background while a progress window is open. ShowDialogForDevice first takes the cached settings
 * from the in-memory database and then tries to read live values from the device. It collects the
 * model and fax/scanner data, builds a property controller and shows the form. If the user clicks
 * OK, it passes the controller and device identifiers to a LoadingWindow as an ordered parameter
 * list, and the window runs SaveDeviceAccountingSettings. That method logs in as administrator,
 * writes the settings and may change the administrator code. It then either refreshes the device
 * through polling or writes the edited values straight into the in-memory accounting database.
 */
using ICSharpCode.Core;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Fenvevo.Account.Controllers.AccountController;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Account.Controllers.AccountController.ValueObjects;
using Fenvevo.Account.Applications.AccountProperties.Data;
using Fenvevo.Account.Services.AccountInfoPolling;
using Fenvevo.Account.Applications.AccountInfo;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers;
using Fenvevo.Account.Applications.AccountInfo.AddRemove;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using log4net;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;
using Fenvevo.Core.Workbench;
using Fenvevo.Account.Services.AccountInfoPolling.Api;
using Fenvevo.Account.Controllers.AccountController.Exceptions;
using Fenvevo.Account.Controllers.AccountController.ModelHandling;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Account.Data.AccountInfoData;

namespace Fenvevo.Account.Applications.DeviceAccountingSettings.Gui
{
    /// <summary>
    /// Sections dialog whose sections come from sectionPath; the static methods below open it for a
    /// single device and save what was edited.
    /// </summary>
    public class DeviceAccountingSettingsForm : SectionsDialog
    {
        #region Class variables
        //logger
        private static readonly ILog logger = LogManager.GetLogger("fenvevo.log");
        /// <summary>
        /// Passed to the base dialog as the path its sections are loaded from.
        /// </summary>
        private const string sectionPath = "/Fenvevo/DeviceAccountingSettings/Sections";
        private System.ComponentModel.IContainer components;
        #endregion

        #region Constructors
        /// <summary>
        /// ShowDialogForDevice passes a single-element id array and multiSet false. The Refresh and
        /// Apply buttons are hidden, and the caller acts only after ShowDialog returns OK.
        /// </summary>
        public DeviceAccountingSettingsForm(IPropertyController propertyController, string[] ids, bool multiSet)
            : base(sectionPath, ids, propertyController, multiSet)
        {
            InitializeComponent();
            ShowIcon = false;
            ShowInTaskbar = false;
            HideRefreshButton();
            HideApplyButton();
        }
        #endregion

        #region Class Methods
        /// <summary>
        /// The window title comes from the localized "$this.Text" resource.
        /// </summary>
        protected override String GetWindowText()
        {
            return LocalizeManager.GetLocalized("$this.Text");
        }
        /// <summary>
        /// Uses the newer topic-title mapping when the help file is English or Japanese and the
        /// older one otherwise. In both cases the key is the runtime type name, and a new
        /// parentless Form is the help owner.
        /// </summary>
        void EditItemForm_HelpRequested(object sender, HelpEventArgs hlpevent)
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

        /// <summary>
        /// The changed flag is recomputed from the whole properties panel rather than from the
        /// single entity passed in, so undoing an edit can clear it again.
        /// </summary>
        public override void NotifyAboutPropertyChanged(PropertyEntity entity)
        {
            this.IsAnyProprtyChanged = this.pnlProperties.IsChanged();
        }

        /// <summary>
        /// Opens the dialog for one device and, on OK, starts the save inside a modal progress
        /// window; any exception is logged at debug level only and no message is shown.
        /// </summary>
        static public void ShowDialogForDevice(string deviceId)
        {
            try
            {
                // The cached value is read first so that a value still exists if the live read
                // below throws.
                AccountsDeviceValue accountsSettingsValue = GetDeviceAccountSettings(deviceId);
                try
                {
                    // A live read from the device replaces the cached settings; if it fails, the
                    // exception is only logged and the cached value from the memory database stays
                    // in use.
                    accountsSettingsValue = GetDeviceAccountValues(deviceId);
                }
                catch (Exception e)
                {
                    logger.Debug("DeviceAccountingSettingsForm.ShowDialogForDevice", e);
                }
                // Get Base Model Name
                string strbEaseModelName = AccountInfo.AccountInfo.Instance.GetPropertyById(deviceId, "BASE_MODEL_NAME");
                // Get Model Name
                string strModelName = AccountInfo.AccountInfo.Instance.GetPropertyById(deviceId, "MODEL_NAME");
                // Get Display Name
                string strDisplayName = AccountInfo.AccountInfo.Instance.GetPropertyById(deviceId, "DISPLAY_NAME");
                // The base model name takes priority: with a base model of null and a model name
                // of "X", the lookup uses "X"; with both set, it uses the base name.
                AccountModel accModel = ModelHandler.GetModelHandler().GetAccountModelGroupHandler().GetAcconutModel(strbEaseModelName == null ? strModelName : strbEaseModelName);
                object objSupportFax = DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, "SUPPORT_FAX");
                object objSupportScanner = DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, "SUPPORT_SCANNER");
                // Each flag is true only when the property exists and its text equals "yes"
                // ignoring case, so "Yes" gives true while "1" or a missing value gives false.
                bool booFax = (objSupportFax != null && objSupportFax.ToString().ToLower().Equals("yes"));
                bool booScan = (objSupportScanner != null && objSupportScanner.ToString().ToLower().Equals("yes"));

                DeviceAccountingSettingsPropertyController propertyController = new DeviceAccountingSettingsPropertyController(accModel, accountsSettingsValue, true, false, AccountInfo.AccountInfo.Instance.GetPropertyById(deviceId, "IP_ADDRESS"), deviceId, strModelName, booFax, booScan);
                DeviceAccountingSettingsForm propertyForm = new DeviceAccountingSettingsForm(propertyController, new string[]{ deviceId }, false);
                // Cancel or closing the window skips saving entirely.
                if (propertyForm.ShowDialog() == DialogResult.OK)
                {
                    LoadingWindow loadingWindow = new LoadingWindow();
                    loadingWindow.SetWindowCaption(propertyForm.Text);
                    loadingWindow.IsCloseOnCancel(true);
                    // The delegate receives the added parameters as an object array in the order
                    // they are added below.
                    loadingWindow.ProcessParamsDelegate = new ProgressRoutineDelegateParams(SaveDeviceAccountingSettings);
                    // The order must match the indexes read in SaveDeviceAccountingSettings: 0
                    // controller, 1 id, 2 base model name, 3 model name, 4 display name, 5 refresh
                    // flag.
                    loadingWindow.AddParameter(propertyController);
                    loadingWindow.AddParameter(deviceId);
                    loadingWindow.AddParameter(strbEaseModelName);
                    loadingWindow.AddParameter(strModelName);
                    loadingWindow.AddParameter(strDisplayName);
                    // The refresh flag is read once, after the dialog has closed, and passed as a
                    // boxed bool.
                    loadingWindow.AddParameter(propertyController.IsNeedToRefresh);
                    // Cancel is disabled for the save itself; a cancel during the later refresh is
                    // forwarded by a handler in SaveDeviceAccountingSettings.
                    loadingWindow.DisableCancelButton = true;

                    CoperUtilites.SetProgressStandardColumns(loadingWindow);
                    loadingWindow.SetHeaderText(LocalizeManager.GetLocalized("Saving device accounting settings..."));
                    loadingWindow.ShowDialog();
                }
            }
            catch (AccountControllerException exc)
            {
                // Both catch blocks only write a debug log, so the user gets no feedback if the
                // dialog fails to open.
                logger.Debug("DeviceAccountingSettingsForm.ShowDialogForDevice", exc);
            }
            catch (Exception exc)
            {
                logger.Debug("DeviceAccountingSettingsForm.ShowDialogForDevice", exc);
            }
        }

        #region Static metdos
        /// <summary>
        /// Runs on the progress window's worker and reports each step as a row in the progress
        /// window. It needs administrator login, and the finally block decides whether the window
        /// closes or stays open with a header.
        /// </summary>
        private static void SaveDeviceAccountingSettings(IProgressSender progSender, object[] prms)
        {
            bool wasErrors = false;
            // This check is before the try block, so returning here skips the finally and
            // ThreadFinished is not called.
            if (prms == null || prms.Length < 6)
                return;
            DeviceAccountingSettingsPropertyController propertyController = prms[0] as DeviceAccountingSettingsPropertyController;
            AccountsDeviceValue value = propertyController.Value;
            string id = prms[1] as string;
            string strbEaseModelName = prms[2] as string;
            string strModelName = prms[3] as string;
            string strDisplayName = prms[4] as string;
            // The unboxing cast requires index 5 to be a boxed bool.
            bool isNeedToRefresh = (bool)prms[5];
            bool isAdminCodeChanged = false;

            logger.DebugFormat("DeviceAccountingSettingsForm: SaveDeviceAccountingSettings: Start {0} ({1})", strModelName, strbEaseModelName);
            try
            {
                // On login failure, a Cancel result ends quietly and closes the window. Otherwise
                // the shown message is the exception's text, a string result, or the localized
                // authentication error, in that order. The finally block still runs after either
                // return.
                if (!GuiCheckLogin.Login(progSender, id, GuiCheckLogin.LoginLevel.Admin))
                {
                    wasErrors = true;
                    if (progSender.Result is DialogResult && ((DialogResult)progSender.Result) == DialogResult.Cancel)
                    {
                        progSender.ThreadFinished(false);
                        progSender.CloseProgress();
                        return;
                    }
                    String errMes = LocalizeManager.GetLocalized("authenticationError");
                    if (progSender.Result is Exception)
                        errMes = ((Exception)progSender.Result).Message;
                    else if (progSender.Result is string)
                        errMes = (string)progSender.Result;
                    CoperUtilites.AddExtendedMessage(progSender,
                        id,
                        LocalizeManager.GetLocalized("connectingToDevice"),
                        LocalizeManager.GetLocalized("Failed"),
                        errMes,
                        ProgressSenderIconList.Error,
                        false);
                    progSender.SetHeaderText(LocalizeManager.GetLocalized("error"));
                    progSender.OpenDetails();
                    return;
                }
                // If no controller is found or the value is null, nothing is sent to the device.
                // Execution reaches the return with wasErrors false, so the finally block closes
                // the window without a message.
                IAccountController controller = UIController.GetController(id);

                if (controller != null && value != null)
                {
                    string linkText = string.Format(LocalizeManager.GetLocalized("mes_editing_dev_acc_sett"), strDisplayName);
                    try
                    {
                        // If UnlockSecurity returns false, nothing is written and the step is
                        // reported as UNEXPECTED_RESPONSE.
                        if (controller.UnlockSecurity())
                        {
                            logger.Debug("DeviceAccountingSettingsForm: SaveDeviceAccountingSettings: Save Settings");
                            AccountUtilites.AddLogForAccountsDeviceValue(value);
                            // The settings are written before any administrator code change, so an
                            // exception here skips the code change.
                            controller.EditDeviceAccountSettings(value);
                            // A failed code change only marks wasErrors; execution continues to
                            // LockSecurity and the refresh logic.
                            if (propertyController.IsAdminCodeChanged())
                            {
                                logger.Debug("DeviceAccountingSettingsForm: SaveDeviceAccountingSettings: IsAdminCodeChanged is true;");
                                string linkTextADC = LocalizeManager.GetLocalized("mes_change_acc_admin_code");
                                try
                                {
                                    controller.ChangeAdministratorCode(propertyController.AdminCodeOld, propertyController.AdminCodeNew);
                                    logger.Debug("DeviceAccountingSettingsForm: SaveDeviceAccountingSettings: ChangeAdministratorCode successful;");
                                    // Stored connection data is updated only after the device
                                    // accepts the new code, so later logins use the code the
                                    // device now expects.
                                    UpdateConnectionInfoInDB(id, propertyController.AdminCodeNew);
                                    logger.Debug("DeviceAccountingSettingsForm: SaveDeviceAccountingSettings: UpdateConnectionInfoInDB successful;");
                                    CoperUtilites.AddExtendedDeviceMessage(progSender, id, linkTextADC, "Success", "", ProgressSenderIconList.Success);
                                    // This flag makes the finally block keep the window open with
                                    // a Success header instead of closing it.
                                    isAdminCodeChanged = true;
                                }
                                catch (AccountOperatorException exc)
                                {
                                    logger.Debug("DeviceAccountingSettingsForm.SaveDeviceAccountingSettings.ChangeAdministratorCode 1", exc);
                                    CoperUtilites.AddExtendedDeviceMessage(progSender, id, linkTextADC, "Failed", exc.Message, ProgressSenderIconList.Error);
                                    progSender.OpenDetails();
                                    wasErrors = true;
                                }
                                catch (Exception exc)
                                {
                                    logger.Debug("DeviceAccountingSettingsForm.SaveDeviceAccountingSettings.ChangeAdministratorCode 2", exc);
                                    // Only AccountControllerException messages are shown to the
                                    // user; any other exception text is replaced by
                                    // "UnknownError".
                                    string errorMsg = exc is AccountControllerException ? exc.Message : "UnknownError";
                                    CoperUtilites.AddExtendedDeviceMessage(progSender, id, linkTextADC, "Failed", errorMsg, ProgressSenderIconList.Error);
                                    progSender.OpenDetails();
                                    wasErrors = true;
                                }
                            }
                            controller.LockSecurity();
                        }
                        else
                        {
                            wasErrors = true;
                            CoperUtilites.AddExtendedDeviceMessage(progSender, id, linkText, "Failed", "UNEXPECTED_RESPONSE", ProgressSenderIconList.Error);
                            progSender.OpenDetails();
                        }
                    }
                    catch (AccountControllerException exc)
                    {
                        logger.Debug("DeviceAccountingSettingsForm.SaveDeviceAccountingSettings 3", exc);
                        CoperUtilites.AddExtendedDeviceMessage(progSender, id, linkText, "Failed", exc.Message, ProgressSenderIconList.Error);
                        progSender.OpenDetails();
                        wasErrors = true;
                    }
                    catch (Exception exc)
                    {
                        logger.Debug("DeviceAccountingSettingsForm.SaveDeviceAccountingSettings 4", exc);
                        string errorMsg = exc is AccountControllerException ? exc.Message : "UnknownError";
                        CoperUtilites.AddExtendedDeviceMessage(progSender, id, linkText, "Failed", errorMsg, ProgressSenderIconList.Error);
                        progSender.OpenDetails();
                        wasErrors = true;
                    }
                    if (!wasErrors) //Should be after try/catch because there are setting change request.
                    {
                        CoperUtilites.AddExtendedDeviceMessage(progSender, id, linkText, "Success", "", ProgressSenderIconList.Success);
                    }
                    // After any error, or when the dialog asks for it, data is reloaded from the
                    // device instead of trusting the edited values. Otherwise the edited value is
                    // written directly into the memory database in the else branch.
                    if (wasErrors || isNeedToRefresh)
                    {
                        progSender.SetHeaderText(LocalizeManager.GetLocalized("Refreshing device..."));
                        progSender.SetProgressType(ProgressBarStyle.Blocks);
                        progSender.SetProgressMaximum(100);
                        // Both handlers are added just before RefreshDeviceImmediate and removed
                        // right after it returns, so only events raised during that call are
                        // handled.
                        IEventManager manager = EventManagerFactory.GetEventManager();
                        GlobalEventHandler pollingEvent = new GlobalEventHandler(delegate (Object senderE, GlobalEventArgs e)
                        {
                            // A success row is added only when a result reports progress 100. A
                            // failed result adds an error row, sets the captured wasErrors so the
                            // finally block shows the error header, and sets Result to false.
                            // Every result advances the bar by its TotalProgress.
                            AccountPollingResult result = e["ACCOUNT_POLLING_RESULT"] as AccountPollingResult;
                            if (result != null)
                            {
                                if (result.Result)
                                {
                                    if (result.Progress == 100)
                                    {
                                        CoperUtilites.AddExtendedMessage(progSender,
                                            id,
                                            LocalizeManager.GetLocalized("Refresh_device"),
                                            LocalizeManager.GetLocalized("Success"),
                                            string.Empty,
                                            ProgressSenderIconList.Success, false);
                                    }
                                }
                                else
                                {
                                    CoperUtilites.AddExtendedMessage(progSender,
                                        id,
                                        LocalizeManager.GetLocalized("Refresh_device"),
                                        LocalizeManager.GetLocalized("Failed"),
                                        result.Reason,
                                        ProgressSenderIconList.Error, false);
                                    wasErrors = true;
                                    progSender.OpenDetails();
                                    progSender.Result = false;
                                }
                                progSender.SendProgress(result.TotalProgress);
                            }
                        });
                        manager.AddHandler("ACCOUNT_POLLING_RESULT", pollingEvent);

                        // Turns a cancel of the loading window into a polling-cancel event, but
                        // only when the progress sender reports that it was canceled.
                        GlobalEventHandler loadingWindowCanceledHandler = new GlobalEventHandler(delegate (Object senderE, GlobalEventArgs e)
                        {
                            if (progSender.IsCanceled)
                            {
                                GlobalEventArgs accountPollingCancelEvent = new GlobalEventArgs("ACCOUNT_POLLING_CANCLE_EVENT");
                                EventManagerFactory.GetEventManager().FireEvent("ACCOUNT_POLLING_CANCLE_EVENT", null, accountPollingCancelEvent);
                            }
                        });
                        manager.AddHandler("LOADING_WINDOW_CANCELED", loadingWindowCanceledHandler);
                        // Both polling property groups are requested in one call by combining the
                        // flags with a bitwise OR.
                        AccountPolling.RefreshDeviceImmediate(id, AccountPolling.AccountPollingProperties.DeviceAccountingSettings | AccountPolling.AccountPollingProperties.DevicePolling);
                        manager.RemoveHandler("ACCOUNT_POLLING_RESULT", pollingEvent);
                        manager.RemoveHandler("LOADING_WINDOW_CANCELED", loadingWindowCanceledHandler);
                    }
                    else
                    {
                        AccountModel actModel = controller.GetModelInfo();
                        // The MFP layout is used only for SF generation devices that report
                        // IsMFP. It affects how the value is prepared for the memory DB.
                        bool IsMFP = actModel.DeviceGeneration == AccountModel.DeviceGenerations.SF && actModel.IsMFP;
                        // The edited value is converted with the MFP layout decided above and then
                        // inserted or updated for this device id.
                        ObjectE oe = AccountUtilites.PrepareAccountsDeviceValueToUpdate(value, id, IsMFP);
                        AccountInfoMemoryDB.InsertUpdateAccountingEntry(id, oe, true);
                    }
                }
                // The finally block still runs after this return and chooses the window's final
                // state.
                return;
            }
            catch (Exception exc)
            {
                // A connection failure is shown with a localized text, while any other exception
                // keeps its own message; the row title includes the model name.
                string errMes = exc.Message;
                if (exc is ConnectException)
                {
                    errMes = LocalizeManager.GetLocalized("deviceStatusErrorConnectionFailed");
                }
                logger.Debug("DeviceAccountingSettingsForm.SaveDeviceAccountingSettings", exc);
                CoperUtilites.AddExtendedDeviceMessage(progSender,
                    id,
                    string.Format(LocalizeManager.GetLocalized("devAccSettError"), strModelName),
                    "Failed",
                    errMes,
                    ProgressSenderIconList.Error);
                wasErrors = true;
                return;
            }
            finally
            {
                // With no errors, the window stays open with a Success header only if the
                // administrator code was changed, and otherwise closes. After any error, it stays
                // open with an error header.
                progSender.ThreadFinished(false);
                if (!wasErrors)
                {
                    if (isAdminCodeChanged)
                    {
                        progSender.SetHeaderText(LocalizeManager.GetLocalized("Success"));
                    }
                    else
                    {
                        progSender.CloseProgress();
                    }
                }
                else
                {
                    progSender.SetHeaderText(LocalizeManager.GetLocalized("error"));
                }
            }
        }
        #endregion

        /// <summary>
        /// Builds the dialog's starting value from the device's accounting object in the in-memory
        /// database, without contacting the device.
        /// </summary>
        static private AccountsDeviceValue GetDeviceAccountSettings(String deviceId)
        {

            AccountsDeviceValue value = null;
            AccountingDevice deviceObject = AccountInfoMemoryDB.GetDeviceAccountObject(deviceId, true, true);
            value = AccountUtilites.GetAccountsDeviceValue(deviceObject);
            return value;
        }

        /// <summary>
        /// Writes the new administrator code into every network-enabled stored connection for the
        /// device whose code differs. Exceptions are only logged, so the caller still reports the
        /// code change as successful.
        /// </summary>
        static void UpdateConnectionInfoInDB(String deviceID, String adminCodeNew)
        {
            try
            {
                logger.Debug("DeviceAccountingSettingsForm->UpdateConnectionInfoInDB (1) deviceID = " + deviceID);
                ConnectionInfo[] connInfos = DeviceConnection.Instance.GetAllConnections(deviceID);
                foreach (ConnectionInfo ci in connInfos)
                {
                    if (ci.EnableNetwork)
                    {
                        logger.Debug("DeviceAccountingSettingsForm->UpdateConnectionInfoInDB (2)  ci.IpAddress " + ci.IpAddress);
                        if (ci.Login.AccountingAdministratorCode != adminCodeNew)
                        {
                            logger.Debug("DeviceAccountingSettingsForm->UpdateConnectionInfoInDB (3) changed  ci.IpAddress " + ci.IpAddress);
                            // UpdateConnection runs with FirePimaryNicChangedEvanent set to false,
                            // and the earlier value is restored afterwards.
                            bool oldFirePimaryNicChangedEvanent = ci.FirePimaryNicChangedEvanent;
                            ci.FirePimaryNicChangedEvanent = false;
                            ci.Login.AccountingAdministratorCode = adminCodeNew;

                            DeviceConnection.Instance.UpdateConnection(ci);
                            ci.FirePimaryNicChangedEvanent = oldFirePimaryNicChangedEvanent;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                logger.Debug("DeviceAccountingSettingsForm->UpdateConnectionInfoInDB (4) exception catch ", e);
            }
        }



        /// <summary>
        /// Gets administrator access, builds a controller from the access parameters, unlocks,
        /// reads the settings and locks again in the finally block. If no access handle or
        /// connection is returned, accountController stays null and the read throws;
        /// ShowDialogForDevice catches this and keeps the cached value.
        /// </summary>
        public static AccountsDeviceValue GetDeviceAccountValues(String deviceID)
        {
            IAccountController accountController = null;
            ConnectionInfo ci = null;
            AccessHandle ah = DeviceConnection.Instance.RequestAccess(deviceID, AccessMode.Admin);
            if (ah != null && ah.ConnInfo != null)
            {
                ci = ah.ConnInfo;
                accountController = AccountController.GetController(ah.Params, ci.ModelName, ci.DeviceId);
                if (ci != null && accountController != null)
                {
                    AccountModel actModel = accountController.GetModelInfo();
                    AccountModel.DeviceGenerations gen = actModel.DeviceGeneration;

                    // The device is unlocked before the settings are read, and locked again after.
                    accountController.UnlockSecurity();
                }
            }
            try
            {
                return accountController.GetDeviceAccountSettings();
            }
            finally
            {
                accountController.LockSecurity();
            }
        }
        #endregion

        /// <summary>
        /// Disposes the designer container when there is one, then lets the base dialog release its
        /// own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Applies the form's resources under the "$this" key and connects the F1 help handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager dotNetRemote_ResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(DeviceAccountingSettingsForm));
            dotNetRemote_ResourceManager.ApplyResources(this, "$this");
            this.HelpRequested += new HelpEventHandler(EditItemForm_HelpRequested);
            this.SuspendLayout();
            this.Name = "DeviceAccountingSettingsForm";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
