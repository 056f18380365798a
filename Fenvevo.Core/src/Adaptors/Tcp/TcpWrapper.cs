using System;
using System.Net.Sockets;
using System.Text;
using log4net;

namespace Fenvevo.Core.Adaptors.Tcp
{
	/// <summary>One TCP connection to a device, reporting failures as status codes.</summary>
	public class TcpWrapper
	{
		public enum StatusErrorCode
		{
			SUCCESS = 0,
			TIMEOUT = 1,
			SYSERR = 2
		}

		private static readonly ILog log = LogManager.GetLogger("fenvevo.log");
		private TcpClient client;

		public int Connect(TcpParams tcpParams)
		{
			Close();
			client = new TcpClient();
			client.SendTimeout = tcpParams.Timeout;
			try
			{
				IAsyncResult pending = client.BeginConnect(tcpParams.Address, tcpParams.Port, null, null);
				if (!pending.AsyncWaitHandle.WaitOne(tcpParams.Timeout))
				{
					Close();
					return (int)StatusErrorCode.TIMEOUT;
				}
				client.EndConnect(pending);
				return (int)StatusErrorCode.SUCCESS;
			}
			catch (Exception ex)
			{
				log.Debug("TcpWrapper: connect to " + tcpParams.Address + ":" + tcpParams.Port + " failed: " + ex.Message);
				Close();
				return (int)StatusErrorCode.SYSERR;
			}
		}

		public int Write(string message)
		{
			if (client == null || !client.Connected)
			{
				return (int)StatusErrorCode.SYSERR;
			}
			try
			{
				byte[] bytes = Encoding.ASCII.GetBytes(message);
				client.GetStream().Write(bytes, 0, bytes.Length);
				client.GetStream().Flush();
				return (int)StatusErrorCode.SUCCESS;
			}
			catch (System.IO.IOException ex)
			{
				SocketException socketError = ex.InnerException as SocketException;
				bool timedOut = socketError != null && socketError.SocketErrorCode == SocketError.TimedOut;
				return (int)(timedOut ? StatusErrorCode.TIMEOUT : StatusErrorCode.SYSERR);
			}
		}

		public void Close()
		{
			if (client != null)
			{
				client.Close();
				client = null;
			}
		}
	}
}
