/*
 * Shows a read-only grid of items bound to a DataTable, with a toolbar that holds a quick-search
 * box plus items built from an add-in tree path. Subclasses supply item ids, default columns, the
 * toolbar path and the filter expressions. The base joins manual-view and quick-search criteria
 * into the table's RowFilter and reports selection counts to the workbench status bar. Quick views
 * round-trip as Properties: GetCurrentProperties records type, items or criteria, visible columns
 * in display order, widths and sort, and ShowView clears the filters and applies them back. Column
 * and sort edits made by the user mark the quick view changed, and the grid can be exported as
 * delimited text or as an Excel XML spreadsheet.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using log4net;
using ICSharpCode.Core;

using Fenvevo.Core.Workbench;
using Fenvevo.Core.Common.Gui;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Host.Controller;
using System.Reflection;
using System.Linq;

namespace Fenvevo.Host.Applications.HostInfo.Gui
{
	public partial class BaseViewControl : UserControl
	{
		
		private delegate void EventDelegate(object sender, EventArgs e);
		/// <summary>
		/// Set on any mouse down in the grid and cleared on mouse up. Sort and column-reorder
		/// events count as user edits only while it is true, so the Sort call in ShowView and the
		/// reordering in SetupColumnProperties do not mark the quick view changed.
		/// </summary>
		protected bool isMouseDownOnGridHeader;
		/// <summary>
		/// Captured on a mouse down outside any row (the header) and put back by the header's
		/// left-button CellMouseUp.
		/// </summary>
		protected List<string> selectedItemsBeforeSort;
		/// <summary>
		/// Filter expression built from a manual view's item list. ResetRowFilter combines it with
		/// quickSearchCriteria, and an empty string adds no restriction.
		/// </summary>
		protected string manualViewCriteria = string.Empty;
		protected string quickSearchCriteria = string.Empty;
		private ILog logger = LogManager.GetLogger("fenvevo.log");

        public BaseViewControl()
		{
			InitializeComponent();
			// Mono's grid builds its columns again when its window is made, dropping the header
			// texts the views set while binding; made here, before they bind, it keeps them.
			IntPtr gridHandle = dgvListView.Handle;
			// Any mouse move with the left button held over a data row starts a drag (see
			// dgvListView_DragRows).
			dgvListView.MouseMove +=new MouseEventHandler(dgvListView_DragRows);
			dgvListView.AllowDrop = true;
			dgvListView.DragOver +=new DragEventHandler(dgvListView_DragOver);
			dgvListView.CellMouseDown += new DataGridViewCellMouseEventHandler(dgvListView_CellMouseDown);

			// Double buffering makes the control paint off-screen first, which cuts flicker on
			// redraw.
			this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
			this.UpdateStyles();
			// ToolbarPath is virtual and is read here, inside the base constructor, so a subclass
			// override runs before that subclass's constructor body and must not rely on state set
			// there.
			LoadToolbar();

            // The instance can be absent, as in the designer, so the F1 hook is attached only when
            // it exists.
            if(WorkbenchForm.Instance != null)
            {
                WorkbenchForm.Instance.F1Pressed += new EventHandler(F1Pressed);
            }

			CommonOperations.RegisterToolStripForHighlightingOnEnter(this.tspMain);
			this.tspMain.Renderer = new ToolStripProfessionalRenderer(new CustomProfessionalColors());
        }

		/// <summary>
		/// The base returns an empty list; overrides supply the ids behind drag-drop, quick views,
		/// search reselection and the Delete commands.
		/// </summary>
		public virtual List<string> GetSelectedItemIds()
		{
			return new List<string>();
		}

		public virtual void SetSelectedItems(List<string> ids)
		{
		}

		public virtual List<string> GetAllItemIds()
		{
			return new List<string>();
		}

		public int GetSelectedItemCount()
		{
			return dgvListView.SelectedRows.Count;
		}

		/// <summary>
		/// The grid is bound to the table's default view, so this counts only the rows that pass
		/// the current RowFilter.
		/// </summary>
		public int GetDisplayItemTotalCount()
		{
			return dgvListView.Rows.Count;
		}

		public void SelectAll()
		{
			dgvListView.SelectAll();
		}

		public void FocusQuickSearch()
		{
			this.txbSearch.Focus();
		}

		/// <summary>
		/// Hides every column, then shows each named one with DisplayIndex equal to its position
		/// and the width at the same position in sizes. Each name must exist in the grid, and sizes
		/// must be at least as long as visibleCols. Example: {"Name","IP"} with {120,80} puts Name
		/// first at width 120.
		/// </summary>
		protected void SetupColumnProperties(string[] visibleCols, int[] sizes)
		{
			foreach (DataGridViewColumn col in dgvListView.Columns)
			{
				col.Visible = false;
			}

			for (int i = 0; i < visibleCols.Length; ++i)
			{
				dgvListView.Columns[visibleCols[i]].Visible = true;
				dgvListView.Columns[visibleCols[i]].DisplayIndex = i;
				dgvListView.Columns[visibleCols[i]].Width = sizes[i];
			}
		}

		/// <summary>
		/// The base defaults return null, so a subclass that can reach this path overrides both
		/// defaults.
		/// </summary>
		protected virtual void RestoreDefaultColumns()
		{
			string[] visibleCols = GetDefaultVisibleColumns();
			int[] colSizes = GetDefaultVisibleColumnSizes();

			SetupColumnProperties(visibleCols, colSizes);
		}

		protected virtual string[] GetDefaultVisibleColumns()
		{
			return null;
		}

		protected virtual int[] GetDefaultVisibleColumnSizes()
		{
			return null;
		}

		/// <summary>
		/// The add-in items are appended after the designer's search button and text box.
		/// </summary>
		private void LoadToolbar()
		{
			if (ToolbarPath != null)
			{
				AddInTreeNode toolbarNode = AddInTree.GetTreeNode(ToolbarPath);
				ToolStripItem[] tsiItems = ToolbarService.CreateToolStripItems(this, toolbarNode);
				tspMain.Items.AddRange(tsiItems);
			}
		}

		protected virtual string ToolbarPath
		{
			get
			{
				return null;
			}
		}

		protected virtual string GenerateManualViewCriteria(string data)
		{
			return string.Empty;
		}

		public void ShowView(Properties quickViewProperties)
		{
			// Emptying the box raises TextChanged when it held text, which refilters; the explicit
			// clears then reset both criteria either way.
			CleanQuickSearchText();
			ClearQuickSearch();
			ClearManualView();
			ResetRowFilter();

			if (quickViewProperties == null)
			{
				RestoreDefaultColumns();
			}
			else
			{
				// Type must parse as an int.
				if (int.Parse(quickViewProperties["Type"]) == (int)QuickViewMetaInfo.HostView.QuickViewViewType.MANUAL_VIEW)
				{
					manualViewCriteria = GenerateManualViewCriteria(quickViewProperties["Data"]);
					// Filters again, now that the manual criteria are set.
					ResetRowFilter();
				}

				// Both values are ';'-joined by ListToString in GetCurrentProperties, e.g.
				// "Name;IP" and "120;80", so the two lists pair up by position.
				string[] cols = quickViewProperties["Columns"].Split(';');
				string[] sizestr = quickViewProperties["ColumnWidth"].Split(';');
				int[] sizes = new int[sizestr.Length];
				for (int i = 0; i < sizestr.Length; i++)
				{
					sizes[i] = int.Parse(sizestr[i]);
				}

				SetupColumnProperties(cols, sizes);

				string sortColumn = quickViewProperties["SortColumn"];
				if (sortColumn != null && sortColumn.Length > 0)
				{
					ListSortDirection sortDir;
					// "ASC" means ascending; any other value, including the "DES" that
					// GetSortOrder writes, sorts descending.
					if (quickViewProperties["Ascending"].Equals("ASC"))
					{
						sortDir = ListSortDirection.Ascending;
					}
					else
					{
						sortDir = ListSortDirection.Descending;
					}
					dgvListView.Sort(dgvListView.Columns[sortColumn], sortDir);
				}
			}
			// SetupColumnProperties fires ColumnWidthChanged, which marks the view changed; this
			// final reset undoes that.
			WorkbenchForm.Instance.SetQuickViewChanged(false);
		}

		/// <summary>
		/// A new manual view takes only the selected ids, while UpdateQV stores every id from
		/// GetAllItemIds.
		/// </summary>
		public Properties AddQV(int nQVType)
		{
			return GetCurrentProperties(nQVType, true);
		}

		/// <summary>
		/// Produces exactly the keys ShowView reads back.
		/// </summary>
		private Properties GetCurrentProperties(int nQVType, bool selectedOnly)
		{
			Properties qvProperties = new Properties();
			
			qvProperties["Type"] = nQVType.ToString();

			if (nQVType == (int)QuickViewMetaInfo.HostView.QuickViewViewType.MANUAL_VIEW)
			{
				if (selectedOnly)
				{
					qvProperties["Data"] = ListToString(GetSelectedItemIds());
				}
				else
				{
					qvProperties["Data"] = ListToString(GetAllItemIds());
				}
			}
				//advanced view
			else if (nQVType == (int)QuickViewMetaInfo.HostView.QuickViewViewType.ADVANCED_VIEW)
			{
				// An advanced view stores the current advanced search criteria instead of item
				// ids.
				qvProperties["Criteria"] = HostInfoManager.Instance.AdvancedSearchCriteria;
			}

			// column ordering
			List<string> visCols = GetVisibleColumns();
			qvProperties["Columns"] = ListToString(visCols);
			qvProperties["ColumnWidth"] = ListToString(GetVisibleColumnSizes(visCols));

			// An empty string when unsorted, which ShowView treats as no sort.
			qvProperties["SortColumn"] = GetSortedColumn();
			qvProperties["Ascending"] = GetSortOrder();

			return qvProperties;
		}

		public virtual bool DeleteQV(Properties quickViewProperties)
		{
			return true;
		}

		public Properties UpdateQV(int nQVType)
		{
			return GetCurrentProperties(nQVType, false);
		}

		/// <summary>
		/// Appends each selected id not yet in Data, each one prefixed by ';'. Example: Data "a;b"
		/// with b and c selected becomes "a;b;c".
		/// </summary>
		public void AddItemsToQV(QuickView qv)
		{
			if (qv.ViewType != (int)QuickViewMetaInfo.HostView.QuickViewViewType.MANUAL_VIEW)
			{
				return;
			}

			StringBuilder sb = new StringBuilder();
			List<string> itemIds = GetSelectedItemIds();
            foreach (string id in itemIds)
			{
				if (!qv.Properties["Data"].Split(';').Contains(id))
				{
					sb.Append(";");
					sb.Append(id);
				}
			}
			qv.Properties["Data"] += sb.ToString();
		}

		protected virtual void dgvListView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			// Odd rows are white and even rows AliceBlue, so row 0 is AliceBlue.
			if ((e.RowIndex%2) > 0)
			{
				dgvListView.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.White;
			}
			else
			{
				dgvListView.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.AliceBlue;
			}
        }

		private void dgvListView_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				// The menu is rebuilt on every right click, with one checkable item per hideable
				// column, labeled with its header text.
				cmsHeader.Items.Clear();
				foreach (DataGridViewColumn col in dgvListView.Columns)
				{
					if (IsColumnHideable(col.Name))
					{
						ToolStripMenuItem item = new ToolStripMenuItem(col.HeaderText);
						item.Click += new EventHandler(SelectColumnClicked);
						item.CheckOnClick = true;
						item.Checked = col.Visible;
						cmsHeader.Items.Add(item);
					}
				}

				// e.X is relative to the clicked header cell, so the widths of visible columns
				// shown before it are added. Example: display 0 visible at width 100, display 1
				// hidden, click on display 2 at X 15 gives 115.
				int offset = 0;
				for (int i = 0; i < dgvListView.Columns[e.ColumnIndex].DisplayIndex; i++)
				{
					DataGridViewColumn col = findDisplayColumn(i);
					if (col != null && col.Visible)
					{
						offset += col.Width;
					}
				}
				offset += e.X;

				cmsHeader.Show(sender as Control, offset, e.Y);
			}
		}

		protected virtual bool IsColumnHideable(string name)
		{
			return true;
		}

		/// <summary>
		/// Linear search; returns null when no column has that display index.
		/// </summary>
		private DataGridViewColumn findDisplayColumn(int index)
		{
			foreach (DataGridViewColumn col in dgvListView.Columns)
			{
				if (col.DisplayIndex == index)
				{
					return col;
				}
			}
			return null;
		}

		/// <summary>
		/// Menu items carry only header text, so the first hideable column with that text is
		/// changed.
		/// </summary>
		private void SetColumnVisible(string headText, bool visible)
		{
			foreach (DataGridViewColumn col in dgvListView.Columns)
			{
				if (IsColumnHideable(col.Name))
				{
					if (col.HeaderText.Equals(headText))
					{
						col.Visible = visible;
						return;
					}
				}
			}
		}

		public void SelectColumnClicked(object sender, EventArgs e)
		{
            if (sender is ToolStripMenuItem item)
            {
				SetColumnVisible(item.Text, item.Checked);
				WorkbenchForm.Instance.SetQuickViewChanged(true);
				UpdateToolbar();
            }
        }

		/// <summary>
		/// DoDragDrop carries the List of selected ids as the drag data.
		/// </summary>
		private void dgvListView_DragRows(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left)
			{
				return;
			}

			DataGridView.HitTestInfo hitTest = dgvListView.HitTest(e.X, e.Y);
			if (hitTest.RowIndex >= 0)
			{
				dgvListView.DoDragDrop(GetSelectedItemIds(), DragDropEffects.Copy);
			}
		}

		private void dgvListView_DragOver(object sender, DragEventArgs e)
		{
			e.Effect = DragDropEffects.Copy;
		}

		/// <summary>
		/// A right click on an unselected row selects just that row unless Ctrl is held, so context
		/// commands act on the clicked row. Exceptions here are dropped.
		/// </summary>
		private void dgvListView_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
		{
		    try
		    {
          if (e.Button == MouseButtons.Right && e.RowIndex >= 0 && !dgvListView.Rows[e.RowIndex].Selected && ModifierKeys != Keys.Control)
		        {
			        dgvListView.ClearSelection();
			        dgvListView.Rows[e.RowIndex].Selected = true;
		        }
		    }
		    catch (Exception)
		    {
		    }
		}

		public void StartUpdate()
		{
		}

		private void txbSearch_TextChanged(object sender, EventArgs e)
		{
			// Refiltering changes which rows exist, so the selection is taken first and set again
			// afterwards.
			List<string> selectedItems = GetSelectedItemIds();
			quickSearchCriteria = GenerateQuickSearchCriteria(txbSearch.Text);
			// The clear button is enabled only while there is text to clear.
			tsbSearch.Enabled = txbSearch.Text.Length > 0;
			ResetRowFilter();
			SetSelectedItems(selectedItems);
		}

		private void tsbSearch_Click(object sender, EventArgs e)
		{
			// Emptying the text raises TextChanged, which clears the filter.
			CleanQuickSearchText();
		}

		protected void CleanQuickSearchText()
		{
			txbSearch.Text = "";
		}

		protected void ClearQuickSearch()
		{
			quickSearchCriteria = string.Empty;
		}

		protected void ClearManualView()
		{
			manualViewCriteria = string.Empty;
		}

		/// <summary>
		/// Example: manual "Id IN ('a')" with quick "Name LIKE '*x*'" gives "(Id IN ('a')) AND
		/// (Name LIKE '*x*')". The parentheses keep an OR inside one criterion from binding across
		/// the AND. Without a DataTable source no filter is set, but the status text is still
		/// refreshed.
		/// </summary>
		protected void ResetRowFilter()
		{
			string rowFilter = string.Empty;
			if (manualViewCriteria.Length > 0 && quickSearchCriteria.Length > 0)
			{
				rowFilter = $"({manualViewCriteria}) AND ({quickSearchCriteria})";
			}
			else if (manualViewCriteria.Length > 0)
			{
				rowFilter = manualViewCriteria;
			}
			else if (quickSearchCriteria.Length > 0)
			{
				rowFilter = quickSearchCriteria;
			}

			DataTable dt = dgvListView.DataSource as DataTable;
			if (dt != null)
			{
                dt.DefaultView.RowFilter = rowFilter;
            }
			ShowSelectionString();
		}

		/// <summary>
		/// Prepares text for a DataView LIKE pattern: *, %, [ and ] are wrapped in brackets so they
		/// match literally, and an apostrophe is doubled to stay inside the quoted literal.
		/// Example: "50%'s" becomes "50[%]''s".
		/// </summary>
		protected string EscapeLikeValue(string valueWithoutWildcards)
		{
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

		protected virtual string GenerateQuickSearchCriteria(string input)
		{
			return string.Empty;
		}

		/// <summary>
		/// Joins with ';' and no trailing separator; an empty list gives "". Items are split back
		/// on ';', so an item must not contain it.
		/// </summary>
		protected string ListToString(List<string> theList)
		{
			StringBuilder sb = new StringBuilder();
			foreach (string str in theList)
			{
				if (sb.Length > 0)
				{
					sb.Append(";");
				}
				sb.Append(str);
			}
			return sb.ToString();
		}

		/// <summary>
		/// Insertion sort by DisplayIndex. Example: A(2), B(0), C(1) in collection order builds
		/// [A], then [B,A], then [B,C,A].
		/// </summary>
		protected List<string> GetVisibleColumns()
		{
			List<string> cols = new List<string>();
			foreach (DataGridViewColumn col in dgvListView.Columns)
			{
				if (col.Visible)
				{
					bool added = false;
					int index = col.DisplayIndex;
					for (int i = 0; i < cols.Count; ++i)
					{
						if (dgvListView.Columns[cols[i]].DisplayIndex > index)
						{
							cols.Insert(i, col.Name);
							added = true;
							break;
						}
					}

					if (!added)
					{
						cols.Add(col.Name);
					}
				}
			}
			return cols;
		}

		/// <summary>
		/// Widths come back in the same order as cols, matching how ShowView pairs them.
		/// </summary>
		protected List<string> GetVisibleColumnSizes(List<string> cols)
		{
			List<string> colSizes = new List<string>();
			foreach (string col in cols)
			{
				if (dgvListView.Columns[col].Visible)
				{
					colSizes.Add(dgvListView.Columns[col].Width.ToString());
				}
			}
			return colSizes;
		}

		protected string GetSortedColumn()
		{
			if (dgvListView.SortedColumn != null)
			{
				return dgvListView.SortedColumn.Name;
			}
			return "";
		}

		/// <summary>
		/// Returns "DES" both for descending and when nothing is sorted.
		/// </summary>
		protected string GetSortOrder()
		{
			if (dgvListView.SortOrder == SortOrder.Ascending)
			{
				return "ASC";
			}
			return "DES";
		}

		/// <summary>
		/// Any width change counts, programmatic ones included.
		/// </summary>
		private void dgvListView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
		{
			WorkbenchForm.Instance.SetQuickViewChanged(true);
			UpdateToolbar();
		}

		private void dgvListView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
		{
			if (isMouseDownOnGridHeader)
			{
				WorkbenchForm.Instance.SetQuickViewChanged(true);
				UpdateToolbar();
			}
		}

		private void dgvListView_SelectionChanged(object sender, EventArgs e)
		{
			ShowSelectionString();
			UpdateToolbar();
		}

		/// <summary>
		/// Only the active content view writes to the status bar. The total is the filtered row
		/// count. A control not placed yet (its grid selects while it is being built) is not the
		/// active one; asking its view for the content view then would build another.
		/// </summary>
		public void ShowSelectionString()
		{
			if (Parent != null && WorkbenchForm.Instance.ActiveManagerView.ContentView == this)
			{
				DataTable dt = dgvListView.DataSource as DataTable;
				if (dt != null)
				{
					string str = GetSelectionString(dgvListView.SelectedRows.Count, dt.DefaultView.Count);
					WorkbenchForm.Instance.WriteStatusMessage(str);
				}
			}
		}

		protected virtual string GetSelectionString(int selectionCount, int totalCount)
		{
			return string.Empty;
		}

		/// <summary>
		/// Marks the quick view changed whenever a column's sort mode changes.
		/// </summary>
		private void dgvListView_ColumnSortModeChanged(object sender, DataGridViewColumnEventArgs e)
		{
			WorkbenchForm.Instance.SetQuickViewChanged(true);
		}

		private void dgvListView_Sorted(object sender, EventArgs e)
		{
			if (isMouseDownOnGridHeader)
			{
				WorkbenchForm.Instance.SetQuickViewChanged(true);
				UpdateToolbar();
			}
		}

		public void UpdateToolbar()
		{
			ToolbarService.UpdateToolbar(this.tspMain);
		}

		/// <summary>
		/// Defaults to the visible columns in display order.
		/// </summary>
		protected virtual List<string> GetExportViewColumns()
		{
			return GetVisibleColumns();
		}

		/// <summary>
		/// Writes a header line, then every row that passes the filter in current grid order, with
		/// a delimiter after each field including the last. Values are localized, quotes are
		/// doubled, and a value holding the delimiter is quoted: a"b,c with "," becomes "a""b,c".
		/// </summary>
		public string ExportToCsv(string delimeter)
		{
			StringBuilder sb = new StringBuilder();

			List<int> visibleCols = new List<int>();

			List<string> cols = GetExportViewColumns();
			foreach (string col in cols)
			{
				// Index is the collection position used by the cell indexer, unlike DisplayIndex.
				visibleCols.Add(dgvListView.Columns[col].Index);
				sb.Append(dgvListView.Columns[col].HeaderText);
				sb.Append(delimeter);
			}
			sb.Append(Environment.NewLine);

			for (int row = 0; row < dgvListView.Rows.Count; row++)
			{
				foreach (int col in visibleCols)
				{
					string value = "";
					if (dgvListView[col, row] != null && dgvListView[col, row].Value != null)
					{
						value = LocalizeManager.GetLocalized(dgvListView[col, row].Value.ToString());
						//escape double quote with another double quote
						value = value.Replace("\"", "\"\"");
						//only doublequote the cell when it conatins delimeter
						if (value.Contains(delimeter))
						{
							value = "\"" + value + "\"";
						}
					}
					sb.Append(value);
					sb.Append(delimeter);
				}
				sb.Append(Environment.NewLine);
			}

			return sb.ToString();
		}

		/// <summary>
		/// Builds an Excel 2003 XML workbook with one worksheet. The sheet is named after the
		/// selected quick view, else the manager view, else the application. Every cell is typed
		/// String, and text is escaped with SecurityElement.Escape.
		/// </summary>
		public string ExportToXml()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(ExcelHeader());
			sb.Append(ExcelWorkSheetOptions());

			string worksheetName;
			if (WorkbenchForm.Instance.SelectedQuickView != null)
			{
				worksheetName = WorkbenchForm.Instance.SelectedQuickView.ViewName;
			}
			else if (WorkbenchForm.Instance.SelectedManagerView != null)
			{
				worksheetName = WorkbenchForm.Instance.SelectedManagerView.ViewName;
			}
			else
			{
				worksheetName = WorkbenchForm.Instance.ApplicationName;
			}

			sb.Append("<Worksheet ss:Name=\"" + System.Security.SecurityElement.Escape(worksheetName) + "\">");
			sb.Append("<Table>");

			List<int> visibleCols = new List<int>();

			List<string> cols = GetExportViewColumns();
			for (int i = 0; i < cols.Count; ++i)
			{
				// One fixed-width column entry per exported column.
				sb.Append("<Column ss:autoFitWidth=\"1\" ss:Width=\"100\">");
				sb.Append("</Column>");
			}

			sb.Append("<Row ss:AutoFitHeight=\"1\" >\n");
			foreach (string col in cols)
			{
				visibleCols.Add(dgvListView.Columns[col].Index);
				sb.Append("<Cell><Data ss:Type=\"String\">");
				sb.Append(System.Security.SecurityElement.Escape(dgvListView.Columns[col].HeaderText));
				sb.Append("</Data></Cell>\n");
			}
			sb.Append("</Row>\n");

			for (int row = 0; row < dgvListView.Rows.Count; row++)
			{
				sb.Append("<Row ss:AutoFitHeight=\"1\" >\n");
				foreach (int col in visibleCols)
				{
					string value = "";
					if (dgvListView[col, row] != null && dgvListView[col, row].Value != null)
					{
						value = dgvListView[col, row].Value.ToString();
						value = System.Security.SecurityElement.Escape(value);
					}
					sb.Append("<Cell><Data ss:Type=\"String\">");
					sb.Append(value);
					sb.Append("</Data></Cell>\n");
				}
				sb.Append("</Row>\n");

			}
			sb.Append("</Table>");
			sb.Append("</Worksheet>");

			//Close the workbook
			sb.Append("</Workbook>\n");
			return sb.ToString();
		}

		/// <summary>
		/// Opens the Workbook element with the spreadsheet namespaces; ExportToXml closes it after
		/// the worksheet.
		/// </summary>
		private string ExcelHeader()
		{
			StringBuilder sb = new StringBuilder();

			sb.Append("<?xml version=\"1.0\"?>\n");
			sb.Append("<?mso-application progid=\"Excel.Sheet\"?>\n");
			sb.Append("<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\" ");
			sb.Append("xmlns:o=\"urn:schemas-microsoft-com:office:office\" ");
			sb.Append("xmlns:x=\"urn:schemas-microsoft-com:office:excel\" ");
			sb.Append("xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\" ");
			sb.Append("xmlns:html=\"http://www.w3.org/TR/REC-html40\">\n");
			sb.Append("<DocumentProperties xmlns=\"urn:schemas-microsoft-com:office:office\">");
			sb.Append("<Author>ExampleVendor</Author>");
			sb.Append("</DocumentProperties>");
			sb.Append("<ExcelWorkbook xmlns=\"urn:schemas-microsoft-com:office:excel\">\n");
			sb.Append("<ProtectStructure>False</ProtectStructure>\n");
			sb.Append("<ProtectWindows>False</ProtectWindows>\n");
			sb.Append("</ExcelWorkbook>\n");
			return sb.ToString();
		}

		private string ExcelWorkSheetOptions()
		{
			StringBuilder sb = new StringBuilder();

			sb.Append("\n<WorksheetOptions xmlns=\"urn:schemas-microsoft-com:office:excel\">\n" +
					  "<Selected/>\n" +
					  " </WorksheetOptions>\n");
			return sb.ToString();

		}

		/// <summary>
		/// Works only for a manual quick view. It removes every occurrence of each selected id from
		/// Data, e.g. "a;b;c" minus b gives "a;c", then rebuilds the manual criteria and refilters.
		/// </summary>
		public void RemoveFromView()
		{
			QuickView currentQV = WorkbenchForm.Instance.SelectedQuickView;
			if (currentQV == null || currentQV.ViewType != (int)QuickViewMetaInfo.HostView.QuickViewViewType.MANUAL_VIEW)
			{
				return;
			}

		    List<string> newViewEntries = new List<string>(currentQV.Properties["Data"].ToString().Split(';'));
		    List<string> itemsToRemove = GetSelectedItemIds();
		    foreach (string id in itemsToRemove)
		    {
		        newViewEntries.RemoveAll(entry => entry == id);
		    }
		    currentQV.Properties["Data"] = ListToString(newViewEntries);

			manualViewCriteria = GenerateManualViewCriteria(currentQV.Properties["Data"]);
			ResetRowFilter();
		}

		/// <summary>
		/// Handling DataError stops DataGridView from showing its default error dialog.
		/// </summary>
		private void dgvListView_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
		}
		
		private void F1Pressed(object sender, EventArgs e)
		{
			if (sender is DefaultHostManagerView)
			{
				// A temporary form serves as the help window's parent; the topic title depends on
				// which help file is in use.
				Form tempForm = new Form();
				if (WorkbenchForm.Instance.IsHelpFileENorJA)
				{
					Help.ShowHelp(tempForm, WorkbenchForm.Instance.HelpFilePath, HelpNavigator.Topic, HelpTopicTitles.GetNewTopicTitle("BaseViewControl"));
				}
				else
				{
					Help.ShowHelp(tempForm, WorkbenchForm.Instance.HelpFilePath, HelpNavigator.Topic, HelpTopicTitles.GetOldTopicTitle("BaseViewControl"));
				}
			}
		}

		private void dgvListView_MouseDown(object sender, MouseEventArgs e)
		{
			// Marks any press as a user action for the sort and reorder handlers.
			isMouseDownOnGridHeader = true;

			DataGridView.HitTestInfo hitTest = dgvListView.HitTest(e.X, e.Y);
			// A row index of -1 means the press was outside any data row, such as on the header,
			// which can start a sort.
			if (hitTest.RowIndex == -1)
			{
				selectedItemsBeforeSort = GetSelectedItemIds();
			}
		}

		private void dgvListView_MouseUp(object sender, MouseEventArgs e)
		{
			isMouseDownOnGridHeader = false;
		}

		/// <summary>
		/// Doubles apostrophes for a quoted filter literal but leaves wildcards as they are; null
		/// is returned unchanged.
		/// </summary>
		protected string AddEscape(string s)
		{
			if (s != null)
			{
				return s.Replace("'", "''");
			}
			return s;
		}

		private void dgvListView_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
		{
			// Workaround for a bug on DataGridView where selected items unselected after clicking on header.
			if (e.RowIndex == -1 && e.Button == MouseButtons.Left)
			{
				SetSelectedItems(selectedItemsBeforeSort);
			}
		}

		private void dgvListView_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Delete)
			{
				// Host views run the delete command directly.
				if(this is HostViewControl)
				{
					DeleteHostCommand delDevice = new DeleteHostCommand();
					delDevice.Run();
				}
                else if (this is DriverViewControl || this is QueueViewControl)
                {
                    // Driver and queue views look for a loaded assembly whose name contains that
                    // text and create the matching command by type name. They call its
                    // parameterless Run through reflection, and nothing happens if the assembly is
                    // not loaded.
                    Assembly target = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.FullName.Contains("PrinterUnInstallationWizard"));

                    if (target != null)
                    {
                        var commandName = this is DriverViewControl ? "DriverUnInstallPrinterToolCommand" : "DeleteQueueToolCommand";

                        var obj = System.Activator.CreateInstance(target.FullName, "Fenvevo.Host.Applications.PrinterUnInstallationWizard." + commandName);
                        var type = obj.Unwrap().GetType();
                        var methodInfo = type.GetMethod("Run");
                        methodInfo.Invoke(obj.Unwrap(), null);
                    }
                }
			}
		}
	}
}
