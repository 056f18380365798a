/*
 * Builds an Excel XML spreadsheet (SpreadsheetML) as one string from host, driver and queue
 * values. CreateExcelXml opens the workbook, adds one worksheet for each collection that is not
 * null, and then closes the workbook. Each worksheet has one fixed-width column element per
 * header, a localized header row and one row per value. Every cell is a string cell escaped by
 * AddCell. Driver and queue rows look up their host by name to fill the OS and bit-type cells, and
 * queue rows also ask the host controller for the state of each plugin column.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Host.Data.HostInfoData;
using Fenvevo.Host.HostController;

namespace Fenvevo.Host.Applications.HostInfo
{
	/// <summary>
	/// Handler for exporting host, driver, and queue information in Excel XML format.
	/// </summary>
	internal static class HostExcelExporter
	{
		// Excel worksheet name
		const string HOST_WORKSHEET = "view_host";
		const string DRIVER_WORKSHEET = "view_driver";
		const string QUEUE_WORKSHEET = "view_queue";

		/// <summary>
		/// Holds the login info of the host most recently checked by CheckPlugin; each call
		/// replaces it, so it carries nothing from one row to the next.
		/// </summary>
		static HostLoginInfo hostinf = new HostLoginInfo();
		static  string[] HOST_COLLUMNS = {
				"Status",
				"host_name",
			    "ip_address",
				"os_info",
				"bit_type",
				"mac_address",
			    "memory_header"
		};

		static  string[] DRIVER_COLLUMNS = {
				"driver_name",
			    "driver_version",
			    "host_name",
			"os_info",
			"bit_type"
		};

		static  string[] QUEUE_COLLUMNS = {
				"queue_name",
			    "share_name",
			    "driver_name",
			"host_name",
			"os_info",
			"bit_type"

		};

		/// <summary>
		/// Headers for the four plugin state columns that follow the queue columns; CheckPlugin
		/// compares against these same strings by index, so reordering or renaming entries changes
		/// which plugin a column reports.
		/// </summary>
		static  string[] PLUGIN_COLLUMNS = {
				"plugin1",
			    "plugin2",
			    "plugin3",
			"plugin4"
		 

		};
		/// <summary>
		/// Create Excel file from view description
		/// </summary>
		public static string CreateExcelXml(
			IEnumerable<HostValue> hosts, 
			IEnumerable<DriverValue> drivers, 
			IEnumerable<QueueValue> queues
		)
		{
			// The order matters: header, worksheet options, worksheets, closing tag. A null
			// collection skips its sheet, so passing only queues gives a workbook with a single
			// sheet.
			StringBuilder sb = CreateWorkbook();
			AddExcelWorkSheetOptions(sb);
			if (hosts != null)
			{
				AddHostWorksheet(sb, hosts);
			}

			if (drivers != null)
			{
				// hosts is passed even when it is null; the host lookup then finds nothing, and
				// every driver row ends after its host name cell.
				AddDriverWorksheet(sb, drivers,hosts);
			}

			if (queues != null)
			{
				AddQueueWorksheet(sb, queues,hosts);
			}

			CloseWorkbook(sb);

			return sb.ToString();
		}

		static StringBuilder CreateWorkbook()
		{
			StringBuilder sb = new StringBuilder();
			// The mso-application processing instruction marks the XML as an Excel spreadsheet so
			// that it opens in Excel.
			sb.Append("<?xml version=\"1.0\"?>\n");
			sb.Append("<?mso-application progid=\"Excel.Sheet\"?>\n");
			sb.Append("<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\" ");
			sb.Append("xmlns:o=\"urn:schemas-microsoft-com:office:office\" ");
			sb.Append("xmlns:x=\"urn:schemas-microsoft-com:office:excel\" ");
			sb.Append("xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\" ");
			sb.Append("xmlns:html=\"http://www.w3.org/TR/REC-html40\">\n");
			sb.Append("<DocumentProperties xmlns=\"urn:schemas-microsoft-com:office:office\">");
			sb.Append("<Author>jalrovik</Author>");
			sb.Append("</DocumentProperties>");
			sb.Append("\n<ExcelWorkbook xmlns=\"urn:schemas-microsoft-com:office:excel\">\n");
			sb.Append("<ProtectStructure>False</ProtectStructure>\n");
			sb.Append("<ProtectWindows>False</ProtectWindows>\n");
			sb.Append("</ExcelWorkbook>\n");

			return sb;
		}

		static void AddExcelWorkSheetOptions(StringBuilder sb)
		{
			// Written once at workbook level, before the first worksheet.
			sb.Append(
                "\n<WorksheetOptions xmlns=\"urn:schemas-microsoft-com:office:excel\"><Selected/></WorksheetOptions>\n");
		}

		static void CloseWorkbook(StringBuilder sb)
		{
			sb.Append("\n</Workbook>");
		}

		static void AddHostWorksheet(StringBuilder sb, IEnumerable<HostValue> hosts)
		{
			// start host view worksheet
			sb.Append("\n<Worksheet ss:Name=\"" + LocalizeManager.GetLocalized(HOST_WORKSHEET) + "\">");
			sb.Append("<Table>\n");

			// set the columns
			for (int i = 0; i < HOST_COLLUMNS.Length; i++)
			{
				// One column element per header, all with the same width of 100.
				sb.Append("<Column ss:autoFitWidth=\"1\" ss:Width=\"100\"/>\n");
			}

			// add column headers
			sb.Append("<Row ss:AutoFitHeight=\"1\" >\n");
			foreach (string headerString in HOST_COLLUMNS)
			{
				AddCell(sb, LocalizeManager.GetLocalized(headerString));
			}
			sb.Append("</Row>\n");

			// now add the list of hosts
			foreach (HostValue host in hosts)
			{
				sb.Append("<Row ss:AutoFitHeight=\"1\" >\n");
				AddCell(sb, host.Status);
				AddCell(sb, host.HostName);
				AddCell(sb, host.IpAddress);
				AddCell(sb, host.OsInfo);
				AddCell(sb, host.BitType);
				AddCell(sb, host.MacAddress);
				// Memory is the only value that is not already a string; like every cell it is
				// written with type String, so Excel shows it as text.
				AddCell(sb, host.Memory.ToString());
				sb.Append("</Row>\n");
			}

			// close the host worksheet
			sb.Append("</Table>");
			sb.Append("</Worksheet>");
		}

		static void AddDriverWorksheet(StringBuilder sb, IEnumerable<DriverValue> drivers, IEnumerable<HostValue> hosts)
		{
			// start driver view worksheet
			sb.Append("\n<Worksheet ss:Name=\"" + LocalizeManager.GetLocalized(DRIVER_WORKSHEET) + "\">");
			sb.Append("<Table>\n");

			// set the default width per column
			for (int i = 0; i < DRIVER_COLLUMNS.Length; i++)
			{
				sb.Append("<Column ss:autoFitWidth=\"1\" ss:Width=\"100\"/>\n");
			}

			// add column headers
			sb.Append("<Row ss:AutoFitHeight=\"1\" >\n");
			foreach (string headerString in DRIVER_COLLUMNS)
			{
				AddCell(sb, LocalizeManager.GetLocalized(headerString));
			}
			sb.Append("</Row>\n");

			// now add the list of drivers from all checked hosts
			foreach (DriverValue driver in drivers)
			{
				sb.Append("<Row ss:AutoFitHeight=\"1\" >\n");
				AddCell(sb, driver.DriverName);
				AddCell(sb, driver.DriverVersion);
				AddCell(sb, driver.HostName);
				// Matches on exact, case-sensitive host names; when no host matches, the OS and
				// bit-type cells are left out and the row has three cells instead of five.
				HostValue hostValue = GetHostByName(hosts, driver.HostName);
				if (hostValue != null)
				{
					AddCell(sb, hostValue.OsInfo);
					AddCell(sb, hostValue.BitType);
				}
				sb.Append("</Row>\n");
			}

			// close the driver worksheet
			sb.Append("</Table>");
			sb.Append("</Worksheet>");
		}

		static void AddQueueWorksheet(StringBuilder sb, IEnumerable<QueueValue> queues, IEnumerable<HostValue> hosts)
		{
			// start queue view worksheet
			sb.Append("\n<Worksheet ss:Name=\"" + LocalizeManager.GetLocalized(QUEUE_WORKSHEET) + "\">");
			sb.Append("<Table>\n");

			// set the default width per column
			for (int i = 0; i < QUEUE_COLLUMNS.Length+PLUGIN_COLLUMNS.Length; i++)
			{
				sb.Append("<Column ss:autoFitWidth=\"1\" ss:Width=\"100\"/>\n");
			}

			// add column headers
			sb.Append("<Row ss:AutoFitHeight=\"1\" >\n");
			foreach (string headerString in QUEUE_COLLUMNS)
			{
				AddCell(sb, LocalizeManager.GetLocalized(headerString));
			}
			foreach (string plugin in PLUGIN_COLLUMNS)
			{
				AddCell(sb, LocalizeManager.GetLocalized(plugin));
			}
			sb.Append("</Row>\n");

			// now add the list of queues from all checked hosts
			foreach (QueueValue queue in queues)
			{
				sb.Append("<Row ss:AutoFitHeight=\"1\" >\n");
				AddCell(sb, queue.QueueName);
				AddCell(sb, queue.ShareName);
				AddCell(sb, queue.DriverName);
				AddCell(sb, queue.HostName);
				HostValue hostValue = GetHostByName(hosts, queue.HostName);

				// Without a matching host, the OS, bit-type and all four plugin cells are left
				// out, so the row holds only four cells.
				if (hostValue != null)
				{
					AddCell(sb, hostValue.OsInfo);
					AddCell(sb, hostValue.BitType);
					// Each plugin column costs one remote check; three queues with four plugin
					// columns make twelve IsPlugInOn calls, each preceded by a login lookup.
					foreach (string plugin in PLUGIN_COLLUMNS)
					{
						if (CheckPlugin(queue.QueueName , queue.HostName,plugin))
						{
							// The Enabled and Disabled texts are localized like the headers.
							AddCell(sb, LocalizeManager.GetLocalized("Enabled"));
						}
						else
						{
							AddCell(sb, LocalizeManager.GetLocalized("Disabled"));
						}
					}
				}
				sb.Append("</Row>\n");
			}

			// close the queue worksheet
			sb.Append("</Table>");
			sb.Append("</Worksheet>");
		}

        /// <summary>
        /// Maps a plugin column name to EPLUGIN by index: [0] OUTPUT_TO_PDF, [1] SECURITY_PACKAGE, [2] COLOR_OPTIMIZER, [3] KMPM. A
        /// name that matches none returns the Status of a fresh HostResult.
        /// </summary>
        private static bool CheckPlugin(string PrinterName, string HostName, string pluginname)
        {
			HostResult result = new HostResult();
			// With one argument, GetHostLoginInfo shows the domain login dialog when neither a
			// per-host login nor a domain login is stored.
			hostinf = HostInfoManager.Instance.GetHostLoginInfo(HostName);
			 // The four comparisons are separate ifs rather than an else chain; because the column
			 // names differ, at most one of them matches.
			 if(pluginname == PLUGIN_COLLUMNS[2])
			result = HostController.HostController.Instance.IsPlugInOn(HostName, hostinf.UserName, hostinf.Password, hostinf.Domain, PrinterName, HostController.HostController.EPLUGIN.COLOR_OPTIMIZER);
			if (pluginname == PLUGIN_COLLUMNS[1])
			result = HostController.HostController.Instance.IsPlugInOn(HostName, hostinf.UserName, hostinf.Password, hostinf.Domain, PrinterName, HostController.HostController.EPLUGIN.SECURITY_PACKAGE);
			 if (pluginname == PLUGIN_COLLUMNS[0])
			result = HostController.HostController.Instance.IsPlugInOn(HostName, hostinf.UserName, hostinf.Password, hostinf.Domain, PrinterName, HostController.HostController.EPLUGIN.OUTPUT_TO_PDF);
			 if (pluginname == PLUGIN_COLLUMNS[3])
			result = HostController.HostController.Instance.IsPlugInOn(HostName, hostinf.UserName, hostinf.Password, hostinf.Domain, PrinterName, HostController.HostController.EPLUGIN.KMPM);
			return result.Status;
        }

        static void AddCell(StringBuilder sb, string cellContent)
		{
			sb.Append("<Cell><Data ss:Type=\"String\">");
			// Replaces XML special characters with entities, so a value such as "A&B" is written
			// as "A&amp;B" and keeps the cell markup well formed.
			sb.Append(System.Security.SecurityElement.Escape(cellContent));
			sb.Append("</Data></Cell>\n");
		}

		/// <summary>
		/// Returns the first host whose name equals hostName, or null when hosts is null or no host
		/// matches.
		/// </summary>
		static HostValue GetHostByName(IEnumerable<HostValue> hosts, string hostName)
		{
			if (hosts == null) return null;
			foreach (HostValue host in hosts)
			{
				if (host.HostName == hostName)
				{
					return host;
				}
			}
			return null;
		}
	}
}
