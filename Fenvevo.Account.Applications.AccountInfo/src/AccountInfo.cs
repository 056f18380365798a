/*
 * Fronts the account and accounting-device views with one lazily created singleton. It owns a
 * FlowController, which holds the data, search criteria, display columns and sort settings, and a
 * MainForm that draws the grid from it. Both live in static fields. Workbench commands such as
 * refresh, remove from view, manage or unmanage, reset counters and delete are routed to them.
 * Display changes go through UpdateDisplay: it pushes criteria, columns and sort into the
 * FlowController, then asks MainForm to redraw. GetViewProperties saves that state into quick-view
 * Properties, and _Show restores it from the same keys. Instance must be read first, because the
 * form and controller are created there; it also holds static helpers that turn status strings and
 * account IDs into groups and sort keys.
 */
namespace Fenvevo.Account.Applications.AccountInfo
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.Resources;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;

    using Fenvevo.Account.Applications.AccountInfo.AddRemove;
    using static Fenvevo.Account.Applications.AccountInfo.AddRemove.UIController;
    using Fenvevo.Account.Applications.AccountInfo.AddRemove.UIModel;
    using Fenvevo.Account.Applications.AccountInfo.DeviceInformation;
    using Fenvevo.Account.Data.AccountInfoData;
    using Fenvevo.Account.Services.AccountInfoPolling;
    using Fenvevo.Core.Common.DeviceConstants;
    using Fenvevo.Core.Common.Localization;
    using Fenvevo.Core.Control.Skin;
    using Fenvevo.Core.Services.Messaging;
    using Fenvevo.Core.Workbench;
    using Fenvevo.Device.Applications.CommonDeviceProperties;
    using Fenvevo.Device.Applications.CommonMultiSet.Copiers;
    using Fenvevo.Device.AddDeviceWizard;
    using Fenvevo.Device.Controllers.DeviceController;
    using Fenvevo.Device.Data.DeviceInfoData;

    using ICSharpCode.Core;

    using log4net;

    /// <summary>
    /// Summary description for AccountInfo.
    /// </summary>
    public sealed class AccountInfo
    {
        #region Const values

        /// <summary>
        /// Detail-view style number. The ActiveManagerView setter forces MainForm back to it,
        /// GetViewProperties always saves it as "Style", and most UpdateDisplay calls in this class
        /// pass it.
        /// </summary>
        public const int VIEW_STYLE_DV = 0;

        /// <summary>
        /// Base for manager view IDs. ClickViewItem appends "_MV" plus the menu ID's suffix from
        /// its last underscore, which rebuilds one of the two IDs below.
        /// </summary>
        public const string MGN_VIEW_ID_DEF = "AccountInfo";

        /// <summary>
        /// Both view IDs are matched after the prefix "Account|" against the workbench view ID. The
        /// accounts ID is not a prefix of the accounting-devices ID: the two differ at "Accounts"
        /// versus "Accounting". Because of that, the order of the StartsWith checks does not
        /// matter.
        /// </summary>
        public const string MGN_VIEW_ID_ACCOUNTS = "AccountInfo_MV_Accounts";
        public const string MGN_VIEW_ID_ACCOUNTING_DEVICES = "AccountInfo_MV_Accounting_Devices";
        /// <summary>
        /// Compared with flowController.ConstId and used as the quick-view property key that holds
        /// the semicolon-separated ID list. DisplaySum picks one of them from the requested
        /// AccountType.
        /// </summary>
        public const string ACCOUNTS = "Accounts";
        public const string ACCOUNTING_DEVICES = "AccountingDevices";

        /// <summary>
        /// Quick-view property key. GetViewProperties writes it only when ConstId is
        /// ACCOUNTING_DEVICES. _Show applies it only when it parses as a Boolean.
        /// </summary>
        public const string HIDE_UNMANAGED_DEVICES = "HideUnmanagedDevices";

        #endregion 

        #region Fields
        /// <summary>
        /// Set to true by UpdateDisplay and to false by _Show when there is no active manager view.
        /// Visible also requires frmMain to exist.
        /// </summary>
        private bool bVisible;
        /// <summary>
        /// Written only inside InitializeAccountInfo, which Instance calls under its lock after the
        /// second null check.
        /// </summary>
        private static AccountInfo instance;

        /// <summary>
        /// Logger.
        /// </summary>
        internal static ILog logger = LogManager.GetLogger("fenvevo.log");

        /// <summary>
        /// Resource manager for localized resources.
        /// </summary>
        private readonly ResourceManager commonResources = CommonStringResourceManager.StringResourceManager;
        /// <summary>
        /// When this is null, _Show hides all views and returns without touching criteria-driven
        /// display.
        /// </summary>
        private IManagerView pActiveManagerView;
        /// <summary>
        /// Shared by every member that touches the grid. Most members dereference it without a null
        /// check, so Instance must have been read first; the count and ID getters below return
        /// empty values instead.
        /// </summary>
        internal static MainForm frmMain;
        private static FlowController flowController;
        /// <summary>
        /// Root search criteria restored by _Show, ClickViewItem or Search. It is read back through
        /// SearchCriteria, which turns null into an empty string.
        /// </summary>
        private string sSearchCriteria;
        /// <summary>
        /// OR-joined ID filter built by _Show for ID-list quick views (Type 2), or copied from the
        /// workbench in ClickViewItem. Reset to empty on every _Show.
        /// </summary>
        private string sDisplayAccountingCriteria;
        private static bool wasNotifiedAboutRefresh;

        /// <summary>
        /// Total row back color
        /// </summary>
        public static readonly Color TotalRowBackColor = Color.FromArgb(254, 250, 199);

        /// <summary>
        /// Step subtracted once per leading zero in GenerateSortingValueByAccountID. For example,
        /// "07" sorts at 7 - 100000000 and so comes before "7", as long as the numeric part stays
        /// below this step.
        /// </summary>
        private const long MaxAccountIDValue = 100000000;
        #endregion

        #region Events
        /// <summary>
        /// Raised synchronously on the caller's thread by the matching Fire method below, with this
        /// instance as sender.
        /// </summary>
        public event GlobalEventHandler AccountListUpdatedEvent;
        public event GlobalEventHandler SetDeviceBusy;
        #endregion

        /// <summary>
        /// Constructor of AccountInfo class. Cannot be created excert internally.
        /// </summary>
        private AccountInfo() {
            // The constructor runs only once, from InitializeAccountInfo, so this handler is
            // attached once for the life of the singleton.
            Application.ThreadExit += new System.EventHandler(Application_ThreadExit);
        }

        /// <summary>
        /// ACCOUNT feature name
        /// </summary>
        public static string FEATURE_ACCOUNT = "Account";

        #region Fields

        /// <summary>
        /// List of Quick views that are displayed in tree.
        /// </summary>
        private static readonly List<QuickView> listQuickView = new List<QuickView>();

        /// <summary>
        /// if Accounts should be refreshed from device
        /// </summary>
        private static bool refreshFromDevice = true;

        #endregion

        /// <summary>
        /// Static, so the flag is shared by every caller whether or not the singleton exists yet.
        /// </summary>
        public static bool WasNotifiedAboutRefresh { get => wasNotifiedAboutRefresh; set => wasNotifiedAboutRefresh = value; }

        /// <summary>
        /// Starts as true. Being static, it can be read or changed before Instance is ever created.
        /// </summary>
        public static bool RefreshFromDevice { get => refreshFromDevice; set => refreshFromDevice = value; }

        /// <summary>
        /// Instance reference.
        /// </summary>
        public static AccountInfo Instance
        {
            // Double-checked lock. The outer check avoids locking once the instance exists. The
            // inner check stops two threads that both saw null from each building their own form
            // and controller.
            get
            {
                if (instance == null)
                {
                    lock (typeof(AccountInfo))
                    {
                        if (instance == null)
                        {
                            AccountInfo.logger.Debug("AccountInfo.Instance start");
                            // Initialize AccountInfo on main form thread
                            if (WorkbenchForm.Instance != null && WorkbenchForm.Instance.InvokeRequired)
                            {
                                // Invoke is synchronous, so instance, flowController and frmMain
                                // are assigned before this returns. MainForm is then created on
                                // the workbench UI thread, which owns its window handle.
                                WorkbenchForm.Instance.Invoke(new ThreadStart(InitializeAccountInfo));
                            }
                            else
                            {
                                // Runs here when the caller is already on the UI thread or no
                                // workbench form exists yet.
                                InitializeAccountInfo(); // Same thread.
                            }

                            AccountInfo.logger.Debug("AccountInfo.Instance end");
                        }
                    }
                }

                // Returns the field rather than a local copy, so callers see the instance set by
                // whichever path ran above.
                return AccountInfo.instance;
            }
        }

        /// <summary>
        /// Create the construction of AccountInfo.
        /// </summary>
        private static void InitializeAccountInfo()
        {
            AccountInfo.logger.Debug("AccountInfo.InitializeAccountInfo() start");

            // The instance is assigned before the controller and form are created, so its field
            // initializers and constructor run first.
            AccountInfo.instance = new AccountInfo();
            new ResourceManager(typeof(Resources.StringResource));
            flowController = new FlowController();

            // The form gets the same FlowController that the static members use, so both work on
            // one data model and one set of display settings.
            frmMain = new MainForm(flowController);

            logger.Debug("AccountInfo.InitializeAccountInfo() end");
        }

        /// <summary>
        /// Check whether the instance of <see cref="AccountInfo"/> is exist.
        /// </summary>
        public static bool Inited => instance != null;

         /// <summary>
        /// Refresh current selected devices
        /// </summary>
        public bool IsRefreshEnabled
        {
            // Both evaluators must accept: one for the current multi-device selection and one for
            // the accounting-devices view. Any exception from them is logged at debug level and
            // reported as disabled. The Condition names only label the check.
            get
            {
                try
                {
                    SelectedMultiManagedDeviceConditionEvaluator mdce = new SelectedMultiManagedDeviceConditionEvaluator();
                    AccountingDevicesViewExcludeCondition adce = new AccountingDevicesViewExcludeCondition();
                    if (mdce.IsValid(null, new Condition("Device_RefreshDevice1", new ICSharpCode.Core.Properties())) &&
                        adce.IsValid(null, new Condition("Device_RefreshDevice2", new ICSharpCode.Core.Properties())))
                    {
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    logger.Debug("AccountInfo.IsRefreshEnabled", ex);
                }
                return false;
            }
        }

        /// <summary>
        /// Errors from the command are logged at debug level and swallowed, so the caller gets no
        /// signal of failure.
        /// </summary>
        public void RefreshCommand()
        {
            try
            {
                RefreshAccountingDeviceCommand cmd = new RefreshAccountingDeviceCommand();
                cmd.Run();
            } catch (Exception ex)
            {
                logger.Debug("AccountInfo.RefreshCommand()", ex);
            }
        }

        /// <summary>
        /// Refresh all
        /// </summary>
        public bool IsRefreshAllEnabled
        {
            // Uses a single evaluator. An exception counts as disabled, the same as in
            // IsRefreshEnabled.
            get
            {
                try
                {
                    AccountingRefreshAllStatesConditionEvaluator mdce = new AccountingRefreshAllStatesConditionEvaluator();
                    if (mdce.IsValid(null, new Condition("Device_RefreshAll", new ICSharpCode.Core.Properties())))
                    {
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    logger.Debug("AccountInfo.IsRefreshAllEnabled", ex);
                }
                return false;
            }
        }

        public void RefreshAllCommand()
        {
            try
            {
                RefreshAllAccountingDeviceCommand cmd = new RefreshAllAccountingDeviceCommand();
                cmd.Run();
            } catch (Exception ex)
            {
                logger.Debug("AccountInfo.RefreshAllCommand()", ex);
            }
        }

        /// <summary>
        /// Remove Selected Items
        /// </summary>    
        public bool IsRemoveFromViewEnabled
        {
            // Chooses the evaluator from the active workbench view ID. For example,
            // "Account|AccountInfo_MV_Accounts" uses the account evaluator, and an ID starting
            // with "Account|AccountInfo_MV_Accounting_Devices" uses the device evaluator.
            get
            {
                try
                {
                    if (WorkbenchForm.Instance != null && WorkbenchForm.Instance.ActiveManagerView != null)
                    {
                        string viewId = WorkbenchForm.Instance.ActiveManagerView.ViewId;
                        if (viewId.StartsWith(FEATURE_ACCOUNT + "|" + MGN_VIEW_ID_ACCOUNTS))
                        {
                            RemoveFromViewAccountConditionEvaluator rmcEval1 = new RemoveFromViewAccountConditionEvaluator();
                            if (rmcEval1.IsValid(null, new Condition("Account_IsRemoveFromViewEnabled", new ICSharpCode.Core.Properties())))
                            {
                                return true;
                            }
                        }
                        else if (viewId.StartsWith(FEATURE_ACCOUNT + "|" + MGN_VIEW_ID_ACCOUNTING_DEVICES))
                        {
                            RemoveFromViewConditionEvaluator rmcEval2 = new RemoveFromViewConditionEvaluator();
                            if (rmcEval2.IsValid(null, new Condition("AccountingDevice_IsRemoveFromViewEnabled", new ICSharpCode.Core.Properties())))
                            {
                                return true;
                            }
                        }
                        // A view of another feature, or a failed evaluator, gives false. With no
                        // workbench form or active view, control falls through to the final false.
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    logger.Debug("AccountInfo.IsRemoveFromViewEnabled", ex);
                }
                return false;
            }
        }

        /// <summary>
        /// Dispatches on the same view-ID prefixes as IsRemoveFromViewEnabled, so the command that
        /// runs matches the one that was enabled. Other views do nothing.
        /// </summary>
        public void RemoveFromViewCommand()
        {
            try
            {
                if (WorkbenchForm.Instance != null && WorkbenchForm.Instance.ActiveManagerView != null)
                {
                    string viewId = WorkbenchForm.Instance.ActiveManagerView.ViewId;
                    if (viewId.StartsWith(FEATURE_ACCOUNT + "|" + MGN_VIEW_ID_ACCOUNTS))
                    {
                        RemoveAccountFromViewCommand cmd = new RemoveAccountFromViewCommand();
                        cmd.Run();
                    }
                    else if (viewId.StartsWith(FEATURE_ACCOUNT + "|" + MGN_VIEW_ID_ACCOUNTING_DEVICES))
                    {
                        RemoveDeviceFromViewCommand cmd = new RemoveDeviceFromViewCommand();
                        cmd.Run();
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Debug("DeviceInfo.RemoveFromViewCommand()", ex);
            }
        }

        /// <summary>
        /// Moves DeleteDevice onto the workbench UI thread with a synchronous Invoke, and skips it
        /// once the form is disposed. If WorkbenchForm.Instance is null, the resulting exception is
        /// caught and logged.
        /// </summary>
        private static void OnDeleteDevice(object sender, GlobalEventArgs e)
        {
            try
            {
                if (logger.IsDebugEnabled)
                {
                    logger.Debug("AccountInfo.MainForm.OnAccountInfoDataChagned() " +
                        e.EventType);
                }

                if (!WorkbenchForm.Instance.IsDisposed)
                {
                    WorkbenchForm.Instance.Invoke(new GlobalEventHandler(DeleteDevice),
                        new Object[] {sender, e});
                }
            }
            catch (Exception ex)
            {
                logger.Debug("AccountInfo.MainForm.OnAccountInfoDataChagned()", ex);
            }
        }

        /// <summary>
        /// Reads the "delete_devices_ids" collection, the same key DeleteDeviceFromDB fills with a
        /// one-item list. Null entries are skipped and every other entry is passed as text to
        /// AccountInfoMemoryDB.DeleteDevice. If the value is not an ICollection, the loop throws
        /// and the exception is logged.
        /// </summary>
        private static void DeleteDevice(object sender, GlobalEventArgs e)
        {
            try
            {
                IDictionary eventProps = e.GetProperties();
                if (eventProps != null && eventProps.Contains("delete_devices_ids"))
                {
                    foreach (object sObj in eventProps["delete_devices_ids"] as ICollection)
                    {
                        if (sObj != null)
                        {
                            AccountInfoMemoryDB.DeleteDevice(sObj.ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Debug("AccountInfo.AccountInfo.DeleteDevice()", ex);
            }
        }

        /// <summary>
        /// Classifies the active manager view by substring search in its Data string, the
        /// semicolon-separated column list. "ACCOUNT_ID" is checked first, so a list that holds
        /// both IDs counts as the accounts view. There is no catch here, so a missing workbench
        /// form or active view throws to the caller.
        /// </summary>
        public static AccountType TypeListView
        {
            get
            {
                AccountType accountType;

                if (WorkbenchForm.Instance.ActiveManagerView.Data.Contains("ACCOUNT_ID"))
                {
                    accountType = AccountType.AccountsView;
                }
                else if (WorkbenchForm.Instance.ActiveManagerView.Data.Contains("DEVICE_ID"))
                {
                    accountType = AccountType.AccountingDevicesView;
                }
                else
                {
                    accountType = AccountType.All;
                }

                return accountType;
            }
        }

        /// <summary>
        /// Maps a device or account status to a display group, ignoring case under the invariant
        /// culture. Only "Low" and "Add" are prefix tests: "low toner" gives WARNING and "Adding"
        /// gives ERROR. "Limit Warning" is matched whole before the plain "Warning", so it stays
        /// WARNING. Any unknown text gives READY. A null status throws inside the try, is logged,
        /// and also gives READY.
        /// </summary>
        public static StatusGroup GetStatusGroup(string sStatus)
        {
            try
            {
                if (sStatus.Equals("Ready", StringComparison.InvariantCultureIgnoreCase))
                {
                    return StatusGroup.READY;
                }
                else if (sStatus.Equals("Printing", StringComparison.InvariantCultureIgnoreCase))
                {
                    return StatusGroup.READY;
                }
                else if (sStatus.StartsWith("Low",
                        StringComparison.InvariantCultureIgnoreCase))
                {
                    return StatusGroup.WARNING;
                }
                else if (sStatus.Equals("Paper Jam", StringComparison.InvariantCultureIgnoreCase))
                {
                    return StatusGroup.ERROR;
                }
                else if (sStatus.Equals("Cover Open", StringComparison.InvariantCultureIgnoreCase))
                {
                    return StatusGroup.ERROR;
                }
                else if (sStatus.Equals("Offline", StringComparison.InvariantCultureIgnoreCase))
                {
                    return StatusGroup.ERROR;
                }
                else if (sStatus.Equals("Needs Attention",
                        StringComparison.InvariantCultureIgnoreCase))
                {
                    return StatusGroup.ERROR;
                }
                else if (sStatus.StartsWith("Add",
                        StringComparison.InvariantCultureIgnoreCase))
                {
                    return StatusGroup.ERROR;
                }
                else if (sStatus.Equals("Not Connected",
                        StringComparison.InvariantCultureIgnoreCase))
                {
                    return StatusGroup.NOT_CONNECTED;
                }
                else if (sStatus.Equals("Unmanage", StringComparison.InvariantCultureIgnoreCase))
                {
                    return StatusGroup.UNMANAGED;
                }
                else if (sStatus.Equals("Upgrading", StringComparison.InvariantCultureIgnoreCase))
                {
                    return StatusGroup.BUSY;
                }
                else if (sStatus.Equals("Configuring",
                        StringComparison.InvariantCultureIgnoreCase))
                {
                    return StatusGroup.BUSY;
                }
                else if (sStatus.Equals("Limit Warning",
                        StringComparison.InvariantCultureIgnoreCase))
                {
                    return StatusGroup.WARNING;
                }
                else if (sStatus.Equals("Limit Exceeded",
                      StringComparison.InvariantCultureIgnoreCase))
                {
                    return StatusGroup.ERROR;
                }
                else if (sStatus.Equals("Normal", StringComparison.InvariantCultureIgnoreCase))
                {
                    return StatusGroup.ACCOUNT_NORMAL;
                }
                else if (sStatus.Equals("Warning", StringComparison.InvariantCultureIgnoreCase))
                {
                    return StatusGroup.ACCOUNT_WARNING;
                }
                else if (sStatus.Equals("Exceeded", StringComparison.InvariantCultureIgnoreCase))
                {
                    return StatusGroup.ACCOUNT_EXCEEDED;
                }
            }
            catch (Exception ex)
            {
                if (logger.IsDebugEnabled)
                {
                    logger.Debug("AccountInfo.GetStatusGroup() sStatus = " + sStatus, ex);
                }
                return StatusGroup.READY;
            }

            return StatusGroup.READY;
        }

        /// <summary>
        /// False until both the form exists and UpdateDisplay has run since the last _Show that
        /// found no active view.
        /// </summary>
        public bool Visible => frmMain != null && this.bVisible;

        /// <summary>
        /// Throws if read before Instance has created the form.
        /// </summary>
        public Control CurContentView => frmMain.CurView;

        /// <summary>
        /// Get or set manager view instance reference.
        /// </summary>
        public IManagerView ActiveManagerView
        {
            get
            {
                return this.pActiveManagerView;
            }

            // Only a non-null view whose type differs from detail style changes the form. It
            // switches MainForm to detail style and rebinds its data source. Assigning null just
            // clears the field.
            set
            {
                this.pActiveManagerView = value;
                if (this.pActiveManagerView != null && this.pActiveManagerView.ViewType != VIEW_STYLE_DV)
                {
                    frmMain.ViewStyle = VIEW_STYLE_DV;
                    frmMain.ResetDetailViewDataSource();
                }
            }
        }

        /// <summary>
        /// Exposes FlowController's current list of row views. RemoveFromView reads it as
        /// DataRowView items.
        /// </summary>
        public IList ViewingAccountsList => flowController.ViewingAccounts.List;

        /// <summary>
        /// Get the data view of all data columns which displayed in current window. 
        /// </summary>
        /// <returns>DataView.</returns>
        public DataView GenerateCurrentTableWithAllColumns() { return flowController.GenerateTableWithAllColumnes(); }

        /// <summary>
        /// Get the available column id list of the current device view.
        /// </summary>
        public List<string> AvailableColumnIds => frmMain.AvailableColumnIds;

        /// <summary>
        /// Get the display column id list of the current device view.
        /// </summary>
        public string ColumnsString
        {
            // Joins the display columns with ';' and no trailing separator. For example,
            // {"ACCOUNT_ID","STATUS"} gives "ACCOUNT_ID;STATUS" and an empty array gives "". _Show
            // splits it back with Split(';').
            get
            {
                StringBuilder idColumns = new StringBuilder();
                for (int i = 0; i < flowController.DisplayColumns.Length; i++)
                {
                    if (idColumns.Length > 0)
                    {
                        idColumns.Append(';');
                    }
                    idColumns.Append(flowController.DisplayColumns[i]);
                }
                return idColumns.ToString();
            }
        }

        /// <summary>
        /// get/set display column array
        /// </summary>
        public string[] Columns => flowController.DisplayColumns;

        /// <summary>
        /// SortColumn Getter
        /// </summary>
        public string SortColumn => flowController.SortColumn;

        /// <summary>
        /// SortAscending Getter
        /// </summary>
        public bool SortAscending => flowController.SortAscending;

        /// <summary>
        /// Get the display widths of each column.
        /// </summary>
        public string ColumnsWidth => frmMain.ColumnsWidth;

        /// <summary>
        /// Get the accounts total count.
        /// </summary>
        public int DisplayAccountTotalCount
        {
            // Returns 0 instead of throwing when the form has not been created.
            get
            {
                if (frmMain != null) {
                    return frmMain.TotalAccountCount;
                }
                else {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Get the selected accounts count.
        /// </summary>
        public int SelectedIDCount {
            get {
                if (frmMain != null) {
                    return frmMain.SelectedIDCount;
                }
                else {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Get the selected accounts ID ids.
        /// </summary>
        public List<string> SelectedIds {
            // Returns a new empty list before initialization, so callers can iterate without a
            // null check.
            get {
                if (frmMain != null) {
                    return frmMain.SelectedIds;
                }
                else {
                    return new List<string>();
                }
            }
        }

        /// <summary>
        /// Get all ids.
        /// </summary>
        public List<string> AllIds {
            get {
                if (frmMain != null) {
                    return frmMain.AllIds;
                }
                else {
                    return new List<string>();
                }
            }
        }

        /// <summary>
        /// Get the common resource manager.
        /// </summary>
        public ResourceManager CommonResources => this.commonResources;

        /// <summary>
        /// Get the display search criteria.
        /// </summary>
        public string DisplaySearchCriteria => flowController.SearchCriteria;

        /// <summary>
        /// Get the root search criteria.
        /// </summary>
        internal string SearchCriteria => string.IsNullOrEmpty(this.sSearchCriteria) ? string.Empty : this.sSearchCriteria;

        /// <summary>
        /// Normalizes null to an empty string, like SearchCriteria above it.
        /// </summary>
        internal string DisplayAccountingCriteria => string.IsNullOrEmpty(this.sDisplayAccountingCriteria) ? string.Empty : this.sDisplayAccountingCriteria;

        /// <summary>
        /// Get the search criterias of the quick search box.
        /// </summary>
        internal string QuickSearchCriteria => string.IsNullOrEmpty(frmMain.QuickSearchCriteria) ? string.Empty : frmMain.QuickSearchCriteria;

        /// <summary>
        /// Get the search text of the quick search box.
        /// </summary>
        internal string QuickSearchText => string.IsNullOrEmpty(frmMain.QuickSearchText) ? string.Empty : frmMain.QuickSearchText;

        /// <summary>
        /// Get whether the unmanaged devices is hidden or not.
        /// </summary>
        public bool IsUnmanagedDevicesHidden => flowController.HideUnmanagedDevices;

        #region Methods

        private void Application_ThreadExit(object sender, EventArgs e) {
        }
        
        /// <summary>
        /// Update all managed devices in selected view
        /// </summary>
        /// <param name="title">The caption of the title of the refreshing window</param>
        /// <param name="prompt">The title of the refreshing window</param>
        public void RefreshAllManagedAccountingDevices(
            string title = "caption_Refresh_Accounting_Devices", string prompt = "Loading")
        {
            // Keeps only the keys whose value is true in the list returned for true.
            // RefreshAccountingDevices then splits those IDs again into managed and unmanaged.
            Dictionary<string, bool> ids = flowController.GetDevicesManageList(true);
            List<string> managed = new List<string>();
            foreach (KeyValuePair<string, bool> pair in ids) {
                if (pair.Value) {
                    managed.Add(pair.Key);
                }
            }

            this.RefreshAccountingDevices(managed, title, prompt);
        }

        /// <summary>
        /// Update devices with IDs given
        /// </summary>
        /// <param name="arrDeviceIds">the list of a devices id</param>
        /// <param name="title">The caption of the title of the refreshing window</param>
        /// <param name="prompt">The title of the refreshing window</param>
        public void RefreshAccountingDevices(
            List<string> arrDeviceIds, string title = "caption_Refresh_Accounting_Devices", string prompt = "Loading") {
            // The split uses only key presence in the dictionary returned for true; the bool
            // values are not read here. An ID that is missing from it goes to the unmanaged list.
            List<string> managed = new List<string>();
            List<string> unmanaged = new List<string>();
            Dictionary<string, bool> ids = flowController.GetDevicesManageList(true);
            foreach (string id in arrDeviceIds) {
                if (ids.ContainsKey(id)) {
                    managed.Add(id);
                }
                else {
                    unmanaged.Add(id);
                }
            }

            LoadingWindow dlg = new LoadingWindow();
            dlg.SetWindowCaption(LocalizeManager.GetLocalized(title));
            dlg.IsCloseOnCancel(true);
            dlg.SetHeaderText(LocalizeManager.GetLocalized(prompt));
            // The maximum is the count of all requested IDs, which equals managed plus unmanaged.
            dlg.SetProgressMaximum(arrDeviceIds.Count);
            dlg.SetProgressType(ProgressBarStyle.Continuous);
            // The dialog calls RefreshIDs with its parameters in the order they are added, managed
            // first and then unmanaged. Swapping the two AddParameter calls would swap their
            // meaning.
            dlg.ProcessParamsDelegate = new ProgressRoutineDelegateParams(flowController.RefreshIDs);
            dlg.AddParameter(managed);
            dlg.AddParameter(unmanaged);

            CoperUtilites.SetProgressStandardColumns(dlg);

            // Modal, so this method returns only after the refresh finishes or the dialog is
            // closed by Cancel.
            dlg.ShowDialog();
        }

        public DataRow GetDataRow(string sDeviceID) {
            return flowController.GetCompleteDataRow(sDeviceID);
        }

        public string GetPropertyById(string sID, string sPropName) {
            return flowController.GetPropertyById(sID, sPropName);
        }

        /// <summary>
        /// Builds a LIKE filter with '*' wildcards on both sides of the escaped input. For example,
        /// "a'b" in the accounts view gives "ACCOUNT_ID like '*a''b*'". The devices view ORs the
        /// same test over four columns. Empty input, or a view that is neither accounts nor
        /// devices, gives "".
        /// </summary>
        public string GenerateQuickSearchCriteria(string sInput) {
            if (!string.IsNullOrEmpty(sInput)) {
                string escapedStr = this.EscapeLikeValue(sInput);
                switch (TypeListView) {
                case AccountType.AccountsView:
                return new StringBuilder().
                    Append("ACCOUNT_ID").Append(" like ").Append("'*").Append(escapedStr).Append("*'").
                    ToString();
                case AccountType.AccountingDevicesView:
                return new StringBuilder().
                    Append("DISPLAY_NAME").Append(" like ").Append("'*").Append(escapedStr).Append("*'").
                    Append(" OR ").Append("IP_ADDRESS").
                    Append(" like ").Append("'*").Append(escapedStr).Append("*'").
                    Append(" OR ").Append("HOST_NAME").
                    Append(" like ").Append("'*").Append(escapedStr).Append("*'").
                    Append(" OR ").Append("MODEL_NAME").
                    Append(" like ").Append("'*").Append(escapedStr).Append("*'").
                    ToString();
                case AccountType.All:
                default:
                    return string.Empty;
                }
            }
            else {
                return string.Empty;
            }
        }

        /// <summary>
        /// Update the display by specified search criteria, display columns and sorting.
        /// </summary>
        /// <param name="sCriteria">The search criteria.</param>
        /// <param name="arrColumns">The display columns.</param>
        /// <param name="sSortColumn">The sorting column.</param>
        /// <param name="sSortAscending">True for ascending, false for descending.</param>
        /// <param name="arrColumnsWidth">The displaying widths for each column.</param>
        /// <param name="nViewStyle">The view style. 0 is detail view and 2 is Graphic View</param>
        public void UpdateDisplay(string sCriteria, string[] arrColumns, string sSortColumn, string sSortAscending,
            string[] arrColumnsWidth, int nViewStyle) {
            // Only null skips the criteria, so an empty string still replaces the current
            // criteria. Null or empty columns and sort column keep their current values. A
            // non-empty sSortAscending goes through bool.Parse: "True" or "false" is accepted in
            // any case, and any other text throws FormatException to the caller.
            if (sCriteria != null) {
                flowController.SearchCriteria = sCriteria;
            }

            if (arrColumns != null && arrColumns.Length > 0) {
                flowController.DisplayColumns = arrColumns;
            }

            if (!string.IsNullOrEmpty(sSortColumn)) {
                flowController.SortColumn = sSortColumn;
            }

            if (sSortAscending != null && sSortAscending.Length > 0) {
                flowController.SortAscending = bool.Parse(sSortAscending);
            }

            // The header context-menu reference is dropped before the rows and columns are
            // rebuilt, and attached again afterwards.
            frmMain.CleanColumnHeaderContextMenuRef();
            // TypeListView is read here, so every UpdateDisplay needs a workbench with an active
            // manager view.
            flowController.UpdateDisplayAccounts(TypeListView);
            frmMain.ViewStyle = nViewStyle;
            frmMain.SetColumnWidth(arrColumnsWidth);

            // Set before UpdateDisplayByViewStyle, so Visible already reports true while the form
            // redraws.
            this.bVisible = true;
            frmMain.UpdateDisplayByViewStyle();

            frmMain.AddColumnHeaderContextMenuRef();
            // The glyph uses FlowController's settings, which are the previous ones whenever this
            // call passed null for them.
            frmMain.SetSortingGlyphForColumn(flowController.SortColumn,
                flowController.SortAscending);
        }

        /// <summary>
        /// Asks for the list of the opposite state: managing asks for false and unmanaging asks for
        /// true. Only requested IDs found in that list are passed on; the others are dropped
        /// without notice. With none left, the dialog still opens with a maximum of 0.
        /// </summary>
        public void ManageUnmanageDevices(List<string> lstDeviceIds, bool manage) {
            try {
                List<string> lstToBeChangedIds = new List<string>();
                Dictionary<string, bool> ids = flowController.GetDevicesManageList(!manage);
                foreach (string id in lstDeviceIds) {
                    if (ids.ContainsKey(id)) {
                        lstToBeChangedIds.Add(id);
                    }
                }

                LoadingWindow dlg = new LoadingWindow();
                string sCaption = manage ?
                    LocalizeManager.GetLocalized("caption_Manage_Accountin_Devices") :
                    LocalizeManager.GetLocalized("caption_Unmanage_Accounting_Devices");
                dlg.SetWindowCaption(sCaption); 
                dlg.IsCloseOnCancel(true);
                dlg.SetHeaderText(LocalizeManager.GetLocalized("accounting_loading"));
                dlg.SetProgressMaximum(lstToBeChangedIds.Count);
                dlg.SetProgressType(ProgressBarStyle.Continuous);
                // DoManageUmmanage receives the flag first and the ID list second, matching the
                // AddParameter order below.
                dlg.ProcessParamsDelegate = new ProgressRoutineDelegateParams(flowController.DoManageUmmanage);
                dlg.AddParameter(manage);
                dlg.AddParameter(lstToBeChangedIds);

                CoperUtilites.SetProgressStandardColumns(dlg);

                dlg.ShowDialog();
            }
            catch (Exception ex) {
                if (logger.IsDebugEnabled) {
                    logger.Debug("AccountInfo.ManageUnmanageDevices()", ex);
                }
            }
        }

        /// <summary>
        /// The handler runs only when at least one subscriber is attached. It runs synchronously
        /// with this instance as sender.
        /// </summary>
        public void FireAccountListUpdatedEvent(GlobalEventArgs args) {
            if (AccountListUpdatedEvent != null) {
                AccountListUpdatedEvent(this, args);
            }
        }

        public void FireSetDeviceBusyEvent(GlobalEventArgs args) {
            if (SetDeviceBusy != null) {
                SetDeviceBusy(this, args);
            }
        }

        /// <summary>
        /// Needs the form to exist, since the formatting rules come from MainForm.
        /// </summary>
        public string GetFormatedDataString(string sColumnId, string sDeviceId, string sValue) {
            return frmMain.GetFormatedDataString(sColumnId, sDeviceId, sValue);
        }

        /// <summary>
        /// Override GetFormatedDataString method
        /// Some file name handled differently than simple GetFormatedDataString method
        /// e.g. "IP_ADDRESS_FOR_SORTING" is used exclusively for sorting IP addresses and it is data column excluded from display.
        /// So it has to be requested from Memory DB directly.
        /// e.g. "SCAN_FAX" is not a data column from memory DB. It is created for display purpose and obtained from "SUPPORT_FAX" column.
        /// </summary>
        /// <param name="sColumnId">String name of the column represents the item</param>
        /// <param name="sDeviceId">Device UUID ("DEVICE_ID" of the device)</param>
        /// <param name="sValue">Original value of an item</param>
        /// <returns>Formated/adjusted value</returns>
        public string GetFormatedDataStringAlternative(string sColumnId, string sDeviceId, string sValue) {
            //Devices IP data is handled in a special way
            if (sColumnId.Equals("IP_ADDRESS_FOR_SORTING")) {
                // IP_ADDRESS_FOR_SORTING is not a displayed data column, so the raw IP_ADDRESS is
                // read straight from DeviceInfoMemoryDB, skipping the form's formatting. Anything
                // that is not a string becomes empty.
                object o = DeviceInfoMemoryDB.GetPropertyByColumnName(sDeviceId, "IP_ADDRESS");

                if (o is string) {
                    return o as string;
                }
                else {
                    return String.Empty;
                }
            }
            else

            //Remove Scan-Fax icon from the list if device is not scanFax capable
            if (sColumnId.Equals("SCAN_FAX") && !String.IsNullOrEmpty(sDeviceId)) {
                // An empty SCAN_FAX cell hides the icon. That happens when SUPPORT_FAX is null or
                // equals "no" in any case. Any other value, or an empty device ID, falls through
                // to normal formatting.
                object capabilityStatus = DeviceInfoMemoryDB.GetPropertyByColumnName(sDeviceId,
                    "SUPPORT_FAX");
                if (capabilityStatus == null || capabilityStatus.ToString().ToLower() == "no") {
                    return String.Empty;
                }
            }
            return GetFormatedDataString(sColumnId, sDeviceId, sValue);
        }

        /// <summary>
        /// Check whether the device of the given row is upgrading or configuring.
        /// </summary>
        /// <param name="dataRow">The device data row.</param>
        /// <returns>True if the device status is upgrading or configuring.</returns>
        public bool IsDeviceUpgradingOrConfiguring(DataRow dataRow) {
            // Uses the same two status strings that GetStatusGroup maps to BUSY. A missing
            // DEVICE_STATUS column throws inside the try and is reported as false.
            try {
                object statusValue = dataRow["DEVICE_STATUS"];
                if (statusValue is DBNull || statusValue == null) {
                    return false;
                }

                string sStatus = statusValue.ToString();
                if (sStatus.Equals("Upgrading", StringComparison.InvariantCultureIgnoreCase) ||
                    sStatus.Equals("Configuring", StringComparison.InvariantCultureIgnoreCase)) {
                    return true;
                }
                return false;
            }
            catch (Exception ex) {
                logger.Debug("AccountInfo.IsDeviceUpgradingOrConfiguring()", ex);
                return false;
            }
        }

        /// <summary>
        /// Restores a view from saved quick-view properties. Both criteria fields and the available
        /// columns are reset first. With no active manager view, everything is hidden and only the
        /// toolbar is updated.
        /// </summary>
        internal void _Show(ICSharpCode.Core.Properties props) {
            this.sSearchCriteria = string.Empty;
            this.sDisplayAccountingCriteria = string.Empty;
            frmMain.ReloadAvailableColumns();
            if (this.pActiveManagerView == null) {
                this.bVisible = false;
                frmMain.HideAllViews(); // Call frmMain.HideDetailView(); frmMain.HideThumbnailsView(); if you not like to change the click mode.
                UpdateToolbar();
                return;
            }

            // ConstId names the property holding the ID list, and DBConstID names the data column
            // compared in the generated filter.
            string dbConstId = flowController.DBConstID, constId = flowController.ConstId;
            if (props != null) {
                string displayedCriteria = string.Empty;
                this.sSearchCriteria = props["Criteria"];

                // Type 2 marks an ID-list quick view. For example, with props[constId] = "A;B" and
                // DBConstID "DEVICE_ID", the filter is "DEVICE_ID = 'A' OR DEVICE_ID = 'B'". The
                // "none" marker from GetViewProperties becomes "DEVICE_ID = 'none'". An empty list
                // gives an empty filter.
                if (props.Contains("Type") && Convert.ToInt32(props["Type"]) == 2) {
                    StringBuilder sb = new StringBuilder();
                    if (!string.IsNullOrEmpty(props[constId])) {
                        string[] deviceIds = props[constId].Split(';');
                        for (int i = 0; i < deviceIds.Length; i++) {
                            if (sb.Length > 0) {
                                sb.Append(" OR ");
                            }
                            sb.Append(dbConstId).Append(" = '").Append(deviceIds[i]).Append("'");
                        }
                    }
                    this.sDisplayAccountingCriteria = sb.ToString();
                    displayedCriteria = this.sDisplayAccountingCriteria;
                }
                else {
                    this.sDisplayAccountingCriteria = string.Empty;
                    displayedCriteria = this.sSearchCriteria;
                }
                string[] colums;
                // Falls back to the manager view's default column list when no columns were saved.
                if (!string.IsNullOrEmpty(props["Columns"])) {
                    colums = props["Columns"].Split(';');
                }
                else {
                    colums = pActiveManagerView.Data.Split(';');
                }

                // ColumnWidth must be present, because Split is called on it directly. A missing
                // Style converts to 0, the detail style.
                UpdateDisplay(displayedCriteria, colums, props["SortColumn"], props["Ascending"],
                    props["ColumnWidth"].Split(';'), Convert.ToInt32(props["Style"]));
                bool hideUnmanagedDevices = false;
                // The flag is applied only when the key holds a parsable Boolean. When it is
                // absent or unreadable, FlowController keeps its current setting.
                if (props.Contains(HIDE_UNMANAGED_DEVICES) &&
                    !String.IsNullOrEmpty(props[HIDE_UNMANAGED_DEVICES]) &&
                    Boolean.TryParse(props[HIDE_UNMANAGED_DEVICES], out hideUnmanagedDevices)) {
                    if (hideUnmanagedDevices) {
                        frmMain.HideUnmanagedDevices();
                        UpdateToolbar();
                    }
                    else {
                        flowController.HideUnmanagedDevices = false;
                    }
                }
            }
            else {
                // With no saved properties, the view shows every row with the default columns,
                // sorted ascending by DBConstID in detail style. The unmanaged filter is switched
                // off.
                string[] displayColumns = null;
                if (!string.IsNullOrEmpty(pActiveManagerView.Data)) {
                    displayColumns = pActiveManagerView.Data.Split(';');
                }
                flowController.HideUnmanagedDevices = false;
                this.UpdateDisplay(string.Empty, displayColumns, dbConstId, bool.TrueString, null, VIEW_STYLE_DV);
            }

            // The quick-search box is cleared after the display is rebuilt, so a restored view
            // never keeps an earlier quick search.
            UpdateToolbar();
            frmMain.ClearQuickSearchCriteria();
        }

        /// <summary>
        /// Get the properties of the current display with specified element for counters.
        /// </summary>
        /// <param name="nQVType">QVType: 1, DynamicQuickview (FolderView); 2, ManagerQuickview (Policies).</param>
        /// <param name="bSelectedDeviceOnly">Whether only the selected devices is returned.</param>
        /// <returns>The properties of the current display.</returns>
        internal ICSharpCode.Core.Properties GetViewProperties(int nQVType, bool bSelectedDeviceOnly)
        {
            // Produces the property set that _Show reads back, using the same keys. Any exception
            // is logged and the properties filled so far are still returned.
            ICSharpCode.Core.Properties retProps = new ICSharpCode.Core.Properties();

            // Record all element ids.
            StringBuilder sDeviceIds = new StringBuilder();
            try {
                // Type 2 saves an explicit ID list, either the selected IDs or all of them. An
                // empty list is saved as "none", and _Show turns that into a filter matching no
                // real ID. Other types save the root criteria and an empty ID list.
                if (nQVType == 2) {
                    List<string> ids;
                    if (bSelectedDeviceOnly) {
                        ids = this.SelectedIds;
                    }
                    else {
                        ids = frmMain.AllIds;
                    }

                    if (ids.Count <= 0) {
                        sDeviceIds.Append("none");
                    }
                    else {
                        foreach (string deviceId in ids) {
                            if (sDeviceIds.Length > 0) {
                                sDeviceIds.Append(";");
                            }
                            sDeviceIds.Append(deviceId);
                        }
                    }

                    retProps["Criteria"] = string.Empty;
                    retProps[flowController.ConstId] = sDeviceIds.ToString();
                }
                else {
                    retProps["Criteria"] = this.SearchCriteria;
                    retProps[flowController.ConstId] = string.Empty;
                }

                // The hide-unmanaged flag is saved only for the accounting-devices view, matching
                // the key _Show looks for.
                if (flowController.ConstId == ACCOUNTING_DEVICES) {
                    retProps[HIDE_UNMANAGED_DEVICES] = flowController.HideUnmanagedDevices.ToString(); ;
                }
                // Style is always saved as detail style "0", whatever style the form currently
                // shows.
                retProps["Style"] = VIEW_STYLE_DV + string.Empty;
                retProps["Columns"] = this.ColumnsString;
                retProps["ColumnWidth"] = this.ColumnsWidth;
                retProps["SortColumn"] = this.SortColumn;
                retProps["Ascending"] = this.SortAscending.ToString();
            }
            catch (Exception ex) {
                if (logger.IsDebugEnabled) {
                    logger.Debug("AccountInfo.RemoveFromView()", ex);
                }
            }

            return retProps;
        }

        /// <summary>
        /// Rebuilds the selected quick view to keep only the rows that were not selected. For
        /// example, rows A, B and C with B selected give IDs "A;C" and the filter "X = 'A' OR X =
        /// 'C'". The Total row is skipped. If every row was selected, the list becomes "none".
        /// </summary>
        internal void RemoveFromView() {
            try {
                QuickView selectedQV = WorkbenchForm.Instance.SelectedQuickView;
                if (selectedQV == null) {
                    return;
                }

                // Remove the elements from the element list.
                string constId = flowController.ConstId, elementConstId = flowController.DBConstID;
                List<string> newIDlist = this.SelectedIds;
                StringBuilder neCriteria = new StringBuilder();
                StringBuilder neIDs = new StringBuilder();
                IList oldElementList = this.ViewingAccountsList;
                for (int i = 0; i < oldElementList.Count; i++) {
                    DataRow dataRow = ((DataRowView)oldElementList[i]).Row;
                    string deviceId = dataRow[elementConstId].ToString();
                    // Total rows are recognized by the text "Total" in the status column, so they
                    // never enter the saved ID list.
                    if (Convert.ToString(dataRow[flowController.StatusConst]) == "Total") {
                        continue; // Skip total row.
                    }

                    if (!newIDlist.Contains(deviceId)) {
                        if (neIDs.Length > 0) {
                            neIDs.Append(";");
                            neCriteria.Append(" OR ");
                        }
                        neIDs.Append(deviceId);
                        neCriteria.Append(elementConstId).Append(" = '").Append(deviceId).Append("'");
                    }
                }

                if (neCriteria.Length <= 0) {
                    neIDs.Append("none");
                    neCriteria.Append(elementConstId).Append(" = 'none'");
                }

                // The old ID list is removed before the new one is assigned, so the quick view
                // ends up holding just the remaining IDs.
                if (selectedQV.Properties.Contains(constId)) {
                    selectedQV.Properties.Remove(constId);
                }
                selectedQV.Properties[constId] = neIDs.ToString();

                // Can't count the total count to navigate to the previous postion.
                frmMain.nRowIdxFromMouseDown = 0;

                // Null columns, sort and widths keep the current layout; only the filter changes.
                UpdateDisplay(neCriteria.ToString(), null, null, null, null, VIEW_STYLE_DV);
            }
            catch (Exception ex) {
                if (logger.IsDebugEnabled) {
                    logger.Debug("AccountInfo.RemoveFromView()", ex);
                }
            }
        }

        /// <summary>
        /// Copies the criteria and quick-search state from the workbench's active view, then
        /// selects or activates the matching manager view of this module. The menu ID must contain
        /// '_': for example, "Menu_Accounts" gives "AccountInfo_MV_Accounts". Without an
        /// underscore, Substring(-1) throws ArgumentOutOfRangeException.
        /// </summary>
        internal void ClickViewItem(string sMenuID) {
            if (sMenuID == null) {
                return;
            }

            this.sSearchCriteria = WorkbenchForm.Instance.ActiveManagerView.SearchCriteria;
            this.sDisplayAccountingCriteria = WorkbenchForm.Instance.ActiveManagerView.DisplayItemsCriteria;
            frmMain.QuickSearchCriteria = WorkbenchForm.Instance.ActiveManagerView.QuickSearchCriteria;
            string sQuickSearchtext = WorkbenchForm.Instance.ActiveManagerView.QuickSearchText;

            string sDisplaySearchCriteria = WorkbenchForm.Instance.ActiveManagerView.DisplaySearchCriteria;

            int nPos = sMenuID.LastIndexOf('_');
            string sViewID = AccountInfo.MGN_VIEW_ID_DEF + "_MV" + sMenuID.Substring(nPos);

            // check the activeview is this module or not.
            if (WorkbenchForm.Instance.SelectedManagerView != null) {
                // When display criteria exist, the view is only highlighted and refreshed with
                // them. Otherwise, selecting the view lets the workbench drive the display.
                if (sDisplaySearchCriteria != null && sDisplaySearchCriteria.Length > 0) {
                    WorkbenchForm.Instance.HighlightManagerViewOnly = true;
                    WorkbenchForm.Instance.SelectManagerView(sViewID);
                    ActiveManagerView = WorkbenchForm.Instance.GetManagerView(sViewID);
                    WorkbenchForm.Instance.ActiveManagerView = ActiveManagerView;
                    this.UpdateDisplay(sDisplaySearchCriteria, pActiveManagerView.Data.Split(';'), null, null, null,
                        VIEW_STYLE_DV);
                }
                else {
                    WorkbenchForm.Instance.SelectManagerView(sViewID);
                }
            }
            else {
                ActiveManagerView = WorkbenchForm.Instance.GetManagerView(sViewID);
                WorkbenchForm.Instance.ActiveManagerView = ActiveManagerView;
                this.UpdateDisplay(sDisplaySearchCriteria, pActiveManagerView.Data.Split(';'), null, null, null,
                    VIEW_STYLE_DV);
            }

            // The quick-search text is restored only if the copied quick-search criteria are
            // non-empty.
            if (frmMain.QuickSearchCriteria != null && frmMain.QuickSearchCriteria.Length > 0) {
                frmMain.QuickSearchText = sQuickSearchtext;
            }
        }

        internal void SelectAll()
        {
            // Select all accounting devices.
            frmMain.SelectAll();
        }

        public void Cut() { frmMain.Cut(); }
        public void Paste() { frmMain.Paste(); }
        public void Copy() { frmMain.Copy(); }
        public bool EnablePaste => frmMain.EnablePaste;

        /// <summary>
        /// Put focus to the search box of the MainForm.
        /// </summary>
        internal void FocusQuickSearch()
        {
            frmMain.FocusQuickSearch();
        }

        /// <summary>
        /// Search with the given criteria.
        /// </summary>
        /// <param name="sSearchCriteria">The searching criteria.</param>
        internal void Search(string sSearchCriteria)
        {
            // The selection is captured before UpdateDisplay rebuilds the rows and restored
            // afterwards. Quick search is cleared so that only the new criteria filter the view.
            this.sSearchCriteria = sSearchCriteria;
            frmMain.ClearQuickSearchCriteria();
            List<string> ids = frmMain.SelectedIds;
            UpdateDisplay(this.sSearchCriteria, Columns, null, null, null, AccountInfo.VIEW_STYLE_DV);
            frmMain.SelectDetailview(ids);

            // Marks the current quick view as changed, since its criteria no longer match what was
            // saved.
            WorkbenchForm.Instance.SetQuickViewChanged(true);
            
            UpdateToolbar();
        }

        /// <summary>
        /// Update the DeviceInfoWindow toolbar buttons status.
        /// </summary>
        internal void UpdateToolbar()
        {
            // Does nothing before initialization. From a worker thread it marshals to the form's
            // thread with a synchronous Invoke.
            if (frmMain == null)
            {
                return;
            }

            if (frmMain.InvokeRequired)
            {
                GlobalEventArgs args = new GlobalEventArgs("AccountInfo_UpdateToolbar");
                frmMain.Invoke(new GlobalEventHandler(frmMain.DeviceInfo_UpdateToolbar), new object[] {this, args});
            }
            else
            {
                frmMain.UpdateToolbar();
            }
        }

        internal bool IsDeviceBusy(string sDeviceId) {
            return flowController.IsDeviceBusy(sDeviceId);
        }

        /// <summary>
        /// In LIKE expression wildcards [*,%] restricted, also ' must be escaped.
        /// This method escape restricted wildcards (mentions above).
        /// </summary>
        /// <param name="valueWithoutWildcards">string value which wasn't escaped</param>
        /// <returns>escaped string value</returns>
        private string EscapeLikeValue(string valueWithoutWildcards)
        {

            // Escapes LIKE special characters: each of * % [ ] is wrapped in brackets, and a
            // single quote is doubled. For example, "50%[x]" becomes "50[%][[]x[]]".
            // GenerateQuickSearchCriteria puts its own '*' around the result.
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < valueWithoutWildcards.Length; i++)
            {
                char c = valueWithoutWildcards[i];
                if (c == '*' || c == '%' || c == '[' || c == ']')
                    sb.Append("[").Append(c).Append("]");
                else if (c == '\'')
                    sb.Append("''");
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Right-to-left UI cultures get right-aligned, RTL-reading options on the confirmation.
        /// Both branches reset counters only when Yes is chosen.
        /// </summary>
        public void ResetCounters(List<string> iDs) {
            if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft) {
                if (MessageBox.Show(WorkbenchForm.Instance, LocalizeManager.GetLocalized("mes_reset_all_account_counters_on_selected_devices"),
                    WorkbenchForm.Instance.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading) ==
                    DialogResult.Yes) {
                    flowController.ResetCounters(iDs);
                }
            }
            else {
                if (MessageBox.Show(WorkbenchForm.Instance, LocalizeManager.GetLocalized("mes_reset_all_account_counters_on_selected_devices"),
                    WorkbenchForm.Instance.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                    DialogResult.Yes) {
                    flowController.ResetCounters(iDs);
                }
            }
        }

        /// <summary>
        /// Same confirmation pattern as ResetCounters. The reset runs through the static
        /// FlowController operation for all accounts on all given devices.
        /// </summary>
        public void ResetAccountsCounters(List<string> iDs) {
            if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft) {
                if (MessageBox.Show(WorkbenchForm.Instance, LocalizeManager.GetLocalized("mes_reset_selected_account_counters"),
    WorkbenchForm.Instance.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading) ==
                    DialogResult.Yes) {
                    FlowController.DoOperationForAllAccountsForAllDevices(iDs, AccountOperations.ResetAccountCounters);
                }
            }
            else {
                if (MessageBox.Show(WorkbenchForm.Instance, LocalizeManager.GetLocalized("mes_reset_selected_account_counters"),
                    WorkbenchForm.Instance.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                    DialogResult.Yes) {
                    FlowController.DoOperationForAllAccountsForAllDevices(iDs, AccountOperations.ResetAccountCounters);
                }
            }
            }

        /// <summary>
        /// The dialog is disposed by the using block whatever the answer. Only OK resets the
        /// remembered row index and removes the accounts.
        /// </summary>
        public void DeleteAccount(List<string> iDs) {
            using (AccountRemoveMessageBox dlg = new AccountRemoveMessageBox(
                    LocalizeManager.GetLocalized("mes_delete_selected_account"),
                    LocalizeManager.GetLocalized("device_accounts_caption"))) {
                if (dlg.ShowDialog(WorkbenchForm.Instance) == DialogResult.OK) {

                    // Reset the row number.
                    frmMain.nRowIdxFromMouseDown = 0;

                    // Get all selected rows and delete account.
                    FlowController.DoOperationForAllAccountsForAllDevices(iDs, AccountOperations.RemoveAccount);
                }
            }
        }

        /// <summary>
        /// Hides unmanaged devices through the form, then refreshes the toolbar to show the new
        /// state.
        /// </summary>
        internal void HideUnmanagedDevices(AbstractKMToolCommand hideUnhideUnmanageToolCom) {
            frmMain.HideUnmanagedDevices();
            this.UpdateToolbar();
        }

        /// <summary>
        /// Appends the active view's selected IDs to an existing ID-list quick view (type 2). For
        /// example, target "A;B" plus new "C" gives "A;B;C". Duplicates are kept as they are.
        /// </summary>
        internal void AddItemToQV(QuickView qvDrop) {
            if (ActiveManagerView.SelectedItemIds != null) // If have selected
            {
                if (qvDrop == null ||
                    qvDrop.ViewType != 2) {
                    return;
                }

                ICSharpCode.Core.Properties newProps = ActiveManagerView.AddQuickView(2);
                List<string> newDeviceIds = new List<string>();
                string dBId = flowController.ConstId;
                if (qvDrop.Properties.Contains(dBId)) // If have AccountInfo_MV.
                {
                    newDeviceIds.AddRange(qvDrop.Properties[dBId].Split(';'));
                    qvDrop.Properties.Remove(dBId);
                }

                newDeviceIds.AddRange(newProps[dBId].Split(';'));

                // Generate IDs
                StringBuilder newDeviceIDs = new StringBuilder();
                foreach (string id in newDeviceIds) {
                    if (newDeviceIDs.Length > 0) {
                        newDeviceIDs.Append(";");
                    }

                    newDeviceIDs.Append(id);
                }

                qvDrop.Properties[dBId] = newDeviceIDs.ToString();
            }
        }

        /// <summary>
        /// Gathers the matching quick views under the selected tree node and ORs their ID lists
        /// into one filter. A type-1 view, or one without the ID key, clears the IDs gathered so
        /// far. The first Columns found and the last SortColumn found win.
        /// </summary>
        public void DisplaySum(AccountType type) {
            listQuickView.Clear();
            FindAccountingViews(WorkbenchForm.Instance.SelectedQVNode, type);
            string constId = type == AccountType.AccountingDevicesView ? ACCOUNTING_DEVICES : ACCOUNTS;
            string elementConstId = type == AccountType.AccountingDevicesView ? "DEVICE_ID" : "ACCOUNT_ID";
            List<string> totalIDs = new List<string>();
            List<string> columns = new List<string>();
            string sortColumn = null;
            foreach (QuickView qv in listQuickView) {
                if (qv.ViewType != 1 &&
                    qv.Properties.Contains(constId)) {
                    List<string> ids = new List<string>(qv.Properties[constId].Split(';'));
                    // List.Remove drops only the first "Total" entry in each view's list.
                    ids.Remove("Total"); // Remove total row because it's display if for testing purpose.
                    totalIDs.AddRange(ids);
                }
                else {
                    totalIDs.Clear();
                }

                if (qv.Properties.Contains("Columns") && columns.Count < 1) {
                    columns.AddRange(qv.Properties["Columns"].Split(';'));
                }
                if (qv.Properties.Contains("SortColumn")) {
                    sortColumn = qv.Properties["SortColumn"];
                }
            }

            // Generate criteria.
            StringBuilder neCriteria = new StringBuilder();
            // With no collected IDs, the criteria stay empty, and UpdateDisplay still applies that
            // as the new criteria.
            foreach (string deviceId in totalIDs) {
                if (neCriteria.Length > 0) {
                    neCriteria.Append(" OR ");
                }

                neCriteria.Append(elementConstId).Append(" = '").Append(deviceId).Append("'");
            }

            // The part before '|' of the first view's ID is the feature prefix, for example
            // "Account". A different prefix means switching modules through SelectManagerView.
            if (listQuickView.Count > 0) {
                if (WorkbenchForm.Instance.SelectedManagerView == null ||
                        !WorkbenchForm.Instance.SelectedManagerView.ViewId.StartsWith(
                            listQuickView[0].ManagerView.ViewId.Split('|')[0])) {
                    // If this module is different from the current module, or no selected view tree.
                    WorkbenchForm.Instance.SelectManagerView(listQuickView[0].ManagerView.ViewId);
                }
                else {
                    WorkbenchForm.Instance.ActiveManagerView = ActiveManagerView = listQuickView[0].ManagerView;
                }
            }

            UpdateDisplay(neCriteria.ToString(), columns.ToArray(), sortColumn, null, null, VIEW_STYLE_DV);
        }

        /// <summary>
        /// Pre-order depth-first walk over the tree. Each node whose QuickView "ManagerView"
        /// property contains the target view ID is added to the shared static list, which
        /// DisplaySum clears first.
        /// </summary>
        private void FindAccountingViews(TreeNode selectedNode, AccountType viewType) {
            if (selectedNode != null) {
                QuickView qv = selectedNode.Tag as QuickView;
                if (qv != null) {
                    string targetViewId = viewType == AccountType.AccountsView ? MGN_VIEW_ID_ACCOUNTS : MGN_VIEW_ID_ACCOUNTING_DEVICES;
                    if (qv.Properties["ManagerView"].Contains(targetViewId)) {
                        listQuickView.Add(qv);
                    }
                }
                foreach (TreeNode child in selectedNode.Nodes) {
                    FindAccountingViews(child, viewType);
                }
            }
        }

        /// <summary>
        /// Localized once, when the type is initialized, so a later UI-culture change does not
        /// update these strings.
        /// </summary>
        public static readonly string ACC_CONSTANT_NORMAL_localized = LocalizeManager.GetLocalized("Normal");
        public static readonly string ACC_CONSTANT_WARNING_localized = LocalizeManager.GetLocalized("Warning");
        public static readonly string ACC_CONSTANT_EXCEEDED_localized = LocalizeManager.GetLocalized("Exceeded");

        /// <summary>
        ///  Returns localized status name corresponding given status number
        /// </summary>
        /// <param name="status">Status number - nAccountState of FlowController.Element</param>
        /// <returns></returns>
        public static string GetAccountStatusLocalizedByInt(int status) {
            // State 4 or more is Exceeded and 2 or 3 is Warning. Anything lower, including
            // negatives, is Normal.
            if (status >= 4) {
                return ACC_CONSTANT_EXCEEDED_localized;
            } else if (status >= 2) {
                return ACC_CONSTANT_WARNING_localized;
            } else {
                return ACC_CONSTANT_NORMAL_localized;
            }
        }

        /// <summary>
        /// Builds a numeric sort key. "Total" sorts first with MinValue, "Other" and unparsable IDs
        /// sort last with MaxValue, ignoring case. Each leading '0' subtracts MaxAccountIDValue:
        /// "007" parses to 7 and gives 7 - 2*100000000 = -199999993. A null ID throws
        /// NullReferenceException.
        /// </summary>
        public static long GenerateSortingValueByAccountID(string accountID) {
            if (accountID.ToUpper() == "OTHER") {
                return Int64.MaxValue;
            }
            if (accountID.ToUpper() == "TOTAL") {
                return Int64.MinValue;
            }
            long retVal = 0;
            if (!long.TryParse(accountID, out retVal)) {
                logger.Debug("AccountInfo.FlowController.GenerateSortingValueByAccountID() Cannot parse accountID = " + accountID);
                return Int64.MaxValue;
            }

            // Each leading zero lowers the sorting value.
            string sOrigV = accountID;
            for (int i = 0; i < sOrigV.Length; i++)
            {
                if (sOrigV[i] != '0') break;
                retVal -= MaxAccountIDValue;
            }
            return retVal;
        }

        /// <summary>
        /// Deletes each device after one confirmation. Every device has its own try, so one failure
        /// is logged and the rest still proceed.
        /// </summary>
        public void DeleteDeviceFromDB(List<string> lstDeviceIds) {
            if (lstDeviceIds == null) {
                logger.Debug("AccountInfo.DeleteDeviceFromDB() lstDeviceIds is null");
                return;
            }

            if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft) {
                if (MessageBox.Show(
                    WorkbenchForm.Instance, LocalizeManager.GetLocalized("acc_msg_confirm_del_device"),
                    WorkbenchForm.Instance.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading) !=
                    DialogResult.Yes)
                    return;
            }
            else {
                if (MessageBox.Show(
                    WorkbenchForm.Instance, LocalizeManager.GetLocalized("acc_msg_confirm_del_device"),
                    WorkbenchForm.Instance.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) !=
                    DialogResult.Yes)
                    return;
            }

            try {
                IEventManager eventMgr = EventManagerFactory.GetEventManager();
                if (logger.IsDebugEnabled) {
                    logger.Debug("DeviceInfo.DeleteDeviceFromDB() start deleting " + lstDeviceIds.Count + " devices from DB...");
                }
                // Resets the remembered row index before rows disappear from the grid.
                frmMain.nRowIdxFromMouseDown = 0;

                //Delete in the  foreach loop
                foreach (string sDeviceId in lstDeviceIds) {
                    try {
                        Hashtable evntArgProps = new Hashtable();
                        evntArgProps["DEVICE_ID"] = sDeviceId;
                        logger.Debug("DeviceInfo.DeleteDeviceFromDB(" + sDeviceId + ") get device data...");

                        // The identifying properties are read while the device's row still exists,
                        // since DeleteDeviceInfo runs afterwards. The event therefore carries the
                        // device's last known values.
                        string propName = DeviceProperty.GetPropertyName((int)DeviceProperty.ENPROPERTY.PROP_ID_IP_ADDRESS);
                        evntArgProps[propName] = DeviceInfoMemoryDB.GetPropertyByColumnName(sDeviceId,
                            "IP_ADDRESS");

                        propName = DeviceProperty.GetPropertyName((int)DeviceProperty.ENPROPERTY.PROP_ID_HOST_NAME);
                        evntArgProps[propName] = DeviceInfoMemoryDB.GetPropertyByColumnName(sDeviceId,
                            "HOST_NAME");

                        propName = DeviceProperty.GetPropertyName((int)DeviceProperty.ENPROPERTY.PROP_ID_MODEL_NAME);
                        evntArgProps[propName] = DeviceInfoMemoryDB.GetPropertyByColumnName(sDeviceId,
                            "MODEL_NAME");

                        propName = DeviceProperty.GetPropertyName((int)DeviceProperty.ENPROPERTY.PROP_ID_MAC_ADDRESS);
                        evntArgProps[propName] = DeviceInfoMemoryDB.GetPropertyByColumnName(sDeviceId,
                            "MAC_ADDRESS");

                        propName = DeviceProperty.GetPropertyName((int)DeviceProperty.ENPROPERTY.PROP_ID_SERIAL_NUMBER);
                        evntArgProps[propName] = DeviceInfoMemoryDB.GetPropertyByColumnName(sDeviceId,
                            "SERIAL_NUMBER");

                        propName = DeviceInfoDBConstant.GetPropertyName("DESCRIPTION");
                        evntArgProps[propName] = DeviceInfoMemoryDB.GetPropertyByColumnName(sDeviceId,
                            "DESCRIPTION");
                        // One event is fired per device. Its "delete_devices_ids" key holds a
                        // one-item list, which DeleteDevice above iterates, and the device ID key
                        // holds that device's property table.
                        GlobalEventArgs args = new GlobalEventArgs("delete_devices_event");

                        List<string> ids = new List<string>();
                        ids.Add(sDeviceId);
                        args["delete_devices_ids"] = ids;
                        args[sDeviceId] = evntArgProps;

                        if (logger.IsDebugEnabled) {
                            logger.Debug("DeviceInfoMemoryDB.DeleteDeviceInfo(" + sDeviceId + ")...");
                        }
                        DeviceInfoMemoryDB.DeleteDeviceInfo(sDeviceId);

                        if (logger.IsDebugEnabled) {
                            logger.Debug("eventMgr.FireEvent(delete_devices_event)...");
                        }
                        eventMgr.FireEvent("delete_devices_event", this, args);

                        if (logger.IsDebugEnabled) {
                            logger.Debug("device '" + sDeviceId +
                                "' is deleted from database and 'delete_devices_event' is fired");
                        }
                    }
                    catch (Exception ex) {
                        logger.Debug("DeviceInfo.DeleteDeviceFromDB(" + sDeviceId + ")", ex);
                    }
                }

                // The toolbar is refreshed once, after all deletions.
                UpdateToolbar();
            }
            catch (Exception ex) {
                if (logger.IsDebugEnabled) {
                    logger.Debug("DeviceInfo.DeleteDeviceFromDB()", ex);
                }
            }
        }
        #endregion      
    }
}
