using System;
using System.Reflection;
using DeviceStandIn;
using Fenvevo.Account.Applications.AccountInfo;
using Fenvevo.Core;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.AddDeviceWizard;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;
using Fenvevo.Host.Applications.HostInfo;
using Fenvevo.Host.Data.HostInfoData;
using Fenvevo.Host.HostController;
using Fenvevo.Host.Services.HostPolling;

namespace Fenvevo.Tests
{
	/// <summary>
	/// Starts and stops the program for a test class. 011's account views and 013's host views are
	/// one per process and keep the view content of the workbench they were first shown in, 023's
	/// host data the previous workspace's rows, and 005's polling pool is shut down for good when the
	/// program exits; a test class that starts the program again gets new ones. The host
	/// controller's helper, which serves the hosts file of FENVEVO_HOSTS_FILE, is stopped on both
	/// sides, so each class's hosts file is the one read.
	/// </summary>
	static class TestProgram
	{
		public static WorkbenchForm Start(string data)
		{
			ForgetViews();
			HostController.Instance.ShutDown(true);
			return Program.Start(AppDomain.CurrentDomain.BaseDirectory, data);
		}

		public static void Stop()
		{
			// Mono leaves the workbench disabled when a modal dialog a test drove disposed itself,
			// and a disabled form does not close.
			if (WorkbenchForm.Instance != null)
				WorkbenchForm.Instance.Enabled = true;
			Program.Stop();
			HostController.Instance.ShutDown(true);
			ForgetViews();
		}

		static void ForgetViews()
		{
			foreach (Type type in new[] { typeof(AccountInfo), typeof(HostInfoManager), typeof(HostDataManager), typeof(PollingManager) })
				type.GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		}

		/// <summary>
		/// Starts a stand-in device from its data file and adds it as the program's add device wizard
		/// does (over SOAP when the device has a system version); gives the new device's id.
		/// </summary>
		public static string AddDevice(string data, out StandInDevice device, int timeout = 2000)
		{
			device = new StandInDevice(data, 0, 0, 0, null);
			device.Start();
			ConnectionInfo connection = new ConnectionInfo();
			connection.IpAddress = "127.0.0.1";
			connection.SnmpPort = device.SnmpPort;
			connection.IsUseSoap = device.State.SystemVersion.Length > 0;
			connection.SoapPort = device.SoapPort;
			connection.TcpPort = device.TcpPort;
			connection.Timeout = timeout;
			connection.Login.UserAccessLogin = "Admin";
			connection.Login.UserAccessPassword = "Admin";
			connection.Login.AccountingAdministratorCode = device.State.AdminCode;
			return AddDeviceWizard.AddDevice(connection);
		}
	}
}
