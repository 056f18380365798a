using Fenvevo.Host.Applications.PrinterUpgradeWizard.HVGUI.FromDeviceView;

namespace Fenvevo.Host.Applications.PrinterUpgradeWizard.HVGUI
{
	/// <summary>
	/// Host view wizard: FromDeviceView.BaseDeviceViewUpgrade starting with SelectRemotePrinterDriver
	/// on the hosts selected in the host view instead of HostList.
	/// </summary>
	class BaseHostUpgradeDlg : BaseDeviceViewUpgrade
	{
		public BaseHostUpgradeDlg() : base(new SelectRemotePrinterDriver())
		{
		}
	}
}
