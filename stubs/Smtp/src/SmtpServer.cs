// Stand-in SMTP server: not the product's code and no real mail server. It listens on 127.0.0.1
// (the port is a setting: 0 takes a free one), answers the SMTP commands a mail client sends
// (EHLO/HELO, AUTH PLAIN/LOGIN accepting any user, MAIL, RCPT, DATA, RSET, NOOP, QUIT; no TLS),
// and keeps every message it receives: in Messages, and as NNN.eml in a folder when one is given.
// Run alone: SmtpStandIn.exe PORT [FOLDER] (until killed).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SmtpStandIn
{
	/// <summary>One message as received: the envelope and the raw text after DATA.</summary>
	public class SmtpMessage
	{
		public string From;
		public List<string> To = new List<string>();
		public string Data;
	}

	public class SmtpServer
	{
		readonly TcpListener listener;
		readonly string folder;
		readonly List<SmtpMessage> messages = new List<SmtpMessage>();
		Thread thread;

		public SmtpServer(int port, string folder)
		{
			listener = new TcpListener(IPAddress.Loopback, port);
			this.folder = folder;
			if (folder != null)
				Directory.CreateDirectory(folder);
		}

		/// <summary>The folder the messages are written to, or null.</summary>
		public string Folder {
			get { return folder; }
		}

		public int Port {
			get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
		}

		/// <summary>A copy of the messages received so far.</summary>
		public List<SmtpMessage> Messages {
			get { lock (messages) return new List<SmtpMessage>(messages); }
		}

		/// <summary>Waits up to the timeout until at least count messages have arrived.</summary>
		public bool WaitFor(int count, int timeoutMs)
		{
			lock (messages) {
				DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
				while (messages.Count < count) {
					int left = (int)(end - DateTime.Now).TotalMilliseconds;
					if (left <= 0)
						return false;
					Monitor.Wait(messages, left);
				}
				return true;
			}
		}

		public void Start()
		{
			listener.Start();
			thread = new Thread(Accept) { IsBackground = true, Name = "SMTP stand-in" };
			thread.Start();
		}

		public void Stop()
		{
			listener.Stop();
		}

		void Accept()
		{
			try {
				while (true) {
					TcpClient client = listener.AcceptTcpClient();
					new Thread(() => Serve(client)) { IsBackground = true }.Start();
				}
			} catch (SocketException) {
			} catch (ObjectDisposedException) {
			}
		}

		void Serve(TcpClient client)
		{
			using (client)
			using (NetworkStream stream = client.GetStream())
			using (StreamReader reader = new StreamReader(stream, Encoding.ASCII))
			using (StreamWriter writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true }) {
				try {
					writer.WriteLine("220 localhost SMTP stand-in");
					SmtpMessage message = new SmtpMessage();
					string line;
					while ((line = reader.ReadLine()) != null) {
						string command = line.Length < 4 ? line.ToUpperInvariant() : line.Substring(0, 4).ToUpperInvariant();
						if (command == "EHLO") {
							writer.WriteLine("250-localhost");
							writer.WriteLine("250 AUTH PLAIN LOGIN");
						} else if (command == "AUTH") {
							if (line.ToUpperInvariant().StartsWith("AUTH LOGIN")) {
								writer.WriteLine("334 VXNlcm5hbWU6");
								reader.ReadLine();
								writer.WriteLine("334 UGFzc3dvcmQ6");
								reader.ReadLine();
							} else if (line.Trim().Length <= "AUTH PLAIN".Length) {
								writer.WriteLine("334 ");
								reader.ReadLine();
							}
							writer.WriteLine("235 Authenticated");
						} else if (command == "MAIL") {
							message = new SmtpMessage { From = Address(line) };
							writer.WriteLine("250 OK");
						} else if (command == "RCPT") {
							message.To.Add(Address(line));
							writer.WriteLine("250 OK");
						} else if (command == "DATA") {
							writer.WriteLine("354 End data with <CR><LF>.<CR><LF>");
							StringBuilder data = new StringBuilder();
							while ((line = reader.ReadLine()) != null && line != ".")
								data.Append(line.StartsWith("..") ? line.Substring(1) : line).Append("\r\n");
							message.Data = data.ToString();
							Keep(message);
							message = new SmtpMessage();
							writer.WriteLine("250 OK queued");
						} else if (command == "QUIT") {
							writer.WriteLine("221 Bye");
							return;
						} else if (command == "RSET") {
							message = new SmtpMessage();
							writer.WriteLine("250 OK");
						} else {
							writer.WriteLine(command == "HELO" || command == "NOOP" ? "250 OK" : "502 Not implemented");
						}
					}
				} catch (IOException) {
				}
			}
		}

		static string Address(string line)
		{
			int start = line.IndexOf('<'), end = line.IndexOf('>');
			return start >= 0 && end > start ? line.Substring(start + 1, end - start - 1) : line.Substring(line.IndexOf(':') + 1).Trim();
		}

		void Keep(SmtpMessage message)
		{
			lock (messages) {
				messages.Add(message);
				if (folder != null)
					File.WriteAllText(Path.Combine(folder, messages.Count.ToString("000") + ".eml"), message.Data);
				Monitor.PulseAll(messages);
			}
		}

		static void Main(string[] args)
		{
			string folder = args.Length > 1 ? args[1] : null;
			SmtpServer server = new SmtpServer(args.Length > 0 ? int.Parse(args[0]) : 2525, folder);
			server.Start();
			Console.WriteLine("SMTP stand-in on 127.0.0.1:" + server.Port);
			Thread.Sleep(Timeout.Infinite);
		}
	}
}
