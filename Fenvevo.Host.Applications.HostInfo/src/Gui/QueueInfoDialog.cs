using System.Collections.Generic;

using ICSharpCode.Core;
using Fenvevo.Host.Data.HostInfoData;
using Fenvevo.Host.Services.HostPolling;

namespace Fenvevo.Host.Applications.HostInfo.Gui
{
	/// <summary>
	/// The print queues of one host, read from the host: with their port, comment and default
	/// flag, which the workspace does not keep.
	/// </summary>
	public class QueueInfoDialog : HostItemsDialog
	{
		public QueueInfoDialog(string hostName, string formKey)
			: base(hostName, formKey, "print_queues",
				new string[] { "queue_name", "share_name", "port_name", "driver_name", "comments", "is_default" },
				new int[] { 110, 80, 100, 130, 120, 56 },
				new string[] { "queue_name_msg", "share_name_msg", "port_name_msg", "driver_name_msg", "comments_msg" })
		{
		}

		protected override List<string[]> GetRows(PollingResponse response)
		{
			List<string[]> rows = new List<string[]>();
			foreach (QueueValue queue in response.QueueList)
			{
				rows.Add(new string[] { queue.QueueName, queue.ShareName, queue.PortName, queue.DriverName, queue.Comments,
					ResourceService.GetString(queue.Default ? "yes" : "no"),
					queue.QueueName, queue.ShareName, queue.PortName, queue.DriverName, queue.Comments });
			}
			return rows;
		}
	}
}
