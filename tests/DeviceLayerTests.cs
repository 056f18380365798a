using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using DeviceStandIn;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Common.DeviceConstants;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Core.Workspace;
using Fenvevo.Device.Applications.AddDeviceWizard;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers;
using Fenvevo.Device.Applications.CommunicationSettings.Gui;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;
using FirebirdSql.Data.FirebirdClient;
using Xunit;

namespace Fenvevo.Tests
{
	/// <summary>A workspace database and a stand-in device on loopback ports, shared by the device layer tests.</summary>
	public class DeviceLayerFixture : IDisposable
	{
		public readonly string Workspace = Path.Combine(Path.GetTempPath(), "fenvevo-dev-" + Guid.NewGuid().ToString("N"));
		readonly string dataFile = Path.GetTempFileName();
		public readonly StandInDevice Device;

		public DeviceLayerFixture()
		{
			File.WriteAllText(dataFile,
				"<device model='TestMFP-45' serial='T1' generation='WC4' systemVersion='2.1.0'>" +
				"<admin login='Admin' password='Secret' code='1234' />" +
				"<snmp key='kmFaxDevicePortNum_index' int='2' /><snmp key='kcscnLifeCount' int='10' /></device>");
			Device = new StandInDevice(dataFile, 0, 0, 0, null);
			Device.Start();
			WorkspaceManager.Instance.Open(Workspace);
		}

		/// <summary>Connection values that reach the stand-in, with the given password.</summary>
		public ConnectionInfo Connection(string password)
		{
			ConnectionInfo ci = new ConnectionInfo();
			ci.IpAddress = "127.0.0.1";
			ci.SnmpPort = Device.SnmpPort;
			ci.IsUseSoap = true;
			ci.SoapPort = Device.SoapPort;
			ci.TcpPort = Device.TcpPort;
			ci.Login.UserAccessLogin = "Admin";
			ci.Login.UserAccessPassword = password;
			return ci;
		}

		public void Dispose()
		{
			Device.Stop();
			File.Delete(dataFile);
			WorkspaceManager.Instance.Close();
			FbConnection.ClearAllPools();
			Directory.Delete(Workspace, true);
		}
	}

	public class DeviceLayerTests : IClassFixture<DeviceLayerFixture>
	{
		readonly DeviceLayerFixture fixture;

		public DeviceLayerTests(DeviceLayerFixture fixture)
		{
			this.fixture = fixture;
		}

		string AddStandIn(string password)
		{
			return AddDeviceWizard.AddDevice(fixture.Connection(password));
		}

		[Fact]
		public void AddedDeviceIsStoredWithItsConnectionAndAnnounced()
		{
			DeviceInfoMemoryDB.DeleteDeviceInfo("PD_KYT1");
			ObjectEntry announced = null;
			GlobalEventHandler listener = delegate(object sender, GlobalEventArgs e) { announced = (ObjectEntry)e["DeviceInfoDataNewValue"]; };
			EventManagerFactory.GetEventManager().AddHandler("EVENT_DEVICE_INFO_DATA_NEW_DEVICE", listener);
			try
			{
				string deviceId = AddStandIn("Secret");

				Assert.Equal("PD_KYT1", deviceId);
				Assert.Equal(deviceId, announced.ID);
				Assert.Equal("TestMFP-45", DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, "MODEL_NAME"));
				Assert.Equal("T1", DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, "SERIAL_NUMBER"));
				Assert.Equal("yes", DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, "SUPPORT_FAX"));
				ConnectionInfo stored = DeviceConnection.Instance.GetPrimaryConnection(deviceId);
				Assert.Equal("TestMFP-45", stored.ModelName);
				AdaptorParams adaptorParams = stored.GetAdaptorParams();
				Assert.Equal(fixture.Device.SnmpPort, adaptorParams.AdaptorSnmpParams.Port);
				Assert.Equal(fixture.Device.SoapUri, adaptorParams.AdaptorSoapParams.Uri);
				Assert.Equal("2.1.0", adaptorParams.AdaptorSoapParams.SystemVersion);
				Assert.Equal("Secret", adaptorParams.AdaptorLoginParams.UserAccessPasswordForAccounting);
				Assert.Equal(deviceId, DeviceConnection.Instance.GetDeviceIDByIP("127.0.0.1"));
			}
			finally
			{
				EventManagerFactory.GetEventManager().RemoveHandler("EVENT_DEVICE_INFO_DATA_NEW_DEVICE", listener);
			}
		}

		[Fact]
		public void ExclusiveAccessGoesToOneThreadAtATime()
		{
			string deviceId = AddStandIn("Secret");
			AccessHandle first = DeviceConnection.Instance.RequestExclusiveAccess(deviceId, new AccessLevel("Configuring", AccessMode.Exclusive), 0);
			AccessHandle second = null;
			Thread waiter = new Thread(delegate() { second = DeviceConnection.Instance.RequestExclusiveAccess(deviceId, new AccessLevel("Polling", AccessMode.ReadWrite), 0); });
			waiter.Start();
			Thread.Sleep(300);
			Assert.Null(second);
			Assert.Throws<ConnectException>(() => DeviceConnection.Instance.RequestExclusiveAccess(deviceId, new AccessLevel("Other", AccessMode.Exclusive), 200));

			DeviceConnection.Instance.ReleaseExclusiveAccess(first);
			Assert.True(waiter.Join(5000));
			Assert.Equal(deviceId, second.ConnInfo.DeviceId);
			// A handle released once more does not free the device from its new holder.
			DeviceConnection.Instance.ReleaseExclusiveAccess(first);
			Assert.Throws<ConnectException>(() => DeviceConnection.Instance.RequestExclusiveAccess(deviceId, new AccessLevel("Other", AccessMode.Exclusive), 100));
			DeviceConnection.Instance.ReleaseExclusiveAccess(second);
		}

		[Fact]
		public void ControllerReadsTheDeviceAndReportsOneThatDoesNotAnswer()
		{
			string deviceId = AddStandIn("Secret");
			IDeviceController controller = DeviceController.GetController(deviceId);
			Assert.Equal("TestMFP-45", controller.GetProperty((int)DeviceProperty.ENPROPERTY.PROP_ID_MODEL_NAME).VectorValue[0]);
			Assert.Contains("WC", controller.GetProperty(2105152).VectorValue[0].ToString());

			AdaptorParams silent = fixture.Connection("Secret").GetAdaptorParams();
			UdpClient closed = new UdpClient(0);
			silent.AdaptorSnmpParams.Port = ((System.Net.IPEndPoint)closed.Client.LocalEndPoint).Port;
			closed.Close();
			silent.AdaptorSnmpParams.Timeout = 300;
			Assert.True(DeviceController.GetController("silent", silent).GetProperty((int)DeviceProperty.ENPROPERTY.PROP_ID_MODEL_NAME).isError());
		}

		[Fact]
		public void WrongDevicePasswordIsRefused()
		{
			string deviceId = AddStandIn("Wrong");
			RecordingSender sender = new RecordingSender();

			Assert.False(GuiCheckLogin.Login(sender, deviceId, GuiCheckLogin.LoginLevel.SuppressErrorMessage));
			Assert.Equal(LocalizeManager.GetLocalized("authenticationError"), sender.Result);
			Assert.False(CoperUtilites.CheckLoginWithStandardDeviceColumns(sender, deviceId, GuiCheckLogin.LoginLevel.SuppressErrorMessage));
			Assert.Equal("TestMFP-45 (127.0.0.1)", sender.Rows.Single().Key[0]);

			ConnectionInfo connInfo = DeviceConnection.Instance.GetPrimaryConnection(deviceId);
			connInfo.Login.UserAccessPassword = "Secret";
			DeviceConnection.Instance.UpdateConnection(connInfo);
			Assert.True(GuiCheckLogin.Login(sender, deviceId, GuiCheckLogin.LoginLevel.SuppressErrorMessage));
		}

		[Fact]
		public void SettingsForSeveralDevicesChangeOnlyTheFilledInValues()
		{
			string deviceId = AddStandIn("Secret");
			using (MultiDeviceCommunicationSettingsDlg dialog = new MultiDeviceCommunicationSettingsDlg(new List<string> { deviceId }))
			{
				TableLayoutPanel rows = dialog.Controls.OfType<TableLayoutPanel>().Single();
				rows.GetControlFromPosition(1, 2).Text = "private";
				dialog.Show();
				rows.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
			}
			ConnectionInfo stored = DeviceConnection.Instance.GetPrimaryConnection(deviceId);
			Assert.Equal("private", stored.SnmpReadCommunity);
			Assert.Equal("public", stored.SnmpWriteCommunity);
			Assert.Equal(fixture.Device.SnmpPort, stored.SnmpPort);
			Assert.True(stored.IsUseSoap);
			Assert.Equal("Secret", stored.Login.GetPassword);
		}

		[Fact]
		public void NewPrimaryAddressMovesTheDeviceRecordOnlyWhenAsked()
		{
			string deviceId = AddStandIn("Secret");
			ConnectionInfo connInfo = DeviceConnection.Instance.GetPrimaryConnection(deviceId);
			connInfo.IpAddress = "127.0.0.2";
			connInfo.FirePimaryNicChangedEvanent = false;
			DeviceConnection.Instance.UpdateConnection(connInfo);
			Assert.Equal("127.0.0.1", DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, "IP_ADDRESS"));

			connInfo.FirePimaryNicChangedEvanent = true;
			DeviceConnection.Instance.UpdateConnection(connInfo);
			Assert.Equal("127.0.0.2", DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, "IP_ADDRESS"));
			Assert.Equal(deviceId, DeviceConnection.Instance.GetDeviceIDByIP("127.0.0.2"));
		}
	}
}
