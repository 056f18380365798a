using Fenvevo.Device.Data.DeviceInfoData;

namespace Fenvevo.Device.Applications.DeviceInfo
{
	/// <summary>Device values for the parts that show or pick devices by id.</summary>
	public class DeviceInfo
	{
		static readonly DeviceInfo instance = new DeviceInfo();

		public static DeviceInfo Instance
		{
			get { return instance; }
		}

		/// <summary>A DEV_DEVICE_INFO column's value of a device as text; null when the device or value is missing.</summary>
		public string GetDevicePropertyByDeviceId(string deviceId, string columnName)
		{
			object value = DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, columnName);
			return value == null ? null : value.ToString();
		}
	}
}
