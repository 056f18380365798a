/*
 * Shows driver records in a grid bound to driver view data from the shared HostInfoManager, and
 * identifies each row by its driver name and host name joined with a comma. GetSelectedItemIds,
 * GetAllItemIds and SetSelectedItems build or match that composite id, and
 * GenerateManualViewCriteria parses a list of them back into a row filter, so all four must agree
 * on the format. Quick search builds a wildcard filter across the five displayed columns.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using log4net;
using ICSharpCode.Core;

namespace Fenvevo.Host.Applications.HostInfo.Gui {
    class DriverViewControl : BaseViewControl {

        private string[] defaultVisibleCols = { 
            "DRIVER_NAME", 
            "DRIVER_VERSION", 
            "HOST_NAME", 
            "OS_INFO", 
            "BIT_TYPE"
        };

        /// <summary>
        /// Entries line up by position with defaultVisibleCols, so DRIVER_NAME gets 200 and
        /// BIT_TYPE gets 100; keep both arrays the same length and order when editing either.
        /// </summary>
        private int[] defaultColSizes = {
            200, 160, 160, 240, 100
        };

        private ILog logger = LogManager.GetLogger("fenvevo.log");

        public DriverViewControl() {
            // Binding comes before SetupColumns, which indexes the grid's columns by name and
            // dereferences the result, so each named column must be present by then.
            this.dgvListView.DataSource = HostInfoManager.Instance.GetDriverViewData();
            this.SetupContextMenus();
            this.SetupColumns();
            this.RestoreDefaultColumns();
        }

        private void SetupColumns() {
            this.dgvListView.Columns["DRIVER_NAME"].HeaderText = ResourceService.GetString("driver_name");
            this.dgvListView.Columns["DRIVER_VERSION"].HeaderText = ResourceService.GetString("driver_version");
            this.dgvListView.Columns["HOST_NAME"].HeaderText = ResourceService.GetString("host_name");
            this.dgvListView.Columns["OS_INFO"].HeaderText = ResourceService.GetString("os_info");
            this.dgvListView.Columns["BIT_TYPE"].HeaderText = ResourceService.GetString("bit_type");
            foreach (DataGridViewColumn col in this.dgvListView.Columns) {
                col.HeaderCell.ContextMenuStrip = this.cmsHeader;
            }
        }

        /// <summary>
        /// Returns true only for names in defaultVisibleCols other than DRIVER_NAME; the match is
        /// case-sensitive, so 'host_name' or any unlisted column gives false.
        /// </summary>
        protected override bool IsColumnHideable(string name) {
            //driver name is required by DataSource and hence cannot be hidden
            if (name.Equals("DRIVER_NAME")) {
                return false;
            }

            foreach (string col in defaultVisibleCols) {
                if (name.Equals(col)) {
                    return true;
                }
            }
            return false;
        }

        protected override string[] GetDefaultVisibleColumns() {
            return defaultVisibleCols;
        }

        protected override int[] GetDefaultVisibleColumnSizes() {
            return defaultColSizes;
        }

        private void SetupContextMenus() {
            this.dgvListView.ContextMenuStrip = MenuService.CreateContextMenu(this, "/Fenvevo/DriverInfoList/ContextMenu");
            this.dgvListView.ContextMenuStrip.BackColor = System.Drawing.Color.White;
        }

        public override List<string> GetSelectedItemIds() {
            List<string> ids = new List<string>();
            foreach (DataGridViewRow row in this.dgvListView.SelectedRows) {
                // Builds the composite id, e.g. driver 'ndis' on host 'srv1' gives 'ndis,srv1'.
                ids.Add(row.Cells["DRIVER_NAME"].Value.ToString() + "," + row.Cells["HOST_NAME"].Value.ToString());
            }
            return ids;
        }

        public override void SetSelectedItems(List<string> ids) {
            if (ids == null) {
                logger.Debug("DriverViewControl.SetSelectedItems ids collection is null");
                return;
            }
            try {
                foreach (DataGridViewRow row in this.dgvListView.Rows) {
                    // Rows with a null driver or host cell keep their current selection; every
                    // other row is selected exactly when its id is in ids, so unlisted rows are
                    // deselected.
                    if (row.Cells["DRIVER_NAME"].Value != null && row.Cells["HOST_NAME"].Value != null) {
                        string combinedId = row.Cells["DRIVER_NAME"].Value.ToString() + "," + row.Cells["HOST_NAME"].Value.ToString();
                        row.Selected = ids.Contains(combinedId);
                    }
                }
            }
            catch (Exception ex) {
                // The exception is logged at debug level and swallowed, so rows handled before it
                // keep their new state and the rest keep their old one.
                logger.Debug("DriverViewControl.SetSelectedItems caught exception: ", ex);
            }
        }

        public override List<string> GetAllItemIds() {
            List<string> ids = new List<string>();
            foreach (DataGridViewRow row in this.dgvListView.Rows) {
                ids.Add(row.Cells["DRIVER_NAME"].Value.ToString() + "," + row.Cells["HOST_NAME"].Value.ToString());
            }
            return ids;
        }

        protected override string GenerateManualViewCriteria(string data) {
            // Input is a ';'-separated list of composite ids; e.g. 'ndis,srv1;usb,srv2' becomes
            // (DRIVER_NAME = 'ndis' AND HOST_NAME = 'srv1') OR (DRIVER_NAME = 'usb' AND HOST_NAME
            // = 'srv2').
            string[] driversSplit = data.Split(';');
            StringBuilder criteria = new StringBuilder();
            foreach (string driver in driversSplit) {
                string temp = driver;
                // An empty entry, such as the one after a trailing ';', becomes ',' so it splits
                // into two empty strings and yields a clause matching empty names.
                if (string.IsNullOrEmpty(temp)) {
                    temp = ",";
                }
                string[] split = temp.Split(',');

                if (criteria.Length > 0) {
                    criteria.Append(" OR ");
                }
                // Single quotes are doubled so a name like O'Brien stays inside its quoted
                // literal.
                criteria.Append("(").Append("DRIVER_NAME").Append(" = ").Append("'").Append(split[0].Replace("'", "''")).Append("'").Append(" AND ")
                    .Append("HOST_NAME").Append(" = ").Append("'").Append(split[1].Replace("'", "''")).Append("'").Append(")");
            }
            return criteria.ToString();
        }

        protected override string GenerateQuickSearchCriteria(string input) {
            // Null or empty input gives an empty criteria string instead of a filter.
            if (input == null || input.Length <= 0) {
                return string.Empty;
            }
            input = EscapeLikeValue(input);

            // Each column is tested with like '*value*', a contains-match using the DataColumn
            // expression wildcard, and the tests are ORed so a hit in any column keeps the row.
            return new StringBuilder()
                    .Append("HOST_NAME").Append(" like ").Append("'*").Append(input).Append("*'")
                    .Append(" OR ")
                    .Append("DRIVER_NAME").Append(" like ").Append("'*").Append(input).Append("*'")
                    .Append(" OR ")
                    .Append("OS_INFO").Append(" like ").Append("'*").Append(input).Append("*'")
                    .Append(" OR ")
                    .Append("DRIVER_VERSION").Append(" like ").Append("'*").Append(input).Append("*'")
                    .Append(" OR ")
                    .Append("BIT_TYPE").Append(" like ").Append("'*").Append(input).Append("*'")
                    .ToString();
        }

        protected override string GetSelectionString(int selectionCount, int totalCount) {
            return string.Format(ResourceService.GetString("driver_selection_msg"), selectionCount, totalCount);
        }

        protected override string ToolbarPath {
            get {
                return "/Fenvevo/DriverInfoList/Toolbar";
            }
        }
    }
}
