using System.Collections.Generic;

namespace Fenvevo.Device.Data.DeviceInfoData
{
	/// <summary>
	/// The property names under which a device record (ObjectEntry) holds the columns of
	/// DEV_DEVICE_INFO, and the map between the two.
	/// </summary>
	public static class DeviceInfoDBConstant
	{
		public const string TABLE = "DEV_DEVICE_INFO";
		public const string DEVICE_ID = "DEVICE_ID";

		public const string DEV_STATUS = "DEV_STATUS";
		public const string DEV_DISPLAYNAME = "DEV_DISPLAYNAME";
		public const string DEV_IPADDRESS = "DEV_IPADDRESS";
		public const string DEV_IPADDRESSFORSORTING = "DEV_IPADDRESSFORSORTING";
		public const string DEV_HOSTNAME = "DEV_HOSTNAME";
		public const string DEV_MODELNAME = "DEV_MODELNAME";
		public const string DEV_BASEDMODELNAME = "DEV_BASEDMODELNAME";
		public const string DEV_MACADDRESS = "DEV_MACADDRESS";
		public const string DEV_SERIALNUMBER = "DEV_SERIALNUMBER";
		public const string DEV_DESCRIPTION = "DEV_DESCRIPTION";
		public const string DEV_COLORMONO = "DEV_COLORMONO";
		public const string DEV_PRINTEDPAGETOTAL = "DEV_PRINTEDPAGETOTAL";
		public const string DEV_SCANNEDPAGETOTAL = "DEV_SCANNEDPAGETOTAL";
		public const string DEV_SUPPORTFAX = "DEV_SUPPORTFAX";
		public const string DEV_SUPPORTSCANNER = "DEV_SUPPORTSCANNER";
		public const string DEV_MANAGE = "DEV_MANAGE";

		static readonly Dictionary<string, string> propertyByColumn = new Dictionary<string, string>();
		static readonly Dictionary<string, string> columnByProperty = new Dictionary<string, string>();

		static DeviceInfoDBConstant()
		{
			Map("DEVICE_STATUS", DEV_STATUS);
			Map("DISPLAY_NAME", DEV_DISPLAYNAME);
			Map("IP_ADDRESS", DEV_IPADDRESS);
			Map("IP_ADDRESS_FOR_SORTING", DEV_IPADDRESSFORSORTING);
			Map("HOST_NAME", DEV_HOSTNAME);
			Map("MODEL_NAME", DEV_MODELNAME);
			Map("BASE_MODEL_NAME", DEV_BASEDMODELNAME);
			Map("MAC_ADDRESS", DEV_MACADDRESS);
			Map("SERIAL_NUMBER", DEV_SERIALNUMBER);
			Map("DESCRIPTION", DEV_DESCRIPTION);
			Map("COLOR_MONO", DEV_COLORMONO);
			Map("PRINTED_PAGE_TOTAL", DEV_PRINTEDPAGETOTAL);
			Map("SCANNED_PAGE_TOTAL", DEV_SCANNEDPAGETOTAL);
			Map("SUPPORT_FAX", DEV_SUPPORTFAX);
			Map("SUPPORT_SCANNER", DEV_SUPPORTSCANNER);
			Map("MANAGE", DEV_MANAGE);
		}

		static void Map(string column, string property)
		{
			propertyByColumn[column] = property;
			columnByProperty[property] = column;
		}

		/// <summary>The property name of a DEV_DEVICE_INFO column; a column with none keeps its own name.</summary>
		public static string GetPropertyName(string columnName)
		{
			string property;
			return propertyByColumn.TryGetValue(columnName, out property) ? property : columnName;
		}

		/// <summary>The DEV_DEVICE_INFO column of a property name; a name with none is taken as a column name.</summary>
		public static string GetColumnName(string propertyName)
		{
			string column;
			return columnByProperty.TryGetValue(propertyName, out column) ? column : propertyName;
		}
	}
}
