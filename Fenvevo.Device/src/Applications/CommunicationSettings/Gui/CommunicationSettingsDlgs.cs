using System.Collections.Generic;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;

namespace Fenvevo.Device.Applications.CommunicationSettings.Gui
{
	/// <summary>Edits and saves the primary connection of one device.</summary>
	public class DeviceCommunicationSettingsDlg : ConnectionSettingsForm
	{
		readonly ConnectionInfo connInfo;

		/// <summary>Throws ConnectException when the device has no connection.</summary>
		public DeviceCommunicationSettingsDlg(string deviceId)
			: base(LocalizeManager.GetLocalized("Communication settings"), false)
		{
			connInfo = DeviceConnection.Instance.GetPrimaryConnection(deviceId);
			if (connInfo == null)
			{
				throw new ConnectException("No connection to device " + deviceId);
			}
			Text += " - " + connInfo.ModelName + " (" + connInfo.IpAddress + ")";
			ShowValues(connInfo);
		}

		protected override bool Save()
		{
			ApplyValues(connInfo);
			DeviceConnection.Instance.UpdateConnection(connInfo);
			return true;
		}
	}

	/// <summary>Sets the filled-in connection values on the primary connections of several devices.</summary>
	public class MultiDeviceCommunicationSettingsDlg : ConnectionSettingsForm
	{
		readonly List<string> deviceIds;

		public MultiDeviceCommunicationSettingsDlg(IEnumerable<string> deviceIds)
			: base(LocalizeManager.GetLocalized("Communication settings"), true)
		{
			this.deviceIds = new List<string>(deviceIds);
		}

		protected override bool Save()
		{
			foreach (string deviceId in deviceIds)
			{
				ConnectionInfo connInfo = DeviceConnection.Instance.GetPrimaryConnection(deviceId);
				if (connInfo != null)
				{
					ApplyValues(connInfo);
					DeviceConnection.Instance.UpdateConnection(connInfo);
				}
			}
			return true;
		}
	}
}
