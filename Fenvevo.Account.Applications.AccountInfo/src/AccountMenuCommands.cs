/*
 * Menu and toolbar commands for the account-info workbench view, where each Run reads the current
 * selection and hands it to AccountInfo.Instance, a dialog, or a UIController. Selection comes
 * either from AccountInfo.Instance.SelectedIds or AllIds, or from
 * WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds, depending on the command. The
 * dialog-driven commands (new account, add devices, add accounts) build lists of AccountContent
 * and DeviceContent. They run a UIController operation only when the dialog returns OK. Several
 * commands catch exceptions and either log or drop them, so a failure ends the command without
 * reaching the workbench. The counter commands pick an account-level or device-level operation by
 * the prefix of the active view's ViewId.
 */
using System;
using System.Windows.Forms;

using Fenvevo.Core.Workbench;
using Fenvevo.Core.Workbench.ManagerView;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
using Fenvevo.Device.Applications.CommunicationSettings.Gui;

using Fenvevo.Account.Applications.AccountInfo.Resources;
using Fenvevo.Account.Applications.AccountInfo.AddRemove;
using Fenvevo.Device.Applications.AddDeviceWizard;
using System.Collections.Generic;
using Fenvevo.Account.Controllers.AccountController;
using Fenvevo.Account.Controllers.AccountController.ModelHandling;

using log4net;
using System.Text;

namespace Fenvevo.Account.Applications.AccountInfo
{
	public class RefreshAccountingDeviceCommand:AbstractKMMenuCommand
	{		
		public RefreshAccountingDeviceCommand ()
		{
		}
		
		#region function
		public override void Run ()
		{
			// Refreshes only the current selection; RefreshAllAccountingDeviceCommand below makes
			// the same call with AllIds instead.
			AccountInfo.Instance.RefreshAccountingDevices (AccountInfo.Instance.SelectedIds,"caption_Refresh_Accounting_Devices","Loading");
		}		
		#endregion
	}
	
	public class RefreshAllAccountingDeviceCommand:AbstractKMMenuCommand
	{		
		public RefreshAllAccountingDeviceCommand ()
		{
		}
		
		#region function
		public override void Run ()
		{
			AccountInfo.Instance.RefreshAccountingDevices (AccountInfo.Instance.AllIds,"caption_Refresh_Accounting_Devices","Loading");
		}		
		#endregion
	}
	
	public sealed class HelpMenuCommand:AbstractKMMenuCommand
	{
		#region function		
        public override void Run()
        {
            // Both branches open the same help file with the same key "MenuCommands_AccountInfo";
            // the flag only decides whether the topic title comes from the new or the old title
            // lookup.
            if (WorkbenchForm.Instance.IsHelpFileENorJA)
            {
                Help.ShowHelp(WorkbenchForm.Instance, WorkbenchForm.Instance.HelpFilePath, HelpNavigator.Topic, HelpTopicTitles.GetNewTopicTitle("MenuCommands_AccountInfo"));
            }
            else
            {
                Help.ShowHelp(WorkbenchForm.Instance, WorkbenchForm.Instance.HelpFilePath, HelpNavigator.Topic, HelpTopicTitles.GetOldTopicTitle("MenuCommands_AccountInfo"));
            }
        }
		#endregion		
	}

	public sealed class NotificationSettingsMenuCommand:AbstractKMMenuCommand
	{		
		#region function
		public override void Run ()
		{
		}		
		#endregion		
	}
	
	/// <summary>
	/// 设备参数设置菜单
	/// </summary>
	public sealed class CommunicationMenuCommand:AbstractKMMenuCommand
	{		
		#region function
		public override void Run ()
		{
			// Dispatch on selection size: 0 does nothing, 1 opens a modeless single-device dialog
			// that is reused per device, and 2 or more opens one modal dialog covering all
			// selected ids.
			if(WorkbenchForm.Instance.ActiveManagerView.SelectedItemCount==0)
			{
				return;
			}
			else if(WorkbenchForm.Instance.ActiveManagerView.SelectedItemCount==1)
			{
				string deviceId=WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds[0];
				
				// 调用单台设备界面程序
				IWindowManager windowManager=Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager.WindowManager.Instance();  // 窗口管理器
				// The key combines the dialog type and the device id, so each device gets at most
				// one settings window; a second request for the same device activates the existing
				// window instead of opening another.
				string key=windowManager.GenerateKey(typeof (DeviceCommunicationSettingsDlg),deviceId); // 获得主键
				
				Form dialogWindow=windowManager.GetDialogWindow(key);
				
				if(dialogWindow!=null)
				{
					dialogWindow.Activate();
				}
				else
				{
					// When the window manager's limit for this dialog type is reached, the request
					// is silently dropped.
					if(windowManager.IsMaximumWindowsOpened(typeof (DeviceCommunicationSettingsDlg)))
					{
						return;
					}
					
					DeviceCommunicationSettingsDlg dlg;

					// If the dialog constructor throws, the command returns before anything is
					// registered with the window manager, so no stale key is left behind.
					try
					{
						dlg=new DeviceCommunicationSettingsDlg(deviceId);
					}
					catch
					{
						return;
					}

					// Registration happens before Show so that a repeated request for this device
					// finds the open window through GetDialogWindow.
					windowManager.SetDialogWindow(key,dlg);
										
					windowManager.CenterFormTo(dlg,WorkbenchForm.Instance);
					dlg.Show();
				}
			}
			else
			{
                try
                {
                    // The multi-device dialog is modal and disposed by the using block once it
                    // closes; any exception from creating or showing it is swallowed.
                    using (MultiDeviceCommunicationSettingsDlg dlg = new MultiDeviceCommunicationSettingsDlg(WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds))
                    {
                        dlg.ShowDialog();
                    }
                }
                catch
                {
                }
			}
		}		
		#endregion		
	}	
	
	/// <summary>
	/// ManageNotIn中的关联菜单命令，用于移除设备
	/// </summary>
	public sealed class RemoveDeviceFromViewCommand:AbstractKMMenuCommand
	{
		public RemoveDeviceFromViewCommand()
		{
			
		}
		
		#region function
		public override void Run ()
		{
			// Takes no ids; RemoveAccountFromViewCommand makes the identical call.
			AccountInfo.Instance.RemoveFromView ();
		}		
		#endregion
	}

    /// <summary>
    /// ManageNotIn中的关联菜单命令，用于从数据库删除设备 
    /// </summary>
    public sealed class AccDeleteDeviceFromDBCommand : AbstractKMMenuCommand
    {
        #region function
        public override void Run()
        {
            // Passes the ids from the active manager view rather than
            // AccountInfo.Instance.SelectedIds.
            AccountInfo.Instance.DeleteDeviceFromDB(WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds);
        }
        #endregion
    }	
	
	/// <summary>
	/// ManageGroupNotIn中的关联菜单命令，用于移除设备
	/// </summary>
	public sealed class RemoveAccountFromViewCommand:AbstractKMMenuCommand
	{
		public RemoveAccountFromViewCommand()
		{
			
		}
		
		#region function
		public override void Run ()
		{
			AccountInfo.Instance.RemoveFromView();
		}		
		#endregion
	}
	
	public sealed class AddDynamicViewToolCommand:AbstractKMToolCommand
	{
		#region function		
		public override void Run ()
		{
			WorkbenchForm.Instance.AddQuickView (1); //增加动态分组
		}		
		#endregion
	}
	
	public sealed class AddManualViewToolCommand:AbstractKMToolCommand
	{
		#region function
		public override void Run ()
		{
			WorkbenchForm.Instance.AddQuickView (2); //增加手动分组
		}		
		#endregion		
	}	
	
	/// <summary>
	/// 更新分组工具栏按钮命令
	/// </summary>
	public sealed class UpdateViewToolCommand:AbstractKMToolCommand
	{
		#region function
		public override void Run ()
		{
			WorkbenchForm.Instance.UpdateQuickView ();
		}		
		#endregion
	}
	
	public sealed class DiscoveryDeviceCommand:AbstractKMToolCommand
	{				
		#region function
		public override void Run ()
		{
			AddDeviceWizard.Show();
		}		
		#endregion
	}	

	public sealed class AddAccountToolCommand:AbstractKMToolCommand
	{		
		#region function
		public override void Run ()
		{
		}		
		#endregion
	}
	
	/// <summary>
	/// 设备主页命令(工具栏)
	/// </summary>
	public sealed class AccountingDevicesHomepageCommand:AbstractKMToolCommand
	{				
		#region function
		public override void Run ()
		{
			// With no AccountInfo instance or a hidden one, the toolbar item is disabled and
			// nothing else happens.
			if(AccountInfo.Instance==null ||  !AccountInfo.Instance.Visible)
			{
				ToolbarItem.Enabled=false;
				return;
			}
			
			// The home page opens only for exactly one selected device; for zero or several
			// selected devices the command does nothing.
			if(AccountInfo.Instance.SelectedIds.Count==1)
			{
				try
				{
					string deviceId=AccountInfo.Instance.SelectedIds[0];
					CommonOperations.OpenDeviceHomePage(deviceId);
				}
				catch (Exception ex)
				{
					// Failures opening the home page are recorded only at debug level, and the
					// user sees no message.
					if(AccountInfo.logger.IsDebugEnabled)
					{
						AccountInfo.logger.Debug("DeviceInfo.DeviceHomepageToolCommand",ex);
					}
				}
			}
			else
			{
				return;
			}
		}		
		#endregion		
	}	
	
	/// <summary>
	/// 刷新设备列表命令(工具栏)
	/// </summary>
	public sealed class RefreshDeviceToolCommand:AbstractKMToolCommand
	{		
		#region function
		public override void Run ()
		{
			AccountInfo.Instance.RefreshAccountingDevices (AccountInfo.Instance.SelectedIds,"caption_Refresh_Accounting_Devices","Loading");
		}		
		#endregion
	}

	public sealed class HelpToolCommand:AbstractKMToolCommand
	{
		#region function		
        public override void Run()
        {
            Form form = new Form();

            // Same help-topic selection as HelpMenuCommand, but with the key
            // "ToolCommands_AccountInfo" and the new Form as the help owner.
            if (WorkbenchForm.Instance.IsHelpFileENorJA)
            {
                Help.ShowHelp(form, WorkbenchForm.Instance.HelpFilePath, HelpNavigator.Topic, HelpTopicTitles.GetNewTopicTitle("ToolCommands_AccountInfo"));
            }
            else
            {
                Help.ShowHelp(form, WorkbenchForm.Instance.HelpFilePath, HelpNavigator.Topic, HelpTopicTitles.GetOldTopicTitle("ToolCommands_AccountInfo"));
            }
        }		
		#endregion		
	}
	
	public sealed class NewAccountCommand:AbstractKMToolCommand
	{
		#region function		
		public override void Run ()
		{
			try
			{
				// Maps each selected id to the model resolved from its MODEL_NAME property.
				// Dictionary.Add throws on a repeated id, and the catch below then logs that
				// exception.
				Dictionary<string,AccountModel> selectedMap= new Dictionary<string,AccountModel> ();
		
				//找到ModelName
				foreach(string key in AccountInfo.Instance.SelectedIds)
				{
					string ModelName=AccountInfo.Instance.GetPropertyById (key,"MODEL_NAME");
					selectedMap.Add (key,AccountController.GetDeviceModel (ModelName));
				}
				
				// The dialog receives the id-to-model map; if it does not return OK, nothing is
				// sent to the controller.
				using (NewAccount newAccount=new NewAccount(selectedMap))
                {
                    if (newAccount.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                    List<AccountContent> accountContentL = new List<AccountContent>();
                    accountContentL.Add(newAccount.AccountContent);
                    List<DeviceContent> deviceContentL = new List<DeviceContent>();
                    foreach (KeyValuePair<string, AccountModel> item in selectedMap)
                    {
                        string deviceId = item.Key;
                        // Each selected device becomes a DeviceContent with the flag true, its
                        // model name, and null in the last two arguments. AddRemoveAccountsCommand
                        // instead passes false with the IP and host name.
                        deviceContentL.Add(new DeviceContent(true, deviceId, item.Value.ModelName, null, null));
                    }

                    // One new account paired with every selected device, run as the NewAccount
                    // operation.
                    UIController uiControler = new UIController(accountContentL, deviceContentL);
                    uiControler.DoOperation(UIController.AccountOperations.NewAccount);
                }
			}
			catch (Exception ex)
			{
				// Any failure in lookup, dialog or controller ends up here and is logged at debug
				// level only.
				AccountInfo.logger.Debug("NewAccountCommand->Run() Exception catch: ", ex);
			}
		}		
		#endregion
	}	
	
	public sealed class DeleteAccountCommand:AbstractKMToolCommand
	{
		#region function
		public override void Run ()
		{						
			AccountInfo.Instance.DeleteAccount (AccountInfo.Instance.SelectedIds);
		}		
		#endregion
	}
	
	
	/// <summary>
	/// ManageGroupIn中关联菜单命令，用于添加设备
	/// </summary>
	public sealed class AddRemoveDevicesCommand:AbstractKMToolCommand
	{
		///log对象
		private log4net.ILog logger=log4net.LogManager.GetLogger("fenvevo.log");
		
		#region function
		public override void Run ()
		{
			try 
			{
				// Only the first selected id is used; the name and subname come from its
				// ACCOUNT_NAME and ACCOUNT_SUBNAME properties.
				string selectedAccountId=AccountInfo.Instance.SelectedIds[0];
				string accountName=AccountInfo.Instance.GetPropertyById (selectedAccountId,"ACCOUNT_NAME");
				string accountSubName=AccountInfo.Instance.GetPropertyById (selectedAccountId,"ACCOUNT_SUBNAME");
				SubnameChecker checker=new SubnameChecker();
				// The flag is true only when the name passes B1Cheker(32, true, null) and the
				// subname passes SubnameChecker. The result is handed to the AddDevices dialog.
				bool isSFType = new B1Cheker(32,true,null).CheckValue(accountName)
								&& checker.CheckValue(accountSubName);

			// Debug-logs the inputs behind the flag, including the default encoding's code page.
			logger.Debug("AddRemoveDevicesCommand.Run accountId = "+selectedAccountId);
			logger.Debug("AddRemoveDevicesCommand.Run accountName = "+accountName);
			logger.Debug("AddRemoveDevicesCommand.Run accountSubName = "+accountSubName);
			logger.Debug("AddRemoveDevicesCommand.Run isSupportSF = "+isSFType);
			logger.Debug("AddRemoveDevicesCommand.Run System.Text.Encoding.Default = "+	System.Text.Encoding.Default.CodePage);
				AddDevices addDevice = new AddDevices(selectedAccountId, accountName, accountSubName, isSFType);
                if (addDevice.ShowDialog() == DialogResult.OK)
                {
                    List<AccountContent> accountContentL = new List<AccountContent>();
                    // The account entry gets the flag false plus the looked-up name and subname,
                    // while the device list comes from what the user picked in the dialog.
                    accountContentL.Add(new AccountContent(false, selectedAccountId, accountName, accountSubName));
                    UIController uiControler = new UIController(accountContentL, addDevice.DeviceContentL);
                    uiControler.DoOperation(UIController.AccountOperations.AddDevice);
                }
                // Close runs after either dialog result, but not when an earlier step throws,
                // because control then jumps to the catch.
                addDevice.Close();
			} 
			catch(Exception exp)
			{
				if (AccountInfo.logger.IsErrorEnabled)
				{
					AccountInfo.logger.Error("AccountInfo.AddRemoveDevicesCommand",exp);
				}
			}
		}
		#endregion		
	}	
	

	/// <summary>
	/// ManageIn中关联菜单命令，用于添加账户
	/// </summary>
	public sealed class AddRemoveAccountsCommand:AbstractKMToolCommand
	{
		#region function
		public override void Run ()
		{
			try 
			{
				string selectedDeviceId=AccountInfo.Instance.SelectedIds[0];
				// Only a device whose MANAGE property converts to 1 proceeds. Convert.ToInt32 maps
				// a null string to 0, so a missing value returns early, and a non-numeric string
				// throws into the catch below.
				if (Convert.ToInt32(AccountInfo.Instance.GetPropertyById(selectedDeviceId,"MANAGE"))!=1)
				{
					return;
				}
				
				string deviceName=AccountInfo.Instance.GetPropertyById (selectedDeviceId,"DISPLAY_NAME");
				string deviceIp=AccountInfo.Instance.GetPropertyById (selectedDeviceId,"IP_ADDRESS");
				string deviceHostName=AccountInfo.Instance.GetPropertyById(selectedDeviceId,"HOST_NAME");
                AddAccounts addAccount = new AddAccounts(selectedDeviceId, deviceName);
                if (addAccount.ShowDialog() == DialogResult.OK)
                {
                    List<DeviceContent> deviceContentL = new List<DeviceContent>();
                    deviceContentL.Add(new DeviceContent(false, selectedDeviceId, deviceName, deviceIp, deviceHostName));
                    // The accounts chosen in the dialog are paired with this single device and run
                    // as the AddAccount operation.
                    UIController uiController = new UIController(addAccount.AccountContentL, deviceContentL);
                    uiController.DoOperation(UIController.AccountOperations.AddAccount);
                }
                addAccount.Close();
			} 
			catch(Exception exp)
			{
				if (AccountInfo.logger.IsErrorEnabled)
				{
					AccountInfo.logger.Error("AccountInfo.AddRemoveAccountsCommand",exp);
				}
			}
		}
		
		#endregion
	}
	
	
	public sealed class ManageDevicesCommand:AbstractKMToolCommand
	{
		#region function
		public override void Run ()
		{
			// The true argument manages the selected devices; UnmanageDevicesCommand passes false
			// only after a Yes confirmation.
			AccountInfo.Instance.ManageUnmanageDevices (AccountInfo.Instance.SelectedIds,true);
		}		
		#endregion
	}
	
	public sealed class UnmanageDevicesCommand:AbstractKMToolCommand
	{
		#region function
		public override void Run ()
		{
			// Right-to-left UI cultures get the same confirmation with right alignment and RTL
			// reading order. In both branches, devices are unmanaged only on Yes.
			if (System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
			{
				//从右往左阅读的，请使用这个选项
				if (MessageBox.Show(WorkbenchForm.Instance,StringResource.unmanage_warning,WorkbenchForm.Instance.ApplicationName,
					MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1,MessageBoxOptions.RightAlign|MessageBoxOptions.RtlReading)==DialogResult.Yes)
				{
					AccountInfo.Instance.ManageUnmanageDevices (AccountInfo.Instance.SelectedIds,false);
				}
			}
			else
			{
				if (MessageBox.Show(WorkbenchForm.Instance,StringResource.unmanage_warning,WorkbenchForm.Instance.ApplicationName,
					MessageBoxButtons.YesNo,MessageBoxIcon.Question)==DialogResult.Yes)
				{
					AccountInfo.Instance.ManageUnmanageDevices (AccountInfo.Instance.SelectedIds,false);
				}
			}
		}		
		#endregion
	}
	
	public sealed class HideUnmanagedDevicesCommand:AbstractKMToolCommand
    {
		#region function
		public override void Run ()
		{
			AccountInfo.Instance.HideUnmanagedDevices(this);
		}		
		#endregion
	}
	
	/// <summary>
	/// 重置计数器 
	/// <summary>
	/// all old accounts had been removed, so only new accounts viewId need to be discussed.
	/// </summary>
	public sealed class ResetCountersCommand:AbstractKMToolCommand
	{
		#region function
		public override void Run ()
		{
			// Views whose ViewId starts with the accounts-view prefix reset account counters; any
			// other view resets device counters for the selected ids.
			if(WorkbenchForm.Instance.ActiveManagerView.ViewId.StartsWith("Account|AccountInfo_MV_Accounts"))
			{
				AccountInfo.Instance.ResetAccountsCounters (AccountInfo.Instance.SelectedIds);
			}
			else
			{
				AccountInfo.Instance.ResetCounters (AccountInfo.Instance.SelectedIds);
			}	
				
		}		
		#endregion		
	}

	/// <summary>
	/// 刷新计数器 
	/// <summary>
	/// all old accounts had been removed, so only new accounts viewId need to be discussed.
	/// </summary>
	public sealed class RefreshCountersCommand:AbstractKMToolCommand
	{
		#region function
		public override void Run ()
		{
			if(WorkbenchForm.Instance.ActiveManagerView.ViewId.StartsWith("Account|AccountInfo_MV_Accounts"))
			{
				// On the accounts view, every managed accounting device is refreshed regardless of
				// the selection; on other views only the selected ids are refreshed.
				AccountInfo.Instance.RefreshAllManagedAccountingDevices ("refresh_counters","refreshing_counters");
				return;
			}
			else
			{
				AccountInfo.Instance.RefreshAccountingDevices (AccountInfo.Instance.SelectedIds,"refresh_counters","refreshing_counters");
				return;
			}
		}		
		#endregion
	}		
}
