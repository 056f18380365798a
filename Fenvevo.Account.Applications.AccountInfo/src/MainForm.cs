using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using ICSharpCode.Core;
using log4net;

using Fenvevo.Account.Data.AccountInfoData;
using Fenvevo.Core.Common.Localization;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Account.Applications.AccountInfo
{
	/// <summary>
	/// The content of the Accounts and Accounting devices views: the active view's toolbar and
	/// context menu from the add-in tree, a quick-search box, and the list of FlowController's rows
	/// (the Total row first). The list is read again when the accounting data changes.
	/// </summary>
	internal sealed class MainForm : UserControl
	{
		public const string AccountsToolbarPath = "/Fenvevo/AccountsList/Toolbar";
		public const string AccountsContextMenuPath = "/Fenvevo/AccountsList/ContextMenu";
		public const string DevicesToolbarPath = "/Fenvevo/AccountingDevicesList/Toolbar";
		public const string DevicesContextMenuPath = "/Fenvevo/AccountingDevicesList/ContextMenu";

		/// <summary>Columns of the rows that are never shown.</summary>
		private static readonly string[] HiddenColumns = { "SORT_TOTAL_ROW", "ACCOUNT_ID_INT", "DEVICE_ID", "ACCOUNT_STATUS_INT", "IP_ADDRESS_FOR_SORTING" };

		private static readonly ILog logger = LogManager.GetLogger("fenvevo.log");

		private readonly FlowController flowController;
		private readonly UIFlags uiFlags = new UIFlags();
		private readonly ToolStrip toolbar = new ToolStrip();
		private readonly ToolStripSeparator searchSeparator = new ToolStripSeparator();
		private readonly ToolStripTextBoxCtrlA searchBox = new ToolStripTextBoxCtrlA();
		private readonly ToolStripButton clearSearchButton = new ToolStripButton();
		private readonly DataGridView grid = new DataGridView();
		/// <summary>The rows the list shows: FlowController's rows, taken over on this thread after each update.</summary>
		private readonly BindingSource gridSource = new BindingSource();
		private readonly ContextMenuStrip columnsMenu = new ContextMenuStrip();
		private readonly Timer updateTimer = new Timer();
		private readonly Timer toolbarTimer = new Timer();
		private readonly Dictionary<string, ContextMenuStrip> contextMenus = new Dictionary<string, ContextMenuStrip>();
		private readonly Dictionary<string, int> columnWidths = new Dictionary<string, int>();
		private List<string> availableColumnIds = new List<string>();
		private string toolbarPath;
		private string quickSearchCriteria = string.Empty;
		private bool settingSearchText;
		private int viewStyle = AccountInfo.VIEW_STYLE_DV;

		/// <summary>Row under the mouse at the last button press.</summary>
		internal int nRowIdxFromMouseDown;

		public MainForm(FlowController flowController)
		{
			this.flowController = flowController;

			toolbar.GripStyle = ToolStripGripStyle.Hidden;
			toolbar.Renderer = new ToolStripProfessionalRenderer(new CustomProfessionalColors());
			searchBox.Alignment = clearSearchButton.Alignment = searchSeparator.Alignment = ToolStripItemAlignment.Right;
			searchBox.Width = 160;
			searchBox.TextChanged += new EventHandler(SearchBoxTextChanged);
			clearSearchButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			clearSearchButton.Image = Properties.Resources.quick_search_clear;
			clearSearchButton.Click += delegate { ClearQuickSearchCriteria(); };
			toolbar.Items.AddRange(new ToolStripItem[] { clearSearchButton, searchBox, searchSeparator });

			// The Edit menu's delete commands look for the focused list by this name.
			grid.Name = "dgvDetail";
			grid.Dock = DockStyle.Fill;
			grid.ReadOnly = true;
			grid.AllowUserToAddRows = false;
			grid.AllowUserToDeleteRows = false;
			grid.AllowUserToResizeRows = false;
			grid.RowHeadersVisible = false;
			grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			grid.MultiSelect = true;
			grid.BackgroundColor = SystemColors.Window;
			grid.AutoGenerateColumns = true;
			// Made before the grid binds, so Mono keeps the header texts set while binding.
			IntPtr gridHandle = grid.Handle;
			grid.DataBindingComplete += delegate { ConfigureColumns(); };
			grid.CellFormatting += new DataGridViewCellFormattingEventHandler(GridCellFormatting);
			grid.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(GridColumnHeaderMouseClick);
			grid.CellMouseDown += new DataGridViewCellMouseEventHandler(GridCellMouseDown);
			grid.SelectionChanged += delegate { UpdateToolbar(); };
			grid.ColumnWidthChanged += delegate(object sender, DataGridViewColumnEventArgs e) { columnWidths[e.Column.Name] = e.Column.Width; };

			Controls.Add(grid);
			Controls.Add(toolbar);
			toolbar.Dock = DockStyle.Top;
			// Made now, so updates from worker threads can be handed to this thread before it is first shown.
			IntPtr handle = Handle;

			updateTimer.Interval = 300;
			updateTimer.Tick += new EventHandler(UpdateTimerTick);
			// The rows may be rebuilt on a worker thread (manage/unmanage): the list takes them over on its own.
			flowController.AfterUpdateDisplayAccounts += delegate { Rebind(); };
			// The toolbar's conditions also follow what happens outside the list (as the workbench's do).
			toolbarTimer.Interval = 500;
			toolbarTimer.Tick += delegate { if (Visible) ToolbarService.UpdateToolbar(toolbar); };
			toolbarTimer.Start();

			IEventManager manager = EventManagerFactory.GetEventManager();
			foreach (string eventName in new[] { "EVENT_ACCOUNTING_DATA_ALL_OPERATIONS", "EVENT_ACCOUNTING_SETTINGS_DATA_NEW_ACCOUNT",
				"EVENT_ACCOUNTING_SETTINGS_DATA_UPDATE_ACCOUNT", "EVENT_ACCOUNTING_SETTINGS_DATA_DELETE_ACCOUNT",
				"EVENT_ACCOUNTING_SETTINGS_DATA_NEW_DEVICE", "EVENT_DEVICE_MANAGE", "EVENT_DEVICE_INFO_DATA_UPDATE_DEVICE", "delete_devices_event" })
			{
				manager.AddHandler(eventName, new GlobalEventHandler(OnAccountInfoDataChagned));
			}
		}

		#region Properties

		public Control CurView => this;

		public int ViewStyle
		{
			get { return viewStyle; }
			set { viewStyle = value; }
		}

		public List<string> AvailableColumnIds => availableColumnIds;

		public List<string> SelectedIds
		{
			get
			{
				List<string> ids = new List<string>();
				foreach (DataGridViewRow row in grid.SelectedRows)
				{
					string id = RowId(gridSource, row.Index);
					if (id != null)
						ids.Add(id);
				}
				ids.Reverse();
				return ids;
			}
		}

		public List<string> AllIds
		{
			get
			{
				List<string> ids = new List<string>();
				for (int i = 0; i < flowController.ViewingAccounts.Count; i++)
				{
					string id = RowId(flowController.ViewingAccounts, i);
					if (id != null)
						ids.Add(id);
				}
				return ids;
			}
		}

		public int SelectedIDCount => SelectedIds.Count;

		public int TotalAccountCount => AllIds.Count;

		/// <summary>The displayed columns' widths, in the order of the display columns.</summary>
		public string ColumnsWidth
		{
			get
			{
				StringBuilder sb = new StringBuilder();
				foreach (string column in flowController.DisplayColumns ?? new string[0])
				{
					if (sb.Length > 0)
						sb.Append(';');
					int width;
					sb.Append(columnWidths.TryGetValue(column, out width) ? width : 100);
				}
				return sb.ToString();
			}
		}

		public string QuickSearchCriteria
		{
			get { return quickSearchCriteria; }
			set
			{
				quickSearchCriteria = value ?? string.Empty;
				Rebind();
			}
		}

		public string QuickSearchText
		{
			get { return searchBox.Text; }
			set
			{
				settingSearchText = true;
				searchBox.Text = value ?? string.Empty;
				settingSearchText = false;
			}
		}

		public bool EnablePaste => false;

		#endregion

		#region View

		/// <summary>The columns the active view's rows offer.</summary>
		public void ReloadAvailableColumns()
		{
			List<string> columns = new List<string>();
			try
			{
				if (WorkbenchForm.Instance == null || WorkbenchForm.Instance.ActiveManagerView is AccountInfoManagerView == false)
				{
					availableColumnIds = columns;
					return;
				}
				AccountType type = AccountInfo.TypeListView;
				DataTable table = type == AccountType.AccountsView ? AccountInfoMemoryDB.GetAccounts() : AccountInfoMemoryDB.GetAccountingDevices();
				if (type == AccountType.AccountsView && !table.Columns.Contains(AccountInfoDBConstant.ACC_STATUS))
					columns.Add(AccountInfoDBConstant.ACC_STATUS);
				foreach (DataColumn column in table.Columns)
				{
					if (Array.IndexOf(HiddenColumns, column.ColumnName) < 0 || column.ColumnName == AccountInfoDBConstant.ACC_ACCOUNTID)
						columns.Add(column.ColumnName);
				}
			}
			catch (Exception ex)
			{
				logger.Debug("AccountInfo.MainForm.ReloadAvailableColumns()", ex);
			}
			availableColumnIds = columns;
		}

		public void HideAllViews()
		{
			grid.Visible = false;
		}

		public void ResetDetailViewDataSource()
		{
			Rebind();
		}

		/// <summary>
		/// Shows FlowController's current rows through a view of their own (FlowController may
		/// change its view on another thread), keeping the selection.
		/// </summary>
		private void Rebind()
		{
			if (InvokeRequired)
			{
				BeginInvoke(new MethodInvoker(Rebind));
				return;
			}
			List<string> selected = SelectedIds;
			ApplyRowFilter();
			BindingSource rows = flowController.ViewingAccounts;
			DataTable table = rows.DataSource as DataTable;
			// Unbound first: Mono's grid does not follow a change of columns in a bound list.
			grid.DataSource = null;
			gridSource.DataSource = table == null ? null : new DataView(table, rows.Filter, rows.Sort, DataViewRowState.CurrentRows);
			grid.DataSource = gridSource;
			ConfigureColumns();
			AddColumnHeaderContextMenuRef();
			SelectDetailview(selected);
			UpdateToolbar();
		}

		/// <summary>Shows the list with the active view's toolbar and context menu.</summary>
		public void UpdateDisplayByViewStyle()
		{
			string path = AccountInfo.TypeListView == AccountType.AccountsView ? AccountsToolbarPath : DevicesToolbarPath;
			if (path != toolbarPath)
			{
				toolbar.Items.Clear();
				toolbar.Items.AddRange(ToolbarService.CreateToolStripItems(this, AddInTree.GetTreeNode(path, false)));
				toolbar.Items.AddRange(new ToolStripItem[] { clearSearchButton, searchBox, searchSeparator });
				toolbarPath = path;
			}
			string menuPath = path == AccountsToolbarPath ? AccountsContextMenuPath : DevicesContextMenuPath;
			ContextMenuStrip menu;
			if (!contextMenus.TryGetValue(menuPath, out menu))
			{
				menu = MenuService.CreateContextMenu(this, menuPath);
				contextMenus[menuPath] = menu;
			}
			grid.ContextMenuStrip = menu;
			Rebind();
			grid.Visible = true;
			UpdateToolbar();
		}

		public void SetColumnWidth(string[] arrColumnsWidth)
		{
			string[] columns = flowController.DisplayColumns;
			if (arrColumnsWidth == null || columns == null)
				return;
			for (int i = 0; i < columns.Length && i < arrColumnsWidth.Length; i++)
			{
				int width;
				if (int.TryParse(arrColumnsWidth[i], out width) && width > 0)
					columnWidths[columns[i]] = width;
			}
			ConfigureColumns();
		}

		public void SetSortingGlyphForColumn(string sColumn, bool bAscending)
		{
			if (InvokeRequired)
			{
				BeginInvoke(new MethodInvoker(delegate { SetSortingGlyphForColumn(sColumn, bAscending); }));
				return;
			}
			foreach (DataGridViewColumn column in grid.Columns)
			{
				column.HeaderCell.SortGlyphDirection = column.Name == sColumn
					? (bAscending ? SortOrder.Ascending : SortOrder.Descending) : SortOrder.None;
			}
		}

		/// <summary>Shows the display columns in their order, with localized headers.</summary>
		private void ConfigureColumns()
		{
			string[] display = flowController.DisplayColumns ?? new string[0];
			foreach (DataGridViewColumn column in grid.Columns)
			{
				int index = Array.IndexOf(display, column.Name);
				bool statusColumn = column.Name == flowController.StatusConst;
				column.Visible = (index >= 0 || statusColumn) && Array.IndexOf(HiddenColumns, column.Name) < 0;
				column.SortMode = DataGridViewColumnSortMode.Programmatic;
				column.HeaderText = ColumnText(column.Name);
				int width;
				if (columnWidths.TryGetValue(column.Name, out width))
					column.Width = width;
			}
			int position = 0;
			foreach (string name in display)
			{
				if (grid.Columns.Contains(name))
					grid.Columns[name].DisplayIndex = Math.Min(position++, grid.Columns.Count - 1);
			}
			SetSortingGlyphForColumn(flowController.SortColumn, flowController.SortAscending);
		}

		/// <summary>A column's caption: the common strings hold the data columns by their lower-case names.</summary>
		internal static string ColumnText(string columnId)
		{
			return CommonStringResourceManager.StringResourceManager.GetString(columnId.ToLower()) ?? LocalizeManager.GetLocalized(columnId);
		}

		/// <summary>Column choice menu on the column headers.</summary>
		public void AddColumnHeaderContextMenuRef()
		{
			columnsMenu.Items.Clear();
			List<string> display = new List<string>(flowController.DisplayColumns ?? new string[0]);
			foreach (string id in availableColumnIds)
			{
				ToolStripMenuItem item = new ToolStripMenuItem(ColumnText(id));
				item.Checked = display.Contains(id);
				string columnId = id;
				item.Click += delegate { ToggleColumn(columnId); };
				columnsMenu.Items.Add(item);
			}
			foreach (DataGridViewColumn column in grid.Columns)
				column.HeaderCell.ContextMenuStrip = columnsMenu;
		}

		/// <summary>Detaches the column menu and the quick filter before the rows are rebuilt (the new rows may lack their columns).</summary>
		public void CleanColumnHeaderContextMenuRef()
		{
			foreach (DataGridViewColumn column in grid.Columns)
				column.HeaderCell.ContextMenuStrip = null;
			flowController.ViewingAccounts.RemoveFilter();
		}

		private void ToggleColumn(string columnId)
		{
			List<string> display = new List<string>(flowController.DisplayColumns ?? new string[0]);
			if (display.Contains(columnId))
			{
				if (display.Count <= 1)
					return;
				display.Remove(columnId);
			}
			else
			{
				display.Add(columnId);
			}
			AccountInfo.Instance.UpdateDisplay(null, display.ToArray(), null, null, null, viewStyle);
			WorkbenchForm.Instance.SetQuickViewChanged(true);
		}

		#endregion

		#region Rows

		/// <summary>The ID of a row, or null for the Total row.</summary>
		private string RowId(BindingSource rows, int index)
		{
			if (index < 0 || index >= rows.Count)
				return null;
			DataRowView row = rows[index] as DataRowView;
			if (row == null || IsTotalRow(row.Row))
				return null;
			string idColumn = flowController.DBConstID;
			if (string.IsNullOrEmpty(idColumn) || !row.Row.Table.Columns.Contains(idColumn))
				return null;
			return Convert.ToString(row.Row[idColumn]);
		}

		private static bool IsTotalRow(DataRow row)
		{
			return row.Table.Columns.Contains("SORT_TOTAL_ROW") && Convert.ToString(row["SORT_TOTAL_ROW"]) == "1";
		}

		public void SelectDetailview(List<string> ids)
		{
			grid.ClearSelection();
			if (ids == null)
				return;
			for (int i = 0; i < grid.Rows.Count; i++)
			{
				string id = RowId(gridSource, i);
				if (id != null && ids.Contains(id))
					grid.Rows[i].Selected = true;
			}
		}

		public void SelectAll()
		{
			grid.SelectAll();
			for (int i = 0; i < grid.Rows.Count; i++)
			{
				if (RowId(gridSource, i) == null)
					grid.Rows[i].Selected = false;
			}
		}

		/// <summary>Copies the selected rows, tab separated, as the list shows them.</summary>
		public void Copy()
		{
			StringBuilder sb = new StringBuilder();
			List<DataGridViewColumn> columns = new List<DataGridViewColumn>();
			foreach (DataGridViewColumn column in grid.Columns)
			{
				if (column.Visible)
					columns.Add(column);
			}
			columns.Sort((a, b) => a.DisplayIndex.CompareTo(b.DisplayIndex));
			for (int i = 0; i < grid.Rows.Count; i++)
			{
				if (!grid.Rows[i].Selected || RowId(gridSource, i) == null)
					continue;
				for (int c = 0; c < columns.Count; c++)
				{
					if (c > 0)
						sb.Append('\t');
					sb.Append(grid.Rows[i].Cells[columns[c].Index].FormattedValue);
				}
				sb.AppendLine();
			}
			if (sb.Length > 0)
				Clipboard.SetText(sb.ToString());
		}

		public void Cut()
		{
			Copy();
		}

		public void Paste()
		{
		}

		/// <summary>Shows or hides the devices whose accounting is not managed.</summary>
		public void HideUnmanagedDevices()
		{
			flowController.HideUnmanagedDevices = !flowController.HideUnmanagedDevices;
			Rebind();
			WorkbenchForm.Instance.SetQuickViewChanged(true);
		}

		/// <summary>Filters the rows by the quick search and the unmanaged-devices choice; the Total row stays.</summary>
		private void ApplyRowFilter()
		{
			BindingSource source = flowController.ViewingAccounts;
			DataTable table = source.DataSource as DataTable;
			if (table == null)
				return;
			List<string> parts = new List<string>();
			if (!string.IsNullOrEmpty(quickSearchCriteria))
				parts.Add("(" + quickSearchCriteria + ")");
			if (flowController.HideUnmanagedDevices && table.Columns.Contains(AccountInfoDBConstant.DEV_MANAGE))
				parts.Add(AccountInfoDBConstant.DEV_MANAGE + " = 1");
			try
			{
				if (parts.Count == 0)
					source.RemoveFilter();
				else
					source.Filter = "(" + string.Join(" AND ", parts.ToArray()) + ")" +
						(table.Columns.Contains("SORT_TOTAL_ROW") ? " OR SORT_TOTAL_ROW = 1" : string.Empty);
			}
			catch (Exception ex)
			{
				// A column the criteria names is not shown.
				logger.Debug("AccountInfo.MainForm.ApplyRowFilter()", ex);
				source.RemoveFilter();
			}
		}

		#endregion

		#region Quick search

		public void ClearQuickSearchCriteria()
		{
			QuickSearchText = string.Empty;
			QuickSearchCriteria = string.Empty;
		}

		public void FocusQuickSearch()
		{
			searchBox.Focus();
		}

		private void SearchBoxTextChanged(object sender, EventArgs e)
		{
			if (settingSearchText || !AccountInfo.Inited)
				return;
			QuickSearchCriteria = AccountInfo.Instance.GenerateQuickSearchCriteria(searchBox.Text);
		}

		#endregion

		#region Toolbar and status

		public void UpdateToolbar()
		{
			ToolbarService.UpdateToolbar(toolbar);
			if (WorkbenchForm.Instance == null || !Visible || WorkbenchForm.Instance.ActiveManagerView is AccountInfoManagerView == false)
				return;
			try
			{
				string count;
				if (AccountInfo.TypeListView == AccountType.AccountsView)
				{
					count = string.Format(LocalizeManager.GetLocalized("sb_msg_accounts_count"), TotalAccountCount);
				}
				else
				{
					int managed = 0;
					foreach (string id in AllIds)
					{
						if (flowController.GetPropertyById(id, AccountInfoDBConstant.DEV_MANAGE) == "1")
							managed++;
					}
					count = string.Format(LocalizeManager.GetLocalized("sb_msg_devices_count"), managed, TotalAccountCount - managed);
				}
				WorkbenchForm.Instance.WriteStatusMessage(count + "  " + string.Format(LocalizeManager.GetLocalized("sb_msg_count_selected"), SelectedIDCount));
			}
			catch (Exception ex)
			{
				logger.Debug("AccountInfo.MainForm.UpdateToolbar()", ex);
			}
		}

		public void DeviceInfo_UpdateToolbar(object sender, GlobalEventArgs e)
		{
			UpdateToolbar();
		}

		#endregion

		#region Grid events

		private void GridCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			try
			{
				DataRowView rowView = gridSource[e.RowIndex] as DataRowView;
				if (rowView == null)
					return;
				string columnId = grid.Columns[e.ColumnIndex].Name;
				if (IsTotalRow(rowView.Row))
				{
					e.CellStyle.BackColor = AccountInfo.TotalRowBackColor;
					if (Convert.ToString(e.Value) == AccountInfoDBConstant.TOTAL)
						e.Value = LocalizeManager.GetLocalized(AccountInfoDBConstant.TOTAL);
					return;
				}
				if (e.Value == null || e.Value is DBNull)
				{
					e.Value = string.Empty;
					return;
				}
				string id = RowId(gridSource, e.RowIndex);
				string deviceId = flowController.DBConstID == AccountInfoDBConstant.DEVICE_ID ? id : null;
				e.Value = AccountInfo.Instance.GetFormatedDataStringAlternative(columnId, deviceId, e.Value.ToString());
				e.FormattingApplied = true;
			}
			catch (Exception ex)
			{
				logger.Debug("AccountInfo.MainForm.GridCellFormatting()", ex);
			}
		}

		/// <summary>The text a cell shows for a stored value.</summary>
		public string GetFormatedDataString(string sColumnId, string sDeviceId, string sValue)
		{
			if (string.IsNullOrEmpty(sValue))
				return string.Empty;
			try
			{
				switch (sColumnId)
				{
					case AccountInfoDBConstant.DEV_MANAGE:
						return LocalizeManager.GetLocalized(sValue == "1" ? "managed" : "unmanaged");
					case AccountInfoDBConstant.DEV_STATUS:
					case AccountInfoDBConstant.ACC_STATUS:
						return LocalizeManager.GetLocalized(sValue);
					case AccountInfoDBConstant.ACC_FAXTRANSMISSIONTIME:
						long seconds;
						if (long.TryParse(sValue, out seconds))
							return string.Format(LocalizeManager.GetLocalized("faxtransmissiontime_format_string"), seconds);
						break;
				}
				if (sValue == AccountInfoDBConstant.OTHER)
					return LocalizeManager.GetLocalized("account_acc_other");
			}
			catch (Exception ex)
			{
				logger.Debug("AccountInfo.MainForm.GetFormatedDataString(" + sColumnId + ")", ex);
			}
			return sValue;
		}

		private void GridColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left)
				return;
			string column = grid.Columns[e.ColumnIndex].Name;
			flowController.SortAscending = column == flowController.SortColumn ? !flowController.SortAscending : true;
			flowController.SortColumn = column;
			flowController.Sort();
			Rebind();
			WorkbenchForm.Instance.SetQuickViewChanged(true);
		}

		private void GridCellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
		{
			if (e.RowIndex < 0)
				return;
			nRowIdxFromMouseDown = e.RowIndex;
			if (e.Button == MouseButtons.Right && !grid.Rows[e.RowIndex].Selected)
			{
				grid.ClearSelection();
				grid.Rows[e.RowIndex].Selected = true;
			}
		}

		#endregion

		#region Data changes

		/// <summary>
		/// Accounting or device data changed (events come from other threads): the list is read again
		/// on the UI thread, once for a burst of changes.
		/// </summary>
		private void OnAccountInfoDataChagned(object sender, GlobalEventArgs e)
		{
			uiFlags.IsUpdateUIRequired = true;
			try
			{
				if (IsHandleCreated && !IsDisposed)
					BeginInvoke(new MethodInvoker(updateTimer.Start));
			}
			catch (Exception ex)
			{
				logger.Debug("AccountInfo.MainForm.OnAccountInfoDataChagned()", ex);
			}
		}

		private void UpdateTimerTick(object sender, EventArgs e)
		{
			updateTimer.Stop();
			if (!uiFlags.IsUpdateUIRequired || !AccountInfo.Instance.Visible || WorkbenchForm.Instance == null
				|| WorkbenchForm.Instance.ActiveManagerView is AccountInfoManagerView == false)
				return;
			uiFlags.IsUpdateUIRequired = false;
			int first = grid.FirstDisplayedScrollingRowIndex;
			flowController.UpdateDisplayAccounts(AccountInfo.TypeListView);
			if (first >= 0 && first < grid.Rows.Count)
				grid.FirstDisplayedScrollingRowIndex = first;
			UpdateToolbar();
		}

		#endregion
	}
}
