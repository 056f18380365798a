/*
 * Maps the discovery mode held in a DiscoveryParam onto four radio buttons and reads the choice
 * back. SetData checks the button matching param.DiscoveryMode, and GetData stores
 * GetSelectedMode's result into the same field. GetData always returns true, so this step never
 * holds the wizard back. SetAdModeEnabled only controls whether rdbAd can be clicked.
 */
using System.Windows.Forms;
using Fenvevo.Host.Services.HostDiscovery;
using ICSharpCode.Core;

namespace Fenvevo.Host.Applications.HostDiscoveryApp.Gui
{
	
	public partial class DiscoverySelModeControl : UserControl, IDiscoveryStep
	{
		public DiscoverySelModeControl()
		{
			
			InitializeComponent();
		}
		
		#region IDiscoveryStep Members
		
		public void SetData(DiscoveryParam param)
		{
			// Mode codes: 1 rdbDomain, 2 rdbAd, 3 rdbIpRange. Any other value selects rdbIpAddr.
			if (param.DiscoveryMode == DiscoveryManager.DISCOVERY_MODE_CURRENT_DOMAIN) {
				rdbDomain.Checked = true;
			} else if (param.DiscoveryMode == DiscoveryManager.DISCOVERY_MODE_ACTIVE_DIRECTORY) {
				rdbAd.Checked = true;
			} else if (param.DiscoveryMode == DiscoveryManager.DISCOVERY_MODE_IP_RANGE) {
				rdbIpRange.Checked = true;
			} else {
				rdbIpAddr.Checked = true;
			}
		}
		
		
		public bool GetData(DiscoveryParam param)
		{
			param.DiscoveryMode = GetSelectedMode();
			return true;
		}
		
		public string GetInstruction1()
		{
			return ResourceService.GetString("mode_instruction_1");
		}
		
		public string GetInstruction2()
		{
			return ResourceService.GetString("mode_instruction_2");
		}
		
		public bool ShowingExcludedHost()
		{
			// Returns true here, whereas the IP range step returns false.
			return true;
		}
		
		#endregion
		
		/// <summary>
		/// Must mirror the mapping in SetData. When no button is checked, the result is 4.
		/// </summary>
		public int GetSelectedMode()
		{
			// Buttons are tested in a fixed order, so the first checked one wins and rdbIpAddr is
			// chosen only by fallthrough.
			if (rdbDomain.Checked) {
				return DiscoveryManager.DISCOVERY_MODE_CURRENT_DOMAIN;
			}
			if (rdbAd.Checked) {
				return DiscoveryManager.DISCOVERY_MODE_ACTIVE_DIRECTORY;
			}
			if (rdbIpRange.Checked) {
				return DiscoveryManager.DISCOVERY_MODE_IP_RANGE;
			}
			
			return DiscoveryManager.DISCOVERY_MODE_IP_ADDRESS;
		}
		
		/// <summary>
		/// Disabling does not uncheck rdbAd.
		/// </summary>
		public void SetAdModeEnabled(bool enabled)
		{
			rdbAd.Enabled = enabled;
		}
	}
}
