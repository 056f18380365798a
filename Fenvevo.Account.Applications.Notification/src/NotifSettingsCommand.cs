/*
 * Menu command whose Run builds a new notification settings dialog on every call and shows it with
 * ShowDialog.
 */
using Fenvevo.Core.Workbench;
using Fenvevo.Account.Applications.AccountInfo;

namespace Fenvevo.Account.Applications.Notification
{
    public sealed class NotifSettingsCommand : AbstractKMMenuCommand
    {
        public override void Run()
        {
            Fenvevo.Account.Applications.Notification.Gui.NotifSettingsDialog dialog = new Fenvevo.Account.Applications.Notification.Gui.NotifSettingsDialog();
            dialog.ShowDialog();
        }
    }

}
