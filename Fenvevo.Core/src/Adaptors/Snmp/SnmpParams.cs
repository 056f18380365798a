namespace Fenvevo.Core.Adaptors.Snmp
{
	/// <summary>A device's SNMP settings, as the device connection keeps them.</summary>
	public class SnmpParams
	{
		public SnmpParams()
		{
			Port = 161;
			ReadCommunity = "public";
			WriteCommunity = "public";
			Timeout = 5000;
			Retry = 1;
			Version = SnmpWrapper.SnmpVersion.V1;
		}

		public string Address { get; set; }

		public int Port { get; set; }

		public string ReadCommunity { get; set; }

		public string WriteCommunity { get; set; }

		/// <summary>Milliseconds to wait for each answer.</summary>
		public int Timeout { get; set; }

		/// <summary>How many times a request is sent again after a timeout.</summary>
		public int Retry { get; set; }

		public SnmpWrapper.SnmpVersion Version { get; set; }
	}
}
