// Stand-in printer (a device is not rebuilt). One process (or one StandInDevice object in a test)
// is one device: its state comes from a data file (model, serial, generation, administrator
// login, account settings, accounts with counters and restrictions) and lives in memory; it
// answers SOAP on http://127.0.0.1:<soap port>/, SNMP on UDP 127.0.0.1:<snmp port> and takes the
// raw TCP wake command on 127.0.0.1:<tcp port>. Ports come from the command line or the data file
// (0: any free port; the ports in use are printed). Several can run at once on different ports.
//
//   mono bin/DeviceStandIn.exe --data stubs/Device/devices/soap-device.xml [--soap-port N]
//        [--snmp-port N] [--tcp-port N] [--mib bin/Conf/AccountMib.xml]
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace DeviceStandIn
{
	public class StandInDevice
	{
		private readonly SoapServer soap;
		private readonly SnmpAgent snmp;
		private readonly TcpListener tcp;

		public StandInDevice(string dataPath, int? soapPort, int? snmpPort, int? tcpPort, string mibPath)
		{
			State = DeviceState.Load(dataPath);
			SoapPort = FreePort(soapPort ?? State.SoapPort);
			soap = new SoapServer(State, SoapPort);
			snmp = new SnmpAgent(State, snmpPort ?? State.SnmpPort, mibPath ?? Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Conf"), "AccountMib.xml"));
			tcp = new TcpListener(IPAddress.Loopback, tcpPort ?? State.TcpPort);
		}

		public DeviceState State { get; private set; }

		public int SoapPort { get; private set; }

		public int SnmpPort
		{
			get { return snmp.Port; }
		}

		public int TcpPort
		{
			get { return ((IPEndPoint)tcp.LocalEndpoint).Port; }
		}

		/// <summary>The base address the program's SOAP settings take ("http://127.0.0.1:port").</summary>
		public string SoapUri
		{
			get { return "http://127.0.0.1:" + SoapPort; }
		}

		public void Start()
		{
			soap.Start();
			snmp.Start();
			tcp.Start();
			Thread thread = new Thread(WakeOnCommand);
			thread.IsBackground = true;
			thread.Start();
		}

		public void Stop()
		{
			soap.Stop();
			snmp.Stop();
			tcp.Stop();
		}

		/// <summary>Any command that arrives over raw TCP wakes a sleeping device.</summary>
		private void WakeOnCommand()
		{
			while (true)
			{
				try
				{
					using (TcpClient client = tcp.AcceptTcpClient())
					{
						byte[] buffer = new byte[4096];
						if (client.GetStream().Read(buffer, 0, buffer.Length) > 0)
						{
							lock (State.Sync)
							{
								State.Sleeping = false;
							}
						}
					}
				}
				catch (Exception)
				{
					return;
				}
			}
		}

		/// <summary>HttpListener takes no port 0, so a free port is chosen here.</summary>
		private static int FreePort(int port)
		{
			if (port != 0)
			{
				return port;
			}
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			return port;
		}

		public static int Main(string[] args)
		{
			string data = null, mib = null;
			int? soapPort = null, snmpPort = null, tcpPort = null;
			for (int i = 0; i + 1 < args.Length; i += 2)
			{
				switch (args[i])
				{
					case "--data": data = args[i + 1]; break;
					case "--mib": mib = args[i + 1]; break;
					case "--soap-port": soapPort = int.Parse(args[i + 1]); break;
					case "--snmp-port": snmpPort = int.Parse(args[i + 1]); break;
					case "--tcp-port": tcpPort = int.Parse(args[i + 1]); break;
				}
			}
			if (data == null)
			{
				Console.Error.WriteLine("usage: DeviceStandIn.exe --data FILE [--soap-port N] [--snmp-port N] [--tcp-port N] [--mib FILE]");
				return 2;
			}
			StandInDevice device = new StandInDevice(data, soapPort, snmpPort, tcpPort, mib);
			device.Start();
			Console.WriteLine("stand-in device {0} ({1}, {2}): soap {3} snmp udp/{4} tcp/{5}", device.State.Model, device.State.Serial, device.State.Generation, device.SoapUri, device.SnmpPort, device.TcpPort);
			Thread.Sleep(Timeout.Infinite);
			return 0;
		}
	}
}
