namespace Fenvevo.Host.Applications.PrinterUnInstallationWizard.HVGUI.FromDeviceView
{
    /// <summary>
    /// Wizard frame opened from the device view: BaseHostUnInstallDlg whose first step is HostList
    /// (the hosts holding a driver of the selected devices' models) instead of SelectRemotePrinter.
    /// </summary>
    class BaseDeviceUnInstallDlg : BaseHostUnInstallDlg
    {
        public BaseDeviceUnInstallDlg() : base(new HostList())
        {
        }
    }
}
