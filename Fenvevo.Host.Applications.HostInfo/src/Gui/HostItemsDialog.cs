using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using log4net;

using ICSharpCode.Core;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
using Fenvevo.Host.Data.HostInfoData;
using Fenvevo.Host.Services.HostPolling;

namespace Fenvevo.Host.Applications.HostInfo.Gui
{
	/// <summary>
	/// What DriverInfoDialog and QueueInfoDialog share: the host's name, address, OS and bit type
	/// at the top, a list of the host's items read from the host itself with its login, and the
	/// selected item's fields below. Subclasses name the columns and fields and make the rows.
	/// </summary>
	public abstract class HostItemsDialog : Form
	{
		private ILog logger = LogManager.GetLogger("fenvevo.log");
		private readonly string hostName;
		private readonly string formKey;
		private readonly string[] detailKeys;
		private ListView lvItems = new ListView();
		private Label[] detailValues;

		protected HostItemsDialog(string hostName, string formKey, string titleKey, string[] columnKeys, int[] columnWidths, string[] detailKeys)
		{
			this.hostName = hostName;
			this.formKey = formKey;
			this.detailKeys = detailKeys;
			Text = ResourceService.GetString(titleKey) + " - " + hostName;
			ShowInTaskbar = false;
			ClientSize = new Size(640, 300 + 22 * detailKeys.Length);
			WindowManager.SetFormIcon(this);

			HostValue host = HostDataManager.Instance.GetHostById(hostName) ?? new HostValue();
			string[] hostKeys = { "host_name_msg", "ip_address_msg", "os_info_msg", "bit_type_msg" };
			string[] hostValues = { hostName, host.IpAddress, host.OsInfo, host.BitType };
			for (int i = 0; i < hostKeys.Length; i++)
			{
				AddField(hostKeys[i], 12 + 22 * i).Text = hostValues[i];
			}

			lvItems.Name = "lvItems";
			lvItems.View = View.Details;
			lvItems.FullRowSelect = true;
			lvItems.HideSelection = false;
			lvItems.SetBounds(12, 104, 616, 150);
			lvItems.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			for (int i = 0; i < columnKeys.Length; i++)
			{
				lvItems.Columns.Add(ResourceService.GetString(columnKeys[i]), columnWidths[i]);
			}
			lvItems.SelectedIndexChanged += new EventHandler(lvItems_SelectedIndexChanged);
			Controls.Add(lvItems);

			detailValues = new Label[detailKeys.Length];
			for (int i = 0; i < detailKeys.Length; i++)
			{
				detailValues[i] = AddField(detailKeys[i], 262 + 22 * i);
				detailValues[i].Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			}

			Button btnClose = new Button();
			btnClose.Text = ResourceService.GetString("close");
			btnClose.SetBounds(548, ClientSize.Height - 34, 80, 26);
			btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnClose.Click += delegate { Close(); };
			Controls.Add(btnClose);
			CancelButton = btnClose;
		}

		/// <summary>
		/// The key under which WindowManager keeps this dialog.
		/// </summary>
		public string FormKey
		{
			get { return formKey; }
		}

		private Label AddField(string labelKey, int top)
		{
			Label label = new Label();
			label.Text = ResourceService.GetString(labelKey);
			label.SetBounds(12, top, 120, 20);
			Label value = new Label();
			value.SetBounds(136, top, 492, 20);
			value.AutoEllipsis = true;
			if (top > 100)
			{
				label.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			}
			Controls.Add(label);
			Controls.Add(value);
			return value;
		}

		/// <summary>
		/// The list rows, one string per column then the detail fields, from the host's poll.
		/// </summary>
		protected abstract List<string[]> GetRows(PollingResponse response);

		/// <summary>
		/// Reads the host's items in the background, with the login the details command checked.
		/// </summary>
		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			UseWaitCursor = true;
			BackgroundWorker worker = new BackgroundWorker();
			worker.DoWork += delegate(object sender, DoWorkEventArgs args) { args.Result = Poll(); };
			worker.RunWorkerCompleted += delegate(object sender, RunWorkerCompletedEventArgs args)
			{
				if (IsDisposed)
				{
					return;
				}
				UseWaitCursor = false;
				if (args.Error != null)
				{
					logger.Warn("HostItemsDialog failed to read " + hostName, args.Error);
					return;
				}
				ShowRows(GetRows((PollingResponse)args.Result));
			};
			worker.RunWorkerAsync();
		}

		private PollingResponse Poll()
		{
			HostLoginInfo login = HostInfoManager.Instance.GetHostLoginInfo(hostName, false) ?? new HostLoginInfo();
			HostValue host = HostDataManager.Instance.GetHostById(hostName);
			PollingParam param = new PollingParam();
			param.HostNameOrIP = hostName;
			param.UserName = login.UserName;
			param.Password = login.Password;
			param.Domain = login.Domain;
			param.PollingType = PollingParam.POLLING_TYPE_REFRESH_EXTRA;
			param.PreviousIPaddress = host == null ? null : host.IpAddress;
			return PollingManager.Instance.PollHost(param) ?? new PollingResponse();
		}

		private void ShowRows(List<string[]> rows)
		{
			lvItems.BeginUpdate();
			lvItems.Items.Clear();
			foreach (string[] row in rows)
			{
				ListViewItem item = new ListViewItem(row);
				item.Tag = row;
				lvItems.Items.Add(item);
			}
			lvItems.EndUpdate();
		}

		private void lvItems_SelectedIndexChanged(object sender, EventArgs e)
		{
			string[] row = lvItems.SelectedItems.Count == 1 ? (string[])lvItems.SelectedItems[0].Tag : null;
			for (int i = 0; i < detailValues.Length; i++)
			{
				detailValues[i].Text = row == null ? "" : row[row.Length - detailKeys.Length + i];
			}
		}
	}
}
