using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Fenvevo.Core.Common.DeviceConstants;
using Fenvevo.Core.Extension;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.AddDeviceWizard.Gui;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Controllers.DeviceController.Defines;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;
using log4net;

namespace Fenvevo.Device.Applications.AddDeviceWizard
{
	/// <summary>
	/// Adds a device by its address: asks for the connection values, reads the device (model,
	/// serial number, MAC address, host name, system version, fax and scanner) and stores it with
	/// its connection; storing a new device fires EVENT_DEVICE_INFO_DATA_NEW_DEVICE.
	/// </summary>
	public static class AddDeviceWizard
	{
		static readonly ILog logger = LogManager.GetLogger("fenvevo.log");

		/// <summary>Asks for the connection, then reads and stores the device in a DiscoveryProgressDlg.</summary>
		public static void Show()
		{
			Form owner = WorkbenchForm.Instance;
			using (AddDeviceDlg dialog = new AddDeviceDlg())
			{
				if (dialog.ShowDialog(owner) != DialogResult.OK)
				{
					return;
				}
				new DiscoveryProgressDlg(dialog.Connection).Show(owner);
			}
		}

		/// <summary>
		/// Reads the device the connection reaches and stores it and its connection (its only one).
		/// Returns the device's id; throws ConnectException when the device does not answer.
		/// </summary>
		public static string AddDevice(ConnectionInfo connInfo)
		{
			IDeviceController controller = DeviceController.GetController(connInfo.IpAddress, connInfo.GetAdaptorParams());
			Hashtable values = new Hashtable();
			foreach (int id in Enum.GetValues(typeof(DeviceProperty.ENPROPERTY)))
			{
				values[DeviceProperty.GetPropertyName(id)] = Read(controller, id);
			}
			string model = (string)values[DeviceInfoDBConstant.DEV_MODELNAME];
			string deviceId = DeviceId((string)values[DeviceInfoDBConstant.DEV_SERIALNUMBER], (string)values[DeviceInfoDBConstant.DEV_MACADDRESS]);
			if (deviceId == null)
			{
				throw new ConnectException("The device at " + connInfo.IpAddress + " reports neither a serial number nor a MAC address");
			}

			connInfo.DeviceId = deviceId;
			connInfo.SystemVersion = (string)Read(controller, PropertyIds.SYSTEM_VERSION);
			DeviceConnection.Instance.SetOnlyConnection(connInfo);

			ObjectEntry record = new ObjectEntry(deviceId);
			foreach (DictionaryEntry property in values)
			{
				record.Properties[property.Key] = property.Value;
			}
			record.Properties[DeviceInfoDBConstant.DEV_BASEDMODELNAME] = model;
			if (DeviceInfoMemoryDB.GetDeviceInfoEntry(deviceId) == null)
			{
				record.Properties[DeviceInfoDBConstant.DEV_DISPLAYNAME] = model;
			}
			record.Properties[DeviceInfoDBConstant.DEV_STATUS] = "Ready";
			record.Properties[DeviceInfoDBConstant.DEV_SUPPORTFAX] = (bool)Read(controller, PropertyIds.SUPPORT_FAX) ? "yes" : "no";
			record.Properties[DeviceInfoDBConstant.DEV_SUPPORTSCANNER] = (bool)Read(controller, PropertyIds.SUPPORT_SCANNER) ? "yes" : "no";
			DeviceInfoMemoryDB.InsertUpdateDeviceInfoEntry(record);
			logger.InfoFormat("AddDeviceWizard: added {0} {1} ({2}) as {3}", model, record.Properties[DeviceInfoDBConstant.DEV_SERIALNUMBER], connInfo.IpAddress, deviceId);
			return deviceId;
		}

		/// <summary>
		/// NEW_DEVICE_DEVENT: a part that stored a device record itself (015's account import)
		/// announces the device; its primary connection gets target-info's address and SNMP communities.
		/// </summary>
		static void OnNewDeviceEvent(object sender, GlobalEventArgs e)
		{
			string deviceId = (string)e["device-id"];
			Hashtable target = (Hashtable)e["target-info"];
			ConnectionInfo connInfo = DeviceConnection.Instance.GetPrimaryConnection(deviceId) ?? new ConnectionInfo();
			connInfo.DeviceId = deviceId;
			connInfo.IpAddress = (string)target["address"];
			connInfo.SnmpReadCommunity = (string)target["snmp-readcomm"];
			connInfo.SnmpWriteCommunity = (string)target["snmp-writecomm"];
			DeviceConnection.Instance.UpdateConnection(connInfo);
			logger.InfoFormat("AddDeviceWizard: connection of {0} at {1}", deviceId, connInfo.IpAddress);
		}

		/// <summary>Registered at /Fenvevo/Activators: listens to NEW_DEVICE_DEVENT.</summary>
		public class Activator : IActivator
		{
			public object Owner { get; set; }

			public event EventHandler OwnerChanged;

			public void Initialize(Dictionary<string, string[]> args)
			{
				EventManagerFactory.GetEventManager().AddHandler("NEW_DEVICE_DEVENT", OnNewDeviceEvent);
			}

			public void Start(Dictionary<string, string[]> args)
			{
			}

			public void Stop(Dictionary<string, string[]> args)
			{
				EventManagerFactory.GetEventManager().RemoveHandler("NEW_DEVICE_DEVENT", OnNewDeviceEvent);
			}
		}

		static object Read(IDeviceController controller, int propertyId)
		{
			RequestResult result = controller.GetProperty(propertyId);
			if (result.isError())
			{
				throw new ConnectException(result.ErrorMessage);
			}
			return result.VectorValue[0];
		}

		/// <summary>The id a device gets, the same form as the account import gives (015 KMACData.MakeMOID): serial number first, else MAC address.</summary>
		static string DeviceId(string serial, string mac)
		{
			if (!string.IsNullOrEmpty(serial))
			{
				return "PD_KY" + serial;
			}
			if (!string.IsNullOrEmpty(mac))
			{
				return "PD_" + mac.PadLeft(12, '0').Substring(0, 12);
			}
			return null;
		}
	}

	/// <summary>Main menu command: opens the add device wizard.</summary>
	public class AddDeviceCommand : AbstractKMMenuCommand
	{
		public override void Run()
		{
			AddDeviceWizard.Show();
		}
	}
}
