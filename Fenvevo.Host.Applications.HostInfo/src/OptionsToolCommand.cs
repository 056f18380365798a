/*
 * Toolbar versions of the driver and queue detail commands, with the same logic as
 * DriverDetailsCommand and QueueDetailsCommand. For each selected host that has login info, the
 * shared WindowManager is asked for a dialog keyed by dialog type and host name. An open dialog is
 * restored from minimized and activated. A missing one is created, registered, centered on the
 * workbench and shown, unless the manager reports that the maximum number of dialogs of that type
 * is already open.
 */
using System;
using log4net;
using System.Windows.Forms;

using Fenvevo.Host.Applications.HostInfo.Gui;
using Fenvevo.Core.Workbench;
using Fenvevo.Device;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;

using Fenvevo.Core.Services.Logging;
using ICSharpCode.Core;
using Fenvevo.Host.Data.HostInfoData;

namespace Fenvevo.Host.Applications.HostInfo
{
    /// <summary>
    /// Dialog Box Information
    /// </summary>
    public class DriverDetailsToolCommand : AbstractKMToolCommand
    {
        /// <summary>
        /// This logger is shared by name with the other host info commands, and failures in Run are
        /// written at debug level only.
        /// </summary>
        private readonly ILog logger = LogManager.GetLogger("fenvevo.log");

        /// <summary>
        /// Open Detail
        /// </summary>
        public override void Run()
        {
            // A single try surrounds the loop, so the first exception stops processing of the
            // remaining selected hosts.
            try
            {
                foreach (Fenvevo.Host.Data.HostInfoData.HostValue hostValue in Fenvevo.Host.Applications.HostInfo.HostInfoManager.Instance.GetSelectedHosts())
                {
                    HostLoginInfo loginInfo = Fenvevo.Host.Applications.HostInfo.HostInfoManager.Instance.GetHostLoginInfo(hostValue.HostName);
                    // A host without login info gets no dialog and no message.
                    if (loginInfo == null)
                    {
                        continue;
                    }

                    IWindowManager windowManager = WindowManager.Instance();
                    // The key pairs the dialog type with the host name, so this command reuses one
                    // driver dialog per host, while queue dialogs for the same host are tracked
                    // under separate keys.
                    string formKey =
                        windowManager.GenerateKey(typeof(DriverInfoDialog), hostValue.HostName);
                    Form existingForm = windowManager.GetDialogWindow(formKey);

                    if (existingForm != null)
                    {
                        if (existingForm.WindowState == FormWindowState.Minimized)
                        {
                            existingForm.WindowState = FormWindowState.Normal;
                        }
                        existingForm.Activate();
                    }
                    else if (!windowManager.IsMaximumWindowsOpened(typeof(DriverInfoDialog)))
                    {
                        // This point is reached only when no dialog is registered under the key
                        // and the type's limit is not hit; at the limit, the host is skipped
                        // silently.
                        DriverInfoDialog driverInfoDialog = new DriverInfoDialog(hostValue.HostName, formKey);
                        // Registration comes before Show, so a second run while the dialog is open
                        // finds and activates it instead of opening another.
                        windowManager.SetDialogWindow(formKey, driverInfoDialog);

                        windowManager.CenterFormTo(driverInfoDialog, WorkbenchForm.Instance);
                        driverInfoDialog.Show();
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Debug("DriverDetailsCommand.Run() caught exception: ", ex);
            }
        }
    }

    /// <summary>
    /// Dialog Box Information
    /// </summary>
    public class QueueDetailsToolCommand : AbstractKMToolCommand
    {
        private readonly ILog logger = LogManager.GetLogger("fenvevo.log");

        /// <summary>
        /// Open Detail
        /// </summary>
        public override void Run()
        {
            try
            {
                foreach (Fenvevo.Host.Data.HostInfoData.HostValue hostValue in Fenvevo.Host.Applications.HostInfo.HostInfoManager.Instance.GetSelectedHosts())
                {
                    HostLoginInfo loginInfo = Fenvevo.Host.Applications.HostInfo.HostInfoManager.Instance.GetHostLoginInfo(hostValue.HostName);
                    if (loginInfo == null)
                    {
                        continue;
                    }

                    IWindowManager windowManager = WindowManager.Instance();
                    // Same flow as the driver command, keyed on QueueInfoDialog, so queue dialogs
                    // are counted and looked up apart from driver dialogs.
                    string formKey =
                        windowManager.GenerateKey(typeof(QueueInfoDialog), hostValue.HostName);
                    Form existingForm = windowManager.GetDialogWindow(formKey);

                    if (existingForm != null)
                    {
                        if (existingForm.WindowState == FormWindowState.Minimized)
                        {
                            existingForm.WindowState = FormWindowState.Normal;
                        }
                        existingForm.Activate();
                    }
                    else if (!windowManager.IsMaximumWindowsOpened(typeof(QueueInfoDialog)))
                    {
                        QueueInfoDialog queueInfoDialog = new QueueInfoDialog(hostValue.HostName, formKey);
                        windowManager.SetDialogWindow(formKey, queueInfoDialog);

                        windowManager.CenterFormTo(queueInfoDialog, WorkbenchForm.Instance);
                        queueInfoDialog.Show();
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Debug("QueueDetailsCommand.Run() caught exception: ", ex);
            }
        }
    }
}
