using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using Fenvevo.Core;
using Fenvevo.Core.Services.Configuration;
using Fenvevo.Core.Services.Scheduler;
using Fenvevo.Core.Workbench;
using Fenvevo.Core.Workspace;
using Fenvevo.Host.Applications.HostDiscoveryApp;
using Fenvevo.Host.Applications.HostDiscoveryApp.Gui;
using Fenvevo.Host.Applications.HostInfo;
using Fenvevo.Host.HostController;
using Fenvevo.Host.Services.HostDiscovery;
using Quartz;
using Xunit;

namespace Fenvevo.Tests
{
	/// <summary>
	/// The program started on a new workspace with the stand-in hosts of tests/data/hosts/hostviews.xml
	/// (PRINTSRV1 at 127.0.0.2, PRINTSRV2 at 127.0.0.3, both taking LAB\admin).
	/// </summary>
	public class HostDiscoveryFixture : IDisposable
	{
		public readonly string Data = Path.Combine(Path.GetTempPath(), "hostdiscovery-" + Guid.NewGuid().ToString("N"));
		public readonly WorkbenchForm Workbench;

		public HostDiscoveryFixture()
		{
			foreach (string line in new[] { "127.0.0.2 PRINTSRV1", "127.0.0.3 PRINTSRV2" }) {
				try {
					Dns.GetHostEntry(line.Split(' ')[1]);
				} catch (Exception) {
					File.AppendAllText("/etc/hosts", line + "\n");
				}
			}
			Directory.CreateDirectory(Data);
			string hosts = Path.Combine(Data, "hosts.xml");
			File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "hostsdata", "hostviews.xml"), hosts);
			Environment.SetEnvironmentVariable("FENVEVO_HOSTS_FILE", hosts);
			HostController.Instance.ShutDown(true);
			Workbench = TestProgram.Start(Data);
		}

		public void Dispose()
		{
			foreach (DiscoveryParam param in DiscoveryController.Instance.ScheduledJobs.ScheduledDiscoveryList)
				SchedulerManagerFactory.GetSchedulerManager().DeleteJob(param.JobId);
			TestProgram.Stop();
			HostController.Instance.ShutDown(true);
			FbConnection.ClearAllPools();
			Directory.Delete(Data, true);
		}
	}

	public class HostDiscoveryTests : IClassFixture<HostDiscoveryFixture>
	{
		static readonly HostLoginInfo Admin = new HostLoginInfo { UserName = "admin", Password = "Secret", Domain = "LAB" };
		readonly HostDiscoveryFixture fixture;
		readonly HostInfoManager manager = HostInfoManager.Instance;

		public HostDiscoveryTests(HostDiscoveryFixture fixture)
		{
			this.fixture = fixture;
			manager.DomainLogin = Admin;
			WorkspaceManager.Instance.ClearOut();
			fixture.Workbench.SelectManagerView("HostInfo_MV_Hosts");
		}

		static void WaitFor(Func<bool> condition)
		{
			DateTime end = DateTime.Now.AddSeconds(40);
			while (!condition()) {
				Assert.True(DateTime.Now < end, "timed out");
				Application.DoEvents();
				Thread.Sleep(50);
			}
		}

		/// <summary>Runs the action on the first open form that matches, once it is shown.</summary>
		static void WhenShown(Func<Form, bool> match, Action<Form> action)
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

		/// <summary>Runs the action, answering the one message box it shows with OK; returns the box's text.</summary>
		static string MessageOf(Action action)
		{
			string message = null;
			WhenShown(f => f.GetType().Name == "MessageBoxForm", box => {
				FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
				message = text == null ? box.Text : (string)text.GetValue(box);
				box.Close();
			});
			action();
			WaitFor(() => message != null);
			return message;
		}

		/// <summary>The control of that name on the wizard's step shown.</summary>
		static T Find<T>(Control parent, string name) where T : Control
		{
			return (T)parent.Controls.Find(name, true).First(c => c.Visible);
		}

		static void Click(Control parent, string name)
		{
			Find<Button>(parent, name).PerformClick();
		}

		static DiscoveryWizard OpenWizard()
		{
			new AddHostCommand().Run();
			return Application.OpenForms.OfType<DiscoveryWizard>().Single();
		}

		/// <summary>Picks the mode on the wizard's first step and goes on.</summary>
		static void Mode(DiscoveryWizard wizard, string radio)
		{
			Find<RadioButton>(wizard, radio).Checked = true;
			Click(wizard, "btnNext");
		}

		/// <summary>From the schedule step (run now) through the confirm step to Finish, then the run to its end.</summary>
		static void RunNow(DiscoveryWizard wizard)
		{
			Click(wizard, "btnNext");
			Click(wizard, "btnFinish");
			Assert.True(wizard.IsDisposed);
			WaitFor(() => !Application.OpenForms.OfType<DiscoveryProgressDialog>().Any());
		}

		string Status(string host)
		{
			DataRow[] rows = manager.GetHostViewData().Select("HOST_NAME = '" + host + "'");
			return rows.Length == 1 ? rows[0]["STATUS"].ToString() : null;
		}

		static void AddRange(DiscoveryWizard wizard, string start, string end)
		{
			Find<TextBox>(wizard, "txbStartIp").Text = start;
			Find<TextBox>(wizard, "txbEndIp").Text = end;
			Click(wizard, "btnAdd");
		}

		[Fact]
		public void DiscoveryByListAddsTheHostsToTheHostView()
		{
			DiscoveryWizard wizard = OpenWizard();
			Mode(wizard, "rdbIpAddr");
			Find<TextBox>(wizard, "txbIp").Text = "127.0.0.2";
			Click(wizard, "btnAdd");
			Find<RadioButton>(wizard, "rdbHost").Checked = true;
			Find<TextBox>(wizard, "txbHost").Text = "PRINTSRV2";
			Click(wizard, "btnAdd");
			Click(wizard, "btnNext");

			RunNow(wizard);

			WaitFor(() => Status("PRINTSRV1") == "Connected" && Status("PRINTSRV2") == "Connected");
			Assert.Equal("127.0.0.2", manager.GetHostViewData().Select("HOST_NAME = 'PRINTSRV1'")[0]["IP_ADDRESS"]);
			Assert.Equal(3, manager.GetQueueViewData().Rows.Count);
			Assert.Equal(2, fixture.Workbench.ActiveManagerView.DisplayItemTotalCount);
		}

		[Fact]
		public void DiscoveryByRangeFindsTheHostsInIt()
		{
			DiscoveryWizard wizard = OpenWizard();
			Mode(wizard, "rdbIpRange");
			AddRange(wizard, "127.0.0.2", "127.0.0.3");
			Click(wizard, "btnNext");

			RunNow(wizard);

			WaitFor(() => Status("PRINTSRV1") == "Connected" && Status("PRINTSRV2") == "Connected");
		}

		[Fact]
		public void RangeStepRefusesEmptyMalformedReversedAndTooBigRanges()
		{
			DiscoveryWizard wizard = OpenWizard();
			try {
				Mode(wizard, "rdbIpRange");
				ListView ranges = Find<ListView>(wizard, "lsvRanges");
				Assert.False(Find<Button>(wizard, "btnNext").Enabled);
				Assert.Equal("The start IP address is not valid.", MessageOf(() => AddRange(wizard, "127.0.0", "127.0.0.3")));
				Assert.Equal("The end IP address is not valid.", MessageOf(() => AddRange(wizard, "127.0.0.2", "127.0.0.256")));
				Assert.Equal("The end address must be greater than the start address.", MessageOf(() => AddRange(wizard, "127.0.1.2", "127.0.0.3")));
				Assert.Contains("large", MessageOf(() => AddRange(wizard, "10.0.0.0", "10.1.0.0")));
				Assert.Equal(0, ranges.Items.Count);

				AddRange(wizard, "127.0.0.2", "127.0.0.3");
				Assert.Equal(1, ranges.Items.Count);
				Assert.Contains("already", MessageOf(() => AddRange(wizard, "127.0.0.2", "127.0.0.3")));
				Assert.Equal(1, ranges.Items.Count);
				Assert.True(Find<Button>(wizard, "btnNext").Enabled);
			} finally {
				Click(wizard, "btnCancel");
			}
		}
	}
}
