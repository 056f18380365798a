using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using ICSharpCode.Core;
using Fenvevo.Host.Data.HostInfoData;

namespace Fenvevo.Host.Applications.HostInfo.Gui
{
	/// <summary>
	/// Lists the hosts deleted from the host view, which polling leaves out. Restore takes the
	/// selected ones off the list, so the next discovery or poll adds them again.
	/// </summary>
	public class ExcludedHostsDialog : Form
	{
		private DataGridView dgvHosts = new DataGridView();
		private Button btnRestore = new Button();

		public ExcludedHostsDialog()
		{
			Text = ResourceService.GetString("menu_excluded_hosts").TrimEnd('.');
			ShowInTaskbar = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(560, 320);

			dgvHosts.Name = "dgvHosts";
			dgvHosts.SetBounds(12, 12, 536, 258);
			dgvHosts.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			dgvHosts.AutoGenerateColumns = false;
			dgvHosts.AllowUserToAddRows = false;
			dgvHosts.AllowUserToDeleteRows = false;
			dgvHosts.ReadOnly = true;
			dgvHosts.RowHeadersVisible = false;
			dgvHosts.BackgroundColor = Color.White;
			dgvHosts.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			AddColumn("HOST_NAME", "host_name", 150);
			AddColumn("OS_INFO", "os_info", 200);
			AddColumn("BIT_TYPE", "bit_type", 70);
			AddColumn("MAC_ADDRESS", "mac_address", 110);
			dgvHosts.DataSource = HostInfoManager.Instance.GetExcludedHostViewData();
			dgvHosts.SelectionChanged += delegate { btnRestore.Enabled = dgvHosts.SelectedRows.Count > 0; };

			btnRestore.Name = "btnRestore";
			btnRestore.Text = ResourceService.GetString("restore");
			btnRestore.SetBounds(382, 282, 80, 26);
			btnRestore.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnRestore.Click += new EventHandler(btnRestore_Click);
			Button btnClose = new Button();
			btnClose.Text = ResourceService.GetString("close");
			btnClose.SetBounds(468, 282, 80, 26);
			btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnClose.DialogResult = DialogResult.Cancel;
			Controls.Add(dgvHosts);
			Controls.Add(btnRestore);
			Controls.Add(btnClose);
			CancelButton = btnClose;
		}

		private void AddColumn(string column, string headerKey, int width)
		{
			DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
			col.Name = column;
			col.DataPropertyName = column;
			col.HeaderText = ResourceService.GetString(headerKey);
			col.Width = width;
			dgvHosts.Columns.Add(col);
		}

		private void btnRestore_Click(object sender, EventArgs e)
		{
			List<string> names = new List<string>();
			foreach (DataGridViewRow row in dgvHosts.SelectedRows)
			{
				names.Add(row.Cells["HOST_NAME"].Value.ToString());
			}
			foreach (string name in names)
			{
				HostDataManager.Instance.DeleteExcludedHost(name);
			}
		}
	}
}
