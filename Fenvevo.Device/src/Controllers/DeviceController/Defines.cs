namespace Fenvevo.Device.Controllers.DeviceController.Defines
{
	/// <summary>
	/// Property ids DeviceController.GetProperty answers besides DeviceProperty.ENPROPERTY
	/// (Fenvevo.Core.Common.DeviceConstants: address, host name, model, MAC address, serial number).
	/// </summary>
	public static class PropertyIds
	{
		/// <summary>The device generation ("WC4"); 011 asks it to know the account name rules.</summary>
		public const int DEVICE_GENERATION = 2105152;
		/// <summary>The device's system version ("2.1.0"); empty when it reports none.</summary>
		public const int SYSTEM_VERSION = 2105153;
		/// <summary>True when the device has fax ports.</summary>
		public const int SUPPORT_FAX = 2105154;
		/// <summary>True when the device has a scanner.</summary>
		public const int SUPPORT_SCANNER = 2105155;
	}

	/// <summary>The objects the properties are read from.</summary>
	public static class Oids
	{
		/// <summary>sysDescr: "model generation version".</summary>
		public const string SYS_DESCR = "1.3.6.1.2.1.1.1.0";
		public const string SYS_NAME = "1.3.6.1.2.1.1.5.0";
		/// <summary>ifPhysAddress of the first interface.</summary>
		public const string IF_PHYS_ADDRESS = "1.3.6.1.2.1.2.2.1.6.1";
		/// <summary>prtGeneralSerialNumber of the first printer.</summary>
		public const string PRT_SERIAL_NUMBER = "1.3.6.1.2.1.43.5.1.1.17.1";
		/// <summary>Keys of the device's own objects in the key-to-OID map Conf/AccountMib.xml.</summary>
		public const string KEY_FAX_PORT_COUNT = "kmFaxDevicePortNum_index";
		public const string KEY_SCANNER_LIFE_COUNT = "kcscnLifeCount";
	}
}
