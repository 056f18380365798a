/*
 * Shows a dialog where the user picks managed devices to link to one account. It lists the
 * devices, filters them by search text and sorts them by column. The Shown handler calls LoadData,
 * which fills the list view and the DeviceContentL master list from the in-memory account and
 * device tables. ApplyFilter rebuilds the visible items from that master list. Check changes are
 * copied into each DeviceContent, and the OK handler reduces DeviceContentL to the confirmed
 * changed devices. isLoaded and isBeingModified are flags that hold back count updates and change
 * tracking while the list is being rebuilt.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.ComponentModel;
using System.Diagnostics;
using log4net;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Account.Controllers.AccountController;
using Fenvevo.Account.Controllers.AccountController.ModelHandling;
using Fenvevo.Account.Data.AccountInfoData;
using Fenvevo.Account.Services.AccountInfoPolling;

namespace Fenvevo.Account.Applications.AccountInfo.AddRemove
{
	public partial class AddDevices : Form
	{
		private static ILog logger = LogManager.GetLogger("fenvevo.log");
		/// <summary>
		/// Required to be non-empty. It is used both as the header text argument and as the
		/// ACCOUNT_ID filter value in LoadData.
		/// </summary>
		private readonly string accountId;
		private readonly string accountName;
		private readonly string accountSubName;
		private bool isLoaded;
		private bool isBeingModified;
		/// <summary>
		/// Master list of every listed device, including those hidden by the filter. After a
		/// confirmed OK it holds only the changed devices.
		/// </summary>
		private List<DeviceContent> deviceContentL = new List<DeviceContent>();
		/// <summary>
		/// IDs of devices that already have counters for this account. LoadData leaves them out of
		/// the list, and SearchChanged compares against them.
		/// </summary>
		private List<string> deviceIdL = new List<string>();
		private bool supportSF = true;
		/// <summary>
		/// Starts as Descending on DISPLAY_NAME, so the first sort LoadData requests toggles to
		/// Ascending on display name.
		/// </summary>
		private SortOrder order = SortOrder.Descending;
		private string previousColumnName = "DISPLAY_NAME";

		public AddDevices(string accountId, string accountName, string accountSubName, bool supportSF)
		{
			InitializeComponent();

			if (string.IsNullOrEmpty(accountId))
			{
				throw new ArgumentNullException("account id can't be null or empty");
			}

			this.accountId = accountId;
			this.accountName = accountName;
			this.accountSubName = accountSubName;
			this.supportSF = supportSF;
			// Columns 1 to 3 get names so that LoadData's IndexOfKey and the ColumnClick whitelist
			// can find them. Column 0 holds only the check box and stays unnamed, so it cannot be
			// sorted.
			this.lVAddRemDevices.Columns[1].Name = "DISPLAY_NAME"; /* for N3626 */
			this.lVAddRemDevices.Columns[2].Name = "IP_ADDRESS"; /* for N3626 */
			this.lVAddRemDevices.Columns[3].Name = "HOST_NAME"; /* for N3626 */
			this.lVAddRemDevices.ItemChecked += new ItemCheckedEventHandler(this.lVAddRemAccounts_ItemChecked);
			this.lblHeader.Text = string.Format(LocalizeManager.GetLocalized("dialog_adddevices_headertext"), accountId);

			// The search box starts empty, so the clear-filter button starts disabled.
			this.tSBApplyFilter.Enabled = this.tSTBSearch.Text.Length > 0;
		}

		/* for N3626 BEGIN */
		public string AccountId
		{
			get { return accountId; }
		}

		public List<DeviceContent> DeviceContentL
		{
			get { return deviceContentL; }
			set { deviceContentL = value; }
		}

		internal int SelectedDevicesCount
		{
			// Reports 0 while the list is being rebuilt or bulk-checked. This keeps SetCountLabel
			// from reading counts in the middle of a change.
			get { return isLoaded && !isBeingModified ? this.lVAddRemDevices.CheckedItems.Count : 0; }
		}

		internal int DevicesCount
		{
			get { return this.lVAddRemDevices.Items.Count; }
		}

		private static string EscapeFilterValue(string value)
		{
			// Doubles single quotes so the value stays inside the quoted literal of a
			// DataTable.Select expression. For example, O'Neil becomes O''Neil.
			return value == null ? null : value.Replace("'", "''");
		}

		private void LoadData()
		{
			Cursor.Current = Cursors.WaitCursor;

			try
			{
				this.lVAddRemDevices.BeginUpdate();
				// With isLoaded false, the ItemChecked handler does not record check changes until
				// loading is done.
				this.isLoaded = false;

				DataTable tableDevice = AccountInfoMemoryDB.GetAccountingDevices();
				DataTable tableCount = AccountInfoMemoryDB.GetCountersByAccountID(this.AccountId);
				string expression = "ACCOUNT_ID='" + EscapeFilterValue(this.AccountId) + "'";
				DataRow[] coutRows = tableCount.Select(expression);
				this.deviceIdL.Clear();

				foreach (DataRow row in coutRows)
				{
					string deviceId = row["DEVICE_ID"].ToString().Trim();
					this.deviceIdL.Add(deviceId);
				}

				foreach (DataRow row in tableDevice.Rows)
				{
					string deviceId = row["DEVICE_ID"].ToString().Trim();
					// Only devices whose MANAGE column reads "1" are offered.
					if (row["MANAGE"].ToString().Trim() == "1")
					{
					    /*
						ALE-3 1.5.1
						If the next condition is fulfilled, the device shouldn't be available to add account
						1. It is a new generation device.
						2. It already has an account with the same name or subname.
						*/
						if (AccountController.GetDeviceModel(DeviceInfoMemoryDB.GetCorrectModelName(deviceId)).DeviceGeneration == AccountModel.DeviceGenerations.SF)
						{
							// For an SF device, any counter with the same account name, or the
							// same subname when the locale supports subnames, excludes that device
							// from the list.
							DataTable deviceCounters = AccountInfoMemoryDB.GetDeviceCounters(deviceId);
							if (deviceCounters.Select("ACCOUNT_NAME='" + EscapeFilterValue(this.accountName) + "'").Length > 0
								|| (LocaleChecker.IsSubnameAvailable && deviceCounters.Select("ACCOUNT_SUBNAME='" + EscapeFilterValue(this.accountSubName) + "'").Length > 0))
							{
								continue;
							}
						}

						// The second argument is true for devices already linked to this account.
						// ShowData skips those, so they never appear.
						ShowData(row, this.deviceIdL.Contains(deviceId));
					}
				}

				this.lVAddRemDevices.EndUpdate();
				this.isLoaded = true;
				SetCountLabel();

				int columnIndex = this.lVAddRemDevices.Columns.IndexOfKey("DISPLAY_NAME");
				// Simulates a click on the display-name header so the list opens sorted ascending
				// by display name.
				lVAddRemDevices_ColumnClick(this.lVAddRemDevices, new ColumnClickEventArgs(columnIndex)); /* for N4685 */

				Cursor.Current = Cursors.Default;
			}
			catch (Exception ex)
			{
				// Any failure is only logged, and the list stays as far as it was filled.
				AddDevices.logger.Debug("AddAccounts.LoadData()", ex);
			}
		}

		private void ShowData(DataRow row, bool isSame)
		{
			if (row != null)
			{
				string deviceId = row["DEVICE_ID"].ToString().Trim();
				DeviceContent deviceContent = new DeviceContent();
				ListViewItem item = new ListViewItem();

				/* for N3626 BEGIN */
				if (!isSame)
				{
					deviceContent.DeviceId = deviceId; /* for N3626 BEGIN */
					// string.Format turns null or DBNull values into empty strings. This keeps
					// later ToLower calls in ApplyFilter from hitting null.
					item.SubItems.AddRange(new string[] {
						deviceContent.DisplayName = string.Format("{0}", row["DISPLAY_NAME"]),
						deviceContent.IPAddress = string.Format("{0}", row["IP_ADDRESS"]),
						deviceContent.HostName = string.Format("{0}", row["HOST_NAME"])
					});
					item.Tag = deviceContent;
					this.lVAddRemDevices.Items.Add(item);
					// Items start unchecked and unchanged. Only user checks after loading set
					// IsChanged.
					DeviceContentL.Add(deviceContent);
				}
				/* for N3626 END */
			}
		}

		private bool SearchChanged(DeviceContent obj)
		{
			// A device counts as changed only if the user touched it and its check state now
			// differs from whether it is already linked. Since linked devices are never listed, in
			// practice this means devices that ended up checked.
			bool ret = false;
			if (obj != null && obj.IsChanged)
			{
				if (obj.IsChecked)
				{
					ret = (this.deviceIdL.Contains(obj.DeviceId) == false);
				}
				else
				{
					ret = this.deviceIdL.Contains(obj.DeviceId);
				}
			}
			return ret;
		}

		private void ApplyFilter()
		{
			// Case-insensitive substring match on name, IP or host. An empty filter matches every
			// device, because Contains("") is always true.
			string filter = string.Format("{0}", this.tSTBSearch.Text).ToLower();

			/* for N3626 BEGIN */
			this.lVAddRemDevices.Items.Clear();
			ListViewItem item = null;

			// With isLoaded false, the ItemChecked handler ignores checks replayed from IsChecked
			// during the rebuild, so they are not marked as user changes.
			this.isLoaded = false;

			foreach (var item2 in this.DeviceContentL)
			{
				// Devices that fail the match get IsVisisble false but stay in DeviceContentL, so
				// their check state survives and they still count in btOK_Click.
				item2.IsVisisble = (item2.DisplayName.ToLower().Contains(filter)
					|| item2.IPAddress.ToLower().Contains(filter)
					|| item2.HostName.ToLower().Contains(filter));
				if (item2.IsVisisble)
				{
					item = new ListViewItem();
					item.Checked = item2.IsChecked;
					item.SubItems.AddRange(new string[] {
						item2.DisplayName, item2.IPAddress, item2.HostName });
					item.Tag = item2;
					this.lVAddRemDevices.Items.Add(item);
				}
			}
			/* for N3626 END */

			this.isLoaded = true;
			SetCountLabel();
		}

		private void SetCountLabel()
		{
			// The counts cover only visible items. Select All is disabled once every visible item
			// is checked.
			this.btDeselectAll.Enabled = this.SelectedDevicesCount > 0; /* for N4685 */
			this.btSelectAll.Enabled = this.SelectedDevicesCount != this.DevicesCount; /* for N4685 */
			this.lblCount.Text = string.Format(LocalizeManager.GetLocalized("dialog_adddevices_selecteddevicescount"),
				this.SelectedDevicesCount.ToString("N0", System.Threading.Thread.CurrentThread.CurrentUICulture),
				this.DevicesCount.ToString("N0", System.Threading.Thread.CurrentThread.CurrentUICulture));
			this.btOK.Enabled = this.SelectedDevicesCount > 0;
			// The search box stays usable while it holds text, so the user can still clear a
			// filter that hides every row.
			this.tSTBSearch.Enabled = !string.IsNullOrEmpty(tSTBSearch.Text) || this.DevicesCount != 0; /* for N3571 */
		}

		private void SelectAllItems(bool check)
		{
			Cursor.Current = Cursors.WaitCursor;
			// Each item.Checked assignment raises ItemChecked, which still records the change
			// because isLoaded is true. The flag makes the SetCountLabel call inside each event
			// see zero selected, and the real counts are set once after the loop.
			this.isBeingModified = true;

			foreach (ListViewItem item in this.lVAddRemDevices.Items)
			{
				item.Checked = check;
			}

			this.isBeingModified = false; /* for N4685 */
			SetCountLabel();

			Cursor.Current = Cursors.Default;
		}

		private void AddDevices_Shown(object sender, EventArgs e)
		{
			WindowManager.SetFormIcon(this);
			// Loading waits until the form is shown, so the wait cursor appears over a visible
			// dialog.
			LoadData();
		}

		private void lVAddRemAccounts_ItemChecked(object sender, ItemCheckedEventArgs e)
		{
			ListViewItem item = e.Item;
			// Items are tagged with DeviceContent by ShowData and ApplyFilter. The check state is
			// copied to the tag so it survives filter rebuilds.
			if (item != null && this.isLoaded && item.Tag is DeviceContent)
			{
				DeviceContent content = item.Tag as DeviceContent;
				content.IsChecked = item.Checked;
				content.IsChanged = true;
			}

			SetCountLabel();
		}

		private void lVAddRemDevices_SelectedIndexChanged(object sender, EventArgs e)
		{
			SetCountLabel();
		}

		private void tSTBSearch_KeyPress(object sender, KeyPressEventArgs e)
		{
		}

		private void tSBApplyFilter_Click(object sender, EventArgs e)
		{
			// Clearing the text raises TextChanged, which reapplies an empty filter and shows
			// every device again.
			this.tSTBSearch.Text = string.Empty;
		}

		private void btSelectAll_Click(object sender, EventArgs e)
		{
			SelectAllItems(true);
		}

		private void btDeselectAll_Click(object sender, EventArgs e)
		{
			SelectAllItems(false);
		}

		private void btCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}

		private void btOK_Click(object sender, EventArgs e)
		{
			// Devices hidden by the filter are included too, because the search runs over
			// DeviceContentL rather than the visible items.
			List<DeviceContent> changedDeviceContentL = this.DeviceContentL.FindAll(this.SearchChanged);

			/* NEWSECURITY-96 BEGIN */
			if (supportSF == false)
			{
				/* BDL-396 BEGIN */
				List<DeviceContent> contentNotSupportTypeSecurity = new List<DeviceContent>();
				// Iterates backward so that RemoveAt does not shift the items that are still to be
				// checked.
				for (int i = changedDeviceContentL.Count - 1; i >= 0; i--)
				{
					if (AccountController.GetDeviceModel(DeviceInfoMemoryDB.GetCorrectModelName(changedDeviceContentL[i].DeviceId)).DeviceGeneration == AccountModel.DeviceGenerations.SF)
					{
						contentNotSupportTypeSecurity.Add(changedDeviceContentL[i]);
						changedDeviceContentL.RemoveAt(i);
					}
				}
				if (contentNotSupportTypeSecurity.Count > 0)
				{
					var cannedMessage = LocalizeManager.GetLocalized("cannedAddDeviceCharactersType");
					foreach (var content in contentNotSupportTypeSecurity)
					{
						cannedMessage += Environment.NewLine;
						cannedMessage += string.Format(LocalizeManager.GetLocalized("deviceInfo"),
							content.DisplayName,
							content.HostName,
							content.IPAddress);
					}
					if (System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
					{
						MessageBox.Show(
							cannedMessage,
							this.Text,
							MessageBoxButtons.OK,
							changedDeviceContentL.Count == 0 ? MessageBoxIcon.Error : MessageBoxIcon.Warning,
							MessageBoxDefaultButton.Button1,
							MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
					}
					else
					{
						MessageBox.Show(
							cannedMessage,
							this.Text,
							MessageBoxButtons.OK,
							changedDeviceContentL.Count == 0 ? MessageBoxIcon.Error : MessageBoxIcon.Warning);
					}
					if (changedDeviceContentL.Count == 0)
					{
						return;
					}
				}
				/* BDL-396 End */
			}
			/* NEWSECURITY-96 END */

			DialogResult dialogResult;
			// One device gets a simple Yes/No box. Several devices get the list-style confirmation
			// dialog, which is expected to return Yes to proceed.
			if (changedDeviceContentL.Count == 1)
			{
				var msg = string.Format(
					LocalizeManager.GetLocalized("add_device_confirmation"),
					new object[] { accountId,
							changedDeviceContentL[0].DisplayName,
							changedDeviceContentL[0].HostName,
							changedDeviceContentL[0].IPAddress }
				);
				if (System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
				{
					dialogResult = MessageBox.Show(this,
						msg,
						this.Text,
						MessageBoxButtons.YesNo,
						MessageBoxIcon.Question,
						MessageBoxDefaultButton.Button1,
						MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
				}
				else
				{
					dialogResult = MessageBox.Show(this,
						msg,
						this.Text,
						MessageBoxButtons.YesNo,
						MessageBoxIcon.Question);
				}
			}
			else
			{
				AddDevicesConfirmationDialog dialog = new AddDevicesConfirmationDialog(this.AccountId, changedDeviceContentL);
				dialogResult = dialog.ShowDialog(this);
			}

			if (dialogResult != DialogResult.Yes)
			{
				return;
			}

			// Callers read DeviceContentL after DialogResult.OK closes the modal dialog, and at
			// that point it holds only the devices to add.
			this.DeviceContentL = changedDeviceContentL;
			this.DialogResult = DialogResult.OK;
		}

		private void tSTBSearch_TextChanged(object sender, EventArgs e)
		{
			this.tSBApplyFilter.Enabled = this.tSTBSearch.Text.Length > 0;
			ApplyFilter();
		}

		private void AddDevices_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			// The topic title scheme is chosen by the language of the help file.
			if (WorkbenchForm.Instance.IsHelpFileENorJA)
			{
				Help.ShowHelp(new Form(),
					WorkbenchForm.Instance.HelpFilePath,
					HelpNavigator.Topic,
					HelpTopicTitles.GetNewTopicTitle(this.GetType().Name));
			}
			else
			{
				Help.ShowHelp(new Form(),
					WorkbenchForm.Instance.HelpFilePath,
					HelpNavigator.Topic,
					HelpTopicTitles.GetOldTopicTitle(this.GetType().Name));
			}
		}

		private void lVAddRemDevices_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
		{
			/* for N1314 BEGIN */
			if (e.ColumnIndex == 0)
			{
				// The check-box column has a fixed width.
				e.Cancel = true;
				e.NewWidth = lVAddRemDevices.Columns[e.ColumnIndex].Width;
			}
			/* for N1314 END */
		}

		private void lVAddRemDevices_MouseClick(object sender, MouseEventArgs e)
		{
			ListViewItem item = lVAddRemDevices.GetItemAt(e.X, e.Y);
			if (item != null && e.Button == MouseButtons.Left)
			{
				// Shift+click or Ctrl+click toggles the check box. Both keys together match
				// neither test, so that combination does nothing.
				if (ModifierKeys == Keys.Shift || ModifierKeys == Keys.Control)
				{
					item.Checked = !item.Checked;
				}
			}
		}

		void lVAddRemDevices_ColumnClick(object sender, /* for N4685 */ColumnClickEventArgs e)
		{
			ColumnHeader ch = lVAddRemDevices.Columns[e.Column];
			if (!ch.Name.Equals("DISPLAY_NAME") && !ch.Name.Equals("IP_ADDRESS") && !ch.Name.Equals("HOST_NAME"))
			{
				return;
			}
			
            // Clicking the same column again flips the direction. A new column always starts
            // ascending.
            if (ch.Name == this.previousColumnName)
            {
                this.order = (this.order == SortOrder.Descending ? SortOrder.Ascending : SortOrder.Descending);
            }
            else
            {
                this.order = SortOrder.Ascending;
                this.previousColumnName = ch.Name;
            }
			
			/* for N4685 BEGIN */
			lVAddRemDevices.SetSortIcon(e.Column, this.order);
			// Assigning a new sorter makes the list view sort its items right away.
			this.lVAddRemDevices.ListViewItemSorter = new AccountItemComparer(ch, this.order);
			/* for N4685 END */
		}
	}

	/// <summary>
	/// Carries one device's displayed fields together with the dialog's state for it: checked,
	/// user-changed and visible under the current filter.
	/// </summary>
	public class DeviceContent : IEquatable<DeviceContent>, IContent
	{
		private bool isChecked;
		private string deviceId;
		private string displayName;
		private string iPAddress;
		private string hostName;
		private bool isChanged;
		private List<AccountContent> accounts;
		private bool isVisisble = true;

		public DeviceContent()
		{
		}

		public DeviceContent(string deviceId)
		{
			// Devices built from an ID alone start checked, and their fields are read from
			// DeviceInfoMemoryDB.
			isChecked = true;
			this.deviceId = deviceId;

			this.displayName = GetDeviceProperty(deviceId, "DISPLAY_NAME");
			this.hostName = GetDeviceProperty(deviceId, "HOST_NAME");
			this.iPAddress = GetDeviceProperty(deviceId, "IP_ADDRESS");
		}

		public static string GetDeviceProperty(string deviceId, string propertyname)
		{
			object ret = DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, propertyname);

			// A missing value or a DBNull value both come back as null rather than an empty
			// string.
			if (ret == null || ret is DBNull)
			{
				return null;
			}

			return ret.ToString();
		}

		public DeviceContent(bool isChecked, string deviceId, string displayName, string iPAddress, string hostName)
		{
			this.IsChecked = isChecked;
			this.DeviceId = deviceId;
			this.DisplayName = displayName;
			this.IPAddress = iPAddress;
			this.HostName = hostName;
		}

		public string DisplayName
		{
			get { return displayName; }
			set { displayName = value; }
		}

		public string IPAddress
		{
			get { return iPAddress; }
			set { iPAddress = value; }
		}

		public string HostName
		{
			get { return hostName; }
			set { hostName = value; }
		}

		public bool IsChecked
		{
			get { return isChecked; }
			set { isChecked = value; }
		}

		public bool IsVisisble
		{
			get { return isVisisble; }
			set { isVisisble = value; }
		}

		public bool IsChanged
		{
			get { return isChanged; }
			set { isChanged = value; }
		}

		public string DeviceId
		{
			get { return deviceId; }
			set { deviceId = value; }
		}

		public List<AccountContent> Accounts
		{
			get { return accounts; }
			set { accounts = value; }
		}

		public bool Equals(DeviceContent other)
		{
			// Compares the check state and the four identifying strings. IsChanged, IsVisisble and
			// Accounts are not compared.
			return this.IsChecked == other.IsChecked
				&& this.DeviceId == other.DeviceId
				&& this.DisplayName == other.DisplayName
				&& this.IPAddress == other.IPAddress
				&& this.HostName == other.HostName;
		}
	}
}
