/*
 * Menu commands that collect host names and pass them to HostInfoManager.RefreshHostsWithProgress.
 * They differ in where the names come from: the selected hosts, the hosts of the selected drivers
 * or queues, or every host. Only hosts that have login info are included. RefreshHdqCommand picks
 * one of the selection-based commands from the type of the active view.
 */
using System;
using System.Collections.Generic;
using log4net;

using System.Windows.Forms;

using Fenvevo.Core.Workbench;
using Fenvevo.Host.Applications.HostInfo.Gui;
using Fenvevo.Device;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
using Fenvevo.Core.Services.Logging;

using ICSharpCode.Core;

namespace Fenvevo.Host.Applications.HostInfo
{

	/// <summary>
	/// Refresh command, refreshes the items of the active host, driver or queue view
	/// </summary>
	public class RefreshHdqCommand : AbstractKMMenuCommand
	{
		public override void Run()
		{
			// A null active view, or one of any other type, matches no branch, so nothing is
			// refreshed.
			if (WorkbenchForm.Instance.ActiveManagerView is HostManagerView) 
			{
				new RefreshHostCommand().Run();
			}				
			else if (WorkbenchForm.Instance.ActiveManagerView is DriverManagerView) 
			{
				new RefreshDriverCommand().Run();
			}				
			else if (WorkbenchForm.Instance.ActiveManagerView is QueueManagerView) 
			{
				new RefreshQueueCommand().Run();
			}				
		}
	}

	/// <summary>
	/// Refresh all hosts menu command
	/// </summary>
	public class RefreshHdqAllCommand : AbstractKMMenuCommand
	{
		public override void Run()
		{
			List<string> hostList = new List<string>();

			// Uses all hosts rather than the selection. Unlike HostLoginCommand, the list is
			// passed on even when it is empty.
			foreach (Fenvevo.Host.Data.HostInfoData.HostValue hostValue in Fenvevo.Host.Applications.HostInfo.HostInfoManager.Instance.GetAllHosts())
			{
				HostLoginInfo loginInfo = HostInfoManager.Instance.GetHostLoginInfo(hostValue.HostName);
				if (loginInfo != null) 
				{
					hostList.Add(hostValue.HostName);
				}
			}

			HostInfoManager.Instance.RefreshHostsWithProgress(hostList);
		}
	}

	public class RefreshHostCommand : AbstractKMMenuCommand
	{
		public override void Run()
		{
			List<string> hostList = new List<string>();
			foreach (Fenvevo.Host.Data.HostInfoData.HostValue hostValue in Fenvevo.Host.Applications.HostInfo.HostInfoManager.Instance.GetSelectedHosts())
			{
				HostLoginInfo loginInfo = HostInfoManager.Instance.GetHostLoginInfo(hostValue.HostName);
				if (loginInfo != null) 
				{
					hostList.Add(hostValue.HostName);
				}
			}

			HostInfoManager.Instance.RefreshHostsWithProgress(hostList);
		}
	}

	public class RefreshDriverCommand : AbstractKMMenuCommand
	{
		public override void Run()
		{
			List<string> hostList = new List<string>();
			// Several selected drivers can sit on one host, so names already collected are
			// skipped. For example, drivers on hosts A, A and B yield the list A, B.
			foreach (Fenvevo.Host.Data.HostInfoData.DriverValue driverValue in Fenvevo.Host.Applications.HostInfo.HostInfoManager.Instance.GetSelectedDrivers())
			{
				if (hostList.Contains(driverValue.HostName)) 
				{
					continue;
				}

				// Only names with login info enter the list, so a host lacking login info is
				// looked up again for each of its drivers.
				HostLoginInfo loginInfo = HostInfoManager.Instance.GetHostLoginInfo(driverValue.HostName);
				if (loginInfo != null) 
				{
					hostList.Add(driverValue.HostName);
				}
			}

			HostInfoManager.Instance.RefreshHostsWithProgress(hostList);
		}
	}

	public class RefreshQueueCommand : AbstractKMMenuCommand
	{
		public override void Run()
		{
			List<string> hostList = new List<string>();
			// Same deduplication as RefreshDriverCommand, applied to the hosts of the selected
			// queues.
			foreach (Fenvevo.Host.Data.HostInfoData.QueueValue queueValue in Fenvevo.Host.Applications.HostInfo.HostInfoManager.Instance.GetSelectedQueues())
			{
				if (hostList.Contains(queueValue.HostName)) 
				{
					continue;
				}

				HostLoginInfo loginInfo = HostInfoManager.Instance.GetHostLoginInfo(queueValue.HostName);
				if (loginInfo != null) 
				{
					hostList.Add(queueValue.HostName);
				}
			}

			HostInfoManager.Instance.RefreshHostsWithProgress(hostList);
		}
	}
}
