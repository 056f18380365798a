using System.Collections.Generic;

using ICSharpCode.Core;
using Fenvevo.Host.Data.HostInfoData;

namespace Fenvevo.Host.Applications.HostInfo.Gui
{
	/// <summary>
	/// Asks for the administrator account of the hosts selected in the host view; each of them is
	/// polled with it from then on (HostInfoManager.SetHostLogin). A host of a workgroup has no
	/// domain, so the domain may stay empty.
	/// </summary>
	public class HostAdminLoginDialog : DomainAdminLoginDialog
	{
		public HostAdminLoginDialog()
			: base(ResourceService.GetString("title_multiple_host_login"), FirstSelectedLogin())
		{
		}

		private static HostLoginInfo FirstSelectedLogin()
		{
			List<HostValue> hosts = HostInfoManager.Instance.GetSelectedHosts();
			return hosts.Count > 0 ? HostInfoManager.Instance.FindHostLogin(hosts[0].HostName) : null;
		}

		protected override bool DomainRequired
		{
			get { return false; }
		}

		protected override void Apply(HostLoginInfo login)
		{
			foreach (HostValue host in HostInfoManager.Instance.GetSelectedHosts())
			{
				HostInfoManager.Instance.SetHostLogin(host.HostName, login);
			}
		}
	}
}
