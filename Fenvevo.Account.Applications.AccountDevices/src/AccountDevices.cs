/*
 * Shows, for one account, the devices assigned to it in a grid, with their counters and a computed
 * Total row, and runs the account's device actions: add, remove, reset counters and export. Global
 * data events and filter changes both lead to UpdateDisplay, which reads the account's rows from
 * AccountInfoMemoryDB, filters them with searchCriteria, copies them into CurrentTable, appends a
 * SORT_TOTAL_ROW column and a Total row, rebinds, re-sorts and refreshes the buttons. Sorting
 * always puts SORT_TOTAL_ROW first, so the Total row stays on top, and the selection code keeps
 * that row unselected. Device ids are read back from the grid through the binding source, skipping
 * the Total row, and the id lists go to UIController or Export. Handlers registered in the
 * constructor are removed in FormClosed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using log4net;

using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Applications.CommonDeviceProperties;

using Fenvevo.Account.Applications.AccountInfo.AddRemove;
using Fenvevo.Account.Controllers.AccountController;
using Fenvevo.Account.Services.AccountInfoPolling;
using Fenvevo.Account.Data.AccountInfoData;
using Fenvevo.Account.Applications.AccountInfoExport;
using Fenvevo.Account.Applications.AccountDevices.Resources;
using Fenvevo.Core.Workbench;
using Fenvevo.Core.Services.Messaging;

namespace Fenvevo.Account.Applications.AccountDevices.Gui
{
	/// <summary>
	/// Description of AccountDevices.
	/// </summary>
	public partial class AccountDevices : Form
	{
		#region variables
		/// <summary>
		/// Format for FAX_TRANSMISSION_TIME cells: whole hours padded to at least three digits,
		/// then two-digit minutes and seconds.
		/// </summary>
		private static string FAXTRANSMISSIONTIME_column_value_format_string = "{0:D3}h{1:D2}m{2:D2}s";
		/// <summary>
		/// Account shown by this form; UpdateDisplay does nothing while it is null or empty.
		/// </summary>
		private string accountId;
        /// <summary>
        /// Form-level controller; the add and remove actions give it a device list and run an
        /// operation on it.
        /// </summary>
        private UIController uIcontroller;
        private IAccountController controller;
		/// <summary>
		/// DataView row filter built by GenerateQuickSearchCriteria; an empty value lets every row
		/// of the account through.
		/// </summary>
		private string searchCriteria;
        /// <summary>
        /// Filtered copy of the account's rows plus the added sort column and Total row; it is the
        /// binding source's data and the table that GetCompleteDataRow searches.
        /// </summary>
        DataTable currentTable;
        /// <summary>
        /// Grid column name that Sort orders by; set by the constructor and by header clicks.
        /// </summary>
        string sSortColumn;
		/// <summary>
		/// Starts false, so until a header is clicked, Sort orders DISPLAY_NAME descending.
		/// </summary>
		bool bAscending = false;

		const string displayNameCol = "DisplayName";
		const string iPAddrCol = "IPAddress";
		const string hostNameCol = "HostName";
		const string modelNameCol = "ModelName";
		/// <summary>
		/// Holds the last clicked header name; its start value matches no column name, so the first
		/// header click always sorts ascending.
		/// </summary>
		string sPrevColumn = " ";
		ILog logger = log4net.LogManager.GetLogger("fenvevo.log");
		/// <summary>
		/// Status images indexed by the integer value of AccountInfo.StatusGroup; the static
		/// constructor fills it once, and the order there fixes which image each group gets.
		/// </summary>
		private static List<Image> imglstStatusImages = new List<Image>();


		#endregion
		/// <summary>
		/// True until ResetListViewColumn first runs; header localization and the initial
		/// DISPLAY_NAME glyph are done only on that first pass.
		/// </summary>
		bool firstReset = true;
		#region properties

		/// <summary>
		/// Get selected devices count
		/// </summary>
		internal int SelectedDevicesCount
		{
			// Counts grid rows, not device ids, so it does not skip the Total row itself;
			// SelectionChanged is what keeps that row out of the selection.
			get { return this.dataGridViewDevices.SelectedRows.Count; }
		}

        internal int DevicesCount
        {
            // Subtracts one for the Total row that UpdateDisplay appends whenever the account has
            // rows.
            get { return accountDevicesBindingSource.Count - 1; }
        }

		/// <summary>
		/// Gets or set UI Controller context.
		/// </summary>
		public UIController UIController
		{
			get { return uIcontroller; }
			set { uIcontroller = value; }
		}

		/// <summary>
		/// Gets or set account ID context.
		/// </summary>
		public string AccountId
		{
            get { return accountId; }
            set { accountId = value; }
        }

        /// <summary>
        /// Gets/Sets account controller.
        /// </summary>
        public IAccountController Controller
        {
            get { return controller; }
            set { controller = value; }
        }

		static AccountDevices()
		{
			// The order of these adds must match the StatusGroup values that CellFormatting casts
			// to an index; it follows the same order as the image keys in the designer's
			// imageList.
			imglstStatusImages.Add( Fenvevo.Account.Applications.AccountDevices.Resources.ImageResource.device_status_ready );
			imglstStatusImages.Add( Fenvevo.Account.Applications.AccountDevices.Resources.ImageResource.device_status_warning );
			imglstStatusImages.Add( Fenvevo.Account.Applications.AccountDevices.Resources.ImageResource.device_status_error );
			imglstStatusImages.Add( Fenvevo.Account.Applications.AccountDevices.Resources.ImageResource.device_status_disconnected );
			imglstStatusImages.Add( Fenvevo.Account.Applications.AccountDevices.Resources.ImageResource.device_status_busy );
			imglstStatusImages.Add( Fenvevo.Account.Applications.AccountDevices.Resources.ImageResource.device_status_unmanaged );
		}

		#endregion

		#region --- Constructor ---
		/// <summary>
		/// Create a new instance of the AccountDevices class
		/// </summary>
		public AccountDevices( UIController controller, string accountId )
			{
				// Builds the designer controls first; every later step here uses them.
				InitializeComponent();
				// Mono's grid builds its columns again when its window is made; made before it binds,
				// the inserted status icon column keeps its place.
				IntPtr gridHandle = dataGridViewDevices.Handle;

				Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager.WindowManager.SetFormIcon(this);

				Cursor.Current = Cursors.WaitCursor;
				// The designer turns this off; switching it on lets the grid make one column for
				// each CurrentTable column, which ResetListViewColumn then hides, renames and
				// extends with the status icon column.
				this.dataGridViewDevices.AutoGenerateColumns = true;
				// The null check runs only after InitializeComponent and the window handle, so a
				// null controller still throws but leaves a half-built form.
				if (controller == null)
				    {
						throw new ArgumentNullException("AccountDevices.AccountDevices: UIController can't be null");
					}

				// Insertion order must match the QuickSearchFilter values compared in
				// GenerateQuickSearchCriteria, because that method switches on SelectedIndex.
				tSCBFilter.Items.Insert(0, LocalizeManager.GetLocalized("devices_filter_all_fields"));
				tSCBFilter.Items.Insert(1, LocalizeManager.GetLocalized("devices_filter_display_Name"));
				tSCBFilter.Items.Insert(2, LocalizeManager.GetLocalized("devices_filter_ip_address"));
				tSCBFilter.Items.Insert(3, LocalizeManager.GetLocalized("devices_filter_host_name"));
				tSCBFilter.Items.Insert(4, LocalizeManager.GetLocalized("devices_filter_model_name"));

				this.AccountId = accountId;
				this.UIController = controller;

				// Default sort column before any header click; Sort turns it into a sort
				// expression once data is bound.
				SortColumn = "DISPLAY_NAME";
				// Unbinding here makes RefreshDetailView do its one-time bind and column setup on
				// the first UpdateDisplay.
				dataGridViewDevices.DataSource = null;
				// The clear-filter button is usable only while the filter box holds text; the
				// filter handlers keep it in step after this.
				tSBApplyFilter.Enabled = ((tSTBFilterValue.Text).Length > 0);
				// Moving from no selection to index 0 raises SelectedIndexChanged, which runs
				// ApplyFilter and so the first UpdateDisplay; AccountId and UIController must
				// already be set at this point.
				tSCBFilter.SelectedIndex = 0;
				
				// The handler has an empty body, so a cancel on the progress control does nothing
				// in this form.
				this.progress.Canceled += new EventHandler(progress_Canceled);

				// F1 help requests go to the same handler as the toolbar help button.
				this.HelpRequested += new HelpEventHandler(tSBHelp_Click);

				// EVENTS               
                IEventManager manager = EventManagerFactory.GetEventManager();
                // Every listed event goes to one handler; FormClosed removes the same six pairs,
                // so the two lists must stay in step.
                manager.AddHandler("EVENT_ACCOUNTING_DATA_ALL_OPERATIONS", new GlobalEventHandler(OnAccountDevicesDataChagned));
                manager.AddHandler("EVENT_DEVICE_INFO_DATA_UPDATE_DEVICE", new GlobalEventHandler(OnAccountDevicesDataChagned));
                manager.AddHandler("EVENT_DEVICE_MANAGE", new GlobalEventHandler(OnAccountDevicesDataChagned));
                manager.AddHandler("EVENT_ACCOUNTING_SETTINGS_DATA_NEW_ACCOUNT", new GlobalEventHandler(OnAccountDevicesDataChagned));
                manager.AddHandler("EVENT_ACCOUNTING_SETTINGS_DATA_DELETE_ACCOUNT", new GlobalEventHandler(OnAccountDevicesDataChagned));
                manager.AddHandler("EVENT_ACCOUNTING_SETTINGS_DATA_UPDATE_ACCOUNT", new GlobalEventHandler(OnAccountDevicesDataChagned));

				// Refreshes the enabled state of the export items each time the drop-down button
				// is clicked.
				this.tSDDBExport.Click += new EventHandler(tSDDBExport_Click);
				
				Cursor.Current = Cursors.Default;
			}
		#endregion

		#region --- Events handlers ---

        /// <summary>
        /// Handler for data changed event.
        /// </summary>
        private void OnAccountDevicesDataChagned(object sender, GlobalEventArgs e)
        {
			// Any failure, including Invoke on a form whose handle is gone, is only logged at
			// debug level, so a lost update leaves the grid as it was.
			try
			{
                if (logger.IsDebugEnabled)
                {
                    logger.Debug("AccountDevices.OnAccountDevicesDataChagned() " + e.EventType);
                }

				// Guards against late events reaching a form that is already closed and disposed.
				if (!this.IsDisposed)
				{
					// Device updates are filtered here so that changes to devices outside this
					// account, or to columns this grid does not use, cause no full rebuild.
					if (e.EventType == "EVENT_DEVICE_INFO_DATA_UPDATE_DEVICE")
					{
						Hashtable tblNewValues = (Hashtable)e.GetProperties();
						// The new values arrive as an ObjectEntry under this key; a missing key
						// gives null and the event is ignored.
						ObjectEntry doeNewValues = tblNewValues.ContainsKey("DeviceInfoDataNewValue") ? tblNewValues["DeviceInfoDataNewValue"] as ObjectEntry : null;

						// GetCompleteDataRow looks only in CurrentTable, so a device hidden by the
						// quick-search filter is treated as outside the account too.
						if (doeNewValues == null || GetCompleteDataRow(doeNewValues.ID) == null)
						{
							// Not a device in current account
							return;
						}
						else if (doeNewValues.Properties == null ||
								(!doeNewValues.Properties.Contains(DeviceInfoDBConstant.GetPropertyName("SCANNED_PAGE_TOTAL")) &&
								!doeNewValues.Properties.Contains(DeviceInfoDBConstant.GetPropertyName("PRINTED_PAGE_TOTAL")) &&
								!doeNewValues.Properties.Contains(DeviceInfoDBConstant.GetPropertyName("COLOR_MONO")) &&
								!doeNewValues.Properties.Contains(DeviceInfoDBConstant.GetPropertyName("DEVICE_STATUS")) &&
								!doeNewValues.Properties.Contains(DeviceInfoDBConstant.GetPropertyName("DISPLAY_NAME")) &&
								!doeNewValues.Properties.Contains(DeviceInfoDBConstant.GetPropertyName("IP_ADDRESS")) &&
								!doeNewValues.Properties.Contains(DeviceInfoDBConstant.GetPropertyName("IP_ADDRESS_FOR_SORTING")) &&
								!doeNewValues.Properties.Contains(DeviceInfoDBConstant.GetPropertyName("HOST_NAME")) &&
								!doeNewValues.Properties.Contains(DeviceInfoDBConstant.GetPropertyName("MODEL_NAME")) &&
								!doeNewValues.Properties.Contains(DeviceInfoDBConstant.GetPropertyName("BASE_MODEL_NAME"))))
							{
							// None of the listed counter, status or naming properties changed, so
							// the grid would look the same.
							logger.InfoFormat("AccountInfo.OnAccountInfoDataChagned(): Skipping updating device {0}.", doeNewValues.ID);
							return;
						}
					}    
					// Events may arrive on another thread; Invoke runs the rebuild on the UI
					// thread and blocks the caller until it ends.
					Invoke(new GlobalEventHandler(UpdateDisplay), new object[] { sender, e });
				}
			}
			catch (Exception ex)
			{
				// Failures are only logged, at debug level, and the grid keeps its old contents.
				logger.Debug("AccountInfo.OnAccountInfoDataChagned()", ex);
			}
		}

		/// <summary>
		/// Handle custom events
		/// </summary>
		private void UpdateDisplay(object sender, GlobalEventArgs e)
		{
            UpdateDisplay();
        }

		private void UpdateDisplay()
		{
			// Without an account there is nothing to query, and the previous contents stay bound.
			if (string.IsNullOrEmpty(AccountId))
			{
			    return;
			}            
            lblAccountID.Text = string.Format("{0}", AccountId);

            // Rows of the account from the in-memory accounting store; the DataView below filters
            // them with searchCriteria and only current rows pass.
            DataTable accInfoData = AccountInfoMemoryDB.GetDataByAccountID(AccountId);
            DataView filteredData = new DataView(accInfoData, searchCriteria, null, DataViewRowState.CurrentRows);

            // ToTable makes a separate table, so the sort column, the Total row and the SCAN_FAX
            // blanking below never touch the store's table.
            CurrentTable = filteredData.ToTable( accInfoData.TableName );

            // The sort column must exist before AddingTotalRow, which sets it to 1 for the Total
            // row.
            AddingSortingColumn( CurrentTable );
            // An empty result gets no Total row, so the grid shows no rows at all.
            if( CurrentTable.Rows.Count > 0 )
            {
                AddingTotalRow( CurrentTable );
            }
            // Rebinding can take focus away from the filter box while the user types; focus is
            // noted here and given back after the bind.
            bool focused = tSTBFilterValue.Focused;
			accountDevicesBindingSource.DataSource = CurrentTable;
            if (focused && !tSTBFilterValue.Focused)
            {
                tSTBFilterValue.Focus();
            }

			// The new data source has no sort yet, so the current column and direction are applied
			// again.
			Sort();

            // Binds the grid on the first call only; later calls only keep it docked and visible.
            RefreshDetailView();

            // Button states and the device counts depend on the rows just bound.
            UpdateControls();
        }

        /// <summary>
        /// Appends Sorting column.
        /// </summary>
        /// <param name="table">account contents</param>
        private void AddingSortingColumn(DataTable table)
        {
            // A null table is left alone and no column is added.
            if( table == null )
           {
                return;
            }

            // Existing rows receive the default 0 and the Total row gets 1, so sorting this column
            // descending always puts the Total row first.
            DataColumn dataColumn = new DataColumn( "SORT_TOTAL_ROW" );

            dataColumn.DataType = typeof( System.Int32 );
            dataColumn.AllowDBNull = true;
            dataColumn.ColumnName = "SORT_TOTAL_ROW";
            dataColumn.DefaultValue = 0;
            table.Columns.Add( dataColumn );
        }

        /// <summary>
        /// Appends "Total" row.
        /// </summary>
        /// <param name="table">account contents</param>
        private void AddingTotalRow(DataTable table)
        {
            // A null table is left alone and no row is added.
            if( table == null )
            {
                return;
            }

            // The new row is added only at the end, so the Compute calls below never count it.
            DataRow totalRow = table.NewRow();
            string compute = null;

            DataColumn dataColumn = null;
            for( int i = 0; i < table.Columns.Count; i++ )
            {
                dataColumn = table.Columns[i];

               // Marks this row for Sort so it stays on top; the value matters only against the 0
               // of device rows.
               if( dataColumn.ColumnName == "SORT_TOTAL_ROW" )
                {
                    totalRow[dataColumn.ColumnName] = 1;
                    continue;
                }
                else if( !dataColumn.AllowDBNull )
                {
                    // A value is given to every column that does not allow nulls so that Rows.Add
                    // does not reject the row.
                    totalRow[dataColumn.ColumnName] = string.Empty;
                }

                // This text is also how CellFormatting, the selection code and the id lists
                // recognise the Total row.
                if( dataColumn.ColumnName == "DISPLAY_NAME" )
                {
                    totalRow[dataColumn.ColumnName] = "Total";
                }
                // sum for decimal values only
                else if( dataColumn.DataType.Equals(typeof(System.Decimal)) )
                {
					// A device whose SUPPORT_FAX property is missing or "no" has its SCAN_FAX cell
					// set to DBNull in the copied table, so the cell shows blank and Sum leaves it
					// out.
					if (dataColumn.ColumnName == "SCAN_FAX")
					{
						object propValue = null;
						foreach (DataRow r in table.Rows)
						{
							propValue = DeviceInfoMemoryDB.GetPropertyByColumnName(Convert.ToString(r["DEVICE_ID"]), "SUPPORT_FAX");
							if (propValue == null || propValue.ToString().ToLower().Equals("no"))
							{
								r[dataColumn] = System.Convert.DBNull;
							}
						}
					}
                    // sum operation
					if (dataColumn.ColumnName == "ACCOUNT_STATUS_INT")
					{
						// The status column takes the highest value over the devices instead of a
						// sum.
						compute = string.Format("Max({0})", dataColumn.ColumnName);
					}
					else
					{
						compute = string.Format("Sum({0})", dataColumn.ColumnName);
					}
                    // Aggregates over every row, because the filter argument is empty. Example:
                    // values 10, 5 and null sum to 15, since null cells are skipped; a column that
                    // is null in every row gives DBNull.
                    totalRow[dataColumn.ColumnName] = table.Compute(compute, string.Empty);                   
                                            
                }
            }

            // Appended last so that it is left out of every aggregate above.
            table.Rows.Add( totalRow );
        }




		/// <summary>
		/// Set GridView Footers and Attributes
		/// </summary>
		private void ResetListViewColumn()
		{
			// Runs once, from RefreshDetailView, right after the grid is first bound and has made
			// its columns.
			Cursor.Current = Cursors.WaitCursor;

			dataGridViewDevices.SuspendLayout();
			if (this.dataGridViewDevices.Columns.Count > 0)
			{
				// The first generated column is frozen, hidden and not sortable; CellFormatting
				// also skips index 0.
				dataGridViewDevices.Columns[0].Frozen = true;
				dataGridViewDevices.Columns[0].Visible = false;
				dataGridViewDevices.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
			}
			// The icon column is added once, and only if the status data column exists to bind it
			// to.
			if (!dataGridViewDevices.Columns.Contains("DEVICE_STATUS_ICON") && dataGridViewDevices.Columns.Contains("DEVICE_STATUS"))
			{
				DataGridViewImageColumn imgc = new DataGridViewImageColumn();
				// The icon column reads DEVICE_STATUS directly; CellFormatting turns that status
				// value into an image from imglstStatusImages.
				imgc.DisplayIndex = 1;
				imgc.Name = "DEVICE_STATUS_ICON";
				imgc.HeaderText = "";
				imgc.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
				imgc.Frozen = true;
				imgc.SortMode = DataGridViewColumnSortMode.NotSortable;
				imgc.DataPropertyName = "DEVICE_STATUS";
				imgc.ReadOnly=true;
				imgc.Resizable = DataGridViewTriState.False;
				imgc.Width=24;
				imgc.DefaultCellStyle.Padding = new Padding(10,0,0,0);
				imgc.DefaultCellStyle.Alignment=DataGridViewContentAlignment.MiddleCenter;
				if (dataGridViewDevices.Columns.Count > 0)
				{
					// Inserted right after the hidden first column, so it sits at the left of the
					// visible columns.
					dataGridViewDevices.Columns.Insert(1, imgc);
				}
			}

			// Starts at 1 because the hidden first column is already set up.
			for (int i = 1; i < dataGridViewDevices.Columns.Count; i++)
			{
				DataGridViewColumn dc = dataGridViewDevices.Columns[i];
				if (!dc.Name.Equals("DEVICE_STATUS_ICON"))
				{
					if (firstReset)
					{
						// Headers start as the data column names; the lowercased name, lowercased
						// with a fixed en-US culture so the current culture cannot change it, is
						// the key for the localized text, and the name stays if nothing is found.
						string localized = Fenvevo.Account.Applications.AccountInfo.AccountInfo.Instance.CommonResources.GetString(dc.HeaderText.ToLower(new System.Globalization.CultureInfo("en-US", false)));
						if (!string.IsNullOrEmpty(localized))
						{
							dc.HeaderText = localized;
						}
					}
					// Programmatic sort mode leaves all ordering to Sort, which keeps the Total
					// row first.
					dc.MinimumWidth = 100;
					dc.SortMode = DataGridViewColumnSortMode.Programmatic;
					string sColumnName = dc.Name;
					// Key, helper, raw status and breakdown columns stay in the data for lookups
					// and formatting but are hidden from the user.
					if (sColumnName.Equals("DEVICE_ID") || sColumnName.Equals("MANAGE") || sColumnName.Equals("DEVICE_STATUS") ||
					    sColumnName.Equals("IP_ADDRESS") ||
						sColumnName.Equals("BASE_MODEL_NAME") ||
						sColumnName.Equals("DUPLEX_1_SIDED") ||
						sColumnName.Equals("DUPLEX_2_SIDED") ||
						sColumnName.Equals("COMBINE_NONE") ||
						sColumnName.Equals("COMBINE_2_IN_1") ||
						sColumnName.Equals("COMBINE_4_IN_1") ||
						sColumnName.Equals("PS_1") ||
						sColumnName.Equals("PS_2") ||
						sColumnName.Equals("PS_3") ||
						sColumnName.Equals("PS_4") ||
						sColumnName.Equals("PS_5") ||
						sColumnName.Equals("PS_OTHER") ||
					    sColumnName.Equals("SORT_TOTAL_ROW"))
					{
						dc.Visible = false;
						dc.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
						dc.Resizable = DataGridViewTriState.False;
					}
				}
			}
			// Gives the default sort column its glyph on the first setup; Sort later sets the
			// glyph to match bAscending.
			if (firstReset && dataGridViewDevices.Columns.Contains("DISPLAY_NAME"))
				dataGridViewDevices.Columns["DISPLAY_NAME"].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
			// From here on, rebinding the same grid keeps its columns, so this setup is never
			// repeated.
			firstReset = false;
			dataGridViewDevices.ResumeLayout(false);
			Cursor.Current = Cursors.Default;
		}
		#endregion

		#region --- Events ---


		/// <summary>
		/// Operation was canceled on progress control.
		/// </summary>
		private void progress_Canceled(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Help button clicked event handler
		/// </summary>
		private void tSBHelp_Click(object sender, EventArgs e)
		{
			// Shared by the toolbar button and F1 through HelpRequested.
			Help();
		}

		#endregion

		#region --- Publics ---

        internal void Sort()
        {
            try
            {
                // Without a sort column the binding source keeps its current order.
                if (!string.IsNullOrEmpty(sSortColumn))
                {
                    // Any text after the last space is cut off, keeping only the column name;
                    // names without a space are kept as they are.
                    int idx = sSortColumn.LastIndexOf(' ');
                    if (idx > 0)
                    {
                        sSortColumn = sSortColumn.Substring(0, idx);
                    }

                    // A missing grid column yields null here, so only the glyph step is skipped
                    // and the data sort is still set.
                    DataGridViewColumn sortColumn = dataGridViewDevices.Columns[sSortColumn];
                    if (bAscending)
                    {
                        // Example: ascending on HOST_NAME gives "SORT_TOTAL_ROW DESC, HOST_NAME
                        // ASC", so the Total row (1) comes before all devices (0).
                        accountDevicesBindingSource.Sort = "SORT_TOTAL_ROW DESC, " + sSortColumn + " ASC";

                        if (sortColumn != null)
                        {
                            sortColumn.HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                        }
                    }
                    else
                    {
                        // Same expression, descending, with the Total row still first because the
                        // SORT_TOTAL_ROW term leads the expression.
                        accountDevicesBindingSource.Sort = "SORT_TOTAL_ROW DESC, " + sSortColumn + " DESC";

                        if (sortColumn != null)
                        {
                            sortColumn.HeaderCell.SortGlyphDirection = SortOrder.Descending;
                        }
                    }
                }

            }
            catch (Exception e)
            {
                // A sort column missing from CurrentTable makes the binding source throw; it is
                // logged and the previous order stays.
                if (logger.IsDebugEnabled)
                {
                    logger.Debug("AccountDevices.Sort(" + sSortColumn + "," + bAscending.ToString() + ")", e);
                }
            }
		}

		/// <summary>
		/// Format cells
		/// </summary>
		private void dataGridViewDevices_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			try
			{
				// Runs for every painted cell, so every lookup here runs again on each repaint.
				string sColumnId = dataGridViewDevices.Columns[e.ColumnIndex].Name;
				// The hidden first column is left unformatted.
				if (e.ColumnIndex > 0)
				{
					// The device id is used for fax-time, IP and status lookups further down.
					string sDeviceId = dataGridViewDevices.Rows[e.RowIndex].Cells["DEVICE_ID"].Value.ToString();

					// for "Total" row
					if (dataGridViewDevices.Rows[e.RowIndex].Cells["DISPLAY_NAME"].Value.ToString() == "Total")
					{
						// The Total row is detected by its DISPLAY_NAME text and gets its own
						// background color in every cell.
						e.CellStyle.BackColor = AccountInfo.AccountInfo.TotalRowBackColor;
					}

					// Only the inserted icon column is turned into images; all other columns get
					// text.
					if ((dataGridViewDevices.Columns[e.ColumnIndex]) is DataGridViewImageColumn && sColumnId.Equals("DEVICE_STATUS_ICON"))
					{
						// A missing status shows an empty cell and is logged as an error.
						if (e.Value is DBNull)
						{
							// Both the null display value and the value itself are cleared so the
							// cell draws nothing.
							e.CellStyle.NullValue=null;
							// Mono converts a DBNull cell value to the column's type instead of showing NullValue.
							e.Value = null;
							logger.Error("AccountDevices dataGridViewDevices_CellFormatting() " +
										"DeviceInfoDBConstant.DEV_STATUS is null in dataset");
						}
						else
						{
							try
							{
								bool bManage = AccountInfoMemoryDB.IsDeviceManaged(sDeviceId);
								// The status text maps to a group whose integer value is the index
								// into imglstStatusImages.
								AccountInfo.StatusGroup statusGroup = AccountInfo.AccountInfo.GetStatusGroup(e.Value.ToString());
								// A group value beyond the list's range throws and falls to the
								// catch below.
								e.Value = imglstStatusImages[(int)statusGroup];
							}
							catch (Exception ex)
							{
								// Any failure to map the status shows the first image and logs the
								// error.
								e.Value = imglstStatusImages[0];
								logger.Error("AccountDevices dataGridViewDevices_CellFormatting()", ex);
							}
						}
		
					}
					else
					{
						// Null counters and names show as empty text.
						if (e.Value is DBNull)
						{
							e.Value = string.Empty;
						}
						else
						{
							// Only a non-empty formatted string replaces the value; otherwise the
							// raw value is shown.
							string s = GetFormatedDataString(sColumnId, sDeviceId, e.Value.ToString());
							if (s != null && s.Length > 0)
							{
								e.Value = s;
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				if (logger.IsDebugEnabled)
				{
					logger.Debug("AccountDevices dataGridViewDevices_CellFormatting()", ex);
				}
			}
		}

		internal string GetFormatedDataString(string sColumnId, string sDeviceId, string sValue)
		{
			#region precodition
			// Precondition: none
			#endregion
			
			try
			{
				// Empty input stays empty, whatever the column.
				if (string.IsNullOrEmpty(sValue))
				{
					return string.Empty;
				}

				// The sortable IP column shows the row's plain IP_ADDRESS text, found again by
				// device id.
				if (sColumnId.Equals("IP_ADDRESS_FOR_SORTING"))
				{
					// Returns null when the device is not in CurrentTable; the caller then keeps
					// the raw value.
					return GetPropertyById(sDeviceId, "IP_ADDRESS");
				}                
                else if (sColumnId.Equals("FAX_TRANSMISSION_TIME"))
                {
                    long lSeconds;
                    String FAX_TRANSMISSION_TIME_txt;

                    // Numeric values are seconds. Example: 3725 gives TotalHours 1.03, so 1, then
                    // 2 minutes and 5 seconds, giving "001h02m05s"; 90000 gives "025h00m00s",
                    // since hours are not wrapped at 24.
                    if (long.TryParse(sValue, out lSeconds))
                    {
                        TimeSpan t = TimeSpan.FromSeconds(lSeconds);
						return string.Format(AccountDevices.FAXTRANSMISSIONTIME_column_value_format_string, (int)t.TotalHours, t.Minutes, t.Seconds);
                    }
                    else
                    {
						// A non-numeric value is looked up as a resource key, lowercased with
						// spaces made underscores; if nothing is found the code falls through and
						// returns the raw value.
						FAX_TRANSMISSION_TIME_txt = Fenvevo.Account.Applications.AccountInfo.AccountInfo.Instance.CommonResources.GetString(sValue.ToLower().Replace(' ', '_'));
                        if (FAX_TRANSMISSION_TIME_txt != null && FAX_TRANSMISSION_TIME_txt.Length > 0)
                        {
                            return FAX_TRANSMISSION_TIME_txt;
                        }
                    }
                }
                else if( sColumnId.Equals("DISPLAY_NAME") && sValue == "Total" )
                {
                    // Only the display text of the Total row is localized; the cell value stays
                    // "Total" for the checks elsewhere.
                    return LocalizeManager.GetLocalized(sValue);
                }

			}
			catch (Exception e)
			{
				logger.Debug("AccountDevices.GetFormatedDataString sColumnId = " + sColumnId + "sValue" + sValue);
				logger.Debug("AccountDevices.GetFormatedDataString Exception catch", e);
			}
			
			// Reached for every column without special handling and after any caught exception.
			return sValue;
		}

		/// <summary>
		/// Gets the row of the current table for the given device id.
		/// </summary>
		/// <param name="sID">device id</param>
		internal DataRow GetCompleteDataRow(string sID)
		{
			#region precodition
			// Precondition: none
			#endregion
			
			try
			{
				// Before the first UpdateDisplay there is no table, so every lookup returns null.
				if (CurrentTable != null)
				{
					// Single quotes are doubled so an id holding a quote cannot break the filter
					// expression; a null id searches for an empty id.
					string selectstring = "DEVICE_ID='" + (sID ?? string.Empty).Replace("'", "''") + "'";
					// Searches the filtered copy, so devices hidden by the quick search are not
					// found.
					DataRow[] r = CurrentTable.Select(selectstring);
					if (r.Length < 1 || r[0] == null)
					{
						return null;
					}
					return r[0];
				}
			}
			catch (Exception e)
			{
				if (logger.IsDebugEnabled)
				{
					logger.Debug("AccountDevices.GetDeviceCompleteDataRow(" + sID + ")", e);
				}
			}
			
			// Null means no table, no match, or a failed Select.
			return null;
		}

		internal string GetPropertyById(string sID, string sPropName)
		{
			#region precodition
			// Precondition: none
			#endregion
			
			try
			{
				// Looks the device up in this form's CurrentTable by its id.
				var row = GetCompleteDataRow(sID);
				if (row == null)
				{
					return null;
				}

				// DBNull gives an empty string here, not null; a column name missing from the
				// table throws and ends in the catch, which returns null.
				string result = row[sPropName].ToString();
				if (result == null)
				{
					result = null;
				}
				return result;
			}
			catch (Exception e)
			{
				if (logger.IsDebugEnabled)
				{
					logger.Debug("AccountDevices.GetPropertyById(" + sID + ", " + sPropName + " )" , e);
				}
			}
			// Null also covers errors, which are logged only when debug logging is on.
			return null;
		}

        /// <summary>
        /// Gets all devices.
        /// </summary>
        public List<string> AllDevices
        {
            get
            {
                // Builds a new list on each read, so callers such as UpdateControls pay for a full
                // pass over the grid each time.
                List<string> lstDevices = new List<string>();
				string sID = null;
                string sDisName = null;

                // Walks grid rows, not the table, so only rows that pass the filter are counted.
                foreach (DataGridViewRow item in dataGridViewDevices.Rows)
                {
					try
                    {
						// Grid and binding-source indexes match because the grid is bound to the
						// binding source, so the row found is the one shown.
						DataRow r = GetCompleteDataRowByIndex(item.Index);
						sID = (r["DEVICE_ID"] is DBNull ? null : (string)r["DEVICE_ID"]);
						sDisName = (r["DISPLAY_NAME"] is DBNull ? null : (string)r["DISPLAY_NAME"]);
                        // Leaves out the Total row and rows without an id; rows that fail to read,
                        // for example a null row, are logged and skipped.
                        if (sID != null && sDisName != "Total")
                        {
							lstDevices.Add(sID);
                        }
                    }
                    catch (Exception ex)
                    {
                        if (logger.IsDebugEnabled)
                        {
                            logger.Debug("DeviceAccounts.AllAccounts() " + ex.Message);
                        }
                    }
                }

                return lstDevices;
            }
        }

		/// <summary>
		/// Gets selected devices.
		/// </summary>
		private List<string> SelectedDevices
		{
			get
			{
				List<string> lstDevices = new List<string>();
				string sID = null;
                string sDisName = null;

				// Same mapping as AllDevices, limited to the selected grid rows; the order follows
				// SelectedRows, not the display order.
				foreach (DataGridViewRow item in dataGridViewDevices.SelectedRows)
				{
                    try
					{
                        DataRow r = GetCompleteDataRowByIndex(item.Index);
                        sID = (r["DEVICE_ID"] is DBNull ? null : (string)r["DEVICE_ID"]);
                        sDisName = (r["DISPLAY_NAME"] is DBNull ? null : (string)r["DISPLAY_NAME"]);
                        // The Total row is skipped here as well, so actions built from this list
                        // never act on it.
                        if (sID != null && sDisName != "Total")
                        {
                            lstDevices.Add(sID);
                        }
					}
					catch (Exception e)
					{
                        if (logger.IsDebugEnabled)
                        {
                            logger.Debug("DeviceAccounts.SelectedIds() " + e.Message);
						}
					}
				}

				return lstDevices;
			}
		}

        /// <summary>
        /// Replaced on every UpdateDisplay; rows found from an earlier table belong to that older
        /// copy.
        /// </summary>
        public DataTable CurrentTable
        {
            get { return currentTable; }
            set { currentTable = value; }
        }

		/// <summary>
		/// Gets the bound row at the given index.
		/// </summary>
		/// <param name="nIdx">row index</param>
		internal DataRow GetCompleteDataRowByIndex(int nIdx)
		{
			#region precodition
			// Precondition: none
			#endregion
			
			if (nIdx < 0 || nIdx >= accountDevicesBindingSource.List.Count)
			{
				if (logger.IsDebugEnabled)
				{
					logger.Debug("DeviceAccounts.GetDeviceCompleteDataRowByIndex(" + nIdx.ToString() + ") index out of range. deviceAccountsBS.List.Count = " + accountDevicesBindingSource.List.Count.ToString());
				}
				return null;
			}
			// Out-of-range indexes give null, so callers must handle a null row.
			return ((DataRowView)accountDevicesBindingSource.List[nIdx]).Row;
		}

        /// <summary>
        /// Populate Detailview with listview data
        /// </summary>
        private void RefreshDetailView()
        {
            // True only on the first call, because the constructor unbinds the grid and nothing
            // unbinds it again.
            if (this.dataGridViewDevices.DataSource == null)
            {
                this.dataGridViewDevices.ClearSelection();
                this.dataGridViewDevices.DataSource = accountDevicesBindingSource;
                // Columns are set up only once the bound table has columns; otherwise they stay as
                // generated.
                if (CurrentTable.Columns != null && CurrentTable.Columns.Count > 0)
                {
                    this.ResetListViewColumn();
                }
            }
            // Kept outside the first-call branch, so every rebuild keeps the grid filling its
            // panel.
            dataGridViewDevices.Dock = DockStyle.Fill;
            dataGridViewDevices.Show();
        }
        /// <summary>
        /// Refresh data grid view.
        /// </summary>
        private void dataGridViewDevices_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Re-applies the sort after each binding pass so the order and glyph survive
            // rebinding.
            Sort();
        }

		/// <summary>
		/// Check the selection contains the total row
		/// </summary>
		private bool IsTotalRowSelected
		{
			get
			{
                // True as soon as any selected row reads "Total"; read errors are logged and that
                // row is skipped.
                foreach( DataGridViewRow item in dataGridViewDevices.SelectedRows )
				{
					try
					{
                        DataRow r = GetCompleteDataRowByIndex( item.Index );
                        string sDisName = (r["DISPLAY_NAME"] is DBNull ? null : (string)r["DISPLAY_NAME"]);
                        if( sDisName != null && sDisName == "Total" )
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
        /// Selection change event handler.
        /// </summary>
        private void dataGridViewDevices_SelectionChanged(object sender, EventArgs e)
        {
            // The Total row is never left selected. Example: with the Total row at index 0
            // selected, the current position moves to row 1 and row 0 is deselected.
            if (IsTotalRowSelected)
            {
                foreach (DataGridViewRow item in dataGridViewDevices.SelectedRows)
                {
                    DataRow r = GetCompleteDataRowByIndex(item.Index);
                    if (r != null && Convert.ToString(r["DISPLAY_NAME"]) == "Total")
                    {
                        // Moving the position also moves the grid's current row, so the first
                        // device row gets the focus.
                        accountDevicesBindingSource.Position = item.Index + 1;
                        item.Selected = false;
                    }
                }
            }
            UpdateControls();
        }

        /// <summary>
        /// Help
        /// </summary>
        private void Help()
        {
            // Picks the topic title lookup based on the help file in use; both branches open the
            // same help file path on this form's topic.
            if (WorkbenchForm.Instance.IsHelpFileENorJA)
            {
                System.Windows.Forms.Help.ShowHelp(this, WorkbenchForm.Instance.HelpFilePath, HelpNavigator.Topic,
                              HelpTopicTitles.GetNewTopicTitle(GetType().Name));
            }
            else
            {
                System.Windows.Forms.Help.ShowHelp(this, WorkbenchForm.Instance.HelpFilePath, HelpNavigator.Topic,
                              HelpTopicTitles.GetOldTopicTitle(GetType().Name));
            }
        }

        bool IsOtherAccount
        {
            get
            {
                // Compares in lowercase, so "Other" or "OTHER" also count; a null AccountId is
                // never the other account.
                bool result = false;
                if (AccountId != null)
                {
                    result = AccountId.ToLower().Equals("other");
                }
                return result;
            }
        }

		/// <summary>
		/// Last header clicked; ColumnHeaderMouseClick compares it with the new click to decide
		/// whether to flip the direction.
		/// </summary>
		public string PrevColumn
		{
            get { return sPrevColumn; }
            set { sPrevColumn = value; }
        }

		/// <summary>
		/// Set to a grid column name; Sort also writes a trimmed name back into the same field.
		/// </summary>
		public string SortColumn
		{
            get { return sSortColumn; }
            set { sSortColumn = value; }
        }

        private void UpdateControls()
        {
            // Devices cannot be added to or removed from the other account; reset and export below
            // are still allowed for it.
            this.tSBAddDev.Enabled = !IsOtherAccount;
            // Removal needs at least one real device selected, so a selection holding only the
            // Total row leaves it disabled.
            this.tSBRemDev.Enabled = this.tSMIRemoveDevice.Enabled = SelectedDevices.Count > 0 && !IsOtherAccount;

            // Reset and export also need a selection; the label below then shows selected and
            // total device counts with digit grouping for the UI culture, for example 1234 as
            // "1,234" under en-US.
            this.tSMIResCoun.Enabled = this.tSDDBExport.Enabled = SelectedDevices.Count > 0;

            // set allowed counter
            lblAccountsAllowed.Text = string.Format(
                    LocalizeManager.GetLocalized("devices_allowed"),
                    SelectedDevices.Count.ToString("N0", System.Threading.Thread.CurrentThread.CurrentUICulture),
                    AllDevices.Count.ToString("N0", System.Threading.Thread.CurrentThread.CurrentUICulture) );


            // The filter stays usable while it holds text even when nothing matches, so a filter
            // with no results can still be cleared.
            tSCBFilter.Enabled = tSTBFilterValue.Enabled = (!string.IsNullOrEmpty(tSTBFilterValue.Text) || AllDevices.Count > 0);
		}
        #endregion

        #region --- GUI events
        /// <summary>
        /// Quick Search apply button click event handler
        /// </summary>
        private void tSBApplyFilter_Click(object sender, EventArgs e)
        {
            // Clearing the text raises TextChanged, which re-runs ApplyFilter with no criteria;
            // the button works as a clear button.
            tSTBFilterValue.Text = string.Empty;
        }

		private void tSMIAccInf_Click(object sender, EventArgs e)
		{
			try
            {
                // Nothing is exported when the dialog is cancelled; export failures are logged as
                // errors.
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // Exports account information for the selected devices only.
                    Export.ExportAccountingInformationWithProgressBar(SelectedDevices, accountId, true, saveFileDialog1.FileName, Export.AccountingDataExportType.Information);
                }
            }
			catch (Exception ex)
			{
				logger.Error("AccountDevices.tSMIAccInf_Click", ex);
			}
		}

		private void tSMICountInf_Click(object sender, EventArgs e)
		{
			try
			{
                // Same flow as the information export, with counter data as the export type.
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    Export.ExportAccountingInformationWithProgressBar(SelectedDevices, accountId, true, saveFileDialog1.FileName, Export.AccountingDataExportType.Counter);
                }
            }
			catch (Exception ex)
			{
				logger.Error("AccountDevices.tSMICountInf_Click", ex);
			}
		}

		private void tSMIAccList_Click(object sender, EventArgs e)
		{
            // The shared save dialog gets a CSV filter for this export only; the old filter is put
            // back even after a failure.
            string oldFilter = saveFileDialog1.Filter;
			try
			{
                // The CSV filter is set before the dialog opens so the user sees it.
                saveFileDialog1.Filter = Export.GetCsvFilter();
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
					List<string> selDevices = SelectedDevices;

					Dictionary<string, string> accId2Name = new Dictionary<string, string>();

					// Reads the account name through the first selected device; with nothing
					// selected this throws and the export is logged as failed.
					string accName = AccountInfoMemoryDB.GetAccountObject(selDevices[0], this.accountId).AccountName;
					accId2Name.Add(this.accountId, accName);


                    // The map holds a single entry, this account's id and name.
                    Export.ExportAccountIDListInKXDriverFormatWithProgressBar(accId2Name, saveFileDialog1.FileName);
                }
            }
			catch (Exception ex)
			{
				logger.Error("AccountDevices.tSMIAccList_Click", ex);
			}
            // Kept after the catch so it also runs when the export throws.
            saveFileDialog1.Filter = oldFilter;
		}

        /// <summary>
        /// Add button click event handler
        /// </summary>
		private void tSBAddDev_Click(object sender, EventArgs e)
		{
			try
			{
				// one and only
				AccountContent account = null;
				// Only the first account in the controller's list is used; the loop exits after
				// one item.
				foreach (AccountContent ac in this.UIController.AccountContentL)
				{
					account = ac;
					break;
				}
				// With no account in the controller nothing opens.
				if (account == null)
				{
					return;
				}

                SubnameChecker subnameChecker = new SubnameChecker();
                // Both name and subname checks must pass; the combined result goes to the add
                // dialog as its last argument.
                bool isSupportSF = (new B1Cheker(
                                        32,
                                        true, null)).CheckValue(account.AccountName) && subnameChecker.CheckValue(account.AccountSubName);

				logger.Debug("AccountDevices.tSBAddDev_Click account.AccountId = " + account.AccountId);
				logger.Debug("AccountDevices.tSBAddDev_Click account.AccountName = " + account.AccountName);
				logger.Debug("AccountDevices.tSBAddDev_Click account.AccountSubName = " + account.AccountSubName);
				logger.Debug("AccountDevices.tSBAddDev_Click isSupportSF = " + isSupportSF.ToString());
				logger.Debug("AccountDevices.tSBAddDev_Click System.Text.Encoding.Default = " + System.Text.Encoding.Default.CodePage.ToString());

				// The dialog gets this form's account id with the name and subname from the
				// controller's account.
				AddDevices AccountDevices = new AddDevices(this.accountId, account.AccountName, account.AccountSubName, isSupportSF);

				// On OK the devices chosen in the dialog become the controller's device list and
				// the add operation runs; on cancel nothing changes.
				if (AccountDevices.ShowDialog() == DialogResult.OK)
				{

					this.UIController.DeviceContentL = AccountDevices.DeviceContentL;
					this.UIController.DoOperation(UIController.AccountOperations.AddDevice);
				}

				// Closed after use whether or not OK was chosen.
				AccountDevices.Close();
			}
			catch (Exception ee)
			{
				if (logger.IsErrorEnabled)
				{
					logger.Error("AccountDevices.tSBAddRem_Click", ee);
				}
			}
		}

		private void tSBRemDev_Click(object sender, EventArgs e)
		{
			// on right to left
            if (System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
            {
                // Right-to-left cultures get the same question with right-aligned, RTL reading;
                // both branches remove only on Yes.
                if( MessageBox.Show( this, LocalizeManager.GetLocalized( "devices_sure_to_remove" ), Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading ) != DialogResult.Yes )
                {
                     return;
                }
                RemoveSelectedDevices();
            }
            else
            {
                if( MessageBox.Show( this, LocalizeManager.GetLocalized( "devices_sure_to_remove" ), Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question ) != DialogResult.Yes )
                {
                    return;
                }
                RemoveSelectedDevices();
            }
        }

        /// <summary>
        /// Removing selected devices.
        /// </summary>
        private void RemoveSelectedDevices()
        {
            try
				{
					// Built from CurrentTable rows, so only devices in the current filtered view
					// can be removed.
					List<DeviceContent> deviceContentL = new List<DeviceContent>();

					DeviceContent newItem;
					string sDisplayName, sIpAddress, sHostName;
					foreach (string sDeviceId in SelectedDevices)
					{
                        try
                        {
                            // skip empty strings
                            if (string.IsNullOrEmpty(sDeviceId))
                            {
                                continue;
                            }

                            // A device missing from CurrentTable gives a null row, which throws on
                            // the next line; that device is logged and skipped.
                            DataRow r = GetCompleteDataRow(sDeviceId);
                            sDisplayName = (r["DISPLAY_NAME"] is DBNull ? null : (string)r["DISPLAY_NAME"]);
                            // The IP value comes from the sortable IP column of the row.
                            sIpAddress = (r["IP_ADDRESS_FOR_SORTING"] is DBNull ? null : (string)r["IP_ADDRESS_FOR_SORTING"]);
                            sHostName = (r["HOST_NAME"] is DBNull ? null : (string)r["HOST_NAME"]);
                            // Each entry is created with false as its first argument; the reset
                            // action uses true instead.
                            newItem = new DeviceContent(false, sDeviceId, sDisplayName, sIpAddress, sHostName);
                            deviceContentL.Add(newItem);
                        }
						catch (Exception e)
						{
                            if (logger.IsDebugEnabled)
                            {
                                logger.Debug("AccountDevices.RemoveSelectedDevices() " + e.Message);
                            }
						}

					}
					// Runs even when the list is empty, for example when every row failed to read.
					UIController.DeviceContentL = deviceContentL;
					UIController.DoOperation(UIController.AccountOperations.RemoveDevice);
				}
				catch (Exception ee)
				{
					logger.Error("DeviceAccounts.RemoveSelectedAccounts", ee);
				}
		}

		private void tSMIResCoun_Click(object sender, EventArgs e)
		{
			// on right to left
            if (System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
            {
                // The confirmation uses the RTL layout for right-to-left cultures; any answer but
                // Yes ends the handler.
                if( MessageBox.Show( this, LocalizeManager.GetLocalized( "mes_reset_selected_account_devices_counters" ), Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading ) != DialogResult.Yes )
                {
				    return;
                }
			}
			// on left to right
			else if( MessageBox.Show( this, LocalizeManager.GetLocalized( "mes_reset_selected_account_devices_counters" ), Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question ) != DialogResult.Yes )
			{
				return;
			}

			// first create new operation
			try
			{
				string accID = null;
				string hostName = null;
				string ip = null;

                List<AccountContent> accListL = new List<AccountContent>();

                // One entry for this account; the devices to reset are listed separately.
                accListL.Add( new AccountContent( true, this.accountId, null, null ) );

                List<DeviceContent> deviceListL = new List<DeviceContent>();

				DeviceContent newItem = null;
				foreach (string sDeviceId in SelectedDevices)
					{
					// Values come from the shared AccountInfo instance, not from this form's
					// table; the display name is stored in accID and passed to DeviceContent in
					// that position.
					accID = AccountInfo.AccountInfo.Instance.GetPropertyById(sDeviceId, "DISPLAY_NAME");
					hostName = AccountInfo.AccountInfo.Instance.GetPropertyById(sDeviceId, "HOST_NAME");
					ip = AccountInfo.AccountInfo.Instance.GetPropertyById(sDeviceId, "IP_ADDRESS");

					newItem = new DeviceContent(true, sDeviceId, accID, ip, hostName);
					deviceListL.Add(newItem);
				}

                // A new controller made only for this reset is used, not the form's UIController,
                // so the form's account and device lists are left as they were.
                UIController localController = new UIController( accListL, deviceListL );
                localController.DoOperation( UIController.AccountOperations.ResetAccountCounters );
			}
			catch (Exception ee)
			{
				logger.Debug("AccountDevices.tSMIResCoun_Click():  Exception catch", ee);
			}
		}

		/// <summary>
        /// Shows a loading window that runs the given routine.
        /// </summary>
        /// <param name="entryPoint">routine to run</param>
		/// <param name="caption">window caption</param>
        /// <param name="parameters">routine parameters</param>
		private void CreateProgressWindow( ProgressRoutineDelegateParams entryPoint, string caption, params object[] parameters )
        {
            // Runs the routine inside a modal loading window and returns only when the window
            // closes.
            LoadingWindow loading = new LoadingWindow();

            loading.SetWindowCaption(caption);
            loading.IsCloseOnCancel(true);
            loading.SetHeaderText( LocalizeManager.GetLocalized( "Loading" ) );

            loading.ProcessParamsDelegate = entryPoint;

            // Each parameter is passed to the window in order.
            foreach( object param in parameters )
            {
                // A list parameter sets the progress maximum to its item count with a continuous
                // bar; any other parameter sets a marquee bar. The last parameter decides the
                // final style.
                if( param is System.Collections.IList )
                {
                    loading.SetProgressMaximum( ( (System.Collections.IList)param ).Count );
                    loading.SetProgressType( ProgressBarStyle.Continuous );
                }
                else
                {
                    loading.SetProgressType( ProgressBarStyle.Marquee );
                }
                loading.AddParameter( param );
            }

            // send the delegate and parameters to the loading screen 
            loading.ShowDialog();
		}

		/// <summary>
		/// Refresh the selected devices
		/// </summary>
		/// <param name="sender">Progress sender delegate</param>
		/// <param name="arrIds">List of devices to refresh</param>
		private void RefreshDevices(IProgressSender sender, Object[] arrIds)
		{
			#region precondition
			// Preconditions: first parameter must contain a List<string>
			#endregion
			
            List<string> lstDevices = null;
            // Only a List<string> in the first slot is accepted; anything else closes the progress
            // at once and refreshes nothing.
            if( arrIds != null && arrIds.Length != 0 && arrIds[0] is List<string> )
            {
                lstDevices = (List<string>)arrIds[0];
            }
            else
            {
                // Closes the window right away so it does not stay open with no work.
                sender.CloseProgress();
				return;
			}

			bool error = false;

			int selIndex = 0;

            string sDisNm = string.Empty;
            foreach (string item in lstDevices)
			{
				try
                {
                    AccountPolling.RefreshDevice(item);

                    // The nth id is paired with the nth selected grid row for its display name, so
                    // the list must come from the current selection in the same order.
                    DataRow r = GetCompleteDataRowByIndex(dataGridViewDevices.SelectedRows[selIndex].Index);
                    sDisNm = (r["DISPLAY_NAME"] is DBNull ? null : (string)r["DISPLAY_NAME"]);
                    selIndex++;
                    sender.SendMessage(string.Format( LocalizeManager.GetLocalized( "refresh" ), sDisNm), ProgressSenderIconList.SENDER_OK);
					sender.IncrementProgress();
                }
				catch
				{
                    // On failure the display name is read the same way so the error message names
                    // the device; the position still moves on.
                    DataRow r = GetCompleteDataRowByIndex(dataGridViewDevices.SelectedRows[selIndex].Index);
                    sDisNm = (r["DISPLAY_NAME"] is DBNull ? null : (string)r["DISPLAY_NAME"]);
                    selIndex++;
                    sender.SendMessage(string.Format(LocalizeManager.GetLocalized("errorRefresh"), sDisNm), ProgressSenderIconList.SENDER_ERROR);
					error = true;
				}
				
			} // eo foreach

			// In any case, every operation must be finished
			sender.ThreadFinished(true);
			
			// close progress window if no error occured
			if (!error)
			{
				// On error the window stays open so the user can read the error messages.
				sender.CloseProgress();
			}
		}

        /// <summary>
        /// Quick search filter text changed event handler.
        /// </summary>
		private void tSBApplyFilter_Changed(object sender, EventArgs e)
		{
            // Every text change re-filters, so the grid narrows as the user types.
            tSBApplyFilter.Enabled = ((tSTBFilterValue.Text.Length) > 0);
            ApplyFilter();
		}
        /// <summary>
        /// Quick search filter key press event handler.
        /// </summary>
		private void tSBApplyFilter_KeyPress( object sender, System.Windows.Forms.KeyPressEventArgs e )
		{
			// Only Enter acts, and only while there is text to clear.
			if( e.KeyChar != '\r' || !tSBApplyFilter.Enabled )
			{
				return;
			}
            // Same effect as the clear button: TextChanged re-runs the filter with no criteria.
            tSTBFilterValue.Text = string.Empty;
		}

		/// <summary>
		/// Context-menu remove; same confirmation and removal as the toolbar remove button.
		/// </summary>
		private void tSMIRemodeCoun_Click(object sender, EventArgs e)
        {
            // on right to left
            if (System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
            {
                if( MessageBox.Show( this, LocalizeManager.GetLocalized( "devices_sure_to_remove" ), Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading ) != DialogResult.Yes )
                {
                    return;
                }
                RemoveSelectedDevices();
            }
            else
            {
                if( MessageBox.Show( this, LocalizeManager.GetLocalized( "devices_sure_to_remove" ), Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question ) != DialogResult.Yes )
                {
                    return;
                }
                RemoveSelectedDevices();
            }
        }

        private void tSCBFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Switching the searched field rebuilds the criteria for the current text.
            ApplyFilter();
        }

        /// <summary>
        /// Apply the filter to the data
        /// </summary>
        private void ApplyFilter()
        {
            Cursor.Current = Cursors.WaitCursor;

            ClearSearchCriteria();
            // Empty text gives empty criteria, so every row of the account is shown.
            searchCriteria = GenerateQuickSearchCriteria(tSTBFilterValue.Text);

            // Selected ids are noted before rebinding and restored after it, because the rebuild
            // loses the grid selection.
            List<string> selDevices = SelectedDevices;
            UpdateDisplay();
            // Restores the selection for the devices that are still visible after the filter.
            SelectDetailview(selDevices);

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Selects rows in detailview by given device id list.
        /// </summary>
        /// <param name="lstSelDevices">ids of the devices to select</param>
        private void SelectDetailview(List<string> lstSelDevices)
        {
            // A null list keeps the selection the rebind left.
            if (lstSelDevices == null) return;

            // Each row is set from the id list: it is selected if its DEVICE_ID is in the list and
            // deselected otherwise.
            for (int i = 0; i < dataGridViewDevices.Rows.Count; i++)
            {
                try
                {
                    // Row index i maps to binding-source item i; a null row or missing id throws
                    // and is logged for that row only.
                    string sDevId = GetCompleteDataRowByIndex(i)["DEVICE_ID"].ToString();
                    dataGridViewDevices.Rows[i].Selected = lstSelDevices.Contains(sDevId);
                }
                catch (Exception e)
                {
                    if (logger.IsDebugEnabled)
                    {
                        logger.Debug("DeviceAccounts.SelectDetailview()", e);
                    }
                }
            }
            // Forces an immediate repaint so the restored selection shows at once.
            dataGridViewDevices.Invalidate();
            dataGridViewDevices.Update();
        }

        private string GenerateQuickSearchCriteria(string sInput)
        {
            // Empty input means no filter.
            if (string.IsNullOrEmpty(sInput))
                return string.Empty;

            // Make sure special characters in sInput are escaped properly.
            sInput = ConvertHelper.EscapeLikeValue( sInput );

            // Depends on the filter items being inserted in the same order as the
            // QuickSearchFilter values.
            switch (tSCBFilter.SelectedIndex)
            {
                case (int)QuickSearchFilter.All:
                    {
                        // Wildcards on both sides make it a contains match. Example: "10.0" gives
                        // DISPLAY_NAME like '*10.0*' OR IP_ADDRESS like '*10.0*' OR HOST_NAME ...
                        // OR MODEL_NAME ..., matching the text in any of the four columns.
                        StringBuilder subCriteria = new StringBuilder()
                            .Append( "DISPLAY_NAME" ).Append(" like ").Append("'*").Append(sInput).Append("*'");

                        subCriteria.Append(" OR ")
                            .Append( "IP_ADDRESS" ).Append(" like ").Append("'*").Append(sInput).Append("*'");

                        subCriteria.Append(" OR ")
                            .Append( "HOST_NAME" ).Append(" like ").Append("'*").Append(sInput).Append("*'");

                        subCriteria.Append(" OR ")
                            .Append( "MODEL_NAME" ).Append(" like ").Append("'*").Append(sInput).Append("*'");

                        return subCriteria.ToString();
                    }
                case (int)QuickSearchFilter.DisplayName:
                    return new StringBuilder()
                        .Append( "DISPLAY_NAME" ).Append(" like ").Append("'*").Append(sInput).Append("*'").ToString();
                case (int)QuickSearchFilter.IPAddress:
                    return new StringBuilder()
                        .Append( "IP_ADDRESS" ).Append(" like ").Append("'*").Append(sInput).Append("*'").ToString();
                case (int)QuickSearchFilter.HostName:
                    return new StringBuilder()
                        .Append( "HOST_NAME" ).Append(" like ").Append("'*").Append(sInput).Append("*'").ToString();
                case (int)QuickSearchFilter.ModelName:
                    return new StringBuilder()
                        .Append( "MODEL_NAME" ).Append(" like ").Append("'*").Append(sInput).Append("*'").ToString();
                // An unknown index gives no filter, not an empty result.
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Reset first so a failure in building new criteria leaves no old filter behind.
        /// </summary>
        private void ClearSearchCriteria()
        {
            searchCriteria = string.Empty;
        }

        private void dataGridViewDevices_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Clicks on the header row are ignored.
            if (e.RowIndex == -1)
            {
                return;
            }
            if (e.Button == MouseButtons.Right)
            {
                // A right-click on a row that is already selected keeps the whole selection, so
                // the context menu acts on all of it.
                foreach (DataGridViewRow item in dataGridViewDevices.SelectedRows)
                {
                    if (item.Index == e.RowIndex)
                    {
                        return;
                    }
                }
                // Otherwise the old selection is cleared and the clicked row becomes the only
                // current row.
                foreach (DataGridViewRow item in dataGridViewDevices.SelectedRows)
                {
		            item.Selected = false;
                }

                // Moving the position makes the clicked row current, and full-row selection
                // selects it before the menu opens.
                accountDevicesBindingSource.Position = e.RowIndex;
            }
	    }

	    private void dataGridViewDevices_MouseClick(object sender, MouseEventArgs e)
	    {
		    if (e.Button == MouseButtons.Right)
		    {
			    // The menu opens only for clicks below the header; Cursor.Position gives screen
			    // coordinates, as Show expects.
			    if (e.Location.Y > dataGridViewDevices.ColumnHeadersHeight)
				    {
					    // The menu items were enabled by UpdateControls from the selection at that
					    // point.
					    contextMenuStrip.Show(Cursor.Position);
				    }
		    }
		}

        private void AccountDevices_FormClosed(object sender, FormClosedEventArgs e)
        {
            // remove previously added handlers
            IEventManager manager = EventManagerFactory.GetEventManager();
            // A new delegate for the same instance and method compares equal, so these calls
            // remove the handlers the constructor added; without them, events would keep reaching
            // the closed form.
            manager.RemoveHandler("EVENT_ACCOUNTING_DATA_ALL_OPERATIONS", new GlobalEventHandler(OnAccountDevicesDataChagned));
            manager.RemoveHandler("EVENT_DEVICE_INFO_DATA_UPDATE_DEVICE", new GlobalEventHandler(OnAccountDevicesDataChagned));
            manager.RemoveHandler("EVENT_DEVICE_MANAGE", new GlobalEventHandler(OnAccountDevicesDataChagned));
            manager.RemoveHandler("EVENT_ACCOUNTING_SETTINGS_DATA_NEW_ACCOUNT", new GlobalEventHandler(OnAccountDevicesDataChagned));
            manager.RemoveHandler("EVENT_ACCOUNTING_SETTINGS_DATA_DELETE_ACCOUNT", new GlobalEventHandler(OnAccountDevicesDataChagned));
            manager.RemoveHandler("EVENT_ACCOUNTING_SETTINGS_DATA_UPDATE_ACCOUNT", new GlobalEventHandler(OnAccountDevicesDataChagned));
        }

        private void dataGridViewDevices_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Clicks outside any column are ignored.
                if (e.ColumnIndex < 0)
                {
                    return;
                }

                DataGridViewColumn dgvColumn = dataGridViewDevices.Columns[e.ColumnIndex];
                // The id and icon columns are never used as a sort key.
                if (dgvColumn.Name == "DEVICE_ID" || dgvColumn.Name == "DEVICE_STATUS_ICON")
                {
                    return;
                }

                if (e.Button != MouseButtons.Left)
                {
                    return;
                }

                // Set before the direction check; Sort reads it right after.
                SortColumn = dgvColumn.Name;
                // Clicking the same header again flips the direction. Example: HOST_NAME
                // ascending, click again gives descending, then clicking MODEL_NAME starts
                // ascending.
                if (dgvColumn.Name.Equals(this.PrevColumn))
                {
                    if (bAscending)
                    {
                        bAscending = false;
                    }
                    else
                    {
                        bAscending = true;
                    }
                }
                else
                {
                    // A new column always starts ascending.
                    bAscending = true;
                }
                this.PrevColumn = dgvColumn.Name;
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

        private void tSDDBExport_Click(object sender, EventArgs e)
        {
            // The account list export is enabled only for accounts other than the other account,
            // and this is checked again each time the drop-down button is clicked.
            this.tSMIAccList.Enabled = false;
            if (this.IsOtherAccount)
            {
                this.tSMIAccList.Enabled = false;
            }
            else
            {
                this.tSMIAccList.Enabled = true;
            }
        }
        #endregion
    }
}
