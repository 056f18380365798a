using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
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
using ICSharpCode.Core;
using Xunit;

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

		/// <summary>
		/// Starts the program with the stand-in print servers of hostsdata/<paramref name="hostsData"/>,
		/// copied to hosts.xml in the data folder. The controller reads a host's system information
		/// by its name through DNS, so each "address name" entry goes into /etc/hosts when the name
		/// does not resolve.
		/// </summary>
		public static WorkbenchForm StartOnHosts(string data, string hostsData, params string[] names)
		{
			foreach (string line in names) {
				try {
					Dns.GetHostEntry(line.Split(' ')[1]);
				} catch (Exception) {
					File.AppendAllText("/etc/hosts", line + "\n");
				}
			}
			Directory.CreateDirectory(data);
			string hosts = Path.Combine(data, "hosts.xml");
			File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "hostsdata", hostsData), hosts);
			Environment.SetEnvironmentVariable("FENVEVO_HOSTS_FILE", hosts);
			return Start(data);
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

		/// <summary>Pumps the program's messages until the condition holds; fails after the seconds given.</summary>
		public static void WaitFor(Func<bool> condition, int seconds)
		{
			DateTime end = DateTime.Now.AddSeconds(seconds);
			while (!condition()) {
				Assert.True(DateTime.Now < end, "timed out");
				Application.DoEvents();
				Thread.Sleep(50);
			}
		}

		/// <summary>Polls the hosts as 016's discovery does, and waits (up to the seconds given) for the session's end.</summary>
		public static void Poll(HostLoginInfo login, int seconds, params string[] hosts)
		{
			string session = PollingManager.Instance.StartPollingSession();
			foreach (string host in hosts) {
				PollingParam param = new PollingParam();
				param.HostNameOrIP = host;
				param.UserName = login.UserName;
				param.Password = login.Password;
				param.Domain = login.Domain;
				param.PollingType = PollingParam.POLLING_TYPE_DISCOVERY;
				param.Session = session;
				PollingManager.Instance.StartPolling(param);
			}
			Thread.Sleep(500);
			WaitFor(() => !PollingManager.Instance.HasOngoingPolling(session), seconds);
			Thread.Sleep(500);
			Application.DoEvents();
		}

		/// <summary>Runs the action on the first open form that matches, once it is shown.</summary>
		public static void WhenShown(Func<Form, bool> match, Action<Form> action)
		{
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
			timer.Tick += delegate {
				foreach (Form form in Application.OpenForms) {
					if (match(form)) {
						timer.Dispose();
						action(form);
						return;
					}
				}
			};
			timer.Start();
		}

		/// <summary>Runs Edit → Advanced Search on the active view with these criteria entered; gives the criteria its dialog showed first.</summary>
		public static string AdvancedSearch(string criteria)
		{
			string shown = null;
			WhenShown(f => f.Text == StringParser.Parse("${res:core_menu_advanced_search}").Replace("&", string.Empty), dialog => {
				TextBox box = dialog.Controls.OfType<TextBox>().Single();
				shown = box.Text;
				box.Text = criteria;
				((Button)dialog.AcceptButton).PerformClick();
			});
			AccountInfoTests.Modal(() => new AdvancedSearchCommand().Run());
			return shown;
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
