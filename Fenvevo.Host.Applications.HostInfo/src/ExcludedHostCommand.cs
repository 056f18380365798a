/*
 * Opens the excluded hosts dialog modally and disposes it once it is closed; the command reads no
 * result from it.
 */
using log4net;

using ICSharpCode.Core;

using Fenvevo.Core.Workbench;
using Fenvevo.Host.Applications.HostInfo.Gui;

namespace Fenvevo.Host.Applications.HostInfo
{
	/// <summary>
	/// Excluded host command class 
	/// </summary>
	public class ExcludedHostCommand : AbstractKMMenuCommand
	{
		public override void Run()
		{
			using (ExcludedHostsDialog dialog = new ExcludedHostsDialog())
			{
				dialog.ShowDialog();
			}	
		}		
	}
}
