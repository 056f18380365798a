using System.Collections.Generic;

using Fenvevo.Host.Data.HostInfoData;
using Fenvevo.Host.Services.HostPolling;

namespace Fenvevo.Host.Applications.HostInfo.Gui
{
	/// <summary>
	/// The printer drivers installed on one host, read from the host.
	/// </summary>
	public class DriverInfoDialog : HostItemsDialog
	{
		public DriverInfoDialog(string hostName, string formKey)
			: base(hostName, formKey, "installed_drivers",
				new string[] { "driver_name", "driver_version" }, new int[] { 400, 200 },
				new string[] { "driver_name_msg", "driver_version_msg" })
		{
		}

		protected override List<string[]> GetRows(PollingResponse response)
		{
			List<string[]> rows = new List<string[]>();
			foreach (DriverValue driver in response.DriverList)
			{
				rows.Add(new string[] { driver.DriverName, driver.DriverVersion, driver.DriverName, driver.DriverVersion });
			}
			return rows;
		}
	}
}
