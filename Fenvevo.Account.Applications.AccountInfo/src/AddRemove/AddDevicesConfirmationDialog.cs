using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Account.Applications.AccountInfo.AddRemove
{
    /// <summary>
    /// Asks whether the account is to be added to the listed devices (Yes/No), as
    /// AddAccountsConfirmationDialog does for accounts.
    /// </summary>
    public class AddDevicesConfirmationDialog : Form
    {
        /// <param name="accountId">The account the devices get.</param>
        /// <param name="devices">The devices to list.</param>
        public AddDevicesConfirmationDialog(string accountId, List<DeviceContent> devices)
        {
            Text = LocalizeManager.GetLocalized("add_devices");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowIcon = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 300);

            Label labelDescription = new Label();
            labelDescription.Text = LocalizeManager.GetLocalized("add_devices_confirmation") + " (" + accountId + ")";
            labelDescription.SetBounds(12, 9, 396, 32);

            ListView listViewDetails = new ListView();
            listViewDetails.View = View.Details;
            listViewDetails.FullRowSelect = true;
            listViewDetails.SetBounds(12, 44, 396, 210);
            listViewDetails.Columns.Add(LocalizeManager.GetLocalized("devices_filter_display_Name"), 140);
            listViewDetails.Columns.Add(LocalizeManager.GetLocalized("devices_filter_ip_address"), 120);
            listViewDetails.Columns.Add(LocalizeManager.GetLocalized("devices_filter_host_name"), 130);
            foreach (DeviceContent device in devices)
            {
                listViewDetails.Items.Add(new ListViewItem(new[] { device.DisplayName, device.IPAddress, device.HostName }));
            }

            Button buttonYes = new Button();
            buttonYes.Text = LocalizeManager.GetLocalized("btn_ok_text");
            buttonYes.DialogResult = DialogResult.Yes;
            buttonYes.SetBounds(252, 264, 75, 24);
            Button buttonNo = new Button();
            buttonNo.Text = LocalizeManager.GetLocalized("btn_cancel_text");
            buttonNo.DialogResult = DialogResult.No;
            buttonNo.SetBounds(333, 264, 75, 24);

            Controls.AddRange(new Control[] { labelDescription, listViewDetails, buttonYes, buttonNo });
            AcceptButton = buttonYes;
            CancelButton = buttonNo;
        }
    }
}
