/*
 * Opens the device accounting settings dialog for the first selected ID when the tool command
 * runs, logging any exception at debug level so that Run returns normally.
 */
using System;
using log4net;
using Fenvevo.Account.Applications.AccountInfo;
using Fenvevo.Account.Applications.DeviceAccountingSettings.Gui;
using Fenvevo.Core.Workbench;

namespace Fenvevo.Account.Applications.DeviceAccountingSettings.Commands
{
	public sealed class DeviceAccountingSettingsCommand : AbstractKMToolCommand
	{
		public override void Run()
		{
			try
			{

				// Only the first selected ID is used, even when several are selected.
				DeviceAccountingSettingsForm.ShowDialogForDevice(AccountInfo.AccountInfo.Instance.SelectedIds[0]);
			}
			catch (Exception ex)
			{
				LogManager.GetLogger("fenvevo.log").Debug(
					"DeviceAccountingSettingsCommand->Run Exception catch:",ex);
			}
		}
	}
}
