using System.Collections.Generic;
using System.Windows.Forms;

using Fenvevo.Account.Applications.AccountInfo.AddRemove;
using Fenvevo.Core.Workbench;

namespace Fenvevo.Account.Applications.AccountDevices
{
    /// <summary>
    /// Opens the devices of the first account selected in the accounts view (the accounts view's
    /// "Devices" tool), as 008's DeviceAccountsCommand opens the accounts of a device.
    /// </summary>
    public sealed class AccountDevicesCommand : AbstractKMToolCommand
    {
        public override void Run()
        {
            string id = AccountInfo.AccountInfo.Instance.SelectedIds[0];
            string name = AccountInfo.AccountInfo.Instance.GetPropertyById(id, "ACCOUNT_NAME");
            string subname = AccountInfo.AccountInfo.Instance.GetPropertyById(id, "ACCOUNT_SUBNAME");

            List<AccountContent> accountContent = new List<AccountContent>();
            accountContent.Add(new AccountContent(true, id, name, subname));

            using (Gui.AccountDevices frm = new Gui.AccountDevices(new UIController(accountContent, null), id))
            {
                frm.ShowDialog(WorkbenchForm.Instance);
            }
        }
    }
}
