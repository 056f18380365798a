/*
 * Shows the accounting accounts of one device, or of a caller-supplied account list in multi-set
 * style, in a grid bound through deviceAccountsBS to a filtered copy of a DataTable. UpdateDisplay
 * does most of the work: it copies the rows of accountsTable that match searchCriteria into
 * CurrentTable, adds hidden sort columns and, outside multi-set style, a summed Total row,
 * rebinds, sorts and refreshes which commands are enabled. In device mode, changes go out through
 * UIController operations, and the form redraws when the global accounting events registered in
 * the constructor fire. In multi-set style, new, added, removed and edited accounts are written
 * straight into accountsTable and the accounts list before UpdateDisplay runs. Refresh runs as a
 * worker inside a modal LoadingWindow, which reports through an IProgressSender while the worker
 * listens for polling result events.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using System.Data;

using log4net;

using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Account.Applications.DeviceAccounts.Resources;
using Fenvevo.Account.Applications.AccountProperties;
using Fenvevo.Account.Applications.AccountProperties.Gui;
using Fenvevo.Account.Applications.AccountInfo.AddRemove;
using Fenvevo.Account.Controllers.AccountController;
using Fenvevo.Account.Controllers.AccountController.Exceptions;
using Fenvevo.Account.Controllers.AccountController.ModelHandling;
using Fenvevo.Account.Controllers.AccountController.ValueObjects;
using Fenvevo.Account.Data.AccountInfoData;
using Fenvevo.Account.Applications.DeviceAccountingSettings;
using Fenvevo.Account.Applications.DeviceAccountingSettings.Gui;
using Fenvevo.Account.Applications.AccountInfoExport;
using Fenvevo.Account.Applications.AccountInfoExport.Exceptions;

using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers;
using Fenvevo.Device.Data.DeviceInfoData;

using Fenvevo.Core.Services.Messaging;  // GlobalEventHandler
using Fenvevo.Core.Workbench; // HelpTopicTitles

using Fenvevo.Account.Services.AccountInfoPolling; // AccountPolling
using Fenvevo.Account.Services.AccountInfoPolling.Api; // AccountPollingResult
using Fenvevo.Account.Applications.AccountInfo; // ConnectedDeviceConditionEvaluator
using Fenvevo.Device.Services.DeviceSettings;

namespace Fenvevo.Account.Applications.DeviceAccounts.Gui
{
    public partial class DeviceAccounts : Form
    {
        #region [Constants]
        private const string accountNameColumn = "AccountID";
        private const string accountLoginColumn = "AccountName";
        private const string accountSubnameColumn = "AccountSubName";
        #endregion

        #region [Private Members]
        /// <summary>
        /// Null for a form built by the multi-set constructor. CreateController and UpdateDisplay's
        /// blanking of unsupported media counters both test it before using it.
        /// </summary>
        private string deviceId;
        private string modelName;
        private String iPAddress;
        private readonly ILog logger = log4net.LogManager.GetLogger("fenvevo.log");
        /// <summary>
        /// Name of the last header that was clicked. Clicking the same column again flips
        /// bAscending, and clicking another column resets it to ascending. It starts as a single
        /// space so that no real column name matches on the first click.
        /// </summary>
        private string sPrevColumn = " ";
        /// <summary>
        /// Sort direction for the column in SortColumn. Only ColumnHeaderMouseClick changes it;
        /// Sort reads it each time it builds the binding source's sort string.
        /// </summary>
        private bool bAscending = true;
        private UIController uIcontroller;
        private IAccountController accController;

        /// <summary>
        /// Filtered copy of accountsTable that the grid actually shows, plus the helper columns and
        /// the Total row. It is rebuilt on every UpdateDisplay, so anything written into it never
        /// reaches accountsTable and is discarded on the next rebuild.
        /// </summary>
        private DataTable currentTable = null;
        /// <summary>
        /// Grid column name that Sort uses. Sort cuts away everything after the last space, so a
        /// value such as "ACCOUNT_NAME DESC" is reduced to the bare name before use.
        /// </summary>
        private string sSortColumn;
        /// <summary>
        /// Model looked up from the corrected model name in the constructor. Its MaxAccount caps
        /// how many accounts may be added and appears in the label text. IsSF reads its generation,
        /// and the dialogs for new accounts, added accounts and account properties receive it.
        /// </summary>
        private readonly AccountModel accountModel;
        /// <summary>
        /// Source rows for the grid. In device mode it is reloaded from AccountInfoMemoryDB
        /// counters for deviceId in the constructor and on every accounting event. In multi-set
        /// style the caller supplies it, and this form adds and removes typed ACC_COUNTERS rows in
        /// it directly.
        /// </summary>
        private DataTable accountsTable;
        private readonly bool multiSetStyle;
        /// <summary>
        /// Used only in multi-set style, where it is null-free and kept in step with accountsTable
        /// on new, add and remove. ShowAccountProperties searches it by AccountID. The device-mode
        /// constructor never assigns it, so it stays null there.
        /// </summary>
        private readonly List<Account.Data.AccountInfoData.Account> accounts;
        /// <summary>
        /// Shared by every instance and filled once by the static constructor. CellFormatting
        /// indexes it with the integer value of a StatusGroup, so the order of the images must
        /// match that enum.
        /// </summary>
        private static readonly List<Image> imglstStatusImages = new List<Image>();
        /// <summary>
        /// Controls whether the subname filter entry, the subname search term and the
        /// ACCOUNT_SUBNAME column are offered. The constructor sets it from LocaleChecker before
        /// anything else.
        /// </summary>
        private readonly bool enableSubname = true;
        /// <summary>
        /// DataView row filter that UpdateDisplay uses. It is null until the first ApplyFilter, and
        /// a null or empty filter shows every row.
        /// </summary>
        private string searchCriteria;
        /// <summary>
        /// True until ResetListViewColumn has run once. Header localisation, the initial ascending
        /// glyph on ACCOUNT_ID and the Fill sizing of multi-set columns happen only on that first
        /// pass.
        /// </summary>
        private bool firstReset = true;

        #endregion

        #region [Constructors]
        /// <summary>
        /// Multi-set constructor. It chains to the main constructor with a null deviceId, so no
        /// device data is loaded and no global event handlers are added. It then takes the caller's
        /// table, header text and account list and draws them.
        /// </summary>
        public DeviceAccounts(UIController uiController, string modelName, DataTable accountData,
            string windowHeader, List<Account.Data.AccountInfoData.Account> accounts)
            : this(uiController, null, modelName, true)
        {
            // Must be set after the chained constructor. While that constructor runs accountsTable
            // is still null, so the UpdateDisplay started by selecting the first filter entry
            // returns early, and this body then draws the supplied table.
            this.accountsTable = accountData;
            this.labelModelName.Text = windowHeader;
            this.accounts = accounts;
            // At this point searchCriteria is the empty quick search that ApplyFilter built during
            // the chained constructor, so every supplied row is shown.
            UpdateDisplay();
        }

        /// <summary>
        /// Fills the shared status image list once per process. The add order is the index order
        /// CellFormatting relies on: the six device status images first, then the three account
        /// status images.
        /// </summary>
        static DeviceAccounts()
        {
            imglstStatusImages.Add(ImageResource.device_status_ready);
            imglstStatusImages.Add(ImageResource.device_status_warning);
            imglstStatusImages.Add(ImageResource.device_status_error);
            imglstStatusImages.Add(ImageResource.device_status_disconnected);
            imglstStatusImages.Add(ImageResource.device_status_busy);
            imglstStatusImages.Add(ImageResource.device_status_unmanaged);
            imglstStatusImages.Add(ImageResource.account_status_normal);
            imglstStatusImages.Add(ImageResource.account_status_warning);
            imglstStatusImages.Add(ImageResource.account_status_exceeded);
        }

        /// <summary>
        /// Main constructor that both other constructors reach. The order of the steps matters: the
        /// filter entries and DeviceId must exist before SelectedIndex is set, because setting it
        /// already triggers the first filter and redraw.
        /// </summary>
        public DeviceAccounts(UIController uiController, string deviceId, string modelName, bool multiSetStyle)
        {
            enableSubname = LocaleChecker.IsSubnameAvailable;
            // With a device id, the model name is corrected from the device memory DB. Without
            // one, the caller's modelName is used as it is. Only the resulting accountModel uses
            // this corrected name; the ModelName property keeps the caller's value.
            string correctModelName = deviceId != null ? DeviceInfoMemoryDB.GetCorrectModelName(deviceId) : modelName;
            accountModel = AccountController.GetDeviceModel(correctModelName);

            InitializeComponent();
            // Mono's grid builds its columns again when its window is made; made before it binds,
            // the inserted status icon column keeps its place.
            IntPtr gridHandle = dataGridViewAccounts.Handle;
            WindowManager.SetFormIcon(this);
            dataGridViewAccounts.DoubleBuffered(true);

            this.multiSetStyle = multiSetStyle;


            // Overrides the designer setting so the grid creates one column per table column when
            // it is bound. ResetListViewColumn then hides the helper columns and inserts the
            // status icon column.
            this.dataGridViewAccounts.AutoGenerateColumns = true;

            if (uiController == null)
            {
                throw new ArgumentNullException("DeviceAccounts.DeviceAccounts: UIController can't be null");
            }

            // Insert positions 0 to 3 are the SelectedIndex values that
            // GenerateQuickSearchCriteria switches on: all fields, id, name and subname. The
            // subname entry at index 3 exists only when subnames are enabled, so index 3 can never
            // be chosen otherwise.
            tSCBFilter.Items.Insert(0, LocalizeManager.GetLocalized("devices_filter_all_fields"));
            tSCBFilter.Items.Insert(1, LocalizeManager.GetLocalized("accounts_filter_account_id"));
            tSCBFilter.Items.Insert(2, LocalizeManager.GetLocalized("accounts_filter_account_name"));
            if (enableSubname)
            {
                tSCBFilter.Items.Insert(3, LocalizeManager.GetLocalized("accounts_filter_account_subname"));
            }


            this.DeviceId = deviceId;
            this.ModelName = modelName;
            this.UiController = uiController;
            if (!multiSetStyle)
            {
                this.accountsTable = AccountInfoMemoryDB.GetDeviceCounters(deviceId);
                this.iPAddress = AccountInfo.AccountInfo.Instance.GetPropertyById(deviceId, "IP_ADDRESS");
            }

            // Clearing the grid's source makes the first RefreshDetailView bind it to
            // deviceAccountsBS and run ResetListViewColumn on the generated columns.
            dataGridViewAccounts.DataSource = null;
            // The default sort is by account id. Sort maps this column to the numeric
            // ACCOUNT_ID_INT key.
            this.SortColumn = "ACCOUNT_ID";
            // Moving from no selection to index 0 raises SelectedIndexChanged, so ApplyFilter and
            // UpdateDisplay run here. In device mode this is the first render, already filtered to
            // this DEVICE_ID; in multi-set style UpdateDisplay returns early because there is no
            // table yet.
            tSCBFilter.SelectedIndex = 0;
            progress.Canceled += new EventHandler(progress_Canceled);

            // The button next to the filter box clears the text, so it starts disabled while the
            // box is empty.
            tSBApplyFilter.Enabled = tSTBFilterValue.Text.Length > 0;

            // Device mode redraws when accounting data changes. DeviceAccounts_FormClosed removes
            // these same four handlers, so any event added here must also be removed there.
            if (!multiSetStyle)
            {
                // register observer, when data change, update display
                IEventManager eventManager = EventManagerFactory.GetEventManager();
                eventManager.AddHandler("EVENT_ACCOUNTING_DATA_ALL_OPERATIONS", OnDeviceAccountsDataChagned);
                eventManager.AddHandler("EVENT_ACCOUNTING_SETTINGS_DATA_NEW_ACCOUNT", OnDeviceAccountsDataChagned);
                eventManager.AddHandler("EVENT_ACCOUNTING_SETTINGS_DATA_DELETE_ACCOUNT", OnDeviceAccountsDataChagned);
                eventManager.AddHandler("EVENT_ACCOUNTING_SETTINGS_DATA_UPDATE_ACCOUNT", OnDeviceAccountsDataChagned);
            }

            // Multi-set style hides the commands that only make sense for a real device: refresh,
            // export, counter reset, device accounting settings and their separators. The form
            // also leaves the taskbar and drops its icon.
            tSBRefresh.Visible = !multiSetStyle;
            tSDDBExport.Visible = !multiSetStyle;
            tSContSep1.Visible = !multiSetStyle;
            tSMIResCoun.Visible = !multiSetStyle;
            tSBDevAccSettings.Visible = !multiSetStyle;
            tSSep3.Visible = !multiSetStyle;
            tSSep1.Visible = !multiSetStyle;
            ShowInTaskbar = !multiSetStyle;
            ShowIcon = !multiSetStyle;
        }

        /// <summary>
        /// Device-mode constructor. It passes multiSetStyle false, so device counters are loaded
        /// and accounting events are registered.
        /// </summary>
        public DeviceAccounts(UIController uiController, string deviceId, string modelName)
            : this(uiController, deviceId, modelName, false)
        {

        }
        #endregion

        #region [Public Properties]
        /// <summary>
        /// Gets the number of accounts selected.
        /// </summary>
        /// <value>The number of accounts selected.</value>
        internal int SelectedAccountsCount
        {
            // Counts selected grid rows whose backing row is not the Total row. A row that cannot
            // be read is logged and skipped. UpdateControls calls this several times per refresh,
            // and each call walks the whole selection again.
            get
            {
                int count = 0;
                foreach (DataGridViewRow row in this.dataGridViewAccounts.SelectedRows)
                {
                    try
                    {
                        // Grid row indexes map to deviceAccountsBS.List positions because the grid
                        // is bound to that binding source, so the index gives the displayed,
                        // sorted row.
                        DataRow dr = GetCompleteDataRowByIndex(row.Index);
                        if (dr != null && dr["ACCOUNT_ID"] != null && dr["ACCOUNT_ID"].ToString() != "Total")
                        {
                            count++;
                        }
                    }
                    catch (Exception e)
                    {
                        logger.Debug("DeviceAccounts.SelectedAccountsCount ", e);
                    }
                }
                return count;
            }
        }

        public UIController UiController
        {
            set { this.uIcontroller = value; }
            get { return this.uIcontroller; }
        }

        /// <summary>
        /// Gets the number of accounts in the list.
        /// </summary>
        /// <value>The number of accounts in the list.</value>
        internal int AccountsCount
        {
            // Number of account rows, without the Total row. Multi-set style has no Total row, so
            // the binding source count is returned as it is.
            get
            {
                if (multiSetStyle)
                {
                    return this.deviceAccountsBS.Count;
                }
                else
                {
                    // Device mode subtracts the Total row, which UpdateDisplay appends whenever at
                    // least one row matches. For example, 5 accounts plus Total give a Count of 6
                    // and a result of 5; an empty table has no Total row and gives 0.
                    return this.deviceAccountsBS.Count > 1 ? this.deviceAccountsBS.Count - 1 : this.deviceAccountsBS.Count;
                }
            }
        }


        /// <summary>
        /// Gets a value indicating whether this device is on the first / second generation of accounting.
        /// </summary>
        /// <value>
        ///     <c>true</c> if this instance is first generation; otherwise, <c>false</c>.
        /// </value>
        public bool IsSF
        {
            // False when no model could be found for the device; otherwise true only for the SF
            // generation.
            get
            {
                if (this.accountModel == null)
                {
                    return false;
                }
                return this.accountModel.DeviceGeneration == AccountModel.DeviceGenerations.SF;
            }
        }


        public string DeviceId
        {
            get { return deviceId; }
            set { deviceId = value; }
        }

        public string ModelName
        {
            set { modelName = value; }
            get { return modelName; }
        }

        public String IPAddress
        {
            get { return iPAddress; }
            set { iPAddress = value; }
        }

        public DataTable CurrentTable
        {
            get { return this.currentTable; }
            set { this.currentTable = value; }
        }

        /// <summary>
        /// Every shown row's ACCOUNT_ID in display order, as the filter currently leaves them.
        /// Nothing is excluded, so the Total row's id and an "Other" row are included, and a DBNull
        /// id is added as null. The export handlers use it for their "all accounts" choice.
        /// </summary>
        public List<string> AllAccounts
        {
            get
            {
                List<string> ids = new List<string>();
                string value;
                foreach (DataGridViewRow row in this.dataGridViewAccounts.Rows)
                {
                    try
                    {
                        DataRow dr = GetCompleteDataRowByIndex(row.Index);
                        value = Convert.IsDBNull(dr["ACCOUNT_ID"]) ? null : (string)dr["ACCOUNT_ID"];
                        ids.Add(value);
                    }
                    catch (Exception e)
                    {
                        if (logger.IsDebugEnabled)
                        {
                            logger.Debug("DeviceAccounts.AllAccounts() " + e.Message);
                        }
                    }
                }
                return ids;
            }
        }

        /// <summary>
        /// Like AllAccounts, but null ids, "Other" and "Total" are dropped, so only real account
        /// ids reach the property export.
        /// </summary>
        public List<string> AllAccountsforProperties
        {
            get
            {
                List<string> ids = new List<string>();
                string value;
                foreach (DataGridViewRow row in this.dataGridViewAccounts.Rows)
                {
                    try
                    {
                        DataRow dr = GetCompleteDataRowByIndex(row.Index);
                        value = Convert.IsDBNull(dr["ACCOUNT_ID"]) ? null : (string)dr["ACCOUNT_ID"];
                        if (value != null && value != "Other" && value != "Total")
                        {
                            ids.Add(value);
                        }
                    }
                    catch (Exception e)
                    {
                        if (logger.IsDebugEnabled)
                        {
                            logger.Debug("DeviceAccounts.AllAccounts() " + e.Message);
                        }
                    }
                }
                return ids;
            }
        }
        #endregion

        #region [Private Properties]

        /// <summary>
        /// Created on first use. It stays null when there is no device id or the access request
        /// fails, and every later read tries again while it is null, so callers must test it for
        /// null.
        /// </summary>
        private IAccountController Controller
        {
            get
            {
                if (this.accController == null)
                {
                    CreateController();
                }
                return this.accController;
            }
        }

        /// <summary>
        /// True when any selected row has the ACCOUNT_ID "Other". UpdateControls uses it to disable
        /// removal and single-row account ID export.
        /// </summary>
        private bool IsOtherSelected
        {
            get
            {
                bool isOtherSelected = false;
                foreach (DataGridViewRow row in this.dataGridViewAccounts.Rows)
                {
                    try
                    {
                        if (row.Selected)
                        {
                            DataRow dr = GetCompleteDataRowByIndex(row.Index);
                            string value = Convert.IsDBNull(dr["ACCOUNT_ID"]) ? null : (string)dr["ACCOUNT_ID"];
                            if (value != null && value == "Other" && value != "Total")
                            {
                                isOtherSelected = true;
                                break;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        logger.Debug("DeviceAccounts.SelectedIds() " + ex.Message);
                    }
                }
                return isOtherSelected;
            }
        }

        /// <summary>
        /// Ids of the selected rows in display order, skipping DBNull ids. Unlike
        /// SelectedAccountsForProperties it does not drop "Other" or "Total". Refresh, reset,
        /// removal and selected-account exports all read it.
        /// </summary>
        private List<string> SelectedAccounts
        {
            get
            {
                List<string> ids = new List<string>();
                foreach (DataGridViewRow row in this.dataGridViewAccounts.Rows)
                {
                    try
                    {
                        if (row.Selected)
                        {
                            DataRow dr = GetCompleteDataRowByIndex(row.Index);
                            string value = Convert.IsDBNull(dr["ACCOUNT_ID"]) ? null : (string)dr["ACCOUNT_ID"];

                            if (value != null)
                            {
                                ids.Add(value);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        logger.Debug("DeviceAccounts.SelectedIds() " + ex.Message);
                    }

                }
                return ids;
            }
        }

        /// <summary>
        /// Selected ids without null, "Other" and "Total", for the property export of selected
        /// accounts.
        /// </summary>
        private List<string> SelectedAccountsForProperties
        {
            get
            {

                List<string> ids = new List<string>();
                foreach (DataGridViewRow row in this.dataGridViewAccounts.Rows)
                {
                    try
                    {
                        if (row.Selected)
                        {
                            DataRow dr = GetCompleteDataRowByIndex(row.Index);
                            string value = Convert.IsDBNull(dr["ACCOUNT_ID"]) ? null : (string)dr["ACCOUNT_ID"];

                            if (value != null && value != null && value != "Other" && value != "Total")
                            {
                                ids.Add(value);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        logger.Debug("DeviceAccounts.SelectedIds() " + ex.Message);
                    }
                }
                return ids;
            }
        }

        /// <summary>
        /// Backing row at the binding source's current position. If nothing is current, the cast
        /// yields null and reading Row throws; ShowAccountProperties catches and logs that.
        /// </summary>
        private DataRow GetCurrentRow
        {
            get
            {
                return ((DataRowView)this.deviceAccountsBS.Current).Row;
            }
        }

        public string SortColumn
        {
            set { this.sSortColumn = value; }
            get { return sSortColumn; }
        }

        public string PrevColumn
        {
            set { this.sPrevColumn = value; }
            get { return sPrevColumn; }
        }

        #endregion

        #region [Private Methods]

        /// <summary>
        /// Asks DeviceConnection for real-device access to deviceId and gets a controller bound to
        /// that handle from UiController. Every exception is only logged and leaves accController
        /// null, so the Controller property will try again on its next read.
        /// </summary>
        private void CreateController()
        {
            try
            {
                if (this.deviceId == null)
                {
                    return;
                }
                AccessHandle handle = DeviceConnection.Instance.RequestAccess(this.deviceId, AccessMode.RealDeviceAccess);
                this.accController = UiController.GetController(handle);
            }
            catch (AccountControllerException ace)
            {
                this.logger.Debug("DeviceAccounts.CreateController", ace);
            }
            catch (Exception e)
            {
                this.logger.Debug("DeviceAccounts.CreateController", e);
            }
        }

        /// <summary>
        /// Asks for confirmation, then resets the counters of the selected accounts on this device.
        /// It builds a separate UIController holding one DeviceContent and one AccountContent per
        /// selected id, so the form's own UiController and its AccountContentL are not changed. Any
        /// failure after the confirmation is only logged.
        /// </summary>
        public void ResetSelectedAccountsCounters()
        {
            // Right-to-left UI cultures get a right-aligned message box with right-to-left reading
            // order; the question and the Yes/No handling are the same in both branches.
            if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
            {
                if (MessageBox.Show(this, LocalizeManager.GetLocalized("mes_reset_selected_accounts_counters"),
                        this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading) != DialogResult.Yes)
                {
                    return;
                }
            }
            else if (MessageBox.Show(this, LocalizeManager.GetLocalized("mes_reset_selected_accounts_counters"),
                    this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            try
            {
                // Generate selected device content
                string dispName = AccountInfo.AccountInfo.Instance.GetPropertyById(deviceId, "DISPLAY_NAME");
                // Display name, host name and IP address come from AccountInfo for this device,
                // because the DeviceContent given to the reset operation carries all three.
                string hostName = AccountInfo.AccountInfo.Instance.GetPropertyById(deviceId, "HOST_NAME");
                string ipAddress = AccountInfo.AccountInfo.Instance.GetPropertyById(deviceId, "IP_ADDRESS");
                DeviceContent dev = new DeviceContent(true, deviceId, dispName, ipAddress, hostName);
                // Read once here. A later change of selection while the confirmation was open
                // cannot happen because the box is modal.
                List<string> selectedAccounts = this.SelectedAccounts;
                List<AccountContent> lstAccCont = new List<AccountContent>();
                foreach (string accId in selectedAccounts)
                {
                    lstAccCont.Add(new AccountContent(true, accId, null, null));
                }
                UIController uiCntrl = new UIController(lstAccCont, new DeviceContent[] { dev });
                uiCntrl.DoOperation(UIController.AccountOperations.ResetAccountCounters);
            }
            catch (Exception e)
            {
                logger.Debug("DeviceAccounts.ResetSelectedAccountsCounters()  Exception catch", e);
            }
        }

        /// <summary>
        /// Handler for the four accounting events registered in device mode. The event arrives on
        /// another thread, and Control.Invoke waits until the UI thread has finished UpdateDisplay.
        /// If the form's handle is gone, Invoke throws, and that is only logged.
        /// </summary>
        private void OnDeviceAccountsDataChagned(object sender, GlobalEventArgs e)
        {
            try
            {
                if (logger.IsDebugEnabled) logger.Debug("DeviceAccounts.OnDeviceAccountsDataChagned() " + e.EventType);
                if (!this.IsDisposed)
                {
                    // this event comes from OtherThread, so Invoke the UI Thread.
                    this.Invoke(new GlobalEventHandler(UpdateDisplay), new object[] { sender, e });
                }
            }
            catch (Exception ex)
            {
                logger.Debug("DeviceAccounts.OnDeviceAccountsDataChagned()", ex);
            }
        }

        /// <summary>
        /// The event path reloads this device's counters before redrawing. Multi-set style keeps
        /// its in-memory table as it is.
        /// </summary>
        private void UpdateDisplay(object sender, GlobalEventArgs e)
        {
            if (!multiSetStyle)
            {
                accountsTable = AccountInfoMemoryDB.GetDeviceCounters(deviceId);
            }
            UpdateDisplay();
        }

        /// <summary>
        /// Rebuild pipeline: filter accountsTable into CurrentTable, blank unsupported media
        /// counters, add the sort columns, add the Total row, bind, bind the grid the first time,
        /// sort, then refresh the commands. The steps must stay in this order: the Total row needs
        /// SORT_TOTAL_ROW to exist, and Sort needs the new list.
        /// </summary>
        private void UpdateDisplay()
        {
            // In multi-set style there is no table during the chained constructor, so there is
            // nothing to show yet.
            if (multiSetStyle && accountsTable == null)
            {
                return;
            }
            if (!multiSetStyle)
            {
                this.labelModelName.Text = string.Format("{0} ({1})\u200E", this.ModelName, iPAddress);
            }
            // Create a filtered view of the table
            DataView dataView = new DataView(accountsTable, this.searchCriteria, null, DataViewRowState.CurrentRows);
            // ToTable copies the matching rows into a new table with the source's name, so the
            // helper columns and the Total row added below never touch accountsTable.
            CurrentTable = dataView.ToTable(accountsTable.TableName);
            // Only device mode knows which media counters the device supports; multi-set style has
            // no device id.
            if (!string.IsNullOrEmpty(this.DeviceId))
            {
                this.SetUnsupportedMediaCountersToBlank(CurrentTable);
            }
            // Runs before the Total row is added, so the Total row can be given SORT_TOTAL_ROW 1
            // while every account row keeps the default 0.
            this.AddingSortingColumn(CurrentTable);
            // An empty result gets no Total row. AccountsCount and the "Total" checks all rely on
            // that row existing only when accounts exist.
            if (CurrentTable.Rows.Count > 0)
            {
                this.AddingTotalRow(CurrentTable);
            }
            deviceAccountsBS.DataSource = this.CurrentTable;
            this.RefreshDetailView();
            // Applies the stored column and direction to the freshly bound list, keeping the Total
            // row first.
            this.Sort();
            UpdateControls();
        }

        /// <summary>
        /// Binds the grid only the first time, when its DataSource is still null as the constructor
        /// left it, and runs the column setup once it has columns. Later calls only make sure the
        /// grid fills its panel and is visible.
        /// </summary>
        private void RefreshDetailView()
        {
            if (dataGridViewAccounts.DataSource == null)
            {
                dataGridViewAccounts.ClearSelection();
                dataGridViewAccounts.DataSource = deviceAccountsBS;
                if (CurrentTable.Columns != null && CurrentTable.Columns.Count > 0)
                {
                    ResetListViewColumn();
                }
            }
            dataGridViewAccounts.Dock = DockStyle.Fill;
            dataGridViewAccounts.Show();
        }

        /// <summary>
        /// Adds two helper columns to a freshly copied table. SORT_TOTAL_ROW defaults to 0 and
        /// keeps the Total row pinned. ACCOUNT_ID_INT holds a long sort key that AccountInfo
        /// computes from each account id. A second call on the same table would fail, because
        /// DataColumnCollection rejects duplicate names; UpdateDisplay always passes a new copy.
        /// </summary>
        private void AddingSortingColumn(DataTable table)
        {
            if (table == null)
            {
                return;
            }

            DataColumn akColumn = new DataColumn("SORT_TOTAL_ROW");
            akColumn.DataType = typeof(int);
            akColumn.AllowDBNull = true;
            akColumn.ColumnName = "SORT_TOTAL_ROW";
            akColumn.DefaultValue = 0;
            table.Columns.Add(akColumn);

            DataColumn accountIDIntColumn = new DataColumn("ACCOUNT_ID_INT");
            accountIDIntColumn.DataType = typeof(long);
            accountIDIntColumn.AllowDBNull = true;
            accountIDIntColumn.ColumnName = "ACCOUNT_ID_INT";
            accountIDIntColumn.DefaultValue = 0;
            table.Columns.Add(accountIDIntColumn);

            foreach (DataRow dr in table.Rows)
            {
                try
                {
                    // The string cast throws for a DBNull id, and the conversion can throw for ids
                    // it cannot handle. Both cases are caught below.
                    dr["ACCOUNT_ID_INT"] = AccountInfo.AccountInfo.GenerateSortingValueByAccountID((string)dr["ACCOUNT_ID"]);
                }
                catch (Exception)
                {
                    // Rows whose id cannot be converted get Int64.MaxValue, so they come after
                    // every converted id in ascending order and before them in descending order.
                    dr["ACCOUNT_ID_INT"] = Int64.MaxValue;
                }
            }
        }

        /// <summary>
        /// Appends one summary row. SORT_TOTAL_ROW is set to 1, non-nullable columns are set to
        /// empty except ACCOUNT_ID, which becomes "Total", and each decimal column gets the Sum
        /// over all rows, or the Max for ACCOUNT_STATUS_INT. Other nullable columns keep DBNull or
        /// their default, so ACCOUNT_ID_INT is 0 here. Multi-set style gets no Total row.
        /// </summary>
        private void AddingTotalRow(DataTable table)
        {
            if (table == null || multiSetStyle)
            {
                return;
            }

            DataRow newTotalRow = table.NewRow();
            string sumColumnProp = null;
            DataColumn column = null;

            for (int i = 0; i < table.Columns.Count; i++)
            {
                column = table.Columns[i];

                if (column.ColumnName == "SORT_TOTAL_ROW")
                {
                    newTotalRow[column.ColumnName] = 1;
                }
                else if (!column.AllowDBNull)
                {
                    newTotalRow[column.ColumnName] = string.Empty;
                    if (column.ColumnName == "ACCOUNT_ID")
                    {
                        newTotalRow[column.ColumnName] = "Total";
                    }
                }
                else if (column.DataType.Equals(typeof(decimal)))
                {
                    // For SCAN_FAX, when the device's SUPPORT_FAX property is missing or "no" in
                    // any letter case, the column's Expression is cleared before the sum is
                    // computed.
                    if (column.ColumnName
                        == "SCAN_FAX")
                    {
                        object sFax
                            = DeviceInfoMemoryDB.GetPropertyByColumnName(
                                this.DeviceId,
                                "SUPPORT_FAX");

                        if (sFax == null
                            || sFax.ToString().ToLower().Equals("no"))
                        {
                            column.Expression = string.Empty;
                        }
                    }

                    // Status is aggregated with Max rather than Sum. The Total row then carries
                    // the largest status value, not an added-up number.
                    if (column.ColumnName == "ACCOUNT_STATUS_INT")
                    {
                        sumColumnProp = string.Format("Max({0})", column.ColumnName);
                    }
                    else
                    {
                        sumColumnProp = string.Format("Sum({0})", column.ColumnName);
                    }
                    // Computes over every row with an empty filter. The new row is not in the
                    // table yet, so it is not counted into itself. For example, an account column
                    // holding 12 and 30 gives 42 in the Total row.
                    newTotalRow[column.ColumnName] = table.Compute(sumColumnProp, string.Empty);
                }
            }

            table.Rows.Add(newTotalRow);
        }

        /// <summary>
        /// Sets the binding source's sort string. SORT_TOTAL_ROW DESC comes first, so the Total row
        /// (1) stays above the accounts (0) in both directions. The chosen column follows; for
        /// ACCOUNT_ID the numeric ACCOUNT_ID_INT is the main key and the id text breaks ties. A
        /// column name the table lacks makes the Sort assignment throw, and that is only logged.
        /// </summary>
        internal void Sort()
        {
            try
            {
                if (!string.IsNullOrEmpty(this.SortColumn))
                {
                    // Only a space after the first character counts; a name that starts with a
                    // space is used unchanged.
                    int idx = this.SortColumn.LastIndexOf(' ');
                    if (idx > 0)
                    {
                        this.SortColumn = this.SortColumn.Substring(0, idx);
                    }
                    // The grid column is looked up only to set the header glyph. It is null when
                    // the name is not a grid column, and then only the glyph is skipped.
                    DataGridViewColumn column = dataGridViewAccounts.Columns[this.SortColumn];
                    string sortColumnLocalProp = null;
                    if (this.SortColumn == "ACCOUNT_ID")
                    {
                        sortColumnLocalProp = "ACCOUNT_ID_INT";
                    }
                    else
                    {
                        sortColumnLocalProp = this.SortColumn;
                    }
                    if (this.bAscending == true)
                    {
                        // For example, ascending on ACCOUNT_ID gives "SORT_TOTAL_ROW DESC,
                        // ACCOUNT_ID_INT ASC, ACCOUNT_ID ASC", and ascending on ACCOUNT_NAME gives
                        // the same name twice.
                        this.deviceAccountsBS.Sort = "SORT_TOTAL_ROW DESC, " + sortColumnLocalProp + " ASC, " + this.SortColumn + " ASC";
                        if (column != null)
                        {
                            column.HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                        }
                    }
                    else
                    {
                        this.deviceAccountsBS.Sort = "SORT_TOTAL_ROW DESC, " + sortColumnLocalProp + " DESC, " + this.SortColumn + " DESC";
                        if (column != null)
                        {
                            column.HeaderCell.SortGlyphDirection = SortOrder.Descending;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (logger.IsDebugEnabled)
                {
                    logger.Debug("DeviceAccounts.Sort(" + this.SortColumn + "," + this.bAscending + ")", ex);
                }
            }
        }

        /// <summary>
        /// Shapes the generated columns after the first binding. It hides and freezes the first
        /// column, inserts the status icon column at index 1 in device mode and localises headers
        /// on the first pass. It also makes columns sortable only in code, hides the helper columns
        /// and, in multi-set style, hides every column except id, name and subname.
        /// </summary>
        private void ResetListViewColumn()
        {
            Cursor.Current = Cursors.WaitCursor;
            this.dataGridViewAccounts.SuspendLayout();
            if (dataGridViewAccounts.Columns.Count > 0)
            {
                // The table's first column is kept out of view and out of sorting; CellFormatting
                // likewise ignores column index 0.
                dataGridViewAccounts.Columns[0].Frozen = true;
                dataGridViewAccounts.Columns[0].Visible = false;
                dataGridViewAccounts.Columns[0].SortMode
                    = DataGridViewColumnSortMode.NotSortable;
            }

            // The Contains check keeps a second icon column from being inserted. Multi-set style
            // shows no status icons at all.
            if (!dataGridViewAccounts.Columns.Contains("ACCOUNT_STATUS_ICON") && !multiSetStyle)
            {
                DataGridViewImageColumn imageColumn = new DataGridViewImageColumn();
                imageColumn.DisplayIndex = 1;
                imageColumn.Name = "ACCOUNT_STATUS_ICON";
                imageColumn.HeaderText = "";
                imageColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                imageColumn.Frozen = true;
                imageColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                // The icon column reads ACCOUNT_STATUS. CellFormatting receives that status text
                // and swaps it for one of the shared status images.
                imageColumn.DataPropertyName = "ACCOUNT_STATUS";
                imageColumn.ReadOnly = true;
                imageColumn.Resizable = DataGridViewTriState.False;
                imageColumn.Width = 24;
                imageColumn.DefaultCellStyle.Padding = new Padding(10, 0, 0, 0);

                imageColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                // The column is only inserted when generated columns exist, because Insert at
                // index 1 needs at least one column before it.
                if (this.dataGridViewAccounts.Columns.Count > 0)
                {
                    this.dataGridViewAccounts.Columns.Insert(1, imageColumn);
                }
            }

            DataGridViewColumn dgvc = null;

            // Starts at 1 because the first column was handled above. The icon column is skipped
            // so that none of the settings below override it.
            for (int i = 1; i < this.dataGridViewAccounts.Columns.Count; i++)
            {
                dgvc = this.dataGridViewAccounts.Columns[i];
                if (dgvc.Name.Equals("ACCOUNT_STATUS_ICON"))
                {
                    continue;
                }
                // On the first pass the generated header text is treated as a localisation key and
                // replaced only when a translation exists. Later passes would look up text that
                // has already been translated.
                if (firstReset)
                {
                    string localToken = LocalizeManager.GetLocalized(dgvc.HeaderText);
                    if (!string.IsNullOrEmpty(localToken))
                    {
                        dgvc.HeaderText = localToken;
                    }
                }
                // Programmatic sort mode stops the grid from sorting on its own. Header clicks go
                // through DataGridViewAccountsColumnHeaderMouseClick, and Sort sets the glyph.
                dgvc.SortMode = DataGridViewColumnSortMode.Programmatic;
                dgvc.MinimumWidth = 100;

                // Helper and raw status columns stay bound so they can be sorted and formatted,
                // but they are hidden and cannot be resized.
                if (dgvc.Name.Equals("ACCOUNT_STATUS")
                    || dgvc.Name.Equals("ACCOUNT_STATUS_INT")
                    || dgvc.Name.Equals("SORT_TOTAL_ROW")
                    || dgvc.Name.Equals("ACCOUNT_ID_INT"))
                {
                    dgvc.Visible = false;
                    dgvc.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    dgvc.Resizable = DataGridViewTriState.False;
                    dgvc.MinimumWidth = 20;
                }
                // Multi-set style shows only id, name and subname.
                if (multiSetStyle && !dgvc.Name.Equals("ACCOUNT_ID") && !dgvc.Name.Equals("ACCOUNT_NAME") && !dgvc.Name.Equals("ACCOUNT_SUBNAME"))
                {
                    dgvc.Visible = false;
                }
                // Runs after the multi-set rule, so subname visibility always follows
                // enableSubname, in both modes.
                if (dgvc.Name.Equals("ACCOUNT_SUBNAME"))
                {
                    dgvc.Visible = enableSubname;
                }
            }
            // On the first pass in multi-set style the three visible columns share the grid width.
            // On later passes they go back to NotSet so the widths the user has set are kept.
            if (this.firstReset && this.multiSetStyle && dataGridViewAccounts.Columns.Contains("ACCOUNT_ID")
                && dataGridViewAccounts.Columns.Contains("ACCOUNT_NAME")
                && dataGridViewAccounts.Columns.Contains("ACCOUNT_SUBNAME"))
            {
                dataGridViewAccounts.Columns["ACCOUNT_ID"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dataGridViewAccounts.Columns["ACCOUNT_NAME"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dataGridViewAccounts.Columns["ACCOUNT_SUBNAME"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
            else if (this.firstReset == false && this.multiSetStyle == true && dataGridViewAccounts.Columns.Contains("ACCOUNT_ID")
                && dataGridViewAccounts.Columns.Contains("ACCOUNT_NAME")
                && dataGridViewAccounts.Columns.Contains("ACCOUNT_SUBNAME"))
            {
                dataGridViewAccounts.Columns["ACCOUNT_ID"].AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
                dataGridViewAccounts.Columns["ACCOUNT_NAME"].AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
                dataGridViewAccounts.Columns["ACCOUNT_SUBNAME"].AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
            }

            // Matches the default SortColumn set in the constructor, so the glyph is right before
            // any header is clicked.
            if (firstReset && dataGridViewAccounts.Columns.Contains("ACCOUNT_ID"))
            {
                dataGridViewAccounts.Columns["ACCOUNT_ID"].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
            }
            firstReset = false;
            this.dataGridViewAccounts.ResumeLayout(false);
            Cursor.Current = Cursors.Default;
        }

        private void progress_Canceled(object o, EventArgs args)
        {
        }

        #endregion

        #region [Event Handler]

        /// <summary>
        /// Runs for each painted cell. It tints every cell of the Total row, turns the status text
        /// in the icon column into an image, shows DBNull as empty text and otherwise lets
        /// AccountInfo format the value for this column and device. Any exception is logged at
        /// debug level and leaves the default formatting in place.
        /// </summary>
        private void DataGridViewAccountsCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                string colName = dataGridViewAccounts.Columns[e.ColumnIndex].Name;

                // Index 0 is the hidden first column, so there is nothing to format.
                if (e.ColumnIndex <= 0)
                {
                    return;
                }

                // The Total row is recognised by the displayed ACCOUNT_ID text, and every cell of
                // it gets the shared total background colour.
                if (dataGridViewAccounts.Rows[e.RowIndex].Cells["ACCOUNT_ID"].Value.ToString() == "Total")
                {
                    e.CellStyle.BackColor = AccountInfo.AccountInfo.TotalRowBackColor;
                }

                if (dataGridViewAccounts.Columns[e.ColumnIndex] is DataGridViewImageColumn
                    && colName.Equals("ACCOUNT_STATUS_ICON"))
                {
                    if (e.Value is DBNull)
                    {
                        e.CellStyle.NullValue = null;
                        // Mono converts a DBNull cell value to the column's type instead of showing NullValue.
                        e.Value = null;
                        logger.Error("DeviceAccounts.dataGridViewAccounts_CellFormatting() AccountInfoDBConstant.ACC_STATUS is null in datatable");
                    }
                    else
                    {
                        try
                        {
                            // The status text is mapped to a StatusGroup, and its integer value
                            // indexes the shared image list. An unknown status, or an index
                            // outside the nine images, falls back to image 0 and is logged as an
                            // error.
                            StatusGroup groupType = AccountInfo.AccountInfo.GetStatusGroup(e.Value as string);
                            e.Value = imglstStatusImages[(int)groupType];
                        }
                        catch (Exception exc)
                        {
                            e.Value = imglstStatusImages[0];
                            logger.Error("DeviceAccounts.dataGridViewAccounts_CellFormatting()", exc);
                        }
                    }
                }
                else if (e.Value is DBNull)
                {
                    e.Value = string.Empty;
                }
                else
                {
                    // Format value for displaying (time, date, number)
                    // History data or scan data
                    string fmtValue = AccountInfo.AccountInfo.Instance.GetFormatedDataString(colName, this.DeviceId, e.Value.ToString());

                    // Only a non-empty formatted string replaces the raw value. A null or empty
                    // result leaves the raw value on screen.
                    if (fmtValue != null && fmtValue.Length > 0)
                    {
                        e.Value = fmtValue;
                    }
                }

            }
            catch (Exception ex)
            {
                if (logger.IsDebugEnabled)
                {
                    logger.Debug("DeviceAccounts.dataGridViewAccounts_CellFormatting()", ex);
                }
            }
        }

        /// <summary>
        /// Applies the sort again after every binding change, so a rebound list keeps its order and
        /// the Total row stays on top.
        /// </summary>
        private void DataGridViewAccountsDataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            this.Sort();
        }


        /// <summary>
        /// True as soon as one selected row has the id "Total". Rows that cannot be read are logged
        /// and skipped.
        /// </summary>
        private bool IsTotalRowSelected
        {
            get
            {
                foreach (DataGridViewRow row in this.dataGridViewAccounts.SelectedRows)
                {
                    try
                    {
                        DataRow dr = GetCompleteDataRowByIndex(row.Index);
                        string value = Convert.IsDBNull(dr["ACCOUNT_ID"]) ? null : (string)dr["ACCOUNT_ID"];
                        if (value != null && value == "Total")
                        {
                            return true;
                        }
                    }
                    catch (Exception ex)
                    {
                        logger.Debug("CounterSummary.IsTotalRowSelect " + ex.Message);
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Keeps the Total row out of the selection: it is deselected, and when not every row is
        /// selected the current position first moves on by one. Total sorts first, so MoveNext
        /// moves the current row to the first account. The toolbar state is then refreshed for the
        /// remaining selection.
        /// </summary>
        private void DataGridViewAccountsSelectionChanged(object sender, EventArgs e)
        {
            if (IsTotalRowSelected)
            {
                foreach (DataGridViewRow row in this.dataGridViewAccounts.SelectedRows)
                {
                    DataRow dr = GetCompleteDataRowByIndex(row.Index);
                    if (dr != null && Convert.ToString(dr["ACCOUNT_ID"]) == "Total")
                    {
                        if (dataGridViewAccounts.RowCount != dataGridViewAccounts.SelectedRows.Count)
                        {
                            deviceAccountsBS.MoveNext();
                        }
                        row.Selected = false;
                    }
                }
            }
            UpdateControls();
        }

        /// <summary>
        /// Creates one account after the limit check. Multi-set style opens the dialog on the
        /// in-memory model and table, then appends the result to accountsTable and accounts and
        /// redraws. Device mode hands the new account to UiController's NewAccount operation and
        /// does not redraw itself; it relies on the accounting events registered in the
        /// constructor. Failures are logged as errors.
        /// </summary>
        private void TSbNewClick(object sender, EventArgs e)
        {
            try
            {
                if (CheckIfAccountReachedMaximum())
                {
                    return;
                }

                logger.Debug("tSBNew_Click(): ModelName = " + ModelName);
                logger.Debug("tSBNew_Click(): accController = " + accController);
                NewAccount newAccount;
                if (multiSetStyle)
                {
                    newAccount = new NewAccount(accountModel, accountsTable, true);
                }
                else
                {
                    // The device-mode dialog takes a map from device id to model, built here for
                    // this single device.
                    Dictionary<string, AccountModel> accModel = new Dictionary<string, AccountModel>();
                    accModel.Add(DeviceId, AccountController.GetDeviceModel(this.ModelName));
                    newAccount = new NewAccount(accountModel.Caption, accModel);
                }
                logger.Debug("tSBNew_Click(): NewAccount newAccount created");

                if (newAccount.ShowDialog() == DialogResult.OK)
                {
                    if (multiSetStyle)
                    {
                        // The cast requires accountsTable to be the typed ACC_COUNTERS table. Any
                        // other table throws, and the error is logged by the catch below.
                        AccountInfoDataSet.ACC_COUNTERSRow newRow = (AccountInfoDataSet.ACC_COUNTERSRow)accountsTable.NewRow();
                        newRow.ACCOUNT_ID = newAccount.AccountContent.AccountId;
                        newRow.ACCOUNT_NAME = newAccount.AccountContent.AccountName;
                        newRow.ACCOUNT_SUBNAME = newAccount.AccountContent.AccountSubName;
                        // In some datatable process there use deviceId to find row
                        // deviceID like account id is globally unique
                        newRow.DEVICE_ID = "deviceID";
                        accountsTable.Rows.Add(newRow);
                        Account.Data.AccountInfoData.Account entryacc = new Account.Data.AccountInfoData.Account();
                        entryacc.AccountID = newAccount.AccountContent.AccountId;
                        entryacc.AccountName = newAccount.AccountContent.AccountName;
                        entryacc.AccountSubName = newAccount.AccountContent.AccountSubName;
                        // Mirrors the new row into accounts, because ShowAccountProperties later
                        // finds the account there by AccountID.
                        accounts.Add(entryacc);
                        this.UpdateDisplay();
                    }
                    else
                    {
                        List<AccountContent> newAccList = new List<AccountContent>();
                        newAccList.Add(newAccount.AccountContent);
                        UiController.AccountContentL = newAccList;
                        UiController.DoOperation(UIController.AccountOperations.NewAccount);
                    }
                }
                // Closed after either result, so a cancelled dialog does not stay open.
                newAccount.Close();
            }
            catch (Exception exc)
            {
                logger.Error("DeviceAccounts.tSBNew_Click", exc);
                logger.Debug(exc.StackTrace);
            }
        }

        /// <summary>
        /// The limit check runs first, so the add dialog never opens when the limit is already
        /// reached.
        /// </summary>
        private void TSbAddClick(object sender, EventArgs e)
        {
            if (CheckIfAccountReachedMaximum())
            {
                return;
            }
            AddRemoveAccounts();
        }

        private void TSbRemoveClick(object sender, EventArgs e)
        {
            RemoveSelectedAccounts();
        }

        private void TSmiRemoveClick(object sender, EventArgs e)
        {
            RemoveSelectedAccounts();
        }

        /// <summary>
        /// Device mode shows the AddAccounts dialog for this device and passes its list to the
        /// AddAccount operation. Multi-set style offers every unique account: checked entries are
        /// appended to accountsTable and accounts, unchecked ones are removed from both by id, and
        /// the grid is redrawn once afterwards.
        /// </summary>
        private void AddRemoveAccounts()
        {
            if (!this.multiSetStyle)
            {
                try
                {
                    AddAccounts addAccount = new AddAccounts(this.DeviceId, this.ModelName);
                    if (addAccount.ShowDialog() == DialogResult.OK)
                    {
                        UiController.AccountContentL = addAccount.AccountContentL;
                        UiController.DoOperation(UIController.AccountOperations.AddAccount);
                    }
                    addAccount.Close();
                }
                catch (Exception ex)
                {
                    if (logger.IsErrorEnabled)
                    {
                        logger.Error("DeviceAccounts.tSBRemove_Click", ex);
                    }
                }
            }
            else
            {
                // Lists every unique account known to the memory DB, so accounts from other
                // devices can be picked.
                DataTable allAccounts = AccountInfoMemoryDB.GetAllUniqueAccounts();
                AddAccounts addAccount = new AddAccounts(this.multiSetStyle, this.accountsTable, allAccounts, this.accountModel);
                if (addAccount.ShowDialog() == DialogResult.OK)
                {
                    foreach (AccountContent acc in addAccount.AccountContentL)
                    {
                        if (acc.IsChecked)
                        {
                            AccountInfoDataSet.ACC_COUNTERSRow newRow = (AccountInfoDataSet.ACC_COUNTERSRow)accountsTable.NewRow();
                            newRow.ACCOUNT_ID = acc.AccountId;
                            newRow.ACCOUNT_NAME = acc.AccountName;
                            newRow.ACCOUNT_SUBNAME = acc.AccountSubName;
                            newRow.DEVICE_ID = "deviceID";
                            accountsTable.Rows.Add(newRow);
                            Account.Data.AccountInfoData.Account entryacc = new Account.Data.AccountInfoData.Account();
                            entryacc.AccountID = acc.AccountId;
                            entryacc.AccountName = acc.AccountName;
                            entryacc.AccountSubName = acc.AccountSubName;
                            accounts.Add(entryacc);
                        }
                        else
                        {
                            // An unchecked id that is not in the table removes nothing. The break
                            // right after Remove ends the foreach before the changed collection
                            // would be enumerated again.
                            foreach (AccountInfoDataSet.ACC_COUNTERSRow row in accountsTable.Rows)
                            {
                                if (row.ACCOUNT_ID == acc.AccountId)
                                {
                                    accountsTable.Rows.Remove(row);
                                    break;
                                }
                            }
                            foreach (Account.Data.AccountInfoData.Account temp in accounts)
                            {
                                if (temp.AccountID == acc.AccountId)
                                {
                                    // Same pattern for the list: removing while enumerating is
                                    // safe only because the loop stops at once.
                                    accounts.Remove(temp);
                                    break;
                                }
                            }
                        }
                    }
                    UpdateDisplay();
                }
            }
        }

        /// <summary>
        /// Multi-set style removes the selected ids from accountsTable and accounts with no
        /// confirmation and redraws. Device mode builds the delete list, chooses the confirmation
        /// text from how often each id occurs in the memory DB, asks for confirmation, and then
        /// runs the RemoveAccount operation.
        /// </summary>
        private void RemoveSelectedAccounts()
        {
            try
            {
                if (multiSetStyle)
                {
                    foreach (DataGridViewRow row in this.dataGridViewAccounts.SelectedRows)
                    {
                        // Takes the id from the grid cell, not the backing row. A DBNull cell
                        // makes the cast throw, and the catch below logs it.
                        string acctid = (string)row.Cells["ACCOUNT_ID"].Value;
                        foreach (AccountInfoDataSet.ACC_COUNTERSRow rows in accountsTable.Rows)
                        {
                            if (rows.ACCOUNT_ID == acctid)
                            {
                                accountsTable.Rows.Remove(rows);
                                break;
                            }
                        }
                        foreach (Account.Data.AccountInfoData.Account temp in accounts)
                        {
                            if (temp.AccountID == acctid)
                            {
                                accounts.Remove(temp);
                                break;
                            }
                        }
                    }
                    UpdateDisplay();
                }
                else
                {
                    bool isphyaccountexists = false;
                    bool isvirtualaccountexists = false;
                    // make lstAccountContent in uiController
                    List<AccountContent> lstAccToDelete = new List<AccountContent>();
                    // Each selected id goes into the delete list, and its row count in
                    // AccountInfoMemoryDB decides the two flags. For example, an id found in 1 row
                    // sets isphyaccountexists, and one found in 3 rows sets
                    // isvirtualaccountexists.
                    foreach (string accId in SelectedAccounts)
                    {
                        AccountContent ac = new AccountContent(false, accId, string.Empty, string.Empty);
                        lstAccToDelete.Add(ac);
                        DataTable dAccount = AccountInfoMemoryDB.GetDataByAccountID(accId);
                        if (dAccount != null && dAccount.Rows != null && dAccount.Rows.Count == 1)
                        {
                            isphyaccountexists = true;
                        }
                        else if (dAccount != null && dAccount.Rows != null && dAccount.Rows.Count > 1)
                        {
                            isvirtualaccountexists = true;
                        }                        
                    }
                    // Message choice: the single-account text by default, the plural text for
                    // several ids. Any id in exactly one row switches to the plural text, or to
                    // the mixed text when ids in several rows are selected as well. For example,
                    // two ids in 1 and 3 rows give message_delete_some_account.
                    string deletemessage = LocalizeManager.GetLocalized("remove");
                    if (SelectedAccounts != null && SelectedAccounts.Count > 1)
                    {
                        deletemessage = LocalizeManager.GetLocalized("message_remove_accounts");
                    }
                    if (isphyaccountexists)
                    {
                        if (isvirtualaccountexists)
                        {
                            deletemessage = LocalizeManager.GetLocalized("message_delete_some_account");
                        }
                        else
                        {
                            deletemessage = LocalizeManager.GetLocalized("message_remove_accounts");
                        }
                    }
                    AccountRemoveMessageBox remove = new AccountRemoveMessageBox(deletemessage, this.Text);
                    if (remove.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }

                    // The shared UiController carries the delete list; AccountContentL is replaced
                    // before DoOperation reads it.
                    UiController.AccountContentL = lstAccToDelete;
                    UiController.DoOperation(UIController.AccountOperations.RemoveAccount);
                }
            }
            catch (Exception ex)
            {
                logger.Error("DeviceAccounts.RemoveSelectedAccounts", ex);
            }
        }

        private void TSbAccPropClick(object sender, EventArgs e)
        {
            ShowAccountProperties();
        }

        private void TSmiAccPropClick(object sender, EventArgs e)
        {
            ShowAccountProperties();
        }



        /// <summary>
        /// Device mode copies this device's counters, removes the current account's row from the
        /// copy, passes the copy through the static Table and opens the device dialog. Multi-set
        /// style finds the Account in accounts and builds a controller and a table copy without
        /// that account. After OK it writes the edited values back into the Account and the grid
        /// table.
        /// </summary>
        private void ShowAccountProperties()
        {
            try
            {
                DataTable devAccountCopy = null;
                object row = GetCurrentRow["ACCOUNT_ID"];
                if (row == null)
                    return;
                Account.Data.AccountInfoData.Account acc = null;
                if (this.multiSetStyle)
                {
                    foreach (Account.Data.AccountInfoData.Account temp in accounts)
                    {
                        if (temp.AccountID.ToString()
                           == row.ToString())
                        {
                            acc = temp;
                            break;
                        }
                    }
                }
                else
                {
                    devAccountCopy = AccountInfoMemoryDB.GetDeviceCounters(DeviceId);
                    // Find with two values requires the counter table's primary key to be (device
                    // id, account id) in that order. If the row is not found, Remove fails and the
                    // catch logs it.
                    DataRow select = devAccountCopy.Rows.Find(new object[] { DeviceId, row });
                    devAccountCopy.Rows.Remove(select);
                    // The dialog reads the other accounts through the static Table, so it must be
                    // assigned before the dialog opens.
                    AccountProperties.Gui.AccountProperties.Table = devAccountCopy;
                    AccountProperties.Gui.AccountProperties.ShowDialogForDeviceAccount(DeviceId, row.ToString());
                    return;
                }
                // No Account with the current id exists in the list, so there is nothing to edit.
                if (acc == null)
                    return;
                AccountPropertyController accountPropertyController
                    = new AccountPropertyController(accountModel, acc, this.multiSetStyle, true, true);
                // Clone copies only the schema; then every row except the edited account is
                // imported.
                devAccountCopy = accountsTable.Clone();
                foreach (DataRow temp in accountsTable.Rows)
                {
                    if (Convert.ToString(temp["ACCOUNT_ID"])
                        != acc.AccountID)
                    {
                        devAccountCopy.ImportRow(temp);
                    }
                }
                AccountProperties.Gui.AccountProperties.Table = devAccountCopy;
                AccountProperties.Gui.AccountProperties accountProperties
                    = new AccountProperties.Gui.AccountProperties(accountPropertyController, this.multiSetStyle, null);

                if (accountProperties.ShowDialog(this) == DialogResult.OK)
                {
                    AccountsValue value = accountPropertyController.ValueToSave;
                    acc.AccountName = value.AccountName;
                    acc.AccountSubName = value.AccountSubName;
                    // Each restriction string is the limit's integer value followed by the balance
                    // item in parentheses. For example, a limit of 2 with an item of 500 gives
                    // "2(500)".
                    acc.CopyFullColorR = string.Format("{0}({1})",
                        (int)value.BalLimitValue.BalLim_CopyFullColor,
                        value.BalItemValue.BalItem_CopyFullColor);
                    acc.CopySinglecolorR = string.Format("{0}({1})",
                        (int)value.BalLimitValue.BalLim_CopyMonoColor,
                        value.BalItemValue.BalItem_CopyMonoColor);
                    acc.CopyTotalR = string.Format("{0}({1})",
                        (int)value.BalLimitValue.BalLim_CopyTotal,
                        value.BalItemValue.BalItem_CopyTotal);

                    acc.PrintFullColorR = string.Format("{0}({1})",
                        (int)value.BalLimitValue.BalLim_PrinterFullColor,
                        value.BalItemValue.BalItem_PrinterColor);
                    acc.PrintSingleColorR = string.Format("{0}({1})",
                        (int)value.BalLimitValue.BalLim_TotalMonoColorPrint,
                        value.BalItemValue.BalItem_TotalMonoColorPrint);
                    acc.PrintTotalR = string.Format("{0}({1})",
                        (int)value.BalLimitValue.BalLim_PrinterTotal,
                        value.BalItemValue.BalItem_PrinterTotal);

                    acc.FAXTransmissionR = string.Format("{0}({1})",
                        (int)value.BalLimitValue.BalLim_FaxSend,
                        value.BalItemValue.BalItem_FaxSend);

                    acc.ScanOtherR = string.Format("{0}({1})",
                        (int)value.BalLimitValue.BalLim_ScanOther,
                        value.BalItemValue.BalItem_ScanOther);
                    acc.ScanTotalR = string.Format("{0}({1})",
                        (int)value.BalLimitValue.BalLim_ScanTotal,
                        value.BalItemValue.BalItem_ScanTotal);

                    // The fax port restriction is stored as its integer value alone, with no item
                    // in parentheses.
                    acc.FAXTransmissionPortR
                        = ((int)value.FaxPortRestriction).ToString();

                    // Only name and subname go back into the grid table. The restriction strings
                    // live only on the Account objects in accounts.
                    foreach (AccountInfoDataSet.ACC_COUNTERSRow temp in accountsTable.Rows)
                    {
                        if (temp.ACCOUNT_ID == acc.AccountID)
                        {
                            temp.ACCOUNT_NAME = acc.AccountName;
                            temp.ACCOUNT_SUBNAME = acc.AccountSubName;
                            break;
                        }
                    }
                    this.UpdateDisplay();
                }
            }
            catch (AccountControllerException ace)
            {
                this.logger.Debug("DeviceAccounts.AccountProperties", ace);
            }
            catch (Exception e)
            {
                this.logger.Debug("DeviceAccounts.AccountProperties", e);
            }
        }


        /// <summary>
        /// Progress worker that takes an AccountsValue as its first parameter. It unlocks the
        /// device, edits the account, locks again and asks AccountPolling to reload that account. A
        /// failure is reported in the progress window, and the window then stays open.
        /// </summary>
        private void SaveAccountProperties(IProgressSender progSender, object[] prms)
        {
            if (prms == null || prms.Length < 1)
            {
                return;
            }
            AccountsValue accValue = prms[0] as AccountsValue;
            if (this.Controller != null && accValue != null)
            {
                bool wasErrors = false;
                try
                {
                    if (this.Unlock())
                    {
                        this.Controller.EditAccount(accValue);
                        this.Controller.LockSecurity();

                        // after updating the device values need to be instantly loaded
                        AccountPolling.RefreshAccount(deviceId, accValue.AccountID);
                    }
                }
                catch (AccountControllerException ace)
                {
                    this.logger.Debug("DeviceAccounts.SaveAccountProperties", ace);
                    progSender.SendMessage(String.Format(LocalizeManager.GetLocalized("accountError"), accValue.AccountID),
                        ProgressSenderIconList.ErrorIcon);
                    wasErrors = true;
                }
                catch (Exception e)
                {
                    this.logger.Debug("DeviceAccounts.SaveAccountProperties", e);
                    progSender.SendMessage(String.Format(LocalizeManager.GetLocalized("accountError"), accValue.AccountID),
                        ProgressSenderIconList.ErrorIcon);
                    wasErrors = true;
                }
                progSender.ThreadFinished(true);
                if (!wasErrors)
                {
                    progSender.CloseProgress();
                }
            }
        }

        /// <summary>
        /// Refresh runs modally in a loading window, with the selected ids as its only parameter.
        /// </summary>
        private void TSbRefreshClick(object sender, EventArgs e)
        {
            this.CreateProgressWindow(RefreshAccounts, LocalizeManager.GetLocalized("refreshAccounts"),
                                      this.SelectedAccounts);
        }

        private void TSmiRefreshClick(object sender, EventArgs e)
        {
            this.CreateProgressWindow(RefreshAccounts, LocalizeManager.GetLocalized("refreshAccounts"),
                                      this.SelectedAccounts);
        }

        /// <summary>
        /// Configures a modal LoadingWindow and hands it entryPoint and the parameters. An IList
        /// parameter sets the progress maximum to its count and a continuous bar; any other
        /// parameter switches to marquee, so the last parameter decides the style. For example, 3
        /// selected ids give maximum 3, continuous. ShowDialog blocks until the window closes.
        /// </summary>
        private void CreateProgressWindow(ProgressRoutineDelegateParams entryPoint, string caption,
                                          params object[] parameters)
        {
            LoadingWindow progress = new LoadingWindow();
            // also resets progress counters
            progress.SetWindowCaption(caption);
            progress.IsCloseOnCancel(true);
            progress.SetHeaderText(LocalizeManager.GetLocalized("Loading"));
            CoperUtilites.SetProgressStandardColumns(progress);

            progress.ProcessParamsDelegate = entryPoint;
            foreach (object parm in parameters)
            {
                if (parm is System.Collections.IList)
                {
                    progress.SetProgressMaximum(((System.Collections.IList)parm).Count);
                    progress.SetProgressType(ProgressBarStyle.Continuous);
                }
                else
                {
                    progress.SetProgressType(ProgressBarStyle.Marquee);
                }
                progress.AddParameter(parm);
            }

            progress.ShowDialog();
        }

        /// <summary>
        /// Progress worker for refresh. It checks that the device is connected and that an
        /// administrator login succeeds, then asks AccountPolling for an immediate account-list
        /// refresh. While that runs it listens for polling results and for the window's cancel.
        /// With a null device id the connection test is skipped and treated as connected.
        /// </summary>
        private void RefreshAccounts(IProgressSender sender, object[] arrIds)
        {
            string deviceId = this.DeviceId;
            bool wasErrors = false;

            bool isConn = true;
            if (deviceId != null)
            {
                isConn = ConnectedDeviceConditionEvaluator.IsConnected(deviceId);
            }
            bool checkLogin = false;
            if (isConn)
            {
                checkLogin = GuiCheckLogin.Login(sender, deviceId, GuiCheckLogin.LoginLevel.Administrator);
            }
            // A cancelled login closes the window without a message. Any other failure shows a
            // reason in the details: the exception's message, a string result, or the default
            // connection-failed text.
            if (!checkLogin || !isConn)
            {
                wasErrors = true;
                if (sender.Result is DialogResult && (DialogResult)sender.Result == DialogResult.Cancel)
                {
                    sender.ThreadFinished(false);
                    sender.CloseProgress();
                    return;
                }
                else
                {
                    string message = LocalizeManager.GetLocalized("deviceStatusErrorConnectionFailed");
                    if (sender.Result is Exception)
                    {
                        message = ((Exception)sender.Result).Message;
                    }
                    else if (sender.Result is String)
                    {
                        message = (String)sender.Result;
                    }
                    CoperUtilites.AddExtendedMessage(sender, deviceId,
                        LocalizeManager.GetLocalized("connectingToDevice"),
                        LocalizeManager.GetLocalized("Failed"),
                        message, ProgressSenderIconList.ErrorIcon, false);
                    sender.SetHeaderText(LocalizeManager.GetLocalized("error_has_occurred"));
                    sender.ThreadFinished(true);
                    sender.OpenDetails();
                    return;
                }
            }

            // Progress now comes as a percentage from each result's TotalProgress, so the maximum
            // becomes 100 and replaces the count set when the window was created.
            sender.SetProgressMaximum(100);
            IEventManager eventManager = EventManagerFactory.GetEventManager();
            // A successful result always updates progress and adds a success line once its
            // Progress reaches 100. A failed result adds an error line and sets the captured
            // wasErrors, which decides below whether the window closes.
            GlobalEventHandler accountStatus = delegate(object senderE, GlobalEventArgs e)
            {
                AccountPollingResult refreshResult = e["ACCOUNT_POLLING_RESULT"] as AccountPollingResult;
                if (refreshResult != null)
                {
                    if (refreshResult.Result)
                    {
                        if (refreshResult.Progress == 100)
                        {
                            CoperUtilites.AddExtendedDeviceMessage(sender,
                                refreshResult.DeviceID,
                                LocalizeManager.GetLocalized("Refresh device"),
                                LocalizeManager.GetLocalized("Success"),
                                String.Empty, ProgressSenderIconList.DoneIcon);
                        }
                        sender.SendProgress(refreshResult.TotalProgress);
                    }
                    else
                    {
                        CoperUtilites.AddExtendedDeviceMessage(sender,
                            refreshResult.DeviceID, LocalizeManager.GetLocalized("Refresh device"),
                            LocalizeManager.GetLocalized("Failed"),
                            refreshResult.Reason, ProgressSenderIconList.ErrorIcon);
                        wasErrors = true;
                    }
                }
            };

            eventManager.AddHandler("ACCOUNT_POLLING_RESULT", accountStatus);

            // When the loading window reports that the user cancelled, this fires the polling
            // cancel event, so the running refresh can stop.
            GlobalEventHandler cancel = delegate(object senderE, GlobalEventArgs e)
            {
                if (sender.IsCanceled)
                {
                    GlobalEventArgs cancelEvent = new GlobalEventArgs("ACCOUNT_POLLING_CANCLE_EVENT");
                    EventManagerFactory.GetEventManager().FireEvent("ACCOUNT_POLLING_CANCLE_EVENT", this, cancelEvent);
                }
            };

            eventManager.AddHandler("LOADING_WINDOW_CANCELED", cancel);

            // Both handlers are attached only while this call runs. Results raised after it
            // returns are not counted here.
            AccountPolling.RefreshDeviceImmediate(DeviceId, AccountPolling.AccountPollingProperties.AccountList);

            eventManager.RemoveHandler("ACCOUNT_POLLING_RESULT", accountStatus);
            eventManager.RemoveHandler("LOADING_WINDOW_CANCELED", cancel);

            sender.ThreadFinished(false);
            // Without errors the window closes by itself; otherwise it stays open with an error
            // header so the messages can be read.
            if (!wasErrors)
            {
                sender.CloseProgress();
            }
            else
            {
                sender.SetHeaderText(LocalizeManager.GetLocalized("error_has_occurred"));
            }
        }

        /// <summary>
        /// Reset goes through ResetSelectedAccountsCounters, which asks for confirmation first.
        /// </summary>
        private void TSmiResCounClick(object sender, EventArgs e)
        {
            this.ResetSelectedAccountsCounters();
        }



        /// <summary>
        /// Progress worker that resets counters for the ids in prms[0]. Without a list or a
        /// controller it closes the window at once. Otherwise it logs in, unlocks, resets each id,
        /// locks again and, unless cancelled, refreshes those accounts and reports each result.
        /// </summary>
        private void ResetCounters(IProgressSender sender, object[] prms)
        {
            List<string> selectedAccIds;
            if (prms != null && prms.Length > 0 && prms[0] is List<string> && this.Controller != null)
            {
                selectedAccIds = (List<string>)prms[0];
            }
            else
            {
                //Account is (null) or not selected
                sender.CloseProgress();
                return;
            }

            bool wasErrors = false;
            // The login failure paths match RefreshAccounts, except that the default text is the
            // authentication error.
            if (!GuiCheckLogin.Login(sender, DeviceId, GuiCheckLogin.LoginLevel.Administrator))
            {
                wasErrors = true;
                if (sender.Result is DialogResult && (DialogResult)sender.Result == DialogResult.Cancel)
                {
                    sender.ThreadFinished(false);
                    sender.CloseProgress();
                    return;
                }
                else
                {
                    string message = LocalizeManager.GetLocalized("authenticationError");
                    if (sender.Result is Exception)
                    {
                        message = ((Exception)sender.Result).Message;
                    }
                    else if (sender.Result is String)
                    {
                        message = (String)sender.Result;
                    }
                    CoperUtilites.AddExtendedMessage(sender, deviceId,
                        LocalizeManager.GetLocalized("connectingToDevice"),
                        LocalizeManager.GetLocalized("Failed"),
                        message, ProgressSenderIconList.ErrorIcon, false);
                    sender.SetHeaderText(LocalizeManager.GetLocalized("error_has_occurred"));
                    sender.ThreadFinished(false);
                    sender.OpenDetails();
                    return;
                }
            }

            // One step for each reset and one for each successful refresh result. For example, 3
            // ids give a maximum of 6.
            sender.SetProgressMaximum(selectedAccIds.Count * 2);

            if (this.Controller.UnlockSecurity())
            {
                foreach (string id in selectedAccIds)
                {
                    try
                    {
                        if (sender.IsCanceled)
                        {
                            // A cancel during the reset loop leaves it; security is locked again
                            // below before the return.
                            break;
                        }
                        // A failing id is reported and the loop goes on with the next one, so one
                        // bad account does not stop the others.
                        this.Controller.ResetAccountCounter(new AccountsValue(id));
                        CoperUtilites.AddExtendedDeviceMessage(sender, this.DeviceId,
                                String.Format(LocalizeManager.GetLocalized("reset"), id),
                            LocalizeManager.GetLocalized("Success"),
                            "", ProgressSenderIconList.DoneIcon);
                        sender.IncrementProgress();
                    }
                    catch (Exception e)
                    {
                        CoperUtilites.AddExtendedDeviceMessage(sender, this.DeviceId,
                            String.Format(LocalizeManager.GetLocalized("errorReset"), id),
                            LocalizeManager.GetLocalized("Failed"),
                            e.Message,
                            ProgressSenderIconList.ErrorIcon);
                        wasErrors = true;
                    }
                }
            }
            else
            {
                // A refused unlock resets nothing and is reported as one failed line for the
                // device.
                wasErrors = true;
                CoperUtilites.AddExtendedDeviceMessage(sender, this.DeviceId, "",
                    "Failed", "UNEXPECTED_RESPONSE", ProgressSenderIconList.ErrorIcon);
            }
            try
            {
                // Runs after the unlocked and the refused path alike, including after a cancel.
                this.Controller.LockSecurity();
            }
            catch
            {
                // not so big problem, we already have an information about error in operation
            }

            // check if there is need to refresh them
            if (sender.IsCanceled)
            {
                // no need to continue;
                return;
            }

            IEventManager eventManager = EventManagerFactory.GetEventManager();

            // A timeout is shown as a connection failure for the device. Other failures name the
            // account when the result has one, otherwise the device refresh. Both set wasErrors.
            GlobalEventHandler refreshDev = delegate(object senderE, GlobalEventArgs e)
            {
                AccountPollingResult refreshResult = e["REFRESH_ACCOUNT_RESULT"] as AccountPollingResult;
                if (refreshResult != null)
                {
                    if (refreshResult.Result)
                    {
                        CoperUtilites.AddExtendedDeviceMessage(sender, refreshResult.DeviceID,
                            String.Format(LocalizeManager.GetLocalized("refresh"), refreshResult.AccountID),
                            LocalizeManager.GetLocalized("Success"), "", ProgressSenderIconList.DoneIcon);
                        sender.IncrementProgress();
                    }
                    else
                    {
                        if (refreshResult.IsTimeout)
                        {
                            CoperUtilites.AddExtendedMessage(sender, refreshResult.DeviceID,
                                LocalizeManager.GetLocalized("connectingToDevice"),
                                LocalizeManager.GetLocalized("Failed"),
                                refreshResult.Reason, ProgressSenderIconList.ErrorIcon, false);
                            wasErrors = true;
                        }
                        else
                        {
                            CoperUtilites.AddExtendedDeviceMessage(sender, refreshResult.DeviceID,
                                refreshResult.AccountID != null 
                                ? String.Format(LocalizeManager.GetLocalized("errorRefresh"), refreshResult.AccountID)
                                : LocalizeManager.GetLocalized("Refresh device"),
                                LocalizeManager.GetLocalized("Failed"),
                                refreshResult.Reason, ProgressSenderIconList.ErrorIcon);
                            wasErrors = true;
                        }
                    }
                }
            };

            eventManager.AddHandler("REFRESH_ACCOUNT_RESULT", refreshDev);

            GlobalEventHandler cancel = delegate(object senderE, GlobalEventArgs e)
            {
                if (sender.IsCanceled)
                {
                    GlobalEventArgs cancelEvent = new GlobalEventArgs("ACCOUNT_POLLING_CANCLE_EVENT");
                    EventManagerFactory.GetEventManager().FireEvent("ACCOUNT_POLLING_CANCLE_EVENT", this, cancelEvent);
                }
            };

            eventManager.AddHandler("LOADING_WINDOW_CANCELED", cancel);

            // Only the ids that were asked to be reset are refreshed, even when some resets
            // failed.
            AccountPolling.RefreshAccounts(DeviceId, selectedAccIds);

            eventManager.RemoveHandler("REFRESH_ACCOUNT_RESULT", refreshDev);
            eventManager.RemoveHandler("LOADING_WINDOW_CANCELED", cancel);

            sender.ThreadFinished(false);
            if (!wasErrors)
            {
                sender.CloseProgress();
            }
            else
            {
                sender.SetHeaderText(LocalizeManager.GetLocalized("error_has_occurred"));
            }
        }

        /// <summary>
        /// False when no controller can be created; otherwise the controller's own answer.
        /// </summary>
        private bool Unlock()
        {
            if (this.Controller == null)
            {
                return false;
            }
            return this.Controller.UnlockSecurity();
        }

        /// <summary>
        /// Opens the accounting settings dialog for this device. The toolbar button is hidden in
        /// multi-set style but the context menu item is not, so this guard keeps the menu item from
        /// doing anything there.
        /// </summary>
        private void TSmiDevAccSettClick(object sender, EventArgs e)
        {
            if (this.multiSetStyle)
            {
                return;
            }
            try
            {
                DeviceAccountingSettingsForm.ShowDialogForDevice(deviceId);
            }
            catch (AccountControllerException ace)
            {
                this.logger.Debug("DeviceAccounts.DeviceAccountingSettings", ace);
            }
            catch (Exception ex)
            {
                this.logger.Debug("DeviceAccounts.DeviceAccountingSettings", ex);
            }
        }

        /// <summary>
        /// Does nothing when no controller can be created.
        /// </summary>
        private void LockSecurity()
        {
            if (this.Controller != null)
            {
                this.Controller.LockSecurity();
            }
        }
        #endregion

        #region [Quick Filter event handler]

        /// <summary>
        /// Handles the SelectedIndexChanged event of the tSCBFilter control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void TScbFilterSelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the field filters again with the text already typed.
            ApplyFilter();
        }

        /// <summary>
        /// Handles the TextChanged event of the tSTBFilterValue control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void TStbFilterValueTextChanged(object sender, EventArgs e)
        {
            // The button beside the box clears the text, so it is enabled only while there is text
            // to clear. Every keystroke filters again.
            tSBApplyFilter.Enabled = tSTBFilterValue.Text.Length > 0;
            ApplyFilter();
        }

        /// <summary>
        /// Builds a DataView LIKE filter for the typed text on the field chosen in tSCBFilter.
        /// Index 0 joins id, name and, when enabled, subname with OR; indexes 1 to 3 pick one
        /// column. Empty input or an unknown index gives an empty string, which means no quick
        /// filter. For example, "ab" with index 1 gives ACCOUNT_ID like '*ab*'.
        /// </summary>
        public string GenerateQuickSearchCriteria(string sInput)
        {
            if (string.IsNullOrEmpty(sInput))
            {
                return string.Empty;
            }

            sInput = ConvertHelper.EscapeLikeValue(sInput);

            switch (tSCBFilter.SelectedIndex)
            {
                case 0:
                    StringBuilder sb = new StringBuilder()
                        .Append("ACCOUNT_ID")
                        .Append(" like ")
                        .Append("'*")
                        .Append(sInput)
                        .Append("*'");

                    sb.Append(" OR ")
                      .Append("ACCOUNT_NAME")
                      .Append(" like ")
                      .Append("'*")
                      .Append(sInput)
                      .Append("*'");
                    if (enableSubname)
                    {
                        sb.Append(" OR ")
                        .Append("ACCOUNT_SUBNAME")
                        .Append(" like ")
                        .Append("'*")
                        .Append(sInput)
                        .Append("*'");
                    }
                    return sb.ToString();
                case 1:
                    return new StringBuilder()
                        .Append("ACCOUNT_ID")
                        .Append(" like ")
                        .Append("'*")
                        .Append(sInput)
                        .Append("*'").ToString();
                case 2:
                    return new StringBuilder()
                        .Append("ACCOUNT_NAME")
                        .Append(" like ")
                        .Append("'*")
                        .Append(sInput)
                        .Append("*'").ToString();
                case 3:
                    return new StringBuilder()
                        .Append("ACCOUNT_SUBNAME")
                        .Append(" like ")
                        .Append("'*")
                        .Append(sInput)
                        .Append("*'").ToString();
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Rebuilds searchCriteria from scratch, redraws and then restores the selection by account
        /// id. Multi-set style filters only by the quick search. Device mode always limits rows to
        /// this DEVICE_ID and adds the quick search with AND in parentheses. For example, device
        /// d1, text 7 and index 1 give DEVICE_ID='d1' AND (ACCOUNT_ID like '*7*').
        /// </summary>
        private void ApplyFilter()
        {
            Cursor.Current = Cursors.WaitCursor;
            this.ClearSearchCriteria();

            //Generate search criteria
            if (multiSetStyle)
            {
                searchCriteria = this.GenerateQuickSearchCriteria(tSTBFilterValue.Text);
            }
            else
            {
                // Single quotes are doubled so that an id containing a quote is still a valid
                // string in the filter expression; a null id becomes an empty string.
                searchCriteria = searchCriteria + "DEVICE_ID='" + (this.DeviceId ?? string.Empty).Replace("'", "''") + "'";
                string quickSearchCriteria = GenerateQuickSearchCriteria(tSTBFilterValue.Text);
                if (!string.IsNullOrEmpty(quickSearchCriteria))
                {
                    searchCriteria = searchCriteria + " AND (" + quickSearchCriteria + ")";
                }
            }
            // The selected ids are captured before UpdateDisplay, because rebinding rebuilds the
            // grid rows.
            List<string> lstSelectedAccIds = SelectedAccounts;
            this.UpdateDisplay();

            this.SelectDetailview(lstSelectedAccIds);

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Selects exactly the rows whose id is in the list and deselects all others. Rows that
        /// cannot be read are logged and skipped. The grid is repainted at once afterwards.
        /// </summary>
        private void SelectDetailview(List<string> lstSelAccounts)
        {
            if (lstSelAccounts == null)
            {
                return;
            }
            for (int i = 0; i < dataGridViewAccounts.RowCount; i++)
            {
                try
                {
                    string accId = GetCompleteDataRowByIndex(i)["ACCOUNT_ID"].ToString();
                    // Each change of Selected raises SelectionChanged, which keeps the Total row
                    // deselected and updates the commands.
                    dataGridViewAccounts.Rows[i].Selected = lstSelAccounts.Contains(accId);
                }
                catch (Exception e)
                {
                    if (logger.IsDebugEnabled)
                    {
                        logger.Debug("DeviceAccounts.SelectDetailview()", e);
                    }
                }
            }
            dataGridViewAccounts.Invalidate();
            dataGridViewAccounts.Update();
        }

        private void ClearSearchCriteria()
        {
            searchCriteria = string.Empty;
        }
        #endregion

        /// <summary>
        /// Returns true, after showing a warning, when no further account may be added. Device mode
        /// adds one to MaxAccount before both the comparison and the message. For example,
        /// MaxAccount 100 in device mode gives a limit of 101, and with 101 counted accounts the
        /// warning shows 101.
        /// </summary>
        private bool CheckIfAccountReachedMaximum()
        {
            int nMax = accountModel.MaxAccount;
            if (!multiSetStyle)
            {
                nMax++;
            }
            if (AccountsCount < nMax)
            {
                return false;
            }

            // Don't add one more account
            string strMessage = String.Format(LocalizeManager.GetLocalized("account_maximum_reach"), nMax);
            if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
            {
                MessageBox.Show(
                strMessage,
                this.Text,
                MessageBoxButtons.OK,
                MessageBoxIcon.Exclamation,
                MessageBoxDefaultButton.Button1,
                MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
            else
            {
                MessageBox.Show(
                    strMessage,
                    this.Text,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
            }
            return true;
        }

        /// <summary>
        /// Derives which commands are enabled from the selection. Properties need exactly one
        /// non-Total account. Remove needs a selection without "Other". Refresh, export and counter
        /// reset need any selection. The label shows the selected count, the shown count and the
        /// limit. The filter controls are disabled only when there is no filter text and no
        /// account, so a filter that hides every row can still be cleared.
        /// </summary>
        private void UpdateControls()
        {
            bool isOtherSelected = this.IsOtherSelected;
            this.tSMIAccProp.Enabled = this.tSBProp.Enabled = (this.SelectedAccountsCount == 1);

            this.tSMIRemove.Enabled = this.tSBRemove.Enabled = (this.SelectedAccountsCount > 0) && !isOtherSelected;
            this.tSMIRefresh.Enabled = this.tSDDBExport.Enabled = (this.SelectedAccountsCount > 0);
            this.tSMIResCoun.Enabled = (this.SelectedAccountsCount > 0);
            int selCount = SelectedAccountsCount;
            // Account ID export needs two or more selected accounts, or a single one that is not
            // "Other". For example, only "Other" selected disables it, while "Other" plus one
            // account enables it.
            this.tSMIAccID.Enabled = (selCount >= 2 || (selCount == 1 && !isOtherSelected));
            // Uses the same plus-one rule as CheckIfAccountReachedMaximum, so the label shows the
            // limit the add check enforces.
            int maxAccountNumber = accountModel.MaxAccount;
            if (!multiSetStyle)
            {
                maxAccountNumber++;
            }
            this.lblAccountsAllowed.Text = string.Format(LocalizeManager.GetLocalized("selected_account"),
                this.SelectedAccountsCount.ToString("N0", CultureInfo.CurrentUICulture), this.AccountsCount.ToString("N0", CultureInfo.CurrentUICulture),
                maxAccountNumber);
            this.tSCBFilter.Enabled = this.tSTBFilterValue.Enabled
                = !string.IsNullOrEmpty(this.tSTBFilterValue.Text) || this.AccountsCount != 0;
        }
        #region [Toolbox event handler]
        /// <summary>
        /// Clearing the text raises TextChanged, which disables this button and filters again with
        /// no quick search.
        /// </summary>
        private void TSbApplyFilterClick(object sender, EventArgs e)
        {
            tSTBFilterValue.Text = string.Empty;
        }
        #endregion

        #region [Export event handler]
        /// <summary>
        /// Answering Yes exports every shown account and No only the selected ones. Either way the
        /// save dialog must return OK first, and the information export type is used.
        /// </summary>
        private void TSmiAccInfClick(object sender, EventArgs e)
        {
            try
            {

                this.saveFileDialog1.FileName = "";
                this.saveFileDialog1.Filter = LocalizeManager.GetLocalized("SourceFileFilter");
                string all_acc_info = String.Format(LocalizeManager.GetLocalized("export_all_accounts_information"), Environment.NewLine);
                if (MessageBox.Show(this, all_acc_info, this.Text, MessageBoxButtons.YesNo,
                                MessageBoxIcon.Asterisk) == DialogResult.No)
                {
                    if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        AccountInfoExport.Export.ExportAccountingInformationWithProgressBar(SelectedAccounts, deviceId, false, saveFileDialog1.FileName,
                            AccountInfoExport.Export.AccountingDataExportType.Information);
                    }
                }
                else
                {
                    if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        AccountInfoExport.Export.ExportAccountingInformationWithProgressBar(AllAccounts, deviceId, false, saveFileDialog1.FileName,
                            AccountInfoExport.Export.AccountingDataExportType.Information);
                    }
                }

            }
            catch (Exception exc)
            {
                logger.Error("AccountDevices.tSMIAccInf_Click", exc);
            }
        }

        /// <summary>
        /// Same choice and flow as the information export, but with the counter export type.
        /// </summary>
        private void TSmiCountInfClick(object sender, EventArgs e)
        {
            try
            {
                saveFileDialog1.FileName = "";
                saveFileDialog1.Filter = LocalizeManager.GetLocalized(
                    "SourceFileFilter");

                string all_acc_counter = String.Format(LocalizeManager.GetLocalized("export_all_accounts_counters"), Environment.NewLine);

                if (MessageBox.Show(this, all_acc_counter, this.Text, MessageBoxButtons.YesNo,
                                MessageBoxIcon.Asterisk) == DialogResult.No)
                {
                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        AccountInfoExport.Export.ExportAccountingInformationWithProgressBar(SelectedAccounts, deviceId,
                            false, saveFileDialog1.FileName,
                            AccountInfoExport.Export.AccountingDataExportType.Counter);
                    }
                }
                else
                {
                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        AccountInfoExport.Export.ExportAccountingInformationWithProgressBar(AllAccounts, deviceId, false, saveFileDialog1.FileName,
                            AccountInfoExport.Export.AccountingDataExportType.Counter);
                    }
                }

            }
            catch (Exception exc)
            {
                logger.Error("AccountDevices.tSMICountInf_Click", exc);
            }
        }

        /// <summary>
        /// Exports id and name pairs using the CSV filter. Both catch blocks fall through to the
        /// last line, so the previous filter is restored even after a failure. An ExportException
        /// message is shown to the user; any other exception is only logged.
        /// </summary>
        private void TSmiAccIDClick(object sender, EventArgs e)
        {
            string oldFilter = this.saveFileDialog1.Filter;
            try
            {
                this.saveFileDialog1.FileName = "";
                this.saveFileDialog1.Filter = AccountInfoExport.Export.GetCsvFilter();

                string all_account_id = String.Format(LocalizeManager.GetLocalized("export_all_accounts_accountID"), Environment.NewLine);

                if (MessageBox.Show(this, all_account_id, this.Text, MessageBoxButtons.YesNo,
                                MessageBoxIcon.Asterisk) == DialogResult.No)
                {
                    if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        AccountInfoExport.Export.ExportAccountIDListInKXDriverFormatWithProgressBar(GetSelectedAccountIDName(), saveFileDialog1.FileName);
                    }
                }
                else
                {
                    if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        AccountInfoExport.Export.ExportAccountIDListInKXDriverFormatWithProgressBar(GetAllAccountIDName(), saveFileDialog1.FileName);
                    }
                }
            }
            catch (ExportException ex)
            {
                String message = ex.Message;
                logger.Debug("AccountDevices.tSMIAccList_Click Exception catch: ", ex);
                 // Right-to-left UI cultures get the error box right-aligned with right-to-left
                 // reading order.
                 if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                {
                    MessageBox.Show(message,
                    this.Text,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error,
                    MessageBoxDefaultButton.Button1,
                    MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                 }
                else
                {
                    MessageBox.Show(message,
                    this.Text,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                }
            }
            catch (Exception exc)
            {
                logger.Error("AccountDevices.tSMIAccList_Click", exc);
            }
            this.saveFileDialog1.Filter = oldFilter;
        }

        #endregion

        #region [Others]
        /// <summary>
        /// Dictionary.Add throws for an id that is already present; that row is logged and skipped.
        /// Null names are allowed here, while GetAllAccountIDName drops rows that have no name.
        /// </summary>
        private Dictionary<String, String> GetSelectedAccountIDName()
        {
            Dictionary<String, String> lstAccountID = new Dictionary<string, string>();
            foreach (DataGridViewRow row in this.dataGridViewAccounts.Rows)
            {
                if (row.Selected)
                {
                    try
                    {
                        DataRow dr = GetCompleteDataRowByIndex(row.Index);
                        string accid = Convert.IsDBNull(dr["ACCOUNT_ID"]) ? null : (string)dr["ACCOUNT_ID"];
                        string accname = Convert.IsDBNull(dr["ACCOUNT_NAME"]) ? null : (string)dr["ACCOUNT_NAME"];
                        if (accid != null)
                        {
                            lstAccountID.Add(accid, accname);
                        }
                    }
                    catch (Exception ex)
                    {
                        logger.Debug("DeviceAccounts.SelectedIds() " + ex.Message);
                    }
                }
            }
            return lstAccountID;
        }

        /// <summary>
        /// Rows without an id or without a name are left out.
        /// </summary>
        private Dictionary<String, String> GetAllAccountIDName()
        {
            Dictionary<String, String> lstAccountID = new Dictionary<string, string>();
            foreach (DataGridViewRow row in this.dataGridViewAccounts.Rows)
            {
                try
                {
                    DataRow dr = GetCompleteDataRowByIndex(row.Index);
                    string accid = Convert.IsDBNull(dr["ACCOUNT_ID"]) ? null : (string)dr["ACCOUNT_ID"];
                    string accname = Convert.IsDBNull(dr["ACCOUNT_NAME"]) ? null : (string)dr["ACCOUNT_NAME"];
                    if (accid != null && accname != null)
                    {
                        lstAccountID.Add(accid, accname);
                    }
                }
                catch (Exception ex)
                {
                    logger.Debug("DeviceAccounts.SelectedIds() " + ex.Message);
                }
            }
            return lstAccountID;
        }

        /// <summary>
        /// Maps a grid row index to its backing DataRow through the binding source's list, which is
        /// in filtered and sorted display order. Out-of-range indexes, such as -1 from a header
        /// hit, return null and are logged.
        /// </summary>
        internal DataRow GetCompleteDataRowByIndex(int nIdx)
        {
            if (nIdx < 0 || nIdx >= this.deviceAccountsBS.List.Count)
            {
                if (logger.IsDebugEnabled)
                {
                    logger.Debug("DeviceAccounts.GetDeviceCompleteDataRowByIndex(" + nIdx.ToString() + ") index out of range. deviceAccountsBS.List.Count = " + this.deviceAccountsBS.List.Count.ToString());
                }
                return null;
            }
            return ((DataRowView)this.deviceAccountsBS.List[nIdx]).Row;

        }
        #endregion

        /// <summary>
        /// The button's own Cancel result is applied before this handler runs, so the form still
        /// closes with OK.
        /// </summary>
        private void BtnCLoseClick(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// A right-click on a row outside the current selection clears the selection and makes that
        /// row current, so the context menu acts on it. A right-click inside the selection keeps it
        /// for commands on several rows. Header clicks and other mouse buttons are ignored.
        /// </summary>
        private void DataGridViewAccountsCellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {

            if (e.RowIndex == -1 || e.Button != MouseButtons.Right) return;

            foreach (DataGridViewRow dgvs in dataGridViewAccounts.SelectedRows)
            {
                if (dgvs.Index == e.RowIndex)
                    return;
            }

            foreach (DataGridViewRow dgvs in dataGridViewAccounts.SelectedRows)
            {
                dgvs.Selected = false;
            }

            deviceAccountsBS.Position = e.RowIndex;
        }

        private void DataGridViewAccountsMouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // need to change if header columns have word wrap and supposed to length 2 lines after localized
                if (e.Location.Y > dataGridViewAccounts.ColumnHeadersHeight)
                {
                    contextMenuStrip.Show(Cursor.Position);
                }
            }
        }

        /// <summary>
        /// Removes the four handlers added by the device-mode constructor, so a closed form no
        /// longer receives accounting events.
        /// </summary>
        private void DeviceAccounts_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (!multiSetStyle)
            {
                IEventManager eventManager = EventManagerFactory.GetEventManager();
                eventManager.RemoveHandler("EVENT_ACCOUNTING_SETTINGS_DATA_NEW_ACCOUNT", OnDeviceAccountsDataChagned);
                eventManager.RemoveHandler("EVENT_ACCOUNTING_SETTINGS_DATA_DELETE_ACCOUNT", OnDeviceAccountsDataChagned);
                eventManager.RemoveHandler("EVENT_ACCOUNTING_SETTINGS_DATA_UPDATE_ACCOUNT", OnDeviceAccountsDataChagned);
                eventManager.RemoveHandler("EVENT_ACCOUNTING_DATA_ALL_OPERATIONS", OnDeviceAccountsDataChagned);
            }
        }

        /// <summary>
        /// Hit-tests the current cursor position. It is true for the Total row, and also for any
        /// spot without a data row, where the lookup returns null. Double-clicks in those places
        /// are ignored.
        /// </summary>
        private bool IsTotalRowClicked
        {
            get
            {
                try
                {
                    // click on column header will cause exception here
                    Point cp = dataGridViewAccounts.PointToClient(Cursor.Position);
                    DataGridView.HitTestInfo info = dataGridViewAccounts.HitTest(cp.X, cp.Y);
                    if (info != null)
                    {
                        DataRow dr = GetCompleteDataRowByIndex(info.RowIndex);
                        return dr == null || Convert.ToString(dr["ACCOUNT_ID"]) == "Total";
                    }
                }
                catch (Exception e)
                {
                    logger.Debug("Fenvevo.Account.Applications.DeviceAccount.IsTotalRowClicked Exception catch", e);
                }

                return false;
            }
        }

        /// <summary>
        /// Opens the properties only for a left double-click with one selected row while the
        /// properties command is enabled.
        /// </summary>
        private void DataGridViewAccountsCellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (IsTotalRowClicked)
            {
                return;
            }
            if (e.Button == MouseButtons.Left && this.dataGridViewAccounts.SelectedRows.Count == 1 && this.tSBProp.Enabled)
            {
                ShowAccountProperties();
            }
        }

        private void TSmiHelpClick(object sender, EventArgs e)
        {
            HelpCommand();
        }

        /// <summary>
        /// Also wired to the form's HelpRequested event in InitializeComponent, so the help key
        /// leads here too.
        /// </summary>
        private void TSbHelpClick(object sender, EventArgs e)
        {
            HelpCommand();
        }

        /// <summary>
        /// The help topic is looked up from this form's type name, in the new or the old title
        /// table depending on WorkbenchForm.Instance.IsHelpFileENorJA.
        /// </summary>
        private void HelpCommand()
        {
            if (WorkbenchForm.Instance.IsHelpFileENorJA)
            {
                Help.ShowHelp(new Form(), WorkbenchForm.Instance.HelpFilePath,
                              HelpNavigator.Topic, HelpTopicTitles.GetNewTopicTitle(GetType().Name));
            }
            else
            {
                Help.ShowHelp(new Form(), WorkbenchForm.Instance.HelpFilePath,
                              HelpNavigator.Topic, HelpTopicTitles.GetOldTopicTitle(GetType().Name));
            }
        }

        /// <summary>
        /// A left-click on a sortable header sorts by that column. Clicking the same column again
        /// flips the direction; another column starts ascending. DEVICE_ID and the icon column
        /// never sort. For example, two clicks on ACCOUNT_NAME give ascending, then descending.
        /// </summary>
        private void DataGridViewAccountsColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (e.ColumnIndex < 0)
                {
                    return;
                }
                DataGridViewColumn column = dataGridViewAccounts.Columns[e.ColumnIndex];
                if (column.Name == "DEVICE_ID" || column.Name == "ACCOUNT_STATUS_ICON")
                {
                    return;
                }
                if (e.Button != MouseButtons.Left)
                {
                    return;
                }
                SortColumn = column.Name;

                if (column.Name.Equals(PrevColumn))
                {
                    if (bAscending) bAscending = false;
                    else bAscending = true;
                }
                else bAscending = true;

                PrevColumn = column.Name;
                this.Sort();
            }
            catch (Exception ex)
            {
                if (logger.IsDebugEnabled)
                {
                    logger.Debug("DeviceAccounts.dataGridViewAccounts_ColumnHeaderMouseClick()", ex);
                }
            }
        }

        /// <summary>
        /// Shares the guard and dialog of the context menu command.
        /// </summary>
        private void TSbDevAccSettingsClick(object sender, EventArgs e)
        {
            TSmiDevAccSettClick(sender, e);
        }


        /// <summary>
        /// Exports account properties for all or only the selected accounts, using the lists
        /// without "Other" and "Total". Any exception is discarded.
        /// </summary>
        private void propertiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.saveFileDialog1.FileName = "";
                this.saveFileDialog1.Filter = LocalizeManager.GetLocalized("SourceFileFilter");
                string all_acc_info = String.Format(LocalizeManager.GetLocalized("export_all_accounts"), Environment.NewLine);
                if (MessageBox.Show(this, all_acc_info, this.Text, MessageBoxButtons.YesNo,
                                MessageBoxIcon.Asterisk) == DialogResult.No)
                {
                    if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        AccountInfoExport.Export.ExportAccountingPropertiesWithProgressBar(SelectedAccountsForProperties, deviceId, false, saveFileDialog1.FileName,
                            AccountInfoExport.Export.AccountingDataExportType.Properties);
                    }
                }
                else
                {
                    if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        AccountInfoExport.Export.ExportAccountingPropertiesWithProgressBar(AllAccountsforProperties, deviceId, false, saveFileDialog1.FileName,
                            AccountInfoExport.Export.AccountingDataExportType.Properties);
                    }
                }

            }
            catch (Exception) { }


        }

        /// <summary>
        /// Sets PS_ counter columns beyond the device's supported count to DBNull in every row.
        /// Only the number of supported entries matters, not which ones they are. For example, 8
        /// media counters with 3 supported blank PS_4 to PS_8, and a name the table lacks is
        /// skipped.
        /// </summary>
        private void SetUnsupportedMediaCountersToBlank(DataTable accounts)
        {
            int columnPos;
            string columnName;
            string columnNamePrefix = "PS_";
            List<int> lstMediaSupport = AccountProperties.AccountPropertyController.GetSupportedMediaCounters(DeviceId);
            int NumberOfMediaCounters = AccountProperties.AccountPropertyController.MEDIA_COUNTERS.Count;
            int numberOfSupportedMediaCounters = lstMediaSupport.Count;

            for (int i = 1; i <= NumberOfMediaCounters; i++)
            {
                if (i > numberOfSupportedMediaCounters)
                {
                    foreach (DataRow row in accounts.Rows)
                    {
                        columnName = columnNamePrefix + i.ToString();
                        columnPos = accounts.Columns.IndexOf(columnName);

                        // Check if column exist in the DataTable
                        if (columnPos >= 0)
                        {
                            row[columnPos] = DBNull.Value;
                        }
                    }

                }
            }
        }

    }
}
