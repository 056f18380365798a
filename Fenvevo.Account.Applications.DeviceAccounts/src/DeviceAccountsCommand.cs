/*
 * Opens the device accounts dialog for the first selected entry, reading its display name, IP
 * address, host name and model from the shared AccountInfo instance and passing them to the dialog
 * as a single device.
 */
using Fenvevo.Account.Applications.AccountInfo.AddRemove;
using Fenvevo.Core.Workbench;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Fenvevo.Account.Applications.DeviceAccounts
{
    public sealed class DeviceAccountsCommand : AbstractKMToolCommand
    {
        public override void Run()
        {
            // Only the first selected id is used, so at least one selection must exist.
            string id = AccountInfo.AccountInfo.Instance.SelectedIds[0];
            string name = AccountInfo.AccountInfo.Instance.GetPropertyById(id, "DISPLAY_NAME");
            string address = AccountInfo.AccountInfo.Instance.GetPropertyById(id, "IP_ADDRESS");
            string host = AccountInfo.AccountInfo.Instance.GetPropertyById(id, "HOST_NAME");
            string model = AccountInfo.AccountInfo.Instance.GetPropertyById(id, "MODEL_NAME");

            List<DeviceContent> deviceContent = new List<DeviceContent>();
            deviceContent.Add(new DeviceContent(false, id, name, address, host));

            // The cast gives null a type, so the compiler can choose the UIController overload
            // that takes an account collection.
            DeviceAccounts.Gui.DeviceAccounts frm =
                new DeviceAccounts.Gui.DeviceAccounts(new UIController((ICollection<AccountContent>)null, deviceContent), id, model);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                frm.Close();
            }
        }
    }
}
