/*
 * Toolbar counterpart of DeleteHostCommand: it shows the same localized Yes/No confirmation and
 * deletes the selected hosts through HostInfoManager only when the user answers Yes.
 */
using System.Windows.Forms;
using log4net;

using ICSharpCode.Core;

using Fenvevo.Core.Workbench;
using Fenvevo.Host.Applications.HostInfo.Gui;
using Fenvevo.Core.Services.Configuration;


namespace Fenvevo.Host.Applications.HostInfo
{
    public class DeleteHostToolCommand : AbstractKMToolCommand
    {
        public override void Run()
        {
            // In a right-to-left UI culture the prompt adds RightAlign and RtlReading; otherwise
            // the plain prompt is shown. Yes is the default button in both cases.
            if (System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
            {
                if (MessageBox.Show(ResourceService.GetString("confirm_delete_host"),
                    Configuration.ProductLabel,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Information,
                    MessageBoxDefaultButton.Button1,
                    MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading) == DialogResult.Yes)
                {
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
