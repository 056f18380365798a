/*
 * Shows the domain administrator login dialog modally and disposes it when it closes; the dialog
 * result is not used.
 */
using System.Windows.Forms;

using ICSharpCode.Core;
using Fenvevo.Core.Workbench;
using Fenvevo.Host.Applications.HostInfo.Gui;

namespace Fenvevo.Host.Applications.HostInfo
{
	public class DomainAdminCommand : AbstractKMMenuCommand
	{
		public override void Run()
		{
            using (DomainAdminLoginDialog dialog = new DomainAdminLoginDialog())
            {
                dialog.ShowDialog();
            }
		}
    
    }
}
