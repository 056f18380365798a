/*
 * Enumerations for a driver's processor architecture and for which view started the upgrade
 * wizard.
 */
namespace Fenvevo.Host.Applications.PrinterUpgradeWizard
{
    #region " Enum: DriverType "

    public enum DriverType
    {
        x86,
        x64
    }

    #endregion
    #region " Enum: SourceType "

    public enum SourceType
    {
        HostView, DeviceView
    }


    #endregion

}
