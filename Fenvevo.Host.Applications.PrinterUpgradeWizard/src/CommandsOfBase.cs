using System.Collections;


using Fenvevo.Core.Workbench;

namespace Fenvevo.Host.Applications.PrinterUpgradeWizard
{
    #region HostView
    /// <summary>
    /// Command to upgrade the printer driver from the Host view
    /// </summary>
    public class HVUpgradePrinterCommand : AbstractKMMenuCommand
    {
        /// <summary>
        /// Opens the host view upgrade wizard modally. Run returns only after the dialog has
        /// closed.
        /// </summary>
        public override void Run()
        {
            HVGUI.BaseHostUpgradeDlg wz = new HVGUI.BaseHostUpgradeDlg();
            wz.ShowDialog();
            return;
        }
    }
    #endregion

    #region DriverView

    /// <summary>
    /// Command to up the version of the printer drivers in the Driver front
    /// </summary>
    public class DVUpgradePrinterCommand : AbstractKMMenuCommand
    {
        /// <summary>
        /// Each run builds a new BaseDVUpgradeDlg, so no wizard state carries over from an earlier
        /// run. DriverUpgradePrinterToolCommand opens the same dialog from the toolbar.
        /// </summary>
        public override void Run()
        {
            BaseDVUpgradeDlg wz = new BaseDVUpgradeDlg();
            wz.ShowDialog();
            return ;
        }
    }
    #endregion

    #region QueueView
    /// <summary>
    /// Command to upgrade the printer driver from the Queue View
    /// </summary>
    public class QVUpgradePrinterCommand : AbstractKMMenuCommand
    {
        public override void Run()
        {
            QVGUI.BaseQueueViewUpgradeDlg wz = new QVGUI.BaseQueueViewUpgradeDlg();
            wz.ShowDialog();
            return;
        }
    }
    #endregion

    #region QueueViewAdd
    /// <summary>
    /// Command to install an additional driver from the Queue View.
    /// </summary>
    public class QVInstallAddlDriverCommand : AbstractKMMenuCommand
    {
        /// <summary>
        /// Opens the additional driver wizard from the Queue View. QueueAddDriverToolCommand opens
        /// the same dialog from the toolbar.
        /// </summary>
        public override void Run()
        {
            QVAddGUI.BaseQVAddlDlg wz = new QVAddGUI.BaseQVAddlDlg();
            wz.ShowDialog();
            return ;
        }
    }
    #endregion

    #region H_Tool
    /// <summary>
    /// Command to upgrade the Host and printer version.
    /// </summary>
    public class HostUpgradePrinterToolCommand : AbstractKMToolCommand
    {
        /// <summary>
        /// Toolbar counterpart of HVUpgradePrinterCommand that opens the same host view wizard.
        /// </summary>
        public override void Run()
        {
            HVGUI.BaseHostUpgradeDlg wz = new HVGUI.BaseHostUpgradeDlg();
            wz.ShowDialog();
            return ;
        }
    }
    #endregion

    #region D_Tool
    /// <summary>
    /// Command to do the driver update
    /// </summary>
    public class DriverUpgradePrinterToolCommand : AbstractKMToolCommand
    {
        public override void Run()
        {
            BaseDVUpgradeDlg wz = new BaseDVUpgradeDlg();
            wz.ShowDialog();
            return;
        }
    }
    #endregion

    #region Q_Tool
    /// <summary>
    /// Command to do the driver update Queue View.
    /// </summary>
    public class QueueUpgradePrinterToolCommand : AbstractKMToolCommand
    {
        public override void Run()
        {
            QVGUI.BaseQueueViewUpgradeDlg wz = new QVGUI.BaseQueueViewUpgradeDlg();
            wz.ShowDialog();
            return;
        }
    }
    #endregion

    #region QV_Tool
    /// <summary>
    /// Command to do the driver installation additional Queue View.
    /// </summary>
    public class QueueAddDriverToolCommand : AbstractKMToolCommand
    {
        public override void Run()
        {
            QVAddGUI.BaseQVAddlDlg wz = new QVAddGUI.BaseQVAddlDlg();
            wz.ShowDialog();
            return ;
        }
    }
    #endregion

    #region from_device_view
    /// <summary>
    /// Opens the device view variant of the host upgrade wizard.
    /// </summary>
    public class UpgradePrinterFromDeviceViewCommand : AbstractKMToolCommand
    {
        public override void Run()
        {
            HVGUI.FromDeviceView.BaseDeviceViewUpgrade wz = new HVGUI.FromDeviceView.BaseDeviceViewUpgrade();
            wz.ShowDialog();
            return;
        }
    }
    #endregion
}
