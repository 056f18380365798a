/*
 * Shows queue rows in a grid bound to HostInfoManager.Instance.GetQueueViewData(), and fills the
 * same BaseViewControl hooks as the host list, without an added icon column. The constructor binds
 * the data before SetupColumns relabels the bound columns by name, and RestoreDefaultColumns then
 * applies Columns and ColSizes. A row is identified by the composite id "QUEUE_NAME,HOST_NAME".
 * GetSelectedItemIds, GetAllItemIds and SetSelectedItems build that id the same way, and
 * GenerateManualViewCriteria splits it back into a paired equality filter.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Fenvevo.Host.Applications.HostInfo;
using log4net;
using ICSharpCode.Core;
using System.Drawing;

namespace Fenvevo.Host.Applications.HostInfo.Gui
{
    //-------------------------------------------------------------
    /// <summary>
    /// QueueViewControl of Host Info Queue List
    /// </summary>
    //-------------------------------------------------------------   
    class QueueViewControl : BaseViewControl
    {
        #region Internal methods
        //-------------------------------------------------------------
        /// <summary>
        /// Constructor
        /// </summary>
        //-------------------------------------------------------------
        public QueueViewControl()        
        {            
            // Must come before SetupColumns, whose name lookups depend on the columns this data
            // source generates.
            dgvListView.DataSource = HostInfoManager.Instance.GetQueueViewData();
            SetupContextMenus();
            // Relabels columns that exist only once the data source is set; RestoreDefaultColumns
            // then runs on the relabelled set.
            SetupColumns();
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
            // Every bound column is relabelled; nothing here is hidden and no column is added.
            dgvListView.Columns["QUEUE_NAME"].HeaderText = ResourceService.GetString("queue_name");            
            dgvListView.Columns["SHARE_NAME"].HeaderText = ResourceService.GetString("share_name");
            dgvListView.Columns["DRIVER_NAME"].HeaderText = ResourceService.GetString("driver_name");
            dgvListView.Columns["HOST_NAME"].HeaderText = ResourceService.GetString("host_name");            
            dgvListView.Columns["OS_INFO"].HeaderText = ResourceService.GetString("os_info");
            dgvListView.Columns["BIT_TYPE"].HeaderText = ResourceService.GetString("bit_type");
            
            // Gives every column header the shared header menu.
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
            // Returns the field array itself, not a copy; entry i pairs with ColSizes[i].
            return Columns; 
        }

        //-----------------------------------------------------------
        /// <summary>
        /// Get Array of default column sizes
        /// </summary>
        /// <returns> array of default column sizes </returns>
        //-----------------------------------------------------------        
        protected override int[] GetDefaultVisibleColumnSizes() { 
            // Entry i is the width for Columns[i], so both arrays must keep the same length and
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
            // QUEUE_NAME can never be hidden; the other default columns can be, and names outside
            // Columns cannot.
            if (name.Equals("QUEUE_NAME"))
            {
                return false;
            }
            foreach (String col in Columns) {
                if (name.Equals(col)) { return true; }
            }
            return false;
        }
        #endregion

        //-------------------------------------------------------------
        /// <summary>
        /// SetupContextMenus
        /// </summary>
        //-------------------------------------------------------------
        private void SetupContextMenus()
        {
            // The menu is built from this add-in tree path and styled after it is attached,
            // through the grid's property.
            dgvListView.ContextMenuStrip = MenuService.CreateContextMenu(this, "/Fenvevo/QueueInfoList/ContextMenu");
            dgvListView.ContextMenuStrip.BackColor = Color.White;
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
            List<string> ids = new List<string>();
            foreach (DataGridViewRow dgvr in dgvListView.SelectedRows)
            {
                // The id joins queue name and host name with a comma, so queue q1 on host h1 gives
                // "q1,h1"; both cells must be non-null.
                ids.Add(dgvr.Cells["QUEUE_NAME"].Value.ToString() + "," + dgvr.Cells["HOST_NAME"].Value.ToString());
            }
            return ids;
        }

        //-------------------------------------------------------------
        /// <summary>
        /// GetAllItemIds
        /// </summary>
        /// <returns></returns>
        //-------------------------------------------------------------
        public override List<string> GetAllItemIds()
        {
            // Same composite form as GetSelectedItemIds, built for every row in row order.
            List<string> ids = new List<string>();
            foreach (DataGridViewRow dgvr in dgvListView.Rows)
            {
                ids.Add(dgvr.Cells["QUEUE_NAME"].Value.ToString() + "," + dgvr.Cells["HOST_NAME"].Value.ToString());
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
            // A null list leaves the selection as it is.
            if (ids == null) {
                logger.Debug("QueueViewControl.QueueViewControl ids collection is null");
                return;
            }

            // An exception is logged at debug level and stops the loop, leaving the rows already
            // processed changed.
            try{            
	            foreach (DataGridViewRow dgvr in dgvListView.Rows)
	            {
	                // Rows missing either key part keep their selection; every other row is
	                // selected exactly when its composite id is in ids, so rows not listed are
	                // deselected.
	                if (dgvr.Cells["QUEUE_NAME"].Value != null && dgvr.Cells["HOST_NAME"].Value != null)
	                {
	                    string tempId = dgvr.Cells["QUEUE_NAME"].Value.ToString() + "," + dgvr.Cells["HOST_NAME"].Value.ToString();
	                    dgvr.Selected = ids.Contains(tempId);
	                }
	            }
			} catch(Exception e) {
   	            logger.Debug("QueueViewControl.SetSelectedItems caught exception: ", e);
			}
        }

        //-------------------------------------------------------------
        /// <summary>
        /// GenerateManualViewCriteria
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        //-------------------------------------------------------------
        protected override string GenerateManualViewCriteria(string data)
        {
            // Each ';'-separated record is a composite id, with each part passed through
            // AddEscape; "q1,h1;q2,h2" becomes (QUEUE_NAME = 'q1' AND HOST_NAME = 'h1') OR
            // (QUEUE_NAME = 'q2' AND HOST_NAME = 'h2').
            string[] temp = data.Split(new char[] { ';' });
            StringBuilder sb = new StringBuilder();
            foreach (string t in temp)
            {
                string record = t;
                // An empty record becomes ",", which splits into two empty parts so that vars[1]
                // exists.
                if (string.IsNullOrEmpty(record))
                {
                    record = ",";
                }
                // Only the first two comma-separated parts are used; a non-empty record without a
                // comma has no vars[1] and throws.
                string[] vars = record.Split(new char[] { ',' });

                // OR is written before every group but the first, so the groups are joined without
                // a leading OR.
                if (sb.Length > 0)
                {
                    sb.Append(" OR ");
                }
                sb.Append("(").Append("QUEUE_NAME").Append(" = '").Append(AddEscape(vars[0])).Append("'")
                .Append(" AND ").Append("HOST_NAME").Append(" = '").Append(AddEscape(vars[1])).Append("')");
            }

            return sb.ToString();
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
            // Null or empty input returns an empty string instead of criteria.
            if (input == null || input.Length <= 0) {
                return string.Empty;
            }
            // The escaped input is wrapped in * to match anywhere in all six default columns,
            // joined by OR; for input lp each column gets like '*lp*' if escaping leaves lp
            // unchanged.
            input = EscapeLikeValue(input);
            StringBuilder sb = new StringBuilder();
            sb.Append("HOST_NAME").Append(" like ").Append("'*").Append(input).Append("*'")
            .Append(" OR ").Append("DRIVER_NAME").Append(" like ").Append("'*").Append(input).Append("*'")
            .Append(" OR ").Append("OS_INFO").Append(" like ").Append("'*").Append(input).Append("*'")
            .Append(" OR ").Append("QUEUE_NAME").Append(" like ").Append("'*").Append(input).Append("*'")
            .Append(" OR ").Append("SHARE_NAME").Append(" like ").Append("'*").Append(input).Append("*'")
            .Append(" OR ").Append("BIT_TYPE").Append(" like ").Append("'*").Append(input).Append("*'");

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
            // The resource text receives the selected count as {0} and the total as {1}; for 2 of
            // 7 rows these are 2 and 7.
            return string.Format(ResourceService.GetString("queue_selection_msg"), selectionCount, totalCount);
        }

        #endregion
        //-------------------------------------------------------------
        /// <summary>
        /// ToolbarPath
        /// </summary>
        //-------------------------------------------------------------
        protected override string ToolbarPath { get {return "/Fenvevo/QueueInfoList/Toolbar";} }
        #endregion

        #region vars
        /// <summary>
        /// Default visible columns in display order, QUEUE_NAME first; index i pairs with
        /// ColSizes[i].
        /// </summary>
        private string[] Columns = new string[] {
 			"QUEUE_NAME",
 			"SHARE_NAME",
 			"DRIVER_NAME",
    		"HOST_NAME",
 			"OS_INFO",
 			"BIT_TYPE"
        };

        /// <summary>
        /// Widths in pixels by index, from 160 for QUEUE_NAME through 150 for BIT_TYPE; the length
        /// must match Columns.
        /// </summary>
        private int[] ColSizes = new int[] {
 			160,
 			120,
 			160,
 			160,
 			200,
 			150
        };

        /// <summary>
        /// Named logger; in this class only SetSelectedItems writes to it, at debug level.
        /// </summary>
        private readonly ILog logger = LogManager.GetLogger("fenvevo.log");
        #endregion

    }
}
