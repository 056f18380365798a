using Fenvevo.Core.Adaptors.Tcp;

namespace Fenvevo.Core.Adaptors.Interfaces
{
	/// <summary>A raw TCP connection to a device. Status codes are TcpWrapper.StatusErrorCode values.</summary>
	public interface ITcpAdaptor
	{
		int Connect(TcpParams tcpParams);

		TcpData Write(string message);

		void Disconnect();
	}
}
