using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommunicationSettings.Gui;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;

namespace Fenvevo.Device.Applications.AddDeviceWizard.Gui
{
	/// <summary>Asks for the address and connection values of a device to add.</summary>
	public class AddDeviceDlg : ConnectionSettingsForm
	{
		public AddDeviceDlg()
			: base(LocalizeManager.GetLocalized("Add device"), false)
		{
			Connection = new ConnectionInfo();
			ShowValues(Connection);
		}

		/// <summary>The connection values given, after OK.</summary>
		public ConnectionInfo Connection { get; private set; }

		protected override bool Save()
		{
			ApplyValues(Connection);
			return true;
		}
	}
}
