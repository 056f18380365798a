using Fenvevo.Core.Adaptors.Snmp;
using Fenvevo.Core.Adaptors.Soap;
using Fenvevo.Core.Adaptors.Tcp;

namespace Fenvevo.Core.Adaptors
{
	/// <summary>
	/// Everything needed to reach one device: its SNMP, SOAP and raw TCP settings and the
	/// credentials used on it. The device connection builds one per device.
	/// </summary>
	public class AdaptorParams
	{
		public AdaptorParams()
		{
			AdaptorLoginParams = new LoginParams();
			AdaptorSnmpParams = new SnmpParams();
			AdaptorSoapParams = new SoapParams();
			AdaptorTcpParams = new TcpParams();
		}

		public LoginParams AdaptorLoginParams { get; set; }

		public SnmpParams AdaptorSnmpParams { get; set; }

		public SoapParams AdaptorSoapParams { get; set; }

		public TcpParams AdaptorTcpParams { get; set; }
	}

	/// <summary>The credentials used on a device.</summary>
	public class LoginParams
	{
		/// <summary>Account administration code (SNMP security unlock on older devices).</summary>
		public string AccountAdministrationCode { get; set; }

		/// <summary>Login name used for account management (SOAP login and SNMP unlock).</summary>
		public string UserAccessLoginForAccounting { get; set; }

		public string UserAccessPasswordForAccounting { get; set; }

		/// <summary>True when the device checks the login itself rather than through a network server.</summary>
		public bool IsLocalAuthentication { get; set; }
	}
}
