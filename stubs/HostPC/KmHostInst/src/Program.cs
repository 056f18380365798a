// Stand-in for the helper program KmHostInst32/64.exe that the host controller (007) starts as
// "KmHostInst64.exe API <hWnd> <pipe>" and drives over the named pipe \\.\pipe\<pipe>: each
// connection carries one command, its reply messages and ENDINSTANCE; QUIT ends the program,
// as does the end of the process that started it. Messages are framed as 007's Win32Native
// frames them off Windows (a 4-byte length, then the UTF-16 text); replies end with a NUL
// character as the controller expects. The account the helper acts as comes from
// KMHOSTINST_USER/PASSWORD/DOMAIN (Win32Native.PassLogon); the commands are HelperCommands.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Pipes;
using System.Text;
using System.Threading;

namespace HostPC
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			if (args.Length < 3 || args[0] != "API")
			{
				Console.Error.WriteLine("usage: KmHostInst64.exe API <hWnd> <pipe>");
				return 1;
			}
			HelperCommands commands = new HelperCommands(
				Environment.GetEnvironmentVariable("KMHOSTINST_USER"),
				Environment.GetEnvironmentVariable("KMHOSTINST_PASSWORD"),
				Environment.GetEnvironmentVariable("KMHOSTINST_DOMAIN"));
			WatchParent();
			while (true)
			{
				NamedPipeServerStream pipe = new NamedPipeServerStream(args[2], PipeDirection.InOut, NamedPipeServerStream.MaxAllowedServerInstances);
				pipe.WaitForConnection();
				Thread serve = new Thread(() => Serve(pipe, commands));
				serve.IsBackground = true;
				serve.Start();
			}
		}

		private static void Serve(NamedPipeServerStream pipe, HelperCommands commands)
		{
			using (pipe)
			{
				try
				{
					string message;
					while ((message = Read(pipe)) != null && message != "ENDINSTANCE")
					{
						List<string> reply;
						try
						{
							reply = commands.Run(message);
						}
						catch (Exception e)
						{
							reply = new List<string> { "0 1359 " + e.Message.Replace("\r", " ").Replace("\n", " ") };
						}
						foreach (string line in reply)
						{
							Write(pipe, line);
						}
						if (commands.Quit)
						{
							Environment.Exit(0);
						}
					}
				}
				catch (IOException)
				{
				}
			}
		}

		private static string Read(Stream pipe)
		{
			byte[] size = new byte[4];
			if (!ReadAll(pipe, size))
			{
				return null;
			}
			byte[] text = new byte[BitConverter.ToInt32(size, 0)];
			if (!ReadAll(pipe, text))
			{
				return null;
			}
			return Encoding.Unicode.GetString(text).TrimEnd('\0');
		}

		private static bool ReadAll(Stream pipe, byte[] buffer)
		{
			for (int n = 0; n < buffer.Length; )
			{
				int got = pipe.Read(buffer, n, buffer.Length - n);
				if (got <= 0)
				{
					return false;
				}
				n += got;
			}
			return true;
		}

		private static void Write(Stream pipe, string line)
		{
			byte[] text = Encoding.Unicode.GetBytes(line + "\0");
			pipe.Write(BitConverter.GetBytes(text.Length), 0, 4);
			pipe.Write(text, 0, text.Length);
			pipe.Flush();
		}

		/// <summary>
		/// Ends the helper once the process that started it is gone (read from /proc).
		/// </summary>
		private static void WatchParent()
		{
			if (!File.Exists("/proc/self/stat"))
			{
				return;
			}
			string stat = File.ReadAllText("/proc/self/stat");
			string parent = "/proc/" + stat.Substring(stat.LastIndexOf(')') + 2).Split(' ')[1];
			Thread watch = new Thread(() =>
			{
				while (Directory.Exists(parent))
				{
					Thread.Sleep(1000);
				}
				Environment.Exit(0);
			});
			watch.IsBackground = true;
			watch.Start();
		}
	}
}
