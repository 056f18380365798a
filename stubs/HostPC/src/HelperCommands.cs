// Stand-in for the command set of the helper program (KmHostInst32/64.exe) that the host
// controller (007 ApiKmInst) drives over its named pipe, answered from and applied to the hosts
// data file. A command is one line, e.g. RMVPRN -r "SRV1" -p "Office" -f, with quoted values
// (a quote inside as &#034;). A reply is "main error info": 1 0 ... on success, 0 <Win32 error>
// <message> on failure (1722 unknown host, 5 wrong account, 1801 no such printer, 1797 no such
// driver, 3001 driver in use, 120 a command this stand-in does not carry). List commands send the
// status line, one record per message and "EOF". Record layouts, as 007 reads them by position:
//   driver:  3,"name",hardwareId,"manufacturer","env",inf,configFlag,version,"dataFile","displayVersion"
//   printer: "name","driver",hardwareId,"manufacturer","env",inf,configFlag,version,"port","share","winprint","dataFile"
//   port:    "name","monitor","description","address"
//   GETPRNINFO info: ["name","driver","port",shared,"share",default,"comment"]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace HostPC
{
	public class HelperCommands
	{
		private readonly string user;
		private readonly string password;
		private readonly string domain;

		/// <summary>
		/// The account the helper acts as (empty user: the current account).
		/// </summary>
		public HelperCommands(string user, string password, string domain)
		{
			this.user = user ?? "";
			this.password = password ?? "";
			this.domain = domain ?? "";
		}

		public bool Quit { get; private set; }

		/// <summary>
		/// Runs one command line and returns the reply messages.
		/// </summary>
		public List<string> Run(string line)
		{
			Dictionary<string, string> options = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			string command = Parse(line, options).ToUpperInvariant();
			if (command == "QUIT")
			{
				Quit = true;
				return new List<string> { "1 0 Bye" };
			}
			string remote = options.ContainsKey("-r") ? options["-r"] : "127.0.0.1";
			return HostsFile.Use(root =>
			{
				XElement host = HostsFile.FindHost(root, remote);
				if (host == null)
				{
					return Fail(1722, "The RPC server is unavailable.");
				}
				if (command != "CHECKRPC" && !HostsFile.AcceptsLogon(host, user, password, domain))
				{
					return Fail(5, "Access is denied.");
				}
				return Run(command, options, host);
			});
		}

		private List<string> Run(string command, Dictionary<string, string> options, XElement host)
		{
			string nativeEnv = HostsFile.NativeEnvironment(host);
			string env = Option(options, "-env");
			XElement printer = Printer(host, Option(options, "-p"));
			switch (command)
			{
				case "CHECKRPC":
					return Ok("RPC server available");
				case "STARTSVCTEST":
					return Ok("Service running");
				case "GETOSVERSION2":
					return Ok((string)host.Attribute("version") ?? "");
				case "ENUMDRIVERS":
					return List(host.Elements("driver")
						.Where(d => env == "" || Same(d, "env", env))
						.Select(d => string.Format("3,\"{0}\",{1},\"{2}\",\"{3}\",{4},0,{5},\"{6}\",\"{7}\"",
							A(d, "name"), A(d, "hardwareId"), A(d, "manufacturer"), A(d, "env"), A(d, "inf"), A(d, "version"), A(d, "dataFile"), A(d, "displayVersion")))
						.ToList());
				case "ENUMDEVICES":
					return List(host.Elements("printer").Select(p =>
					{
						XElement d = Driver(host, A(p, "driver"), nativeEnv) ?? new XElement("driver");
						return string.Format("\"{0}\",\"{1}\",{2},\"{3}\",\"{4}\",{5},0,{6},\"{7}\",\"{8}\",\"winprint\",\"{9}\"",
							A(p, "name"), A(p, "driver"), A(d, "hardwareId"), A(d, "manufacturer"), nativeEnv, A(d, "inf"), A(d, "version"), A(p, "port"), A(p, "share"), A(d, "dataFile"));
					}).ToList());
				case "ENUMPORTS":
					return List(host.Elements("port")
						.Select(p => string.Format("\"{0}\",\"{1}\",\"{2}\",\"{3}\"", A(p, "name"), A(p, "monitor"), A(p, "description"), A(p, "address")))
						.ToList());
				case "GETPRNINFO":
					if (printer == null)
					{
						return NoPrinter();
					}
					return Ok(string.Format("[\"{0}\",\"{1}\",\"{2}\",{3},\"{4}\",{5},\"{6}\"]",
						A(printer, "name"), A(printer, "driver"), A(printer, "port"), (A(printer, "share") == "") ? 0 : 1,
						A(printer, "share"), (A(printer, "default") == "1") ? 1 : 0, A(printer, "comment")));
				case "ISPLUGON":
					string plugin = PluginOfClass(Option(options, "-m"));
					if (printer == null)
					{
						return NoPrinter();
					}
					if (plugin == null)
					{
						return Fail(87, "The parameter is incorrect.");
					}
					return HasPlugin(printer, plugin) ? new List<string> { "1 1 On" } : new List<string> { "1 0 Off" };
				case "GETPRNDATASDK":
					// Only the policy manager switch (-n 17 -db 1) is carried.
					if (Option(options, "-n") != "17" || Option(options, "-db") != "1")
					{
						return Fail(120, "This function is not supported on this system.");
					}
					if (printer == null)
					{
						return NoPrinter();
					}
					return Ok(HasPlugin(printer, "kmpm") ? "\"1\"" : "\"0\"");
				case "ISDRIVERINSTALLED":
					return (Driver(host, Option(options, "-d"), env) != null) ? new List<string> { "1 1 Installed" } : new List<string> { "1 0 Not installed" };
				case "ADDDRV":
					return AddDriver(host, Option(options, "-i"), Option(options, "-d"), (env == "") ? nativeEnv : env);
				case "RMVPRN":
					if (printer == null)
					{
						return NoPrinter();
					}
					string driverName = A(printer, "driver");
					printer.Remove();
					if (options.ContainsKey("-f") && !host.Elements("printer").Any(p => A(p, "driver") == driverName))
					{
						host.Elements("driver").Where(d => A(d, "name") == driverName).Remove();
					}
					return Ok("Printer removed");
				case "RMVDRV":
					string name = Option(options, "-d");
					List<XElement> drivers = host.Elements("driver").Where(d => A(d, "name") == name && (env == "" || Same(d, "env", env))).ToList();
					if (drivers.Count == 0)
					{
						return Fail(1797, "The printer driver is unknown.");
					}
					// A driver serves the host's printers in the host's own environment.
					if ((env == "" || env.Equals(nativeEnv, StringComparison.OrdinalIgnoreCase)) && host.Elements("printer").Any(p => A(p, "driver") == name))
					{
						return Fail(3001, "The specified printer driver is currently in use.");
					}
					drivers.ForEach(d => d.Remove());
					return Ok("Driver removed");
			}
			return Fail(120, "This function is not supported on this system.");
		}

		private static List<string> AddDriver(XElement host, string infFile, string model, string env)
		{
			Inf inf = Inf.Load(infFile);
			if (inf == null)
			{
				return Fail(2, "The system cannot find the file specified.");
			}
			if (!inf.Models.Contains(model))
			{
				return Fail(1797, "The printer driver is unknown.");
			}
			if ((inf.DriverType == 1 && env == HostsFile.EnvX64) || (inf.DriverType == 2 && env == HostsFile.EnvX86))
			{
				return Fail(1805, "The environment specified is invalid.");
			}
			XElement driver = Driver(host, model, env);
			if (driver == null)
			{
				driver = new XElement("driver", new XAttribute("name", model), new XAttribute("env", env));
				host.Add(driver);
			}
			driver.SetAttributeValue("version", inf.Version);
			driver.SetAttributeValue("displayVersion", inf.Version);
			driver.SetAttributeValue("manufacturer", inf.Manufacturer);
			driver.SetAttributeValue("hardwareId", inf.HardwareId(model));
			driver.SetAttributeValue("inf", Path.GetFileName(infFile));
			driver.SetAttributeValue("dataFile", inf.DataFile(model));
			return Ok("Driver installed");
		}

		private static XElement Printer(XElement host, string name)
		{
			return host.Elements("printer").FirstOrDefault(p => Same(p, "name", name));
		}

		private static XElement Driver(XElement host, string name, string env)
		{
			return host.Elements("driver").FirstOrDefault(d => A(d, "name") == name && (env == "" || Same(d, "env", env)));
		}

		private static string PluginOfClass(string plugClass)
		{
			switch (plugClass)
			{
				case "CPdlPdf": return "pdf";
				case "CSecurityPkg": return "security";
				case "CApiPlugInFeatureSet": return "color";
			}
			return null;
		}

		private static bool HasPlugin(XElement printer, string plugin)
		{
			return A(printer, "plugins").Split(new char[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries).Contains(plugin, StringComparer.OrdinalIgnoreCase);
		}

		/// <summary>
		/// An attribute's text, with commas kept from splitting the record.
		/// </summary>
		private static string A(XElement e, string name)
		{
			return ((string)e.Attribute(name) ?? "").Replace(",", "&#44;");
		}

		private static bool Same(XElement e, string name, string value)
		{
			return string.Equals((string)e.Attribute(name) ?? "", value, StringComparison.OrdinalIgnoreCase);
		}

		private static string Option(Dictionary<string, string> options, string name)
		{
			string value;
			return options.TryGetValue(name, out value) ? value : "";
		}

		private static List<string> Ok(string info)
		{
			return new List<string> { "1 0 " + info };
		}

		private static List<string> Fail(int error, string message)
		{
			return new List<string> { "0 " + error + " " + message };
		}

		private static List<string> NoPrinter()
		{
			return Fail(1801, "The printer name is invalid.");
		}

		private static List<string> List(List<string> records)
		{
			List<string> reply = new List<string> { "1 0 " + records.Count };
			reply.AddRange(records);
			reply.Add("EOF");
			return reply;
		}

		/// <summary>
		/// Splits a command line into its command and its options: a quoted value after an option
		/// is its value, any other option is a flag.
		/// </summary>
		private static string Parse(string line, Dictionary<string, string> options)
		{
			List<KeyValuePair<string, bool>> tokens = new List<KeyValuePair<string, bool>>();
			StringBuilder token = new StringBuilder();
			bool quoted = false, wasQuoted = false;
			foreach (char c in line + " ")
			{
				if (c == '"')
				{
					quoted = !quoted;
					wasQuoted = true;
				}
				else if (c == ' ' && !quoted)
				{
					if (token.Length > 0 || wasQuoted)
					{
						tokens.Add(new KeyValuePair<string, bool>(token.ToString().Replace("&#034;", "\""), wasQuoted));
					}
					token.Clear();
					wasQuoted = false;
				}
				else
				{
					token.Append(c);
				}
			}
			for (int i = 1; i < tokens.Count; i++)
			{
				if (tokens[i].Key.StartsWith("-") && !tokens[i].Value)
				{
					bool hasValue = i + 1 < tokens.Count && tokens[i + 1].Value;
					options[tokens[i].Key] = hasValue ? tokens[i + 1].Key : "";
					if (hasValue)
					{
						i++;
					}
				}
			}
			return (tokens.Count > 0) ? tokens[0].Key : "";
		}
	}
}
