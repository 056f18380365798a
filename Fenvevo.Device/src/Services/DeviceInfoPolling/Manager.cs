using Fenvevo.Core.Common.DeviceConstants;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Data.DeviceInfoData;
using log4net;

namespace Fenvevo.Device.Services.DeviceInfoPolling.DevicePolling
{
	/// <summary>
	/// The device refresh a poller runs before it works on a device: asks the device over SNMP and
	/// stores its status in DEV_DEVICE_INFO, "Ready" when it answers, "Not Connected" when not.
	/// </summary>
	public static class Manager
	{
		public const string STATUS_READY = "Ready";
		public const string STATUS_NOT_CONNECTED = "Not Connected";

		static readonly ILog logger = LogManager.GetLogger("fenvevo.log");

		/// <summary>Refreshes the device's status; pollingId names the poller in the log.</summary>
		public static void Refresh(string deviceId, string pollingId)
		{
			RequestResult answer = DeviceController.GetController(deviceId).GetProperty((int)DeviceProperty.ENPROPERTY.PROP_ID_MODEL_NAME);
			string status = answer.isError() ? STATUS_NOT_CONNECTED : STATUS_READY;
			logger.DebugFormat("DevicePolling.Manager.Refresh({0}, {1}): {2}", deviceId, pollingId, status);
			ObjectEntry entry = new ObjectEntry(deviceId);
			entry.Properties[DeviceInfoDBConstant.DEV_STATUS] = status;
			DeviceInfoMemoryDB.InsertUpdateDeviceInfoEntry(entry);
		}
	}
}
