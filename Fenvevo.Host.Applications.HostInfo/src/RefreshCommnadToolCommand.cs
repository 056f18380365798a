/*
 * Toolbar counterparts of RefreshHostCommand, RefreshDriverCommand and RefreshQueueCommand. Each
 * builds a list of host names that have login info from the current selection and hands it to
 * HostInfoManager.RefreshHostsWithProgress. The host command uses the selected hosts directly,
 * while the driver and queue commands map each selected item to its host name and keep each name
 * once.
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
    /// Refresh selected hosts tool command
    /// </summary>
    public class RefreshHostToolCommand : AbstractKMToolCommand
    {
        public override void Run()
        {
            // There is no deduplication here; each selected host with login info is added as it
            // comes.
            List<string> hostList = new List<string>();
            foreach (Fenvevo.Host.Data.HostInfoData.HostValue hostValue in Fenvevo.Host.Applications.HostInfo.HostInfoManager.Instance.GetSelectedHosts())
            {
                HostLoginInfo loginInfo = HostInfoManager.Instance.GetHostLoginInfo(hostValue.HostName);
                if (loginInfo != null)
                {
                    hostList.Add(hostValue.HostName);
                }
            }

            // The list is passed on even when it is empty.
            HostInfoManager.Instance.RefreshHostsWithProgress(hostList);
        }
    }

    public class RefreshDriverToolCommand : AbstractKMToolCommand
    {
        public override void Run()
        {
            List<string> hostList = new List<string>();
            foreach (Fenvevo.Host.Data.HostInfoData.DriverValue driverValue in Fenvevo.Host.Applications.HostInfo.HostInfoManager.Instance.GetSelectedDrivers())
            {
                // Drivers that share a host add that host once; for example, drivers on hosts A, B
                // and A give the list A, B.
                if (hostList.Contains(driverValue.HostName))
                {
                    continue;
                }

                HostLoginInfo loginInfo = HostInfoManager.Instance.GetHostLoginInfo(driverValue.HostName);
                if (loginInfo != null)
                {
                    hostList.Add(driverValue.HostName);
                }
            }

            HostInfoManager.Instance.RefreshHostsWithProgress(hostList);
        }
    }

    public class RefreshQueueToolCommand : AbstractKMToolCommand
    {
        public override void Run()
        {
            List<string> hostList = new List<string>();
            foreach (Fenvevo.Host.Data.HostInfoData.QueueValue queueValue in Fenvevo.Host.Applications.HostInfo.HostInfoManager.Instance.GetSelectedQueues())
            {
                // As with drivers, a queue whose host is already listed adds nothing. Hosts
                // without login info are never listed, so they are checked again for each queue.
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
