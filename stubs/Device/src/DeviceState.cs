// Stand-in printer (a device is not rebuilt): the device's state, loaded from a data file and
// changed by the SOAP calls and SNMP sets it receives. Both protocol views share the accounts,
// their counters and restrictions; the account settings of each view are kept as that view
// writes them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace DeviceStandIn
{
	public class Limit
	{
		public string Mode = "off";
		public long Count;
	}

	public class Account
	{
		public string Code;
		public string Name;
		public string Furigana;
		/// <summary>null: no fax port setting, and SOAP sends the account without its limit block.</summary>
		public string FaxPort = "off";
		public readonly Dictionary<string, long> Counters = new Dictionary<string, long>();
		public readonly Dictionary<string, Limit> Limits = new Dictionary<string, Limit>();

		public Limit GetLimit(string kind)
		{
			Limit limit;
			if (!Limits.TryGetValue(kind, out limit))
			{
				limit = new Limit();
				Limits[kind] = limit;
			}
			return limit;
		}
	}

	public class DeviceState
	{
		/// <summary>The code of the account jobs without a known code are counted on, always last.</summary>
		public const string OtherCode = "OTHER";

		/// <summary>
		/// The counters an account keeps: SOAP kind, SNMP counter item id (0: not in the SNMP
		/// counter table) and SNMP restriction id of the same slot (0: no restriction).
		/// </summary>
		public static readonly string[] CounterKinds =
		{
			"total_print", "full_color_print", "mono_color_print", "total_copy", "full_color_copy",
			"full_color_copy_1", "full_color_copy_2", "full_color_copy_3", "mono_color_copy", "black_white_copy",
			"printer_total", "printer_color", "printer_color_1", "printer_color_2", "printer_color_3",
			"printer_black_white", "scan_copy", "scan_fax", "scan_other", "fax_send", "fax_receive_print",
			"fax_send_time", "duplex", "simplex", "nup_none", "nup_two_in_one", "nup_four_in_one",
			"media1", "media2", "media3", "media4", "media5", "media_other"
		};

		/// <summary>SNMP counter table: item id, the counter kind in that slot, the restriction kind of that slot.</summary>
		public static readonly object[][] SnmpItems =
		{
			new object[] { 0x00000001u, "total_print", "total_print" },
			new object[] { 0x00000002u, "full_color_print", "full_color_print" },
			new object[] { 0x00000003u, "mono_color_print", "mono_color_print" },
			new object[] { 0x00010001u, "printer_total", "printer_total" },
			new object[] { 0x00010002u, "printer_color", "printer_color" },
			new object[] { 0x00010003u, "printer_black_white", null },
			new object[] { 0x00020001u, "total_copy", "total_copy" },
			new object[] { 0x00020002u, "full_color_copy", "full_color_copy" },
			new object[] { 0x00020003u, "mono_color_copy", "mono_color_copy" },
			new object[] { 0x00020004u, "black_white_copy", null },
			new object[] { 0x00030001u, "scan_copy", "scan_other" },
			new object[] { 0x00030002u, "scan_fax", null },
			new object[] { 0x00030003u, "scan_other", null },
			new object[] { 0x00040001u, "fax_send", "fax_send" },
			new object[] { 0x00040002u, "fax_receive_print", null },
			new object[] { 0x000A0001u, "duplex", null },
			new object[] { 0x000A0002u, "simplex", null },
			new object[] { 0x000B0001u, "nup_none", null },
			new object[] { 0x000B0002u, "nup_two_in_one", null },
			new object[] { 0x000B0003u, "nup_four_in_one", null },
			new object[] { 0x000C0001u, "media1", null },
			new object[] { 0x000C0002u, "media2", null },
			new object[] { 0x000C0003u, "media3", null },
			new object[] { 0x000C0004u, "media4", null },
			new object[] { 0x000C0005u, "media5", null },
			new object[] { 0x000C0006u, "media_other", null }
		};

		public readonly object Sync = new object();

		/// <summary>How many of SnmpItems, from the first, the device's SNMP counter tables hold (a model with fewer counters has a shorter table).</summary>
		public int SnmpItemCount = SnmpItems.Length;

		public string Model, Serial, Generation, SystemVersion;
		public string AdminLogin, AdminPassword, AdminCode;
		public string Community = "public";
		public int MaxAccounts = 1000;
		public int SoapPort, SnmpPort, TcpPort;
		public bool Sleeping, Printing, Unlocked, BackupRunning;

		public readonly List<Account> Accounts = new List<Account>();
		public Account Other;

		/// <summary>SOAP account configuration, element name to text (account_mode, print_counter_mode, ...).</summary>
		public readonly Dictionary<string, string> Configuration = new Dictionary<string, string>();
		/// <summary>SOAP media counter settings: kind, paper_size, paper_type (null when not set).</summary>
		public readonly List<string[]> MediaCounters = new List<string[]>();
		public string JobAccounting = "local";

		/// <summary>SNMP values by map key (and ".index" for table rows): long or byte[].</summary>
		public readonly Dictionary<string, object> SnmpValues = new Dictionary<string, object>();

		public readonly HashSet<string> Sessions = new HashSet<string>();
		public readonly Dictionary<string, List<Account>> Enumerations = new Dictionary<string, List<Account>>();
		public readonly Dictionary<string, int> EnumerationPageSizes = new Dictionary<string, int>();

		public static DeviceState Load(string path)
		{
			XmlDocument document = new XmlDocument();
			document.Load(path);
			XmlElement root = document.DocumentElement;
			DeviceState state = new DeviceState();
			state.Model = root.GetAttribute("model");
			state.Serial = root.GetAttribute("serial");
			state.Generation = root.GetAttribute("generation");
			state.SystemVersion = root.GetAttribute("systemVersion");
			state.SoapPort = Int(root, "soapPort", 0);
			state.SnmpPort = Int(root, "snmpPort", 0);
			state.TcpPort = Int(root, "tcpPort", 0);
			state.MaxAccounts = Int(root, "maxAccounts", 1000);
			state.Sleeping = root.GetAttribute("sleeping") == "true";
			if (root.HasAttribute("community"))
			{
				state.Community = root.GetAttribute("community");
			}

			XmlElement admin = (XmlElement)root.SelectSingleNode("admin");
			state.AdminLogin = admin.GetAttribute("login");
			state.AdminPassword = admin.GetAttribute("password");
			state.AdminCode = admin.GetAttribute("code");

			XmlElement configuration = (XmlElement)root.SelectSingleNode("configuration");
			if (configuration != null)
			{
				foreach (XmlAttribute attribute in configuration.Attributes)
				{
					if (attribute.Name == "job_accounting")
					{
						state.JobAccounting = attribute.Value;
					}
					else
					{
						state.Configuration[attribute.Name] = attribute.Value;
					}
				}
				foreach (XmlElement media in configuration.SelectNodes("media_counter_setting"))
				{
					state.MediaCounters.Add(new string[] { media.GetAttribute("kind"), media.GetAttribute("paper_size"), media.HasAttribute("paper_type") ? media.GetAttribute("paper_type") : null });
				}
			}

			foreach (XmlElement value in root.SelectNodes("snmp"))
			{
				string key = value.GetAttribute("key") + (value.HasAttribute("index") ? "." + value.GetAttribute("index") : string.Empty);
				if (value.HasAttribute("int"))
				{
					state.SnmpValues[key] = long.Parse(value.GetAttribute("int"), CultureInfo.InvariantCulture);
				}
				else if (value.HasAttribute("hex"))
				{
					state.SnmpValues[key] = Hex(value.GetAttribute("hex"));
				}
				else
				{
					state.SnmpValues[key] = System.Text.Encoding.UTF8.GetBytes(value.GetAttribute("text"));
				}
			}

			state.Other = NewAccount(OtherCode, "others-department", "others-department");
			foreach (XmlElement element in root.SelectNodes("account"))
			{
				string code = element.GetAttribute("code");
				Account account = code == OtherCode ? state.Other : state.AddAccount(code, element.GetAttribute("name"), element.GetAttribute("furigana"));
				if (element.HasAttribute("faxPort"))
				{
					account.FaxPort = element.GetAttribute("faxPort");
				}
				foreach (XmlElement counter in element.SelectNodes("counter"))
				{
					account.Counters[counter.GetAttribute("kind")] = long.Parse(counter.GetAttribute("count"), CultureInfo.InvariantCulture);
				}
				foreach (XmlElement limit in element.SelectNodes("limit"))
				{
					Limit entry = account.GetLimit(limit.GetAttribute("kind"));
					entry.Mode = limit.GetAttribute("mode");
					entry.Count = long.Parse(limit.GetAttribute("count"), CultureInfo.InvariantCulture);
				}
			}
			return state;
		}

		private static int Int(XmlElement element, string name, int fallback)
		{
			return element.HasAttribute(name) ? int.Parse(element.GetAttribute(name), CultureInfo.InvariantCulture) : fallback;
		}

		private static byte[] Hex(string text)
		{
			byte[] bytes = new byte[text.Length / 2];
			for (int i = 0; i < bytes.Length; i++)
			{
				bytes[i] = Convert.ToByte(text.Substring(i * 2, 2), 16);
			}
			return bytes;
		}

		private static Account NewAccount(string code, string name, string furigana)
		{
			Account account = new Account();
			account.Code = code;
			account.Name = name;
			account.Furigana = furigana;
			foreach (string kind in CounterKinds)
			{
				account.Counters[kind] = 0;
			}
			return account;
		}

		/// <summary>A new account is named by its code and read by its name unless given others.</summary>
		public Account AddAccount(string code, string name, string furigana)
		{
			name = string.IsNullOrEmpty(name) ? code : name;
			Account account = NewAccount(code, name, string.IsNullOrEmpty(furigana) ? name : furigana);
			Accounts.Add(account);
			return account;
		}

		/// <summary>The accounts in list order: the registered ones, then the other account.</summary>
		public List<Account> AllAccounts()
		{
			List<Account> all = new List<Account>(Accounts);
			all.Add(Other);
			return all;
		}

		public Account Find(string code)
		{
			if (code == OtherCode)
			{
				return Other;
			}
			return Accounts.Find(a => a.Code == code);
		}

		public static void ClearCounters(Account account)
		{
			foreach (string kind in CounterKinds)
			{
				account.Counters[kind] = 0;
			}
		}

		/// <summary>True for the login the device's administrator has.</summary>
		public bool CheckLogin(string login, string password)
		{
			return login == AdminLogin && (password ?? string.Empty) == AdminPassword;
		}
	}
}
