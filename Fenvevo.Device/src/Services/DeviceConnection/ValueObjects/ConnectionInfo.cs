using System;
using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Services.DeviceConnection.ValueObjects
{
	/// <summary>
	/// How the program reaches a device over one of its network connections: address, SNMP port
	/// and communities, SOAP use and port, raw TCP port, timeout, the system version the device
	/// reported and the credentials used on it. Kept in the workspace table DEV_CONNECTION.
	/// </summary>
	public class ConnectionInfo
	{
		public const int DEFAULT_SNMP_PORT = 161;
		public const int DEFAULT_SOAP_PORT = 9090;
		public const int DEFAULT_TCP_PORT = 9100;
		public const int DEFAULT_TIMEOUT = 10000;

		public ConnectionInfo()
		{
			ConnectionId = Guid.NewGuid().ToString("N");
			IsPrimary = true;
			EnableNetwork = true;
			FirePimaryNicChangedEvanent = true;
			SnmpPort = DEFAULT_SNMP_PORT;
			SnmpReadCommunity = "public";
			SnmpWriteCommunity = "public";
			SoapPort = DEFAULT_SOAP_PORT;
			TcpPort = DEFAULT_TCP_PORT;
			Timeout = DEFAULT_TIMEOUT;
			Login = new DeviceLogin();
		}

		internal string ConnectionId { get; set; }

		public string DeviceId { get; set; }

		/// <summary>The name the device's model is looked up by: its base model name, else its model name.</summary>
		public string ModelName { get; set; }

		public string IpAddress { get; set; }

		/// <summary>The connection the device is reached through; a device has one.</summary>
		public bool IsPrimary { get; set; }

		public bool EnableNetwork { get; set; }

		/// <summary>
		/// When set, saving the primary connection with a new address moves the device's record to
		/// that address, which fires the device update event.
		/// </summary>
		public bool FirePimaryNicChangedEvanent { get; set; }

		public int SnmpPort { get; set; }

		public string SnmpReadCommunity { get; set; }

		public string SnmpWriteCommunity { get; set; }

		public bool IsUseSoap { get; set; }

		public int SoapPort { get; set; }

		/// <summary>The SOAP base address, "http://address:port".</summary>
		public string SoapAddress
		{
			get
			{
				string host = IpAddress != null && IpAddress.Contains(":") ? "[" + IpAddress + "]" : IpAddress;
				return "http://" + host + ":" + SoapPort;
			}
		}

		public int TcpPort { get; set; }

		/// <summary>Milliseconds to wait for each SNMP or SOAP answer.</summary>
		public int Timeout { get; set; }

		/// <summary>The device's system version ("2.1.0"); empty when it reports none.</summary>
		public string SystemVersion { get; set; }

		public DeviceLogin Login { get; private set; }

		/// <summary>The settings the protocol adaptors take to reach the device through this connection.</summary>
		public AdaptorParams GetAdaptorParams()
		{
			AdaptorParams adaptorParams = new AdaptorParams();
			adaptorParams.AdaptorSnmpParams.Address = IpAddress;
			adaptorParams.AdaptorSnmpParams.Port = SnmpPort;
			adaptorParams.AdaptorSnmpParams.ReadCommunity = SnmpReadCommunity;
			adaptorParams.AdaptorSnmpParams.WriteCommunity = SnmpWriteCommunity;
			adaptorParams.AdaptorSnmpParams.Timeout = Timeout;
			adaptorParams.AdaptorSoapParams.IsUseSoap = IsUseSoap;
			adaptorParams.AdaptorSoapParams.Uri = SoapAddress;
			adaptorParams.AdaptorSoapParams.SoapTimeout = Timeout;
			adaptorParams.AdaptorSoapParams.SystemVersion = SystemVersion;
			adaptorParams.AdaptorTcpParams.Address = IpAddress;
			adaptorParams.AdaptorTcpParams.Port = TcpPort;
			adaptorParams.AdaptorTcpParams.Timeout = Timeout;
			adaptorParams.AdaptorLoginParams.AccountAdministrationCode = Login.AccountingAdministratorCode;
			adaptorParams.AdaptorLoginParams.UserAccessLoginForAccounting = Login.UserAccessLogin;
			adaptorParams.AdaptorLoginParams.UserAccessPasswordForAccounting = Login.UserAccessPassword;
			return adaptorParams;
		}

		/// <summary>The connection without its credentials, for the log.</summary>
		public override string ToString()
		{
			return string.Format("Device {0}: {1}, SNMP port {2}, SOAP {3} ({4}), TCP port {5}, primary {6}, enabled {7}",
				DeviceId, IpAddress, SnmpPort, IsUseSoap ? "on" : "off", SoapAddress, TcpPort, IsPrimary, EnableNetwork);
		}
	}

	/// <summary>
	/// The credentials a connection uses. UserAccessLogin and UserAccessPassword are the ones the
	/// next access sends; GetLogin and GetPassword are the ones stored with the connection.
	/// </summary>
	public class DeviceLogin
	{
		public string AccountingAdministratorCode { get; set; }

		public string UserAccessLogin { get; set; }

		public string UserAccessPassword { get; set; }

		public string GetLogin { get; private set; }

		public string GetPassword { get; private set; }

		/// <summary>Takes the given credentials as both the stored and the ones to send.</summary>
		internal void SetStored(string login, string password)
		{
			GetLogin = UserAccessLogin = login;
			GetPassword = UserAccessPassword = password;
		}
	}
}
