/*
 * Connects the uninstallation wizard to the workbench. Activator registers this project's string
 * and image resources when the plug-in is initialized. Each command class opens one wizard dialog
 * modally or starts the queue deletion. Where a command has both a menu and a tool form, one
 * derived from AbstractKMMenuCommand and the other from AbstractKMToolCommand, the two do the same
 * work.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Fenvevo.Core.Extension;
using System.Resources;
using System.Drawing;

using Fenvevo.Core.Workbench;
using Fenvevo.Host.Applications.PrinterUnInstallationWizard.Resources;

namespace Fenvevo.Host.Applications.PrinterUnInstallationWizard
{

    class Activator : IActivator
    {

        #region Property - Owner

        /// <summary>
        /// Stored and returned only; this class does not use it.
        /// </summary>
        private Object owner;
        public Object Owner
        {
            get { return owner; }
            set { owner = value; }
        }

        #endregion

        //Initialize Resourcemanager for String and Image
        public void Initialize(Dictionary<string, string[]> args)
        {
            // Registers the StringResources and ImageResource managers as neutral resources with
            // ICSharpCode.Core's ResourceService, making this assembly's strings and images
            // available through that service.
            ICSharpCode.Core.ResourceService.RegisterNeutralStrings(new ResourceManager(typeof(Fenvevo.Host.Applications.PrinterUnInstallationWizard.Resources.StringResources)));
            ICSharpCode.Core.ResourceService.RegisterNeutralImages(new ResourceManager(typeof(Fenvevo.Host.Applications.PrinterUnInstallationWizard.Resources.ImageResource)));
        }

        //not used
        public void Start(Dictionary<string, string[]> args)
        {
        }

        //not used
        public void Stop(Dictionary<string, string[]> args)
        {
        }

        public event EventHandler OwnerChanged;
    }

    #region HostInfo
    public class HostUnInstallPrinterCommand : AbstractKMMenuCommand
    {
        /// <summary>
        /// Opens the host-view uninstall wizard modally; Run returns when the dialog closes.
        /// </summary>
        public override void Run()
        {
            BaseHostUnInstallDlg baseHostUnInstallDlg = new BaseHostUnInstallDlg();

            baseHostUnInstallDlg.ShowDialog();
        }
    }
    #endregion HostInfo

    #region Driver
    public class DriverUnInstallPrinterCommand : AbstractKMMenuCommand
    {
        /// <summary>
        /// Opens the driver-view uninstall dialog modally.
        /// </summary>
        public override void Run()
        {
            PrinterUnInstallationWizard.DVGUI.BaseDVUnInstallationDlg baseUninstallDlg = new Fenvevo.Host.Applications.PrinterUnInstallationWizard.DVGUI.BaseDVUnInstallationDlg();

            baseUninstallDlg.ShowDialog();
        }
    }
    #endregion Driver


    #region DeleteQueue
    public class DeleteQueueCommand : AbstractKMMenuCommand
    {
        public override void Run()
        {
            // A new DeleteQueue for each run, so its selection list, rejected hosts, sessions and
            // response count start empty every time.
            DeleteQueue deleteQueue = new DeleteQueue();
            deleteQueue.DeleteSelectedQueue();
        }
    }
    #endregion DeleteQueue


    #region HostInfoToolCommand
    public class DeleteQueueToolCommand : AbstractKMToolCommand
    {
        public override void Run()
        {
            // Same work as DeleteQueueCommand, reached from the toolbar.
            DeleteQueue deleteQueue = new DeleteQueue();
            deleteQueue.DeleteSelectedQueue();
        }
    }

    public class HostUnInstallPrinterToolCommand : AbstractKMToolCommand
    {
        public override void Run()
        {
            BaseHostUnInstallDlg baseHostUnInstallDlg = new BaseHostUnInstallDlg();

            baseHostUnInstallDlg.ShowDialog();
        }
    }
    #endregion HostInfoToolCommand


    #region DriverViewToolCommand
    public class DriverUnInstallPrinterToolCommand : AbstractKMToolCommand
    {
        public override void Run()
        {
            PrinterUnInstallationWizard.DVGUI.BaseDVUnInstallationDlg baseUninstallDlg = new Fenvevo.Host.Applications.PrinterUnInstallationWizard.DVGUI.BaseDVUnInstallationDlg();

            baseUninstallDlg.ShowDialog();
        }
    }
    #endregion DriverViewToolCommand

    #region UnInstallPrinterFromDeviceView
    public class UnInstallPrinterFromDeviceViewCommand : AbstractKMMenuCommand
    {
        public override void Run()
        {
            // Opens the device-view uninstall dialog modally; this command has no tool form.
            PrinterUnInstallationWizard.HVGUI.FromDeviceView.BaseDeviceUnInstallDlg baseDeviceUnInstall = new Fenvevo.Host.Applications.PrinterUnInstallationWizard.HVGUI.FromDeviceView.BaseDeviceUnInstallDlg();

            baseDeviceUnInstall.ShowDialog();
        }
    }
    #endregion UnInstallPrinterFromDeviceView

}
