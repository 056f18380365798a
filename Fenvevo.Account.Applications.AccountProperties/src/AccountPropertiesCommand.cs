using System.Data;

using Fenvevo.Account.Data.AccountInfoData;
using Fenvevo.Core.Workbench;

namespace Fenvevo.Account.Applications.AccountProperties
{
    /// <summary>
    /// Opens the properties of the account selected in the accounts view (011's "Account
    /// Properties" item), one dialog for each device that holds the account, in turn.
    /// </summary>
    public sealed class AccountPropertiesCommand : AbstractKMToolCommand
    {
        public override void Run()
        {
            string accountId = AccountInfo.AccountInfo.Instance.SelectedIds[0];
            foreach (DataRow row in AccountInfoMemoryDB.GetCountersByAccountID(accountId).Rows)
            {
                Gui.AccountProperties.ShowDialogForDeviceAccount((string)row["DEVICE_ID"], accountId, true, true);
            }
        }
    }
}
