// Stand-in directory server (a Windows domain's directory is not rebuilt). One process (or one
// StandInDirectory object in a test) is one domain's directory: its entries come from a data file
// (directory.xml) and it answers LDAP v3 on 127.0.0.1:<port> as far as host discovery needs:
// simple binds (any name and password), base / one-level / subtree searches with and, or, not,
// equality, presence and substring filters, the root DSE (defaultNamingContext) and the paged
// results control (one page). The port comes from the command line or the data file (0: any free
// port; the port in use is printed). Mono's System.DirectoryServices finds it through its own
// settings: AppDomain data or the "mainsoft.directoryservices/settings" config section
// (servername, port).
//
//   mono bin/DirectoryStandIn.exe --data bin/directorydata/directory.xml [--port N]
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

namespace DirectoryStandIn
{
	public class StandInDirectory : IDisposable
	{
		const string PagedResultsOid = "1.2.840.113556.1.4.319";
		readonly TcpListener listener;
		readonly List<TcpClient> clients = new List<TcpClient>();
		readonly List<Entry> entries = new List<Entry>();
		volatile bool stopped;

		public int Port { get; private set; }
		public string BaseDn { get; private set; }

		public StandInDirectory(string dataPath, int? port)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(dataPath);
			XmlElement root = doc.DocumentElement;
			BaseDn = root.GetAttribute("base");
			foreach (XmlElement element in root.SelectNodes("entry")) {
				Entry entry = new Entry(element.GetAttribute("dn"));
				foreach (XmlAttribute attribute in element.Attributes) {
					if (attribute.Name == "dn")
						continue;
					entry.Attributes[attribute.Name] = attribute.Name == "objectClass"
						? attribute.Value.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).ToList()
						: new List<string> { attribute.Value };
				}
				entries.Add(entry);
			}
			int configured = port ?? (root.HasAttribute("port") ? int.Parse(root.GetAttribute("port")) : 0);
			listener = new TcpListener(IPAddress.Loopback, configured);
			listener.Start();
			Port = ((IPEndPoint)listener.LocalEndpoint).Port;
			Thread accept = new Thread(Accept) { IsBackground = true, Name = "DirectoryStandIn" };
			accept.Start();
		}

		public void Dispose()
		{
			stopped = true;
			listener.Stop();
			lock (clients) {
				foreach (TcpClient client in clients)
					client.Close();
				clients.Clear();
			}
		}

		void Accept()
		{
			while (!stopped) {
				TcpClient client;
				try {
					client = listener.AcceptTcpClient();
				} catch (Exception) {
					return;
				}
				lock (clients)
					clients.Add(client);
				new Thread(() => Serve(client)) { IsBackground = true, Name = "DirectoryStandIn client" }.Start();
			}
		}

		void Serve(TcpClient client)
		{
			try {
				NetworkStream stream = client.GetStream();
				byte[] message;
				while ((message = ReadMessage(stream)) != null) {
					if (!Answer(message, stream))
						break;
				}
			} catch (Exception) {
				// the client went away
			} finally {
				client.Close();
				lock (clients)
					clients.Remove(client);
			}
		}

		/// <summary>One whole BER element (tag, length, contents) from the stream; null at its end.</summary>
		static byte[] ReadMessage(Stream stream)
		{
			int tag = stream.ReadByte();
			if (tag < 0)
				return null;
			MemoryStream header = new MemoryStream();
			header.WriteByte((byte)tag);
			int first = ReadByte(stream);
			header.WriteByte((byte)first);
			int length = first;
			if ((first & 0x80) != 0) {
				length = 0;
				for (int i = 0; i < (first & 0x7F); i++) {
					int b = ReadByte(stream);
					header.WriteByte((byte)b);
					length = (length << 8) | b;
				}
			}
			byte[] contents = new byte[length];
			for (int read = 0; read < length; ) {
				int n = stream.Read(contents, read, length - read);
				if (n <= 0)
					throw new EndOfStreamException();
				read += n;
			}
			return Ber.Concat(header.ToArray(), contents);
		}

		static int ReadByte(Stream stream)
		{
			int b = stream.ReadByte();
			if (b < 0)
				throw new EndOfStreamException();
			return b;
		}

		/// <summary>Answers one LDAPMessage; false when the client unbinds.</summary>
		bool Answer(byte[] data, Stream stream)
		{
			int pos = 0, length;
			Ber.ReadHeader(data, ref pos, out length);
			int start = Ber.Expect(data, ref pos, Ber.Integer, out length);
			long id = Ber.DecodeInteger(data, start, length, false);
			byte op = Ber.ReadHeader(data, ref pos, out length);
			int opStart = pos, opEnd = pos + length;
			pos = opEnd;
			bool paged = false;
			if (pos < data.Length && data[pos] == 0xA0) {
				Ber.ReadHeader(data, ref pos, out length);
				int end = pos + length;
				while (pos < end) {
					int controlLength;
					Ber.ReadHeader(data, ref pos, out controlLength);
					int controlEnd = pos + controlLength;
					int oidStart = Ber.Expect(data, ref pos, Ber.OctetString, out length);
					if (Encoding.UTF8.GetString(data, oidStart, length) == PagedResultsOid)
						paged = true;
					pos = controlEnd;
				}
			}
			switch (op) {
			case 0x60: // BindRequest: any name and password are taken
				Send(stream, id, Ber.Tlv(0x61, Result(0)));
				return true;
			case 0x42: // UnbindRequest
				return false;
			case 0x63: // SearchRequest
				Search(data, opStart, opEnd, stream, id, paged);
				return true;
			case 0x50: // AbandonRequest
				return true;
			default:
				// ExtendedResponse: protocolError for anything else asked
				Send(stream, id, Ber.Tlv(0x78, Result(2)));
				return true;
			}
		}

		void Search(byte[] data, int pos, int end, Stream stream, long id, bool paged)
		{
			int length;
			int start = Ber.Expect(data, ref pos, Ber.OctetString, out length);
			string baseDn = Encoding.UTF8.GetString(data, start, length);
			start = Ber.Expect(data, ref pos, 0x0A, out length);
			int scope = (int)Ber.DecodeInteger(data, start, length, false);
			Ber.Expect(data, ref pos, 0x0A, out length); // derefAliases
			Ber.Expect(data, ref pos, Ber.Integer, out length); // sizeLimit
			Ber.Expect(data, ref pos, Ber.Integer, out length); // timeLimit
			Ber.Expect(data, ref pos, 0x01, out length); // typesOnly
			int filterStart = pos;
			Ber.ReadHeader(data, ref pos, out length);
			pos += length;
			List<string> wanted = new List<string>();
			Ber.ReadHeader(data, ref pos, out length);
			int attributesEnd = pos + length;
			while (pos < attributesEnd) {
				start = Ber.Expect(data, ref pos, Ber.OctetString, out length);
				wanted.Add(Encoding.UTF8.GetString(data, start, length));
			}

			int code = 0;
			if (baseDn.Length == 0 && scope == 0) {
				Entry rootDse = new Entry("");
				rootDse.Attributes["objectClass"] = new List<string> { "top" };
				rootDse.Attributes["namingContexts"] = new List<string> { BaseDn };
				rootDse.Attributes["defaultNamingContext"] = new List<string> { BaseDn };
				rootDse.Attributes["rootDomainNamingContext"] = new List<string> { BaseDn };
				rootDse.Attributes["supportedLDAPVersion"] = new List<string> { "3" };
				SendEntry(stream, id, rootDse, wanted);
			} else if (!entries.Any(e => e.Key == Entry.Normalize(baseDn))) {
				code = 32; // noSuchObject
			} else {
				string key = Entry.Normalize(baseDn);
				foreach (Entry entry in entries) {
					bool inScope = scope == 0 ? entry.Key == key
						: scope == 1 ? entry.ParentKey == key
						: entry.Key == key || entry.Key.EndsWith("," + key);
					int filterPos = filterStart;
					if (inScope && Matches(data, ref filterPos, entry))
						SendEntry(stream, id, entry, wanted);
				}
			}
			byte[] controls = new byte[0];
			if (paged) {
				byte[] value = Ber.Tlv(Ber.Sequence, Ber.Concat(Ber.Tlv(Ber.Integer, Ber.EncodeInteger(0)), Ber.Tlv(Ber.OctetString, new byte[0])));
				controls = Ber.Tlv(0xA0, Ber.Tlv(Ber.Sequence, Ber.Concat(Ber.Tlv(Ber.OctetString, Encoding.UTF8.GetBytes(PagedResultsOid)), Ber.Tlv(Ber.OctetString, value))));
			}
			Send(stream, id, Ber.Tlv(0x65, Result(code)), controls);
		}

		/// <summary>Evaluates the filter at pos against the entry; pos moves past the filter.</summary>
		static bool Matches(byte[] data, ref int pos, Entry entry)
		{
			int length;
			byte tag = Ber.ReadHeader(data, ref pos, out length);
			int end = pos + length;
			bool result;
			switch (tag) {
			case 0xA0: // and
			case 0xA1: // or
				result = tag == 0xA0;
				while (pos < end) {
					bool one = Matches(data, ref pos, entry);
					result = tag == 0xA0 ? result && one : result || one;
				}
				break;
			case 0xA2: // not
				result = !Matches(data, ref pos, entry);
				break;
			case 0xA3: { // equalityMatch
				string name = ReadString(data, ref pos);
				string value = ReadString(data, ref pos);
				result = entry.Values(name).Any(v => string.Equals(v, value, StringComparison.OrdinalIgnoreCase));
				break;
			}
			case 0x87: // present
				result = entry.Values(Encoding.UTF8.GetString(data, pos, length)).Any();
				break;
			case 0xA4: { // substrings
				string name = ReadString(data, ref pos);
				int partsLength;
				Ber.ReadHeader(data, ref pos, out partsLength);
				int partsEnd = pos + partsLength;
				StringBuilder pattern = new StringBuilder("^");
				bool final = false;
				while (pos < partsEnd) {
					int partLength;
					byte part = Ber.ReadHeader(data, ref pos, out partLength);
					if (part != 0x80)
						pattern.Append(".*");
					pattern.Append(System.Text.RegularExpressions.Regex.Escape(Encoding.UTF8.GetString(data, pos, partLength)));
					final = part == 0x82;
					pos += partLength;
				}
				pattern.Append(final ? "$" : "");
				result = entry.Values(name).Any(v => System.Text.RegularExpressions.Regex.IsMatch(v, pattern.ToString(), System.Text.RegularExpressions.RegexOptions.IgnoreCase));
				break;
			}
			default:
				result = false;
				break;
			}
			pos = end;
			return result;
		}

		static string ReadString(byte[] data, ref int pos)
		{
			int length;
			int start = Ber.Expect(data, ref pos, Ber.OctetString, out length);
			return Encoding.UTF8.GetString(data, start, length);
		}

		static byte[] Result(int code)
		{
			return Ber.Concat(Ber.Tlv(0x0A, Ber.EncodeInteger(code)), Ber.Tlv(Ber.OctetString, new byte[0]), Ber.Tlv(Ber.OctetString, new byte[0]));
		}

		static void SendEntry(Stream stream, long id, Entry entry, List<string> wanted)
		{
			bool all = wanted.Count == 0 || wanted.Contains("*") || wanted.Contains("+");
			List<byte[]> attributes = new List<byte[]>();
			foreach (KeyValuePair<string, List<string>> attribute in entry.Attributes) {
				if (!all && !wanted.Any(w => string.Equals(w, attribute.Key, StringComparison.OrdinalIgnoreCase)))
					continue;
				byte[] values = Ber.Concat(attribute.Value.Select(v => Ber.Tlv(Ber.OctetString, Encoding.UTF8.GetBytes(v))).ToArray());
				attributes.Add(Ber.Tlv(Ber.Sequence, Ber.Concat(Ber.Tlv(Ber.OctetString, Encoding.UTF8.GetBytes(attribute.Key)), Ber.Tlv(0x31, values))));
			}
			Send(stream, id, Ber.Tlv(0x64, Ber.Concat(Ber.Tlv(Ber.OctetString, Encoding.UTF8.GetBytes(entry.Dn)), Ber.Tlv(Ber.Sequence, Ber.Concat(attributes.ToArray())))));
		}

		static void Send(Stream stream, long id, byte[] op, byte[] controls = null)
		{
			byte[] message = Ber.Tlv(Ber.Sequence, Ber.Concat(Ber.Tlv(Ber.Integer, Ber.EncodeInteger(id)), op, controls ?? new byte[0]));
			lock (stream)
				stream.Write(message, 0, message.Length);
		}

		static void Main(string[] args)
		{
			string data = Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "directorydata"), "directory.xml");
			int? port = null;
			for (int i = 0; i + 1 < args.Length; i += 2) {
				if (args[i] == "--data")
					data = args[i + 1];
				else if (args[i] == "--port")
					port = int.Parse(args[i + 1]);
			}
			StandInDirectory directory = new StandInDirectory(data, port);
			Console.WriteLine("Directory stand-in for {0} on 127.0.0.1:{1}", directory.BaseDn, directory.Port);
			Thread.Sleep(Timeout.Infinite);
		}
	}

	class Entry
	{
		public readonly string Dn;
		public readonly Dictionary<string, List<string>> Attributes = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);

		public Entry(string dn)
		{
			Dn = dn;
		}

		/// <summary>The DN compared: RDNs trimmed, lower case.</summary>
		public string Key {
			get { return Normalize(Dn); }
		}

		public string ParentKey {
			get {
				int comma = Key.IndexOf(',');
				return comma < 0 ? "" : Key.Substring(comma + 1);
			}
		}

		public IEnumerable<string> Values(string name)
		{
			List<string> values;
			return Attributes.TryGetValue(name, out values) ? values : Enumerable.Empty<string>();
		}

		public static string Normalize(string dn)
		{
			return string.Join(",", dn.Split(',').Select(p => p.Trim().ToLowerInvariant()));
		}
	}
}
