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
			if (param.DiscoveryMode == 1) {
				rdbDomain.Checked = true;
			} else if (param.DiscoveryMode == 2) {
				rdbAd.Checked = true;
			} else if (param.DiscoveryMode == 3) {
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
			return true;
		}
		
		#endregion
		
		/// <summary>
		/// Must mirror the mapping in SetData. When no button is checked, the result is 4.
		/// </summary>
		public int GetSelectedMode()
		{
			if (rdbDomain.Checked) {
				return 1;
			}
			if (rdbAd.Checked) {
				return 2;
			}
			if (rdbIpRange.Checked) {
				return 3;
			}
			
			return 4;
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
