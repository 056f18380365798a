using Fenvevo.Core.Adaptors.Interfaces;
using Fenvevo.Core.Adaptors.Snmp;
using Fenvevo.Core.Adaptors.Tcp;

namespace Fenvevo.Core.Adaptors
{
	/// <summary>Hands out the protocol adaptors.</summary>
	public class AdaptorFactory
	{
		private static readonly AdaptorFactory instance = new AdaptorFactory();

		private readonly SnmpAdaptor snmpAdaptor = new SnmpAdaptor();

		private AdaptorFactory()
		{
		}

		public static AdaptorFactory Instance
		{
			get { return instance; }
		}

		/// <summary>The SNMP adaptor keeps no state between requests, so one is shared.</summary>
		public ISnmpAdaptor GetSnmpAdaptor()
		{
			return snmpAdaptor;
		}

		/// <summary>A TCP adaptor holds one connection, so each caller gets its own.</summary>
		public ITcpAdaptor GetTcpAdaptor()
		{
			return new TcpAdaptor();
		}
	}
}
