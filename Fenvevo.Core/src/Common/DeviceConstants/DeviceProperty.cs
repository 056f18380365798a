using System;

namespace Fenvevo.Core.Common.DeviceConstants
{
	/// <summary>Device property ids and the keys under which a device entry's Properties hold them.</summary>
	public static class DeviceProperty
	{
		public enum ENPROPERTY
		{
			PROP_ID_IP_ADDRESS,
			PROP_ID_HOST_NAME,
			PROP_ID_MODEL_NAME,
			PROP_ID_MAC_ADDRESS,
			PROP_ID_SERIAL_NUMBER
		}

		static readonly string[] names = { "DEV_IPADDRESS", "DEV_HOSTNAME", "DEV_MODELNAME", "DEV_MACADDRESS", "DEV_SERIALNUMBER" };

		public static string GetPropertyName(int id)
		{
			return names[id];
		}
	}
}
