namespace Fenvevo.Core.Adaptors.Snmp
{
	/// <summary>
	/// The agent SNMP requests go to. Built from a device's SnmpParams; its Timeout and Retry may
	/// be changed for one operation without touching the device's settings.
	/// </summary>
	public class SnmpTarget : Target
	{
		public SnmpTarget(SnmpParams snmpParams)
		{
			Address = snmpParams.Address;
			Port = snmpParams.Port;
			ReadCommunity = snmpParams.ReadCommunity;
			WriteCommunity = snmpParams.WriteCommunity;
			Timeout = snmpParams.Timeout;
			Retry = snmpParams.Retry;
			Version = snmpParams.Version;
		}

		public string ReadCommunity { get; set; }

		public string WriteCommunity { get; set; }

		public int Timeout { get; set; }

		public int Retry { get; set; }

		public SnmpWrapper.SnmpVersion Version { get; set; }
	}
}
