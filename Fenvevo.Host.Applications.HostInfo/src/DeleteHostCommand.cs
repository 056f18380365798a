/*
 * Asks the user to confirm, then deletes the selected hosts through HostInfoManager; this menu
 * command has the same logic as DeleteHostToolCommand.
 */
using System.Globalization;
using System.Windows.Forms;
using log4net;

using ICSharpCode.Core;

using Fenvevo.Core.Workbench;
using Fenvevo.Host.Applications.HostInfo.Gui;
using Fenvevo.Core.Services.Configuration;

namespace Fenvevo.Host.Applications.HostInfo
{
    public class DeleteHostCommand : AbstractKMMenuCommand
    {
        public override void Run()
        {
            // Right-to-left UI cultures get the same Yes/No prompt with the RightAlign and
            // RtlReading options, so the text lays out right to left. The two branches differ only
            // in those options.
            if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
            {
                if (MessageBox.Show(ResourceService.GetString("confirm_delete_host"),
                    Configuration.ProductLabel,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Information,
                    MessageBoxDefaultButton.Button1,
                    MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading) == DialogResult.Yes)
                {
                    // Deletion happens only on Yes; any other answer leaves the hosts untouched.
                    HostInfoManager.Instance.DeleteSelectedHosts();
                }
            }
            else
            {
                if (MessageBox.Show(ResourceService.GetString("confirm_delete_host"),
                    Configuration.ProductLabel,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Information,
                    MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    HostInfoManager.Instance.DeleteSelectedHosts();
                }
            }
        }
    }
}
