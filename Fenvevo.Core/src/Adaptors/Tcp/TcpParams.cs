namespace Fenvevo.Core.Adaptors.Tcp
{
	/// <summary>Where a raw TCP command goes: the device's address, its port and the timeout in milliseconds.</summary>
	public class TcpParams
	{
		public TcpParams()
		{
			Port = 9100;
			Timeout = 10000;
		}

		public string Address { get; set; }

		public int Port { get; set; }

		public int Timeout { get; set; }
	}

	/// <summary>The outcome of a TCP write: a TcpWrapper.StatusErrorCode value.</summary>
	public class TcpData
	{
		public TcpData(int errorStatus)
		{
			ErrorStatus = errorStatus;
		}

		public int ErrorStatus { get; private set; }
	}
}
