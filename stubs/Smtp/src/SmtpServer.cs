// Stand-in SMTP server (the program mails counter reports and notices through the SMTP server of
// its mail settings; none is installed on this machine). It listens on 127.0.0.1 and speaks the
// plain part of SMTP (EHLO/HELO, MAIL, RCPT, DATA, RSET, NOOP, QUIT; no TLS, no AUTH) and writes
// each accepted message, as received, to <folder>/<n>.eml.
//
//   mono bin/SmtpStandIn.exe --port 2525 --dir /tmp/mail      (--port 0 picks a free port)
//
// Point the mail settings (Server 127.0.0.1, Port, EnableSSL false) at it.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SmtpStandIn
{
	public class SmtpServer
	{
		readonly string folder;
		readonly TcpListener listener;
		int count;

		public SmtpServer(string folder, int port)
		{
			this.folder = folder;
			Directory.CreateDirectory(folder);
			listener = new TcpListener(IPAddress.Loopback, port);
		}

		/// <summary>The port listened on (known after Start).</summary>
		public int Port
		{
			get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
		}

		/// <summary>The folder the messages are written to.</summary>
		public string Folder
		{
			get { return folder; }
		}

		public void Start()
		{
			listener.Start();
			Thread thread = new Thread(Accept);
			thread.IsBackground = true;
			thread.Start();
		}

		public void Stop()
		{
			listener.Stop();
		}

		void Accept()
		{
			while (true)
			{
				TcpClient client;
				try
				{
					client = listener.AcceptTcpClient();
				}
				catch (Exception)
				{
					return;
				}
				Thread thread = new Thread(() => Serve(client));
				thread.IsBackground = true;
				thread.Start();
			}
		}

		void Serve(TcpClient client)
		{
			using (client)
			using (NetworkStream stream = client.GetStream())
			{
				StreamReader reader = new StreamReader(stream, new UTF8Encoding(false));
				StreamWriter writer = new StreamWriter(stream, new UTF8Encoding(false));
				writer.NewLine = "\r\n";
				writer.AutoFlush = true;
				writer.WriteLine("220 localhost SMTP stand-in ready");
				bool haveSender = false, haveRecipient = false;
				try
				{
					string line;
					while ((line = reader.ReadLine()) != null)
					{
						string verb = line.Length >= 4 ? line.Substring(0, 4).ToUpperInvariant() : line.ToUpperInvariant();
						switch (verb)
						{
							case "EHLO":
								writer.WriteLine("250-localhost");
								writer.WriteLine("250 8BITMIME");
								break;
							case "HELO":
								writer.WriteLine("250 localhost");
								break;
							case "MAIL":
								haveSender = true;
								haveRecipient = false;
								writer.WriteLine("250 OK");
								break;
							case "RCPT":
								if (!haveSender)
								{
									writer.WriteLine("503 MAIL first");
									break;
								}
								haveRecipient = true;
								writer.WriteLine("250 OK");
								break;
							case "DATA":
								if (!haveRecipient)
								{
									writer.WriteLine("503 RCPT first");
									break;
								}
								writer.WriteLine("354 End data with <CR><LF>.<CR><LF>");
								StringBuilder message = new StringBuilder();
								while ((line = reader.ReadLine()) != null && line != ".")
								{
									message.Append(line.StartsWith(".") ? line.Substring(1) : line).Append("\r\n");
								}
								string file = Path.Combine(folder, Interlocked.Increment(ref count) + ".eml");
								File.WriteAllText(file + ".part", message.ToString(), new UTF8Encoding(false));
								File.Move(file + ".part", file);
								haveSender = haveRecipient = false;
								writer.WriteLine("250 OK queued");
								break;
							case "RSET":
								haveSender = haveRecipient = false;
								writer.WriteLine("250 OK");
								break;
							case "NOOP":
								writer.WriteLine("250 OK");
								break;
							case "QUIT":
								writer.WriteLine("221 Bye");
								return;
							default:
								writer.WriteLine("502 Command not implemented");
								break;
						}
					}
				}
				catch (IOException)
				{
				}
			}
		}

		public static void Main(string[] args)
		{
			int port = 2525;
			string dir = Path.Combine(Path.GetTempPath(), "smtp-standin");
			for (int i = 0; i + 1 < args.Length; i += 2)
			{
				if (args[i] == "--port")
					port = int.Parse(args[i + 1]);
				else if (args[i] == "--dir")
					dir = args[i + 1];
			}
			SmtpServer server = new SmtpServer(dir, port);
			server.Start();
			Console.WriteLine("SMTP stand-in on 127.0.0.1:" + server.Port + ", messages in " + dir);
			Thread.Sleep(Timeout.Infinite);
		}
	}
}
