/*
 * Once the host administrator login dialog is confirmed with OK, refreshes the selected hosts that
 * have login info through HostInfoManager.RefreshHostsWithProgress.
 */
using System.Windows.Forms;
using System.Collections.Generic;

using ICSharpCode.Core;
using Fenvevo.Core.Workbench;
using Fenvevo.Host.Applications.HostInfo.Gui;

namespace Fenvevo.Host.Applications.HostInfo
{
	public class HostLoginCommand : AbstractKMMenuCommand
	{
		public override void Run()
		{
            HostAdminLoginDialog dlg = new HostAdminLoginDialog();
            // Any dialog result other than OK skips the refresh.
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                List<string> hostList = new List<string>();
                foreach (Fenvevo.Host.Data.HostInfoData.HostValue hostValue in Fenvevo.Host.Applications.HostInfo.HostInfoManager.Instance.GetSelectedHosts())
                {
                    HostLoginInfo loginInfo = HostInfoManager.Instance.GetHostLoginInfo(hostValue.HostName);
                    if (loginInfo != null) 
                    {
                        hostList.Add(hostValue.HostName);
                    }            
                }

                // When no selected host has login info, including when nothing is selected,
                // nothing is refreshed.
                if (hostList.Count == 0)
                {
                    return;
                }

                HostInfoManager.Instance.RefreshHostsWithProgress(hostList);
            }
        
        }
    }
}
