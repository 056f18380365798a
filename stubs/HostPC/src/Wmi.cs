// Stand-in for WMI (root\cimv2) on the Windows print servers: the connection and the queries the
// host controller (007) makes, answered from the hosts data file. An unknown host fails as an
// unreachable RPC server (COMException 0x800706BA), a wrong account as access denied
// (UnauthorizedAccessException), the way WMI fails.
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace HostPC
{
	public static class Wmi
	{
		public static void Connect(string server, string user, string password)
		{
			HostsFile.Use(root => Logon(root, server, user, password));
		}

		/// <summary>
		/// Runs "select props from class [where prop = value]" over the classes the controller
		/// reads (Win32_OperatingSystem, Win32_ComputerSystem, Win32_NetworkAdapterConfiguration);
		/// each row is a property table.
		/// </summary>
		public static ArrayList Query(string server, string user, string password, string query)
		{
			Match m = Regex.Match(query, @"^\s*select\s+(.+?)\s+from\s+(\w+)(?:\s+where\s+(\w+)\s*=\s*'?([^']*?)'?\s*)?$", RegexOptions.IgnoreCase);
			if (!m.Success)
			{
				throw new COMException("Invalid query", unchecked((int)0x80041017));
			}
			XElement host = HostsFile.Use(root => Logon(root, server, user, password));
			ArrayList rows = new ArrayList();
			Hashtable row = ClassRow(host, m.Groups[2].Value);
			if (row == null)
			{
				return rows;
			}
			if (m.Groups[3].Success && !string.Equals(Convert.ToString(row[m.Groups[3].Value]), m.Groups[4].Value.Trim(), StringComparison.OrdinalIgnoreCase))
			{
				return rows;
			}
			if (m.Groups[1].Value.Trim() != "*")
			{
				Hashtable selected = new Hashtable(StringComparer.OrdinalIgnoreCase);
				foreach (string name in m.Groups[1].Value.Split(','))
				{
					selected[name.Trim()] = row[name.Trim()];
				}
				row = selected;
			}
			rows.Add(row);
			return rows;
		}

		private static XElement Logon(XElement root, string server, string user, string password)
		{
			XElement host = HostsFile.FindHost(root, server);
			if (host == null)
			{
				throw new COMException("The RPC server is unavailable. (Exception from HRESULT: 0x800706BA)", unchecked((int)0x800706BA));
			}
			string domain = "";
			if (user != null && user.Contains("\\"))
			{
				domain = user.Substring(0, user.IndexOf('\\'));
				user = user.Substring(user.IndexOf('\\') + 1);
			}
			if (!HostsFile.AcceptsLogon(host, user, password, domain))
			{
				throw new UnauthorizedAccessException("Access is denied. (Exception from HRESULT: 0x80070005 (E_ACCESSDENIED))");
			}
			return host;
		}

		private static Hashtable ClassRow(XElement host, string wmiClass)
		{
			Hashtable row = new Hashtable(StringComparer.OrdinalIgnoreCase);
			switch (wmiClass.ToLowerInvariant())
			{
				case "win32_operatingsystem":
					string sp = (string)host.Attribute("servicePack") ?? "";
					Match spNumber = Regex.Match(sp, @"\d+");
					row["Caption"] = (string)host.Attribute("os") ?? "";
					row["CSDVersion"] = (sp == "") ? null : sp;
					row["CSName"] = ((string)host.Attribute("name")).ToUpperInvariant();
					row["Version"] = (string)host.Attribute("version") ?? "";
					row["ServicePackMajorVersion"] = (ushort)(spNumber.Success ? int.Parse(spNumber.Value) : 0);
					row["ServicePackMinorVersion"] = (ushort)0;
					return row;
				case "win32_computersystem":
					row["Name"] = ((string)host.Attribute("name")).ToUpperInvariant();
					row["SystemType"] = (string)host.Attribute("systemType") ?? "";
					row["TotalPhysicalMemory"] = (ulong?)host.Attribute("memory") ?? 0UL;
					return row;
				case "win32_networkadapterconfiguration":
					row["MACAddress"] = (string)host.Attribute("mac") ?? "";
					row["IPAddress"] = new string[] { (string)host.Attribute("ip") ?? "" };
					row["IPEnabled"] = true;
					return row;
			}
			return null;
		}
	}
}
