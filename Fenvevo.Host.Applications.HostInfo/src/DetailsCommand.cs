/*
 * Opens per-host driver and queue detail dialogs from the menu for the selected hosts. For each
 * selected host that has login info, a key built from the dialog type and the host name is looked
 * up in the shared WindowManager. An open dialog is restored and brought forward. Otherwise a new
 * dialog is created, registered under that key, centered on the workbench and shown, provided the
 * manager's limit for that dialog type is not reached.
 */
using System;
using System.Windows.Forms;
using log4net;

using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;

using ICSharpCode.Core;
using Fenvevo.Host.Applications.HostInfo.Gui;

namespace Fenvevo.Host.Applications.HostInfo
{
	/// <summary>
	/// Dialog Box Information
	/// </summary>
	public class DriverDetailsCommand : AbstractKMMenuCommand
	{
		private readonly ILog logger = LogManager.GetLogger("fenvevo.log");

		/// <summary>
		/// Open Detail
		/// </summary>
		public override void Run()
		{
			// The try wraps the whole loop, so an exception for one host ends the loop and later
			// hosts get no dialog. The exception is only logged at debug level.
			try
			{
				foreach(Fenvevo.Host.Data.HostInfoData.HostValue hostValue in Fenvevo.Host.Applications.HostInfo.HostInfoManager.Instance.GetSelectedHosts())
				{
	                HostLoginInfo loginInfo = Fenvevo.Host.Applications.HostInfo.HostInfoManager.Instance.GetHostLoginInfo(hostValue.HostName);
					// Hosts without login info are skipped silently.
					if (loginInfo == null) 
					{
						continue;
					}
						
     				IWindowManager windowManager = WindowManager.Instance();
					string formKey = 
						windowManager.GenerateKey(typeof(DriverInfoDialog), hostValue.HostName);
					Form existingForm = windowManager.GetDialogWindow(formKey);		
				
					// An existing dialog for this host is reused, so repeating the command does
					// not open a second one for the same host and type. A minimized dialog is
					// first set back to Normal.
					if (existingForm != null)
					{
						if (existingForm.WindowState == FormWindowState.Minimized)
						{
							existingForm.WindowState = FormWindowState.Normal;
						}
						existingForm.Activate();
					}
					else if(!windowManager.IsMaximumWindowsOpened(typeof(DriverInfoDialog)))
					{			
						DriverInfoDialog driverInfoDialog = new DriverInfoDialog(hostValue.HostName, formKey);
						// Registering the dialog before showing it lets the next run find it by
						// its key. When the type's limit is already reached, no dialog opens and
						// nothing is reported.
						windowManager.SetDialogWindow(formKey, driverInfoDialog);
				
						windowManager.CenterFormTo(driverInfoDialog, WorkbenchForm.Instance);
						driverInfoDialog.Show();
					}
				}		
			}
			catch(Exception ex)
			{
				logger.Debug("DriverDetailsCommand.Run() caught exception: ", ex);
			} 
		}
	}	

	/// <summary>
	/// Dialog Box Information
	/// </summary>
	public class QueueDetailsCommand : AbstractKMMenuCommand
	{
		private readonly ILog logger = LogManager.GetLogger("fenvevo.log");

		/// <summary>
		/// Open Detail
		/// </summary>
		public override void Run()
		{
			try
			{
				foreach(Fenvevo.Host.Data.HostInfoData.HostValue hostValue in Fenvevo.Host.Applications.HostInfo.HostInfoManager.Instance.GetSelectedHosts())
				{
	                HostLoginInfo loginInfo = Fenvevo.Host.Applications.HostInfo.HostInfoManager.Instance.GetHostLoginInfo(hostValue.HostName);
					if (loginInfo == null) 
					{
						continue;
					}
						
     				IWindowManager windowManager = WindowManager.Instance();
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
					else if(!windowManager.IsMaximumWindowsOpened(typeof(QueueInfoDialog)))
					{			
						QueueInfoDialog queueInfoDialog = new QueueInfoDialog(hostValue.HostName, formKey);
						windowManager.SetDialogWindow(formKey, queueInfoDialog);
				
						windowManager.CenterFormTo(queueInfoDialog, WorkbenchForm.Instance);
						queueInfoDialog.Show();
					}
				}		
			}
			catch(Exception ex)
			{
				logger.Debug("QueueDetailsCommand.Run() caught exception: ", ex);
			} 
		}
	}	
}
