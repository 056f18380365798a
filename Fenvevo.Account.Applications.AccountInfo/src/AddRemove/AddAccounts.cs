/*
 * A modal WinForms dialog lists accounts that can be added, either to one device or to a set of
 * accounts supplied as DataTables, and returns the checked ones. When the form is shown, candidate
 * rows are read from AccountInfoMemoryDB or from the two tables and turned into ListView items;
 * each item's Tag is an AccountContent that is also stored in AccountContentL. Check changes are
 * copied back to those objects, the search box rebuilds the visible items from AccountContentL,
 * and OK filters, validates and limits the changed selections before confirming them. After a
 * DialogResult of OK, AccountContentL holds only the accepted accounts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

using Fenvevo.Account.Controllers.AccountController;
using Fenvevo.Account.Controllers.AccountController.Exceptions;
using Fenvevo.Account.Controllers.AccountController.ModelHandling;
using Fenvevo.Account.Data.AccountInfoData;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Data.DeviceInfoData;
using Logger = log4net.ILog;
using Level = log4net.Core.Level;

namespace Fenvevo.Account.Applications.AccountInfo.AddRemove
{
    /// <summary>
    /// The dialog has two modes: the device constructor reads the limit and generation for one
    /// device, and the multi-set constructor takes them from a model and works on the supplied
    /// tables.
    /// </summary>
    public class AddAccounts : Form
    {
        /// <summary>
        /// Logger from where we can log events
        /// </summary>
        static readonly Logger Logger = log4net.LogManager.GetLogger("fenvevo.log");


        /// <summary>
        /// Device whose accounts are being added; the multi-set constructor leaves it null, which
        /// CreateController checks for.
        /// </summary>
        readonly String _deviceId;

        /// <summary>
        /// False while items are being added to the list, so check events raised during loading or
        /// filtering don't mark any AccountContent as changed.
        /// </summary>
        bool _isLoaded = false;
        /// <summary>
        /// True only inside SelectItems, where it keeps SelectedAccountsCount at 0 and stops
        /// ListViewAddRemAccountsItemCheck from undoing the bulk check changes.
        /// </summary>
        bool _isBeingModified = false;
        /// <summary>
        /// True when the model's generation is SF, which turns on the name and subname checks in
        /// loading and in ButtonOkClick.
        /// </summary>
        readonly bool _isSf = false;
        readonly bool _multiSetStyle = false;

        /// <summary>
        /// In multi-set mode, the accounts already in the set; their row count stands for the
        /// existing accounts when the limit is checked.
        /// </summary>
        readonly DataTable _accountsTable;
        /// <summary>
        /// In multi-set mode, every candidate account row, read when the form is shown.
        /// </summary>
        readonly DataTable _allAccounts;
        private IAccountController _controller;

        /// <summary>
        /// Check state of each account id as ShowData first put it into the list; SearchChanged
        /// compares against it to decide whether an account was really changed.
        /// </summary>
        readonly private Dictionary<string, bool> _initialStates = new Dictionary<string, bool>();

        /// <summary>
        /// Account limit from the model; it stays 0 when no model could be read.
        /// </summary>
        readonly int _maxAccounts;

        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tLPAddRemoveDevices;
        private Panel pnlAccountInfo;
        private ToolStrip tSAccountInfo;
        private ToolStripButton tSBApplyFilter;
        private ToolStripTextBoxCtrlA tSTBSearch;
        private Panel pnlHeader;
        private Label lblHeader;
        private Panel pnlControl;
        private Label lblCount;
        private Button btCancel;
        private Button btOK;
        private Button btDeselectAll;
        private Button btSelectAll;
        private ScrollableListView lVAddRemAccounts;
        private ColumnHeader cHChecking;
        private ColumnHeader ACCOUNT_ID;
        private ColumnHeader ACCOUNT_NAME;
        private CheckBox cbRefresh;

        /// <summary>
        /// Number of selected items in ListView
        /// </summary>
        internal int SelectedAccountsCount
        {
            // Reports 0 until loading is finished and during bulk changes, so UpdateControls,
            // which runs for every single check change, never shows a count that is only partly
            // updated.
            get
            {
                if (_isLoaded == false || _isBeingModified == true)
                    return 0;
                return this.lVAddRemAccounts.CheckedItems.Count;
            }
        }
        internal int AccountsCount => this.lVAddRemAccounts.Items.Count;

        public string DeviceId
        {
            get
            {
                return _deviceId;
            }
        }


        /// <summary>
        /// Creates the controller the first time it is read; it can still return null when there is
        /// no device id or when creation threw.
        /// </summary>
        private IAccountController Controller
        {
            get
            {
                if (_controller == null)
                {
                    this.CreateController();
                }
                return _controller;
            }

            set
            {
                this._controller = value;
            }

        }

        /// <summary>
        /// Holds every loaded account, including those hidden by the filter; ButtonOkClick replaces
        /// it with only the accepted accounts, so callers should read it after DialogResult is OK.
        /// </summary>
        public List<AccountContent> AccountContentL
        {
            get
            {
                return _accountContentL;
            }

            set
            {
                _accountContentL = value;
            }
        }
        private List<AccountContent> _accountContentL = new List<AccountContent>();

        /// <summary>
        /// With the starting values Descending and ACCOUNT_ID, the default sort in AddAccountsShown
        /// flips the order and so starts Ascending on ACCOUNT_ID.
        /// </summary>
        private SortOrder _order = SortOrder.Descending;
        private string _previousColumnName = "ACCOUNT_ID";

        #region Constructors
        /// <summary>
        /// Button of the most recent MouseClick on the list; ListViewAddRemAccountsItemCheck reads
        /// it, and it starts as Left so that checks made before any click are kept.
        /// </summary>
        private MouseButtons _mouseButtons = MouseButtons.Left;

        //Constructors
        public AddAccounts(String deviceId, String displayName)
        {
            // The controls must exist before the header label and event handlers below are set up.
            InitializeComponent();

            if (string.IsNullOrEmpty(deviceId))
            {
                throw new ArgumentNullException("deviceId can't be null or empty");
            }
            _deviceId = deviceId;
            lVAddRemAccounts.ItemChecked += this.ListViewAddRemAccountsItemChecked;
            String mIpAddress = DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, "IP_ADDRESS") as string;
            // The localized header template gets the display name and IP address, and a U+200E
            // left-to-right mark is added at the end.
            lblHeader.Text = String.Format(LocalizeManager.GetLocalized(lblHeader.Text), displayName, mIpAddress) + "\u200E";
            this.tSBApplyFilter.Enabled = this.tSTBSearch.Text.Length > 0;
            // Resets the shared refresh flag so it agrees with cbRefresh, which starts checked.
            AccountInfo.RefreshFromDevice = true;

            // If the model lookup fails, the exception is only logged, and _maxAccounts and _isSf
            // keep their default values.
            try
            {
                AccountModel deviceModel = AccountController.GetDeviceModel(DeviceInfoMemoryDB.GetCorrectModelName(DeviceId));
                if (deviceModel != null)
                {
                    this._maxAccounts = deviceModel.MaxAccount;
                    this._isSf = deviceModel.DeviceGeneration == AccountModel.DeviceGenerations.SF;
                }
            }
            catch (Exception ex)
            {
                Logger.Debug($"{nameof(AddAccounts)}.{nameof(AddAccounts)}", ex);
            }
        }

        public AddAccounts(bool multiSetStyle, DataTable accountsTable, DataTable allAccounts, AccountModel model)
        {
            InitializeComponent();

            // In multi-set mode the dialog has no icon and no taskbar entry.
            this.ShowIcon = !multiSetStyle;
            this.ShowInTaskbar = !multiSetStyle;

            this._multiSetStyle = multiSetStyle;
            this._accountsTable = accountsTable;
            this._allAccounts = allAccounts;

            if (model != null)
            {
                this._maxAccounts = model.MaxAccount;
                this._isSf = model.DeviceGeneration == AccountModel.DeviceGenerations.SF;
            }

            lVAddRemAccounts.ItemChecked += this.ListViewAddRemAccountsItemChecked;
            lblHeader.Text = $"{LocalizeManager.GetLocalized("select_accounts_add")}" + "\u200E";
            this.tSBApplyFilter.Enabled = this.tSTBSearch.Text.Length > 0;
        }
        #endregion Constructors
        /// <summary>
        /// Copies the new check state to the item's AccountContent and flags it as changed, but
        /// only after loading has finished, so items whose Checked is set by ShowData or
        /// ApplyFilter are not flagged.
        /// </summary>
        private void ListViewAddRemAccountsItemChecked(object sender, ItemCheckedEventArgs e)
        {
            ListViewItem item = e.Item;
            if (item != null && this._isLoaded)
            {
                if (item.Tag is AccountContent)
                {
                    AccountContent accountContent = (AccountContent)item.Tag;
                    accountContent.IsChecked = item.Checked;
                    accountContent.IsChanged = true;
                }
            }
            this.UpdateControls();
        }

        /// <summary>
        /// Adds the existing account count to the number of new selections and compares the total
        /// with _maxAccounts. The difference is returned through the ref parameter, for example 98
        /// existing plus 5 selected with a limit of 100 gives 3 and true. If the count can't be
        /// read, 0 is used.
        /// </summary>
        private Boolean IsAlreadySelectedMaxAccounts(ref int exceededAccountsMumber, List<AccountContent> selectedAccounts)
        {
            Int32 accountsNumber = 0;

            // this process may take some time
            Cursor.Current = Cursors.WaitCursor;

            // Multi-set mode counts the rows of the set's table, not the device's accounts.
            if (this._multiSetStyle)
            {
                accountsNumber = this._accountsTable.Rows.Count;
            }
            else
            {
                try
                {
                    if (this.Controller != null)
                    {
                        accountsNumber = this.Controller.GetAccountCount();
                    }
                    else
                    {
                        // Single quotes are doubled so the id can be placed inside a
                        // DataTable.Select string literal.
                        String filterExpression = "DEVICE_ID='" + DeviceId?.Replace("'", "''") + "'";
                        // When there is no controller, the count is the number of matching counter
                        // rows minus one.
                        accountsNumber = (AccountInfoMemoryDB.GetDeviceCounters(this.DeviceId)).Select(filterExpression).Length - 1;
                    }
                }
                catch (Exception ex)
                {
                    Logger.Debug($"{nameof(AddAccounts)}.{nameof(UpdateControls)}", ex);
                }
            }

            // process completed
            Cursor.Current = Cursors.Default;

            exceededAccountsMumber = accountsNumber + selectedAccounts.Count - this._maxAccounts;

            return accountsNumber + selectedAccounts.Count > this._maxAccounts;
        }

        /// <summary>
        /// Refreshes the button states and the "selected of total" label from the current counts;
        /// it runs after every check change, bulk change, load and filter.
        /// </summary>
        private void UpdateControls()
        {
            this.btDeselectAll.Enabled = this.SelectedAccountsCount > 0;
            // Select All stays enabled until every visible item is checked.
            this.btSelectAll.Enabled = !(this.SelectedAccountsCount == this.AccountsCount);
            this.lblCount.Text = String.Format(LocalizeManager.GetLocalized("sb_msg_count_selected"),
                this.SelectedAccountsCount.ToString("N0", Thread.CurrentThread.CurrentUICulture),
                this.AccountsCount.ToString("N0", Thread.CurrentThread.CurrentUICulture));
            this.btOK.Enabled = this.SelectedAccountsCount > 0;
            // The search box stays enabled while it holds text, even when the filter leaves no
            // items, so the filter can still be cleared.
            this.tSTBSearch.Enabled = !String.IsNullOrEmpty(this.tSTBSearch.Text) || this.AccountsCount > 0;
        }

        /// <summary>
        /// Exceptions are logged and swallowed, so _controller can stay null and callers must
        /// handle that.
        /// </summary>
        private void CreateController()
        {
            try
            {
                if (_deviceId == null)
                {
                    return;
                }
                _controller = UIController.GetController(this.DeviceId);
            }
            catch (AccountControllerException ace)
            {
                Logger.Debug($"{nameof(AddAccounts)}.{nameof(CreateController)}", ace);
            }
            catch (Exception ex)
            {
                Logger.Debug($"{nameof(AddAccounts)}.{nameof(CreateController)}", ex);
            }
        }

        private void ButtonSelectAllClick(object sender, EventArgs e)
        {
            this.SelectItems(true);
        }

        /// <summary>
        /// Checks or unchecks every visible item as one bulk change, with _isBeingModified set for
        /// the whole loop; items hidden by the filter keep their state.
        /// </summary>
        private void SelectItems(Boolean check)
        {
            Cursor.Current = Cursors.WaitCursor;
            this._isBeingModified = true;

            foreach (ListViewItem item in this.lVAddRemAccounts.Items)
            {
                item.Checked = check;
            }

            this._isBeingModified = false;
            this.UpdateControls();
            Cursor.Current = Cursors.Default;
        }

        private void ButtonDeselectAllClick(object sender, EventArgs e)
        {
            this.SelectItems(false);
        }

        /// <summary>
        /// Sends the changed selections through three steps: SF name validation, the account limit,
        /// and a Yes/No confirmation. The dialog closes with OK only when all three pass.
        /// </summary>
        private void ButtonOkClick(object sender, EventArgs e)            // Here selected accounts counter managment
        {
            // get only all changed and selected accounts
            List<AccountContent> lstSelectedAccount = this._accountContentL.FindAll(this.SearchChanged);

            if (this._isSf)
            {
                List<AccountContent> lstInvalidAccount = new List<AccountContent>();

                // The loop runs backwards so that RemoveAt doesn't shift the indexes still to be
                // visited.
                for (int i = lstSelectedAccount.Count - 1; i >= 0; i--)
                {
                    // An account is rejected when a B1Cheker built with 32, true and null rejects
                    // its name, or when a SubnameChecker rejects its subname.
                    if (((TextBoxValueChecker)new B1Cheker(32, true, null)).CheckValue(lstSelectedAccount[i].AccountName) == false
                        ||
                        ((TextBoxValueChecker)new SubnameChecker()).CheckValue(lstSelectedAccount[i].AccountSubName) == false)
                    {
                        lstInvalidAccount.Add(lstSelectedAccount[i]);
                        lstSelectedAccount.RemoveAt(i);
                    }
                }
                // check name only characters
                if (lstInvalidAccount.Count != 0)
                {
                    // Each rejected account adds one line to the message, using the subname format
                    // when LocaleChecker.IsSubnameAvailable is true.
                    String message = LocalizeManager.GetLocalized("cannotAddAccountCharactersType");
                    foreach (var account in lstInvalidAccount)
                    {
                        message += Environment.NewLine;
                        message += LocaleChecker.IsSubnameAvailable ?
                            String.Format(LocalizeManager.GetLocalized("accountInfoJapanese"), account.AccountId, account.AccountName, account.AccountSubName)
                                                                                        : String.Format(LocalizeManager.GetLocalized("accountInfo"), account.AccountId, account.AccountName);
                    }
                    if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                    {
                        // In right-to-left cultures the message is right-aligned and read right to
                        // left; in both branches the Stop icon is used when nothing valid is left.
                        MessageBox.Show(message, this.Text, MessageBoxButtons.OK,
                        lstSelectedAccount.Count == 0 ? MessageBoxIcon.Stop : MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                        MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    }
                    else
                    {
                        MessageBox.Show(message, this.Text, MessageBoxButtons.OK,
                         lstSelectedAccount.Count == 0 ? MessageBoxIcon.Stop : MessageBoxIcon.Exclamation);
                    }

                    // When every selection was rejected the dialog stays open; otherwise the valid
                    // ones go on to the limit check.
                    if (lstSelectedAccount.Count == 0)
                    {
                        return;
                    }
                }
            }

            int exceededAccountsMumber = 0;

            // =================================================Check exceeding maximum number of accounts============================================
            if (this.IsAlreadySelectedMaxAccounts(ref exceededAccountsMumber, lstSelectedAccount))
            {
                // abandon process if device already have maximum number of accounts
                if (MessageBox.Show(string.Format(LocalizeManager.GetLocalized("exceeded_max_accounts_number"),
                                                  exceededAccountsMumber), this.Text, MessageBoxButtons.OK,
                                    MessageBoxIcon.Exclamation) == DialogResult.OK)
                {
                    // The box offers only OK, so going over the limit always stops here and the
                    // dialog stays open.
                    return;
                }
            }

            //=============================Show "Add" confirmation dialog========================================//
            DialogResult dialogResult;
            // A single account gets a short Yes/No box; two or more get the
            // AddAccountsConfirmationDialog list.
            if (lstSelectedAccount.Count == 1)
            {
                // The display name and the IP address each fall back to the device id when the
                // property isn't a string.
                String deviceName = DeviceInfoMemoryDB.GetPropertyByColumnName(this._deviceId, "DISPLAY_NAME") as String ?? this._deviceId;
                deviceName += " (" + (DeviceInfoMemoryDB.GetPropertyByColumnName(this._deviceId, "IP_ADDRESS") as String ?? this._deviceId) + ")";

                String message = this._multiSetStyle
                    ? String.Format(LocalizeManager.GetLocalized("add_specific_account_to_the_list_confirmation"),
                        deviceName, lstSelectedAccount[0].AccountId, lstSelectedAccount[0].AccountName)
                    : String.Format(LocalizeManager.GetLocalized("add_specific_account_confirmation"),
                        deviceName, lstSelectedAccount[0].AccountId, lstSelectedAccount[0].AccountName);

                if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                {
                    dialogResult = MessageBox.Show(this, message, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else
                {
                    dialogResult = MessageBox.Show(this, message, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                }
            }
            else
            {
                AddAccountsConfirmationDialog addConfirmationDialog = new AddAccountsConfirmationDialog(this.DeviceId, lstSelectedAccount);
                dialogResult = addConfirmationDialog.ShowDialog(this);
            } // =======================================================

            if (dialogResult != DialogResult.Yes)
            {
                return;
            }

            // The list is replaced only after the user confirms, and setting DialogResult closes
            // the modal form.
            this._accountContentL = lstSelectedAccount;
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Tells whether an account should be sent: it must be checked and must differ from the
        /// state recorded when it was loaded. For example, an item loaded unchecked, then checked
        /// and unchecked again, has IsChanged true but matches its initial false, so it is left
        /// out.
        /// </summary>
        private bool SearchChanged(AccountContent obj)
        {
            bool retValue = false;
            if (obj != null)
            {
                retValue = obj.IsChanged && obj.IsChecked;
                // toggled from checked to unchecked

                if (this._initialStates.ContainsKey(obj.AccountId))
                {
                    retValue = this._initialStates[obj.AccountId] != obj.IsChecked;
                }
            }
            return retValue;
        }

        /// <summary>
        /// Rebuilds the whole list every time the form is shown. Updates are suspended with
        /// _isLoaded false while loading, then the controls are refreshed and the list is sorted by
        /// ACCOUNT_ID.
        /// </summary>
        private void AddAccountsShown(object sender, EventArgs e)
        {
            Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager.WindowManager.SetFormIcon(this);

            // this process may take some time
            Cursor.Current = Cursors.WaitCursor;

            this._initialStates.Clear();

            lVAddRemAccounts.BeginUpdate();  // prevent update form until all accounts have been added
            this._isLoaded = false;

            if (!this._multiSetStyle)
            {
                try
                {
                    DataTable existingAccounts =
                        AccountInfoMemoryDB.GetDeviceCounters(DeviceId);

                    // Rows come from accounts that don't yet belong to this device; for SF
                    // devices, accounts whose name, or subname when subnames are available,
                    // already exists on the device are skipped.
                    foreach (DataRow accountsOfCurrentDeviceRow in AccountInfoMemoryDB.GetAccountThatNotBelongToDevice(DeviceId).Rows)
                    {
                        if (this._isSf)
                        {
                            if (existingAccounts.Select("ACCOUNT_NAME='" +
                                Convert.ToString(accountsOfCurrentDeviceRow["ACCOUNT_NAME"])?.Replace("'", "''") + "'").Length > 0)
                            {
                                continue;
                            }
                            if (LocaleChecker.IsSubnameAvailable)
                            {
                                if (existingAccounts.Select("ACCOUNT_SUBNAME='" +
                                Convert.ToString(accountsOfCurrentDeviceRow["ACCOUNT_SUBNAME"])?.Replace("'", "''") + "'").Length > 0)
                                {
                                    continue;
                                }
                            }
                        }

                        this.ShowData(accountsOfCurrentDeviceRow, false);
                    }
                }
                catch (Exception ex)
                {
                    if (Logger.IsDebugEnabled)
                        Logger.Debug($"{nameof(AddAccounts)}.AddAccounts_Shown()", ex);
                }
            }
            else
            {
                // Trimmed ids and names already in the set; a candidate is skipped if its id, or
                // its name on SF, is already there.
                List<String> ids = new List<string>();
                List<String> names = new List<string>();
                foreach (DataRow row in this._accountsTable.Rows)
                {
                    ids.Add(row["ACCOUNT_ID"].ToString().Trim());
                    names.Add(row["ACCOUNT_NAME"].ToString().Trim());
                }

                {
                    List<DataRow> unusedRows = new List<DataRow>();
                    foreach (DataRow row in this._allAccounts.Rows)
                    {
                        String id = row["ACCOUNT_ID"].ToString().Trim();
                        String name = row["ACCOUNT_NAME"].ToString().Trim();

                        // As accepted ids are added to ids, later rows with the same id are also
                        // skipped.
                        if (!ids.Contains(id) && (!this._isSf || !names.Contains(name)))
                        {
                            try
                            {
                                // The value is not kept; ids that int.Parse rejects, such as
                                // non-numeric ones or ones outside the Int32 range, are skipped by
                                // the catch.
                                int.Parse(id);
                            }
                            catch
                            {
                                continue;
                            }

                            // Rows with a blank name are held back, one per id, and shown only if
                            // no named row with that id turns up. For example, (5,"") followed by
                            // (5,"Sales") shows only "Sales".
                            if (row["ACCOUNT_NAME"].ToString().Trim() == string.Empty)
                            {
                                bool isUnused = false;
                                foreach (DataRow unusedRow in unusedRows)
                                {
                                    if (unusedRow["ACCOUNT_ID"].ToString().Trim() == id)
                                    {
                                        isUnused = true;
                                        break;
                                    }
                                }
                                if (!isUnused)
                                {
                                    unusedRows.Add(row);
                                }
                            }
                            else
                            {
                                // Delete duplicated one.
                                ids.Add(id);
                                this.ShowData(row, false);
                                foreach (DataRow unusedRow in unusedRows)
                                {
                                    if (unusedRow["ACCOUNT_ID"].ToString().Trim() == id)
                                    {
                                        unusedRows.Remove(unusedRow);
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    // Blank-name rows that no named row replaced are added after all named rows.
                    foreach (DataRow unusedRow in unusedRows)
                    {
                        this.ShowData(unusedRow, false);
                    }
                }
            }

            this._isLoaded = true;
            lVAddRemAccounts.EndUpdate();   // add accounts will be reflected on form

            this.UpdateControls();

            // sorting by default
            int id_index = this.lVAddRemAccounts.Columns.IndexOfKey("ACCOUNT_ID");
            // Calls the column-click handler directly, so the default sort follows the same toggle
            // logic as a user click.
            ListViewAddRemAccountsColumnClick(this.lVAddRemAccounts, new ColumnClickEventArgs(id_index));

            // process completed
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Builds one list item and its AccountContent from a row, adds the content to
        /// AccountContentL and records its starting check state; rows with null are ignored.
        /// </summary>
        private void ShowData(DataRow row, bool isSameDevice)
        {
            if (row is null)
            {
                return;
            }

            string id = row["ACCOUNT_ID"].ToString().Trim();
            AccountContent accountContent = new AccountContent();
            ListViewItem rowOfData = new ListViewItem
            {
                Checked = accountContent.IsChecked = isSameDevice
            };

            // The assignment expressions fill AccountContent and give the sub-item text at the
            // same time; the subname is stored but not shown as a column.
            rowOfData.SubItems.AddRange(new[]
            {
                accountContent.AccountId = id,
                accountContent.AccountName = string.Format("{0}", row["ACCOUNT_NAME"])
            });
            accountContent.AccountSubName = string.Format("{0}", row["ACCOUNT_SUBNAME"]);

            rowOfData.Tag = accountContent;
            lVAddRemAccounts.Items.Add(rowOfData);

            AccountContentL.Add(accountContent);

            // The indexer overwrites, so a repeated id keeps the state of its last item.
            this._initialStates[id] = rowOfData.Checked;
        }

        private void ButtonCancelClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void TSbApplyFilterClick(object sender, EventArgs e)
        {
            // Clearing the text raises TextChanged, which runs ApplyFilter and restores every
            // item.
            this.tSTBSearch.Text = String.Empty;
        }

        /// <summary>
        /// Rebuilds the visible items from AccountContentL, keeping those whose id, name or subname
        /// contains the search text, ignoring case; check states come back from each
        /// AccountContent.
        /// </summary>
        private void ApplyFilter()
        {
            String filterText = String.Format("{0}", this.tSTBSearch.Text).ToLower();
            this.lVAddRemAccounts.Items.Clear();
            // Clear and re-add set Checked while _isLoaded is false, so restored check states are
            // not counted as user changes.
            this._isLoaded = false;
            foreach (AccountContent accountContent in this.AccountContentL)
            {
                accountContent.IsVisisble = accountContent.AccountId.ToLower().Contains(filterText) ||
                                            accountContent.AccountName.ToLower().Contains(filterText) ||
                                            accountContent.AccountSubName.ToLower().Contains(filterText);
                if (accountContent.IsVisisble == false)
                    continue;

                ListViewItem rowOfData = new ListViewItem();
                rowOfData.Checked = accountContent.IsChecked;
                rowOfData.SubItems.AddRange(new[]
                {
                    accountContent.AccountId,
                    accountContent.AccountName,
                });
                rowOfData.Tag = accountContent;
                this.lVAddRemAccounts.Items.Add(rowOfData);

            }
            this._isLoaded = true;

            this.UpdateControls();
        }

        private void TStbSearchKeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Filtering runs on every change of the text, with no separate apply step.
        /// </summary>
        private void TStbSearchTextChanged(object sender, EventArgs e)
        {
            this.tSBApplyFilter.Enabled = this.tSTBSearch.Text.Length > 0;
            this.ApplyFilter();
        }

        private void AddAccountsHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // The help topic title comes from GetNewTopicTitle or GetOldTopicTitle, depending on
            // IsHelpFileENorJA, and both are keyed by this form's type name.
            if (Fenvevo.Core.Workbench.WorkbenchForm.Instance.IsHelpFileENorJA)
            {
                Help.ShowHelp(new Form(), Core.Workbench.WorkbenchForm.Instance.HelpFilePath, HelpNavigator.Topic, Core.Workbench.HelpTopicTitles.GetNewTopicTitle(this.GetType().Name));
            }
            else
            {
                Help.ShowHelp(new Form(), Core.Workbench.WorkbenchForm.Instance.HelpFilePath, HelpNavigator.Topic, Core.Workbench.HelpTopicTitles.GetOldTopicTitle(this.GetType().Name));
            }
        }

        /// <summary>
        /// Keeps the check-box column at a fixed width by cancelling any resize and restoring its
        /// current width.
        /// </summary>
        private void ListViewAddRemAccountsColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            // disable enabled resizing for 'Checking' column
            if (e.ColumnIndex == 0)
            {
                e.Cancel = true;
                e.NewWidth = this.lVAddRemAccounts.Columns[e.ColumnIndex].Width;
            }
        }

        private void ListViewAddRemAccountsMouseClick(object sender, MouseEventArgs e)
        {
            ListViewItem item = this.lVAddRemAccounts.GetItemAt(e.X, e.Y);

            // Shift-click or Ctrl-click anywhere on an item's row toggles its check box.
            if (item != null && e.Button == MouseButtons.Left)         // Left mouse button for check box
            {
                // reverse checked for items
                if (Control.ModifierKeys == Keys.Shift || Control.ModifierKeys == Keys.Control)
                {
                    item.Checked = !item.Checked;
                }
            }
            // save pressed button for ItemCheck event handler
            this._mouseButtons = e.Button;
        }

        /// <summary>
        /// Only the ACCOUNT_ID and ACCOUNT_NAME columns sort. Clicking the same column again flips
        /// the order, and a new column starts Ascending; a new AccountItemComparer is then set as
        /// the sorter.
        /// </summary>
        private void ListViewAddRemAccountsColumnClick(object sender, ColumnClickEventArgs e)
        {
            var colHeader = this.lVAddRemAccounts.Columns[e.Column];

            if (colHeader.Name != "ACCOUNT_ID" && colHeader.Name != "ACCOUNT_NAME")
            {
                return;
            }

            if (colHeader.Name == this._previousColumnName)
            {
                this._order = this._order == SortOrder.Descending
                    ? SortOrder.Ascending
                    : SortOrder.Descending;
            }
            else
            {
                this._order = SortOrder.Ascending;
                this._previousColumnName = colHeader.Name;
            }

            ((ListView)sender).SetSortIcon(e.Column, this._order);

            this.lVAddRemAccounts.ListViewItemSorter =
                new AccountItemComparer(colHeader, this._order);
        }

        /// <summary>
        /// The first time the box is unchecked, the user is asked to confirm: OK turns refresh off,
        /// and Cancel keeps it on and checks the box again. Setting Checked raises this handler
        /// again, but WasNotifiedAboutRefresh is now true, so it only copies the value.
        /// </summary>
        private void CheckBoxbRefreshCheckedChanged(object sender, EventArgs e)
        {
            if (!AccountInfo.WasNotifiedAboutRefresh && !this.cbRefresh.Checked)
            {
                AccountInfo.WasNotifiedAboutRefresh = true;

                if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                {
                    AccountInfo.RefreshFromDevice =
                    MessageBox.Show(LocalizeManager.GetLocalized("device_refresh_counters_confirmation"), this.Text,
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1,
                        MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading) == DialogResult.OK
                        ? false
                        : true;
                }
                else
                {
                    AccountInfo.RefreshFromDevice =
                    MessageBox.Show(LocalizeManager.GetLocalized("device_refresh_counters_confirmation"), this.Text,
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK
                        ? false
                        : true;
                }

                this.cbRefresh.Checked = AccountInfo.RefreshFromDevice;
            }
            else
            {
                AccountInfo.RefreshFromDevice = this.cbRefresh.Checked;
            }
        }

        /// <summary>
        /// Check changes are allowed when the last MouseClick used the left button, or during bulk
        /// changes from SelectItems.
        /// </summary>
        private void ListViewAddRemAccountsItemCheck(object sender, ItemCheckEventArgs e)
        {
            // prevent checking item when item was clicked directly at checkbox
            if (this._mouseButtons != MouseButtons.Left && !this._isBeingModified)
            {
                // A check change is reverted when the last mouse click used a button other than
                // the left one, unless the items are being bulk-checked.
                e.NewValue = e.CurrentValue;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the header panel in row 0, the search toolbar and account list in row
        /// 1, and the buttons in row 2. It also connects the event handlers and sets OK and Cancel
        /// as the accept and cancel buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddAccounts));
            this.tLPAddRemoveDevices = new TableLayoutPanel();
            this.pnlAccountInfo = new Panel();
            this.tSAccountInfo = new ToolStrip();
            this.tSBApplyFilter = new ToolStripButton();
            this.tSTBSearch = new ToolStripTextBoxCtrlA();
            this.pnlHeader = new Panel();
            this.lblHeader = new Label();
            this.pnlControl = new Panel();
            this.cbRefresh = new CheckBox();
            this.lblCount = new Label();
            this.btCancel = new Button();
            this.btOK = new Button();
            this.btDeselectAll = new Button();
            this.btSelectAll = new Button();
            this.lVAddRemAccounts = new ScrollableListView(this.components);
            this.cHChecking = new ColumnHeader();
            this.ACCOUNT_ID = new ColumnHeader();
            this.ACCOUNT_NAME = new ColumnHeader();
            this.tLPAddRemoveDevices.SuspendLayout();
            this.pnlAccountInfo.SuspendLayout();
            this.tSAccountInfo.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            this.pnlControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // tLPAddRemoveDevices
            // 
            this.tLPAddRemoveDevices.BackColor = Color.Transparent;
            resources.ApplyResources(this.tLPAddRemoveDevices, "tLPAddRemoveDevices");
            this.tLPAddRemoveDevices.Controls.Add(this.pnlAccountInfo, 0, 1);
            this.tLPAddRemoveDevices.Controls.Add(this.pnlHeader, 0, 0);
            this.tLPAddRemoveDevices.Controls.Add(this.pnlControl, 0, 2);
            this.tLPAddRemoveDevices.Name = "tLPAddRemoveDevices";
            // 
            // pnlAccountInfo
            // 
            this.pnlAccountInfo.Controls.Add(this.lVAddRemAccounts);
            this.pnlAccountInfo.Controls.Add(this.tSAccountInfo);
            resources.ApplyResources(this.pnlAccountInfo, "pnlAccountInfo");
            this.pnlAccountInfo.Name = "pnlAccountInfo";
            // 
            // tSAccountInfo
            // 
            this.tSAccountInfo.Items.AddRange(new ToolStripItem[] { this.tSBApplyFilter, this.tSTBSearch });
            resources.ApplyResources(this.tSAccountInfo, "tSAccountInfo");
            this.tSAccountInfo.Name = "tSAccountInfo";
            // 
            // tSBApplyFilter
            // 
            this.tSBApplyFilter.Alignment = ToolStripItemAlignment.Right;
            this.tSBApplyFilter.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tSBApplyFilter.Image = Properties.Resources.quick_search_clear;
            resources.ApplyResources(this.tSBApplyFilter, "tSBApplyFilter");
            this.tSBApplyFilter.Name = "tSBApplyFilter";
            this.tSBApplyFilter.Click += new EventHandler(this.TSbApplyFilterClick);
            // 
            // tSTBSearch
            // 
            this.tSTBSearch.Alignment = ToolStripItemAlignment.Right;
            this.tSTBSearch.BorderStyle = BorderStyle.FixedSingle;
            this.tSTBSearch.Name = "tSTBSearch";
            resources.ApplyResources(this.tSTBSearch, "tSTBSearch");
            this.tSTBSearch.KeyPress += new KeyPressEventHandler(this.TStbSearchKeyPress);
            this.tSTBSearch.TextChanged += new EventHandler(this.TStbSearchTextChanged);
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.lblHeader);
            resources.ApplyResources(this.pnlHeader, "pnlHeader");
            this.pnlHeader.Name = "pnlHeader";
            // 
            // lblHeader
            // 
            resources.ApplyResources(this.lblHeader, "lblHeader");
            this.lblHeader.MaximumSize = new Size(450, 0);
            this.lblHeader.Name = "lblHeader";
            // 
            // pnlControl
            // 
            this.pnlControl.BackColor = Color.Transparent;
            this.pnlControl.Controls.Add(this.cbRefresh);
            this.pnlControl.Controls.Add(this.lblCount);
            this.pnlControl.Controls.Add(this.btCancel);
            this.pnlControl.Controls.Add(this.btOK);
            this.pnlControl.Controls.Add(this.btDeselectAll);
            this.pnlControl.Controls.Add(this.btSelectAll);
            resources.ApplyResources(this.pnlControl, "pnlControl");
            this.pnlControl.Name = "pnlControl";
            // 
            // cbRefresh
            // 
            resources.ApplyResources(this.cbRefresh, "cbRefresh");
            this.cbRefresh.Checked = true;
            this.cbRefresh.CheckState = CheckState.Checked;
            this.cbRefresh.Name = "cbRefresh";
            this.cbRefresh.UseVisualStyleBackColor = true;
            this.cbRefresh.CheckedChanged += new EventHandler(this.CheckBoxbRefreshCheckedChanged);
            // 
            // lblCount
            // 
            resources.ApplyResources(this.lblCount, "lblCount");
            this.lblCount.Name = "lblCount";
            // 
            // btCancel
            // 
            resources.ApplyResources(this.btCancel, "btCancel");
            this.btCancel.DialogResult = DialogResult.Cancel;
            this.btCancel.Name = "btCancel";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new EventHandler(this.ButtonCancelClick);
            // 
            // btOK
            // 
            resources.ApplyResources(this.btOK, "btOK");
            this.btOK.Name = "btOK";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new EventHandler(this.ButtonOkClick);
            // 
            // btDeselectAll
            // 
            resources.ApplyResources(this.btDeselectAll, "btDeselectAll");
            this.btDeselectAll.Name = "btDeselectAll";
            this.btDeselectAll.UseVisualStyleBackColor = true;
            this.btDeselectAll.Click += new EventHandler(this.ButtonDeselectAllClick);
            // 
            // btSelectAll
            // 
            resources.ApplyResources(this.btSelectAll, "btSelectAll");
            this.btSelectAll.Name = "btSelectAll";
            this.btSelectAll.UseVisualStyleBackColor = true;
            this.btSelectAll.Click += new EventHandler(this.ButtonSelectAllClick);
            // 
            // lVAddRemAccounts
            // 
            this.lVAddRemAccounts.Activation = ItemActivation.OneClick;
            this.lVAddRemAccounts.BorderStyle = BorderStyle.FixedSingle;
            this.lVAddRemAccounts.CheckBoxes = true;
            this.lVAddRemAccounts.Columns.AddRange(new ColumnHeader[] { this.cHChecking, this.ACCOUNT_ID, this.ACCOUNT_NAME });
            resources.ApplyResources(this.lVAddRemAccounts, "lVAddRemAccounts");
            this.lVAddRemAccounts.FullRowSelect = true;
            this.lVAddRemAccounts.GridLines = true;
            this.lVAddRemAccounts.HideSelection = false;
            this.lVAddRemAccounts.Name = "lVAddRemAccounts";
            this.lVAddRemAccounts.ShowGroups = false;
            this.lVAddRemAccounts.UseCompatibleStateImageBehavior = false;
            this.lVAddRemAccounts.View = View.Details;
            this.lVAddRemAccounts.ColumnClick += new ColumnClickEventHandler(this.ListViewAddRemAccountsColumnClick);
            this.lVAddRemAccounts.ColumnWidthChanging += new ColumnWidthChangingEventHandler(this.ListViewAddRemAccountsColumnWidthChanging);
            this.lVAddRemAccounts.MouseClick += new MouseEventHandler(this.ListViewAddRemAccountsMouseClick);
            this.lVAddRemAccounts.ItemCheck += new ItemCheckEventHandler(this.ListViewAddRemAccountsItemCheck);
            // 
            // cHChecking
            // 
            resources.ApplyResources(this.cHChecking, "cHChecking");
            // 
            // ACCOUNT_ID
            // 
            this.ACCOUNT_ID.Name = "ACCOUNT_ID";
            resources.ApplyResources(this.ACCOUNT_ID, "ACCOUNT_ID");
            // 
            // ACCOUNT_NAME
            // 
            this.ACCOUNT_NAME.Name = "ACCOUNT_NAME";
            resources.ApplyResources(this.ACCOUNT_NAME, "ACCOUNT_NAME");
            // 
            // AddAccounts
            // 
            this.AcceptButton = this.btOK;
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.CancelButton = this.btCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tLPAddRemoveDevices);
            this.Name = "AddAccounts";
            this.SizeGripStyle = SizeGripStyle.Show;
            this.Shown += new EventHandler(this.AddAccountsShown);
            this.HelpRequested += new HelpEventHandler(this.AddAccountsHelpRequested);
            this.tLPAddRemoveDevices.ResumeLayout(false);
            this.pnlAccountInfo.ResumeLayout(false);
            this.pnlAccountInfo.PerformLayout();
            this.tSAccountInfo.ResumeLayout(false);
            this.tSAccountInfo.PerformLayout();
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.pnlControl.ResumeLayout(false);
            this.pnlControl.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
