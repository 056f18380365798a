// Stand-in for the Windows print servers (hosts) that the host controller (007) manages: the one
// hosts data file that the helper program, the WMI answers and the INF library serve and change.
// Its path is the setting FENVEVO_HOSTS_FILE (environment variable), else hosts.xml beside this
// assembly. Every host named there is served on this machine. Layout:
//   <hosts>
//     <host name="SRV1" ip="127.0.0.2" os="..." servicePack="Service Pack 1" version="6.1.7601"
//           systemType="x64-based PC" memory="8589934592" mac="00:15:5D:00:00:01"
//           user="Administrator" password="..." domain="">
//       <driver name="..." env="Windows x64" version="..." displayVersion="..." manufacturer="..."
//               hardwareId="..." inf="..." dataFile="..."/>
//       <port name="..." monitor="TCPMON.DLL" description="..." address="..."/>
//       <printer name="..." driver="..." port="..." share="" default="0" comment="" plugins="pdf security color kmpm"/>
//     </host>
//   </hosts>
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Xml.Linq;

namespace HostPC
{
	public static class HostsFile
	{
		public const string PathSetting = "FENVEVO_HOSTS_FILE";
		public const string EnvX86 = "Windows NT x86";
		public const string EnvX64 = "Windows x64";

		private static readonly object sync = new object();

		public static string FilePath
		{
			get
			{
				string path = Environment.GetEnvironmentVariable(PathSetting);
				if (string.IsNullOrEmpty(path))
				{
					path = Path.Combine(Path.GetDirectoryName(typeof(HostsFile).Assembly.Location), "hosts.xml");
				}
				return path;
			}
		}

		/// <summary>
		/// Runs f over the file's root element, holding a lock that the other processes serving
		/// the file respect, and writes the file back if f changed it.
		/// </summary>
		public static T Use<T>(Func<XElement, T> f)
		{
			lock (sync)
			{
				using (FileStream fs = new FileStream(FilePath, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite))
				{
					for (int n = 0; ; n++)
					{
						try
						{
							fs.Lock(0, 1);
							break;
						}
						catch (IOException)
						{
							if (n > 500)
							{
								throw;
							}
							Thread.Sleep(20);
						}
					}
					try
					{
						XDocument doc = XDocument.Load(fs);
						bool changed = false;
						doc.Changed += delegate { changed = true; };
						T result = f(doc.Root);
						if (changed)
						{
							fs.SetLength(0);
							doc.Save(fs);
							fs.Flush();
						}
						return result;
					}
					finally
					{
						fs.Unlock(0, 1);
					}
				}
			}
		}

		/// <summary>
		/// The host with this name (ignoring case; a dotted name matches by its first label too)
		/// or IP address, or null.
		/// </summary>
		public static XElement FindHost(XElement root, string nameOrIp)
		{
			string shortName = nameOrIp.Split('.')[0];
			foreach (XElement host in root.Elements("host"))
			{
				string name = (string)host.Attribute("name") ?? "";
				if (string.Equals(name, nameOrIp, StringComparison.OrdinalIgnoreCase)
					|| (string)host.Attribute("ip") == nameOrIp
					|| (!IsAddress(nameOrIp) && string.Equals(name.Split('.')[0], shortName, StringComparison.OrdinalIgnoreCase)))
				{
					return host;
				}
			}
			return null;
		}

		private static bool IsAddress(string s)
		{
			System.Net.IPAddress ip;
			return System.Net.IPAddress.TryParse(s, out ip);
		}

		/// <summary>
		/// Whether the account is the host's administrator: the user name ignoring case, the
		/// password exactly, and the domain when the host names one. A host without an
		/// administrator takes only the current account (empty user).
		/// </summary>
		public static bool AcceptsLogon(XElement host, string user, string password, string domain)
		{
			string hostUser = (string)host.Attribute("user") ?? "";
			string hostDomain = (string)host.Attribute("domain") ?? "";
			if (!string.Equals(hostUser, user ?? "", StringComparison.OrdinalIgnoreCase))
			{
				return false;
			}
			if (hostUser == "")
			{
				return true;
			}
			return ((string)host.Attribute("password") ?? "") == (password ?? "")
				&& (hostDomain == "" || string.Equals(hostDomain, domain ?? "", StringComparison.OrdinalIgnoreCase));
		}

		/// <summary>
		/// The spooler environment of the host's own drivers.
		/// </summary>
		public static string NativeEnvironment(XElement host)
		{
			string type = ((string)host.Attribute("systemType") ?? "").ToLowerInvariant();
			return (type.Contains("x64") || type.Contains("amd64")) ? EnvX64 : EnvX86;
		}
	}
}
