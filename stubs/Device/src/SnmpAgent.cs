// Stand-in printer (a device is not rebuilt): the SNMP side. An SNMPv1/v2c agent on a UDP port of
// 127.0.0.1 that answers GET, GETNEXT and SET for the OIDs of the program's key-to-OID map
// (Conf/AccountMib.xml): the account table (one row per account, then the other account), its
// counter and restriction arrays, the security lock, the account entry create/purge/reset
// objects, the values the data file gives, and a few standard objects (sysDescr, serial number).
// Only the array form of the counter tables is kept, not the per-counter-set form.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;
using Fenvevo.Core.Adaptors.Snmp;

namespace DeviceStandIn
{
	public class SnmpAgent
	{
		private const int NoSuchName = 2, BadValue = 3, ReadOnly = 4, GenErr = 5, NoAccess = 6, WrongValue = 10;
		private const string SysDescr = "1.3.6.1.2.1.1.1.0", SerialNumber = "1.3.6.1.2.1.43.5.1.1.17.1";
		private static readonly string LockValue = new string('F', 15);

		private readonly DeviceState state;
		private readonly UdpClient socket;
		private readonly Dictionary<string, string> oidOfKey = new Dictionary<string, string>();
		private int version;

		public SnmpAgent(DeviceState state, int port, string mibPath)
		{
			this.state = state;
			XmlDocument map = new XmlDocument();
			map.Load(mibPath);
			foreach (XmlElement entry in map.SelectNodes("/mib-map/entry[@oid]"))
			{
				oidOfKey[entry.GetAttribute("key")] = entry.GetAttribute("oid");
			}
			// Mono sets SO_REUSEADDR on every socket; cleared, so no client socket is given this port.
			socket = new UdpClient(AddressFamily.InterNetwork);
			socket.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, false);
			socket.Client.Bind(new IPEndPoint(IPAddress.Loopback, port));
		}

		public int Port
		{
			get { return ((IPEndPoint)socket.Client.LocalEndPoint).Port; }
		}

		public void Start()
		{
			Thread thread = new Thread(Serve);
			thread.IsBackground = true;
			thread.Start();
		}

		public void Stop()
		{
			socket.Close();
		}

		private void Serve()
		{
			while (true)
			{
				IPEndPoint from = null;
				byte[] request;
				try
				{
					request = socket.Receive(ref from);
				}
				catch (ObjectDisposedException)
				{
					return;
				}
				catch (SocketException)
				{
					if (socket.Client == null)
					{
						return;
					}
					continue;
				}
				try
				{
					byte[] answer;
					lock (state.Sync)
					{
						answer = Handle(request);
					}
					if (answer != null)
					{
						socket.Send(answer, answer.Length, from);
					}
				}
				catch (Exception ex)
				{
					Console.Error.WriteLine("snmp: dropped a request: " + ex.Message);
				}
			}
		}

		private byte[] Handle(byte[] message)
		{
			int pos = 0, length;
			Ber.ReadHeader(message, ref pos, out length);
			int start = Ber.Expect(message, ref pos, Ber.Integer, out length);
			version = (int)Ber.DecodeInteger(message, start, length, false);
			start = Ber.Expect(message, ref pos, Ber.OctetString, out length);
			string community = Encoding.UTF8.GetString(message, start, length);
			byte pduType = Ber.ReadHeader(message, ref pos, out length);
			if (community != state.Community || (pduType != 0xA0 && pduType != 0xA1 && pduType != 0xA3))
			{
				return null;
			}
			start = Ber.Expect(message, ref pos, Ber.Integer, out length);
			long requestId = Ber.DecodeInteger(message, start, length, false);
			Ber.Expect(message, ref pos, Ber.Integer, out length);
			Ber.Expect(message, ref pos, Ber.Integer, out length);
			Ber.ReadHeader(message, ref pos, out length);
			int end = pos + length;

			List<string> oids = new List<string>();
			List<byte[]> values = new List<byte[]>();
			int errorStatus = 0, errorIndex = 0;
			SortedDictionary<string, byte[]> mib = pduType == 0xA3 ? null : BuildMib();
			while (pos < end)
			{
				Ber.ReadHeader(message, ref pos, out length);
				start = Ber.Expect(message, ref pos, Ber.Oid, out length);
				string oid = Ber.DecodeOid(message, start, length);
				int valueStart = pos, valueLength;
				byte tag = Ber.ReadHeader(message, ref pos, out valueLength);
				byte[] value = new byte[valueLength];
				Array.Copy(message, pos, value, 0, valueLength);
				pos += valueLength;
				byte[] raw = new byte[pos - valueStart];
				Array.Copy(message, valueStart, raw, 0, raw.Length);

				int error = 0;
				if (pduType == 0xA3)
				{
					error = Set(oid, tag, value);
				}
				else if (pduType == 0xA0)
				{
					if (!mib.TryGetValue(oid, out raw))
					{
						raw = Ber.Tlv(0x81, new byte[0]);
						error = NoSuchName;
					}
				}
				else
				{
					string next = mib.Keys.FirstOrDefault(k => OidComparer.Instance.Compare(k, oid) > 0);
					if (next == null)
					{
						raw = Ber.Tlv(0x82, new byte[0]);
						error = NoSuchName;
					}
					else
					{
						oid = next;
						raw = mib[next];
					}
				}
				// SNMPv2c reports a missing object in the binding; SNMPv1 with the error status.
				if (error != 0 && (version == 0 || pduType == 0xA3) && errorStatus == 0)
				{
					errorStatus = version == 0 ? V1Error(error) : error;
					errorIndex = oids.Count + 1;
				}
				oids.Add(oid);
				values.Add(raw);
			}

			byte[] bindings = new byte[0];
			for (int i = 0; i < oids.Count; i++)
			{
				bindings = Ber.Concat(bindings, Ber.Tlv(Ber.Sequence, Ber.Concat(Ber.Tlv(Ber.Oid, Ber.EncodeOid(oids[i])), values[i])));
			}
			byte[] pdu = Ber.Tlv(0xA2, Ber.Concat(
				Ber.Tlv(Ber.Integer, Ber.EncodeInteger(requestId)),
				Ber.Tlv(Ber.Integer, Ber.EncodeInteger(errorStatus)),
				Ber.Tlv(Ber.Integer, Ber.EncodeInteger(errorIndex)),
				Ber.Tlv(Ber.Sequence, bindings)));
			return Ber.Tlv(Ber.Sequence, Ber.Concat(
				Ber.Tlv(Ber.Integer, Ber.EncodeInteger(version)),
				Ber.Tlv(Ber.OctetString, Encoding.UTF8.GetBytes(community)),
				pdu));
		}

		private static int V1Error(int error)
		{
			return error == NoAccess ? NoSuchName : error == WrongValue ? BadValue : error;
		}

		/// <summary>The values a GET or GETNEXT can read, by OID, each BER-encoded.</summary>
		private SortedDictionary<string, byte[]> BuildMib()
		{
			SortedDictionary<string, byte[]> mib = new SortedDictionary<string, byte[]>(OidComparer.Instance);
			mib[SysDescr] = Octets(state.Model + " " + state.Generation + " " + state.SystemVersion);
			mib[SerialNumber] = Octets(state.Serial);
			foreach (KeyValuePair<string, object> value in state.SnmpValues)
			{
				string oid = Oid(value.Key);
				if (oid != null)
				{
					mib[oid] = value.Value is long ? Integer((long)value.Value) : Ber.Tlv(Ber.OctetString, (byte[])value.Value);
				}
			}
			Put(mib, "kmGroupSecurityLock_index", Octets(state.Unlocked ? "F" : "0"));
			Put(mib, "kmGroupEntryNumer_index", Integer(state.Accounts.Count));
			Put(mib, "prtConsoleOnTime", Integer(state.Sleeping ? 0 : 1));
			Put(mib, "hrPrinterStatus", Integer(state.Printing ? 4 : 3));
			Put(mib, "kmGroupAccountStorageStatus_index", Integer(state.Sleeping ? 0 : 1));

			List<Account> accounts = state.AllAccounts();
			for (int slot = 1; slot <= accounts.Count; slot++)
			{
				Account account = accounts[slot - 1];
				bool other = account == state.Other;
				Put(mib, "kmGroupAccountNumber." + slot, Octets(other ? "Other" : account.Code));
				Put(mib, "kmGroupCaption." + slot, Octets(other ? "Other" : account.Name));
				Put(mib, "kmGroupSubCaption." + slot, Octets(other ? "Other" : account.Furigana));
				Put(mib, "kmGroupFaxPortRestriction." + slot, Integer(Array.IndexOf(FaxPorts, account.FaxPort)));
				Put(mib, "kmGroupFAXSendTime." + slot, Integer(account.Counters["fax_send_time"]));
				Put(mib, "kmCounterItemRefArray." + slot, Octets(DeviceState.SnmpItems.Take(state.SnmpItemCount).Select(item => (long)(uint)item[0])));
				Put(mib, "kmCounterItemArray." + slot, Octets(DeviceState.SnmpItems.Take(state.SnmpItemCount).Select(item => account.Counters[(string)item[1]])));
				Put(mib, "kmAccountbalanceItemArray." + slot, Octets(DeviceState.SnmpItems.Take(state.SnmpItemCount).Select(item => item[2] == null ? 0 : account.GetLimit((string)item[2]).Count)));
				Put(mib, "kmGroupAccountbalanceLimitArray." + slot, Octets(DeviceState.SnmpItems.Take(state.SnmpItemCount).Select(item => item[2] == null ? 0L : Array.IndexOf(LimitModes, account.GetLimit((string)item[2]).Mode))));
			}
			return mib;
		}

		/// <summary>SNMP numbers of the SOAP names: the position in these lists.</summary>
		private static readonly string[] FaxPorts = { "off", "port1", "both" };
		private static readonly string[] LimitModes = { "off", "counter_limit", "reject_usage" };

		private void Put(SortedDictionary<string, byte[]> mib, string key, byte[] value)
		{
			string oid = Oid(key);
			if (oid != null)
			{
				mib[oid] = value;
			}
		}

		/// <summary>"key" or "key.index" to an OID; null when the map lacks the key.</summary>
		private string Oid(string key)
		{
			int dot = key.IndexOf('.');
			string oid;
			if (!oidOfKey.TryGetValue(dot < 0 ? key : key.Substring(0, dot), out oid))
			{
				return null;
			}
			return dot < 0 ? oid : oid + key.Substring(dot);
		}

		private static byte[] Integer(long value)
		{
			return Ber.Tlv(Ber.Integer, Ber.EncodeInteger(value));
		}

		private static byte[] Octets(string text)
		{
			return Ber.Tlv(Ber.OctetString, Encoding.UTF8.GetBytes(text ?? string.Empty));
		}

		/// <summary>32-bit big-endian numbers, one per counter item.</summary>
		private static byte[] Octets(IEnumerable<long> numbers)
		{
			MemoryStream stream = new MemoryStream();
			foreach (long number in numbers)
			{
				int value = (int)number;
				stream.Write(new byte[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value }, 0, 4);
			}
			return Ber.Tlv(Ber.OctetString, stream.ToArray());
		}

		/// <summary>Applies one SET; returns an SNMPv2c error status (0: done).</summary>
		private int Set(string oid, byte tag, byte[] value)
		{
			string key = null, index = null;
			foreach (KeyValuePair<string, string> entry in oidOfKey)
			{
				if (oid == entry.Value)
				{
					key = entry.Key;
				}
				else if (oid.StartsWith(entry.Value + ".") && oid.IndexOf('.', entry.Value.Length + 1) < 0)
				{
					key = entry.Key;
					index = oid.Substring(entry.Value.Length + 1);
				}
			}
			if (key == null)
			{
				return NoAccess;
			}
			long number = tag == Ber.Integer ? Ber.DecodeInteger(value, 0, value.Length, false) : 0;
			string text = Encoding.UTF8.GetString(value);

			if (key == "kmGroupSecurityLock_index")
			{
				return Unlock(value, text);
			}
			if (key == "kmGroupAccountStorageStatus_index")
			{
				// Writing 2 asks a sleeping device to wake.
				state.Sleeping &= number != 2;
				return 0;
			}
			object current;
			if (SecurityMode() == 1 && !state.Unlocked)
			{
				return NoAccess;
			}
			List<Account> accounts = state.AllAccounts();
			int slot;
			Account account = index != null && int.TryParse(index, out slot) && slot >= 1 && slot <= accounts.Count ? accounts[slot - 1] : null;
			switch (key)
			{
				case "kmGroupEntryCreate_index":
					if (text.Length == 0 || state.Find(text) != null || text == "Other" || state.Accounts.Count >= state.MaxAccounts)
					{
						return WrongValue;
					}
					state.AddAccount(text, null, null);
					return 0;
				case "kmGroupEntryPurge_index":
					Account purged = state.Accounts.Find(a => a.Code == text);
					if (purged == null)
					{
						return WrongValue;
					}
					state.Accounts.Remove(purged);
					return 0;
				case "kmGroupResetAll_index":
					accounts.ForEach(DeviceState.ClearCounters);
					return 0;
				case "kmGroupChangeAdminCode_index":
					state.AdminCode = text;
					return 0;
				case "kmGroupAccountReset":
				case "kmGroupCaption":
				case "kmGroupSubCaption":
				case "kmGroupFaxPortRestriction":
				case "kmAccountbalanceItemArray":
				case "kmGroupAccountbalanceLimitArray":
					if (account == null)
					{
						return NoAccess;
					}
					return SetRow(key, account, tag, number, text, value);
			}
			if (state.SnmpValues.TryGetValue(key + (index == null ? string.Empty : "." + index), out current))
			{
				if ((current is long) != (tag == Ber.Integer))
				{
					return 7;
				}
				state.SnmpValues[key + (index == null ? string.Empty : "." + index)] = current is long ? (object)number : value;
				return 0;
			}
			return NoAccess;
		}

		private int SetRow(string key, Account account, byte tag, long number, string text, byte[] value)
		{
			switch (key)
			{
				case "kmGroupAccountReset":
					DeviceState.ClearCounters(account);
					break;
				case "kmGroupCaption":
					account.Name = text == "\0" ? string.Empty : text;
					break;
				case "kmGroupSubCaption":
					account.Furigana = text == "\0" ? string.Empty : text;
					break;
				case "kmGroupFaxPortRestriction":
					if (number < 0 || number >= FaxPorts.Length)
					{
						return WrongValue;
					}
					account.FaxPort = FaxPorts[number];
					break;
				default:
					// One 32-bit big-endian number per counter item; -1 leaves that item as it is.
					for (int i = 0; i < state.SnmpItemCount && i * 4 + 4 <= value.Length; i++)
					{
						int item = (value[i * 4] << 24) | (value[i * 4 + 1] << 16) | (value[i * 4 + 2] << 8) | value[i * 4 + 3];
						string kind = (string)DeviceState.SnmpItems[i][2];
						if (item == -1 || kind == null)
						{
							continue;
						}
						if (key == "kmAccountbalanceItemArray")
						{
							account.GetLimit(kind).Count = item;
						}
						else if (item >= 0 && item < LimitModes.Length)
						{
							account.GetLimit(kind).Mode = LimitModes[item];
						}
					}
					break;
			}
			return 0;
		}

		/// <summary>
		/// The security lock takes the administration code, or the login message (login length,
		/// login, password length, password, and a trailing 1 for local authentication) of the
		/// administrator; fifteen 'F' lock it again.
		/// </summary>
		private int Unlock(byte[] value, string text)
		{
			if (text == LockValue)
			{
				state.Unlocked = false;
				return 0;
			}
			bool accepted = text == state.AdminCode;
			if (!accepted && value.Length >= 2 && value[0] + 2 <= value.Length)
			{
				int loginLength = value[0];
				int passwordLength = value[1 + loginLength];
				if (2 + loginLength + passwordLength <= value.Length)
				{
					accepted = state.CheckLogin(Encoding.UTF8.GetString(value, 1, loginLength), Encoding.UTF8.GetString(value, 2 + loginLength, passwordLength));
				}
			}
			state.Unlocked = accepted;
			return accepted ? 0 : WrongValue;
		}

		private long SecurityMode()
		{
			object mode;
			return state.SnmpValues.TryGetValue("kmGroupSecurityMode", out mode) && mode is long ? (long)mode : 0;
		}

		private class OidComparer : IComparer<string>
		{
			public static readonly OidComparer Instance = new OidComparer();

			public int Compare(string x, string y)
			{
				string[] a = x.Split('.'), b = y.Split('.');
				for (int i = 0; i < Math.Min(a.Length, b.Length); i++)
				{
					int order = ulong.Parse(a[i]).CompareTo(ulong.Parse(b[i]));
					if (order != 0)
					{
						return order;
					}
				}
				return a.Length.CompareTo(b.Length);
			}
		}
	}
}
