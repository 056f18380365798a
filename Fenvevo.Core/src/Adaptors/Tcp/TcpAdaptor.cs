using Fenvevo.Core.Adaptors.Interfaces;

namespace Fenvevo.Core.Adaptors.Tcp
{
	/// <summary>ITcpAdaptor over one TcpWrapper connection.</summary>
	public class TcpAdaptor : Adaptor, ITcpAdaptor
	{
		private readonly TcpWrapper wrapper = new TcpWrapper();

		public int Connect(TcpParams tcpParams)
		{
			return wrapper.Connect(tcpParams);
		}

		public TcpData Write(string message)
		{
			return new TcpData(wrapper.Write(message));
		}

		public void Disconnect()
		{
			wrapper.Close();
		}
	}
}
