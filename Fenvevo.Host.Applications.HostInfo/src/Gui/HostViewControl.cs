/*
 * Shows the host list in a grid bound to the data from HostInfoManager.Instance.GetHostViewData(),
 * and fills the BaseViewControl hooks for default columns and widths, hide rules, quick and manual
 * filters, selection ids and export columns. The constructor's order matters. The data source must
 * create the named bound columns before SetupColumns relabels them and adds an unbound status icon
 * column. RestoreDefaultColumns then applies Columns and ColSizes, which include that icon column.
 * Rows are keyed by HOST_NAME in every id method and in the manual filter, and cell formatting
 * turns the hidden STATUS text into an icon.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Host.Applications.HostInfo;
using Fenvevo.Host.Applications.HostInfo.Resources;
using log4net;
using ICSharpCode.Core;
using System.Drawing;

namespace Fenvevo.Host.Applications.HostInfo.Gui
{
    //-------------------------------------------------------------
    /// <summary>
    /// HostViewControl
    /// </summary>
    //-------------------------------------------------------------   
    class HostViewControl : BaseViewControl
    {
        #region Internal methods
        //-------------------------------------------------------------
        /// <summary>
        /// Constructor
        /// </summary>
        //-------------------------------------------------------------
        public HostViewControl()        
        {            
            // Set first because SetupColumns looks up columns by name, and those columns come from
            // this data source; a missing name makes the column indexer return null and the header
            // assignment throw.
            dgvListView.DataSource = HostInfoManager.Instance.GetHostViewData();
            SetupContextMenus();
            SetupColumns();
            // Runs last, after the icon column named in Columns has been added by SetupColumns.
            RestoreDefaultColumns();
        }
        #endregion
        #region Private methods
        //-------------------------------------------------------------
        /// <summary>
        /// SetupColumns
        /// </summary>
        //-------------------------------------------------------------
        private void SetupColumns()
        {
            // Both IP columns get the same localized header; the _FOR_SORT one is shown by default
            // (see Columns), and its cells display the IP_ADDRESS text through
            // dgvListView_CellFormatting.
            dgvListView.Columns["HOST_NAME"].HeaderText = ResourceService.GetString("host_name");            
            dgvListView.Columns["IP_ADDRESS_FOR_SORT"].HeaderText = ResourceService.GetString("ip_address");
            dgvListView.Columns["IP_ADDRESS"].HeaderText = ResourceService.GetString("ip_address");
            dgvListView.Columns["OS_INFO"].HeaderText = ResourceService.GetString("os_info");
            dgvListView.Columns["BIT_TYPE"].HeaderText = ResourceService.GetString("bit_type");
            dgvListView.Columns["MAC_ADDRESS"].HeaderText = ResourceService.GetString("mac_address");
            dgvListView.Columns["MEMORY"].HeaderText = ResourceService.GetString("memory_header");

            // STATUS stays bound but hidden; its text drives the icon and the tooltip, and the
            // export puts it back in place of the icon column.
            dgvListView.Columns["STATUS"].HeaderText = "";
            dgvListView.Columns["STATUS"].Visible = false;

            // The icon column is unbound, so its cells get their images only through
            // dgvListView_CellFormatting.
            DataGridViewImageColumn column = new DataGridViewImageColumn();
            column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            column.ImageLayout = DataGridViewImageCellLayout.Normal;
            column.Name = COL_STATUS_IMAGE;
            dgvListView.Columns.Add(column);
            // Display position 0 puts the icon leftmost whatever order the bound columns arrived
            // in; the width of 25 matches its entry in ColSizes.
            column.DisplayIndex = 0;
            column.Width = 25;
            column.Resizable = DataGridViewTriState.False;
            column.HeaderText = "";

            // Runs after the icon column is added, so the header menu reaches that column too.
            foreach (DataGridViewColumn dgvc in dgvListView.Columns)
            {
                dgvc.HeaderCell.ContextMenuStrip = cmsHeader;
            }
        }

        #region implementation

        //-----------------------------------------------------------
        /// <summary>
        /// Get Array of Default column names to show in View
        /// </summary>
        /// <returns> array of default column names </returns>
        //-----------------------------------------------------------
        protected override string[] GetDefaultVisibleColumns() {
            // Returns the field array itself, not a copy, so a caller that changes it changes the
            // defaults; entry i pairs with ColSizes[i].
            return Columns; 
        }

        //-----------------------------------------------------------
        /// <summary>
        /// Get Array of default column sizes
        /// </summary>
        /// <returns> array of default column sizes </returns>
        //-----------------------------------------------------------        
        protected override int[] GetDefaultVisibleColumnSizes() { 
            // Entry i is the width for Columns[i], so the two arrays must keep the same length and
            // order.
            return ColSizes;
        }

        //-----------------------------------------------------------
        /// <summary>
        /// Check Column can be hide or not
        /// </summary>
        /// <param name="name"></param>
        /// <returns> can be hide or not </returns>
        //-----------------------------------------------------------
        protected override bool IsColumnHideable(string name) {            
            // Checked first because the icon column is also listed in Columns and would otherwise
            // be reported as hideable.
            if (name.Equals(COL_STATUS_IMAGE))
            {
                return false;
            }
            // Any other name is hideable only if it is a default column, so STATUS and IP_ADDRESS,
            // which are not listed, return false.
            foreach (String col in Columns) {
                if (name.Equals(col)) { return true; }
            }
            return false;
        }

        //-----------------------------------------------------------
        /// <summary>
        /// Generate criteria using string pattern generated in UI screen
        /// </summary>
        /// <param name="data">string pattern of Manual View customization</param>
        /// <returns> criteria syntax</returns>
        //-----------------------------------------------------------
        protected override string GenerateManualViewCriteria(string data)
        {
            // Each ';'-separated piece is one host name, passed through AddEscape; for "a;b" the
            // result is HOST_NAME = 'a' OR HOST_NAME = 'b'.
            string[] temp = data.Split(new char[] { ';' });
            StringBuilder sb = new StringBuilder();
            foreach (string t in temp)
            {
                // OR is written before every term but the first, so the result has no leading or
                // trailing OR.
                if (sb.Length > 0)
                {
                    sb.Append(" OR ");
                }
                sb.Append("HOST_NAME").Append(" = '").Append(AddEscape(t)).Append("'");
            }

            return sb.ToString();
        }

        #endregion

        //-------------------------------------------------------------
        /// <summary>
        /// SetupContextMenus
        /// </summary>
        //-------------------------------------------------------------
        private void SetupContextMenus()
        {
            // Menu items come from this add-in tree path, and the same menu serves every row of
            // the grid.
            ContextMenuStrip m = MenuService.CreateContextMenu(this, "/Fenvevo/HostInfoList/ContextMenu");
            m.BackColor = Color.White;
            dgvListView.ContextMenuStrip = m;
        }        

        //-------------------------------------------------------------
        /// <summary>
        /// Cell Data Formatting
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        //-------------------------------------------------------------
        protected override void dgvListView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Base formatting runs first, so the values set below override it.
            base.dgvListView_CellFormatting(sender, e);
            // Filled only when the icon column is formatted; every other cell gets its tooltip
            // from this unchanged value.
            string status = string.Empty;
			// Any exception, such as a null STATUS value failing at ToString, is swallowed and
			// leaves the cell with the e.Value it already had.
			try {
	            if (dgvListView.Columns[e.ColumnIndex].Name == COL_STATUS_IMAGE)
	            {
	                // The status comes from the hidden STATUS cell of the same row; only the exact
	                // text "Connected" gives the ready icon, and any other value gives the
	                // not-on-network icon.
	                object value = dgvListView.Rows[e.RowIndex].Cells["STATUS"].Value;
	                status = value.ToString();
	                if (value.Equals("Connected"))
	                {
	                    e.Value = ImageResource.StatusReadyOk;
	                }
	                else
	                {
	                    e.Value = ImageResource.StatusNotOnNetwork;
	                }
	            } else if (dgvListView.Columns[e.ColumnIndex].Name == "IP_ADDRESS_FOR_SORT") {
	                    // The sort column keeps its own value for ordering but displays the row's
	                    // IP_ADDRESS text.
	                    e.Value = dgvListView.Rows[e.RowIndex].Cells["IP_ADDRESS"].Value;
	            }
	
	            dgvListView.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = LocalizeManager.Instance.getLocalized(status);
			}catch(Exception) {
			}
        }

        #region ViewBuilder helper methods & variables

        //-------------------------------------------------------------
        /// <summary>
        /// GetSelectedItemIds
        /// </summary>
        /// <returns></returns>
        //-------------------------------------------------------------
        public override List<string> GetSelectedItemIds()
        {
            // Ids are the HOST_NAME texts of the selected rows; each selected row's HOST_NAME must
            // be non-null here.
            List<string> ids = new List<string>();
            foreach (DataGridViewRow dgvr in dgvListView.SelectedRows)
            {
                ids.Add(dgvr.Cells["HOST_NAME"].Value.ToString());
            }
            return ids;
        }

        //-------------------------------------------------------------
        /// <summary>
        /// SetSelectedItems
        /// </summary>
        /// <param name="ids"></param>
        //-------------------------------------------------------------
        public override void SetSelectedItems(List<string> ids)
        {
            // A null list leaves the current selection untouched.
            if (ids == null) {
                logger.Debug("HostViewControl.SetSelectedItems ids collection is null");
                return;
            }

            // An exception is logged at debug level and ends the loop, leaving the rows already
            // processed updated.
            try{
	            foreach (DataGridViewRow dgvr in dgvListView.Rows)
	            {
	                // Rows whose host name is still null keep their selection; every other row is
	                // selected exactly when its name is in ids, so rows not listed are deselected.
	                if (dgvr.Cells["HOST_NAME"].Value != null) {
		                // if Host Name is initialized
						dgvr.Selected = ids.Contains((dgvr.Cells["HOST_NAME"].Value).ToString());
					}
	            }
			}catch(Exception e) {
   	            logger.Debug("HostViewControl.SetSelectedItems caught exception: ", e);
			}
        }

        //-------------------------------------------------------------
        /// <summary>
        /// GetAllItemIds
        /// </summary>
        /// <returns></returns>
        //-------------------------------------------------------------
        public override List<string> GetAllItemIds()
        {
            // Gives every row's host name in row order, the same id form that GetSelectedItemIds
            // and SetSelectedItems use.
            List<string> ids = new List<string>();
            foreach (DataGridViewRow dgvr in dgvListView.Rows)
            {
                ids.Add(dgvr.Cells["HOST_NAME"].Value.ToString());
            }
            return ids;
        }

        //-------------------------------------------------------------
        /// <summary>
        /// GenerateQuickSearchCriteria
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        //-------------------------------------------------------------
        protected override string GenerateQuickSearchCriteria(string input)
        {
            // Null or empty input returns an empty string instead of a pattern.
            if (input == null || input.Length <= 0) {
                return string.Empty;
            }
            // The escaped input is wrapped in * on both sides, so a match anywhere in the value
            // counts. For input abc, HOST_NAME, IP_ADDRESS, OS_INFO, BIT_TYPE and MAC_ADDRESS each
            // get like '*abc*' (if escaping leaves abc unchanged), joined by OR. MEMORY is not
            // searched, and IP_ADDRESS is searched instead of the sort column.
            input = EscapeLikeValue(input);
            StringBuilder sb = new StringBuilder();
            sb.Append("HOST_NAME").Append(" like ").Append("'*").Append(input).Append("*'")
            .Append(" OR ").Append("IP_ADDRESS").Append(" like ").Append("'*").Append(input).Append("*'")
            .Append(" OR ").Append("OS_INFO").Append(" like ").Append("'*").Append(input).Append("*'")
            .Append(" OR ").Append("BIT_TYPE").Append(" like ").Append("'*").Append(input).Append("*'")
            .Append(" OR ").Append("MAC_ADDRESS").Append(" like ").Append("'*").Append(input).Append("*'");

            return sb.ToString();
        }

        //-------------------------------------------------------------
        /// <summary>
        /// GetSelectionString
        /// </summary>
        /// <param name="selectionCount"></param>
        /// <param name="totalCount"></param>
        /// <returns></returns>
        //-------------------------------------------------------------
        protected override string GetSelectionString(int selectionCount, int totalCount)
        {
            // The resource text receives the selected count as {0} and the total as {1}; for 3 of
            // 10 rows these are 3 and 10.
            return string.Format(ResourceService.GetString("host_selection_msg"), selectionCount, totalCount);
        }

        #endregion
        //-------------------------------------------------------------
        /// <summary>
        /// ToolbarPath
        /// </summary>
        //-------------------------------------------------------------
        protected override string ToolbarPath { get {return "/Fenvevo/HostInfoList/Toolbar";} }

		protected override List<string> GetExportViewColumns() {
			// The base list must contain COL_STATUS_IMAGE; otherwise IndexOf returns -1 and the
			// assignment below throws.
			List<string> exportCols = base.GetExportViewColumns();
			// The icon column, which has no bound data, is exported as its text status.
			exportCols[exportCols.IndexOf(COL_STATUS_IMAGE)] = "STATUS";
            // The sort column is exported as IP_ADDRESS, so the export holds the same address text
            // the grid shows.
            for (int i = 0; i < exportCols.Count; i++) {
                if (exportCols[i].Equals("IP_ADDRESS_FOR_SORT")) {
                    exportCols[i] = "IP_ADDRESS";
                }
            }
			return exportCols;
		}
        #endregion

        #region vars
        /// <summary>
        /// Name of the unbound icon column, used in setup, formatting, the hide rule, the default
        /// columns and export.
        /// </summary>
        public const string COL_STATUS_IMAGE = "STATUS_IMAGE";

        /// <summary>
        /// Default visible columns in display order; index i pairs with ColSizes[i].
        /// </summary>
        private string[] Columns = new string[] {
    		COL_STATUS_IMAGE,
 			"HOST_NAME",
 			"IP_ADDRESS_FOR_SORT",
 			"OS_INFO",
 			"BIT_TYPE",
 			"MAC_ADDRESS",
			"MEMORY"
        };
        /// <summary>
        /// Widths in pixels for Columns by index: 25 for the icon, 150 for HOST_NAME, and so on
        /// through 150 for MEMORY.
        /// </summary>
        private int[] ColSizes = new int[] {
  			25,
 			150,
 			120,
 			200,
 			100,
 			160,
 			150
        };

        /// <summary>
        /// Named logger; in this class only SetSelectedItems writes to it, at debug level.
        /// </summary>
        private readonly ILog logger = LogManager.GetLogger("fenvevo.log");
        #endregion

    }
}
