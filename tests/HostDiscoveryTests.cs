using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using Fenvevo.Core;
using Fenvevo.Core.Services.Configuration;
using Fenvevo.Core.Services.Scheduler;
using Fenvevo.Core.Workbench;
using Fenvevo.Core.Workspace;
using ICSharpCode.Core;
using Fenvevo.Host.Applications.HostDiscoveryApp;
using Fenvevo.Host.Applications.HostDiscoveryApp.Gui;
using Fenvevo.Host.Applications.HostInfo;
using Fenvevo.Host.Data.HostInfoData;
using Fenvevo.Host.HostController;
using Fenvevo.Host.Services.HostDiscovery;
using Fenvevo.Host.Services.HostPolling;
using DirectoryStandIn;
using Quartz;
using Xunit;

namespace Fenvevo.Tests
{
	/// <summary>
	/// The program started on a new workspace with the stand-in hosts of tests/data/hosts/hostviews.xml
	/// (PRINTSRV1 at 127.0.0.2, PRINTSRV2 at 127.0.0.3, both taking LAB\admin), and the directory
	/// stand-in (stubs/Directory/directory.xml) as the domain's directory: Mono's DirectoryEntry takes
	/// its server from the AppDomain settings set here.
	/// </summary>
	public class HostDiscoveryFixture : IDisposable
	{
		public readonly string Data = Path.Combine(Path.GetTempPath(), "hostdiscovery-" + Guid.NewGuid().ToString("N"));
		public readonly WorkbenchForm Workbench;
		public readonly StandInDirectory Directory = new StandInDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "directorydata", "directory.xml"), 0);

		public HostDiscoveryFixture()
		{
			AppDomain.CurrentDomain.SetData("System.DirectoryServices.DefaultLdapHost", "127.0.0.1");
			AppDomain.CurrentDomain.SetData("System.DirectoryServices.DefaultLdapPort", Directory.Port.ToString());
			Workbench = TestProgram.StartOnHosts(Data, "hostviews.xml", "127.0.0.2 PRINTSRV1", "127.0.0.3 PRINTSRV2");
		}

		public void Dispose()
		{
			foreach (DiscoveryParam param in DiscoveryController.Instance.ScheduledJobs.ScheduledDiscoveryList)
				SchedulerManagerFactory.GetSchedulerManager().DeleteJob(param.JobId);
			TestProgram.Stop();
			FbConnection.ClearAllPools();
			Directory.Dispose();
			System.IO.Directory.Delete(Data, true);
		}
	}

	public class HostDiscoveryTests : IClassFixture<HostDiscoveryFixture>, IDisposable
	{
		readonly SynchronizationContext previousContext = SynchronizationContext.Current;
		static readonly HostLoginInfo Admin = new HostLoginInfo { UserName = "admin", Password = "Secret", Domain = "LAB" };
		readonly HostDiscoveryFixture fixture;
		readonly HostInfoManager manager = HostInfoManager.Instance;

		/// <summary>Both hosts known and disconnected (discovered without a login), so a test sees its own discovery connect them.</summary>
		public HostDiscoveryTests(HostDiscoveryFixture fixture)
		{
			this.fixture = fixture;
			fixture.Workbench.SelectManagerView("HostInfo_MV_Hosts");
			manager.DomainLogin = null;
			DiscoveryParam param = new DiscoveryParam { DiscoveryMode = DiscoveryManager.DISCOVERY_MODE_IP_ADDRESS, IpAddressList = new List<string> { "127.0.0.2", "127.0.0.3" } };
			DiscoveryController.Instance.DiscoverHosts(param, true);
			WaitFor(() => Status("PRINTSRV1") == "Disconnected" && Status("PRINTSRV2") == "Disconnected");
			manager.DomainLogin = Admin;
		}

		public void Dispose()
		{
			SynchronizationContext.SetSynchronizationContext(previousContext);
		}

		/// <summary>
		/// Runs what the wizard's background workers post (progress, completion) on the test's own
		/// thread as WaitFor pumps, whichever thread earlier test classes made forms on.
		/// </summary>
		class PumpedContext : SynchronizationContext
		{
			readonly System.Collections.Concurrent.ConcurrentQueue<Tuple<SendOrPostCallback, object>> posted = new System.Collections.Concurrent.ConcurrentQueue<Tuple<SendOrPostCallback, object>>();

			public override void Post(SendOrPostCallback d, object state)
			{
				posted.Enqueue(Tuple.Create(d, state));
			}

			public void Run()
			{
				Tuple<SendOrPostCallback, object> item;
				while (posted.TryDequeue(out item))
					item.Item1(item.Item2);
			}
		}

		static readonly PumpedContext Pumped = new PumpedContext();

		static void WaitFor(Func<bool> condition)
		{
			DateTime end = DateTime.Now.AddSeconds(40);
			while (!condition()) {
				Assert.True(DateTime.Now < end, "timed out");
				Pumped.Run();
				Application.DoEvents();
				Thread.Sleep(50);
			}
		}

		/// <summary>Runs the action, answering the one message box it shows with OK; returns the box's text.</summary>
		static string MessageOf(Action action)
		{
			string message = null;
			TestProgram.WhenShown(f => f.GetType().Name == "MessageBoxForm", box => {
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
			SynchronizationContext.SetSynchronizationContext(Pumped);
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

			WaitFor(() => Status("PRINTSRV1") == "Connected" && Status("PRINTSRV2") == "Connected" && manager.GetQueueViewData().Rows.Count == 3);
			Assert.Equal("127.0.0.2", manager.GetHostViewData().Select("HOST_NAME = 'PRINTSRV1'")[0]["IP_ADDRESS"]);
			Assert.Equal(2, fixture.Workbench.ActiveManagerView.DisplayItemTotalCount);
		}

		[Fact]
		public void QueuedPollIsOngoingBeforeItRuns()
		{
			string session = PollingManager.Instance.StartPollingSession();
			PollingParam param = new PollingParam();
			param.HostNameOrIP = "127.0.0.2";
			param.UserName = Admin.UserName;
			param.Password = Admin.Password;
			param.Domain = Admin.Domain;
			param.PollingType = PollingParam.POLLING_TYPE_DISCOVERY;
			param.Session = session;
			// Holding the session table keeps the queued poll from reaching its own count first.
			System.Collections.Hashtable tasks = (System.Collections.Hashtable)typeof(PollingManager).GetField("ongoingTasks", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(PollingManager.Instance);
			bool ongoing;
			lock (tasks) {
				PollingManager.Instance.StartPolling(param);
				ongoing = PollingManager.Instance.HasOngoingPolling(session);
			}
			Assert.True(ongoing);
			WaitFor(() => !PollingManager.Instance.HasOngoingPolling(session));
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

		/// <summary>
		/// Scheduled discovery: added through the dialog's wizard (daily at 23:45), saved to
		/// host-auto-discovery.xml, scheduled again when the workspace is loaded in a fresh
		/// scheduler, and when it fires it shows its notice and adds the hosts.
		/// </summary>
		[Fact]
		public void ScheduledDiscoveryIsSavedReloadedWithTheWorkspaceAndRuns()
		{
			TestProgram.WhenShown(f => f is ScheduledDiscoveryDialog, dialog => {
				TestProgram.WhenShown(f => f is DiscoveryWizard, form => {
					DiscoveryWizard wizard = (DiscoveryWizard)form;
					Mode(wizard, "rdbIpAddr");
					Find<RadioButton>(wizard, "rdbHost").Checked = true;
					Find<TextBox>(wizard, "txbHost").Text = "PRINTSRV1";
					Click(wizard, "btnAdd");
					Click(wizard, "btnNext");
					Assert.False(Find<RadioButton>(wizard, "rdbStart").Enabled);
					Find<DateTimePicker>(wizard, "timePicker").Value = new DateTime(2020, 1, 1, 23, 45, 0);
					Click(wizard, "btnNext");
					Click(wizard, "btnFinish");
				});
				// Mono leaves the dialog disabled after the wizard it showed modally disposes itself: its Close button's own step (Dispose) is taken.
				TestProgram.WhenShown(f => f is ScheduledDiscoveryDialog && ((DataGridView)f.Controls.Find("dgvData", true)[0]).Rows.Count == 1, f => f.Dispose());
				Click(dialog, "btnAdd");
			});
			new AutomaticDiscoveryCommand().Run();

			string file = Path.Combine(Configuration.WorkspaceDirectory, "host-auto-discovery.xml");
			Assert.Contains("<string>PRINTSRV1</string>", File.ReadAllText(file));
			Assert.Contains("<Schedule>0 45 23 * * ?</Schedule>", File.ReadAllText(file));
			DiscoveryParam saved = DiscoveryController.Instance.ScheduledJobs.ScheduledDiscoveryList.Single();
			IScheduler scheduler = SchedulerManagerFactory.GetSchedulerManager().GetDefaultScheduler();
			JobKey key = new JobKey(saved.JobId, "default");

			// A restart: a scheduler without the job, then the workspace handler 016 registers told the workspace is loaded.
			SchedulerManagerFactory.GetSchedulerManager().DeleteJob(saved.JobId);
			DiscoveryController.Instance.ScheduledJobs.ScheduledDiscoveryList.Clear();
			Codon handler = AddInTree.GetTreeNode(WorkspaceManager.HANDLERS_PATH).Codons.Single(c => c["class"].EndsWith(".HostScheduledJobsLoadUnload"));
			((IWSLoadUnload)handler.BuildItem(null)).OnLoaded();

			Assert.Equal(saved.JobId, DiscoveryController.Instance.ScheduledJobs.ScheduledDiscoveryList.Single().JobId);
			ITrigger trigger = scheduler.GetTriggersOfJob(key).Result.Single();
			Assert.Equal(new TimeSpan(23, 45, 0), trigger.GetNextFireTimeUtc().Value.ToLocalTime().TimeOfDay);

			scheduler.TriggerJob(key).Wait();
			Form notice = null;
			WaitFor(() => (notice = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Controls.Cast<Control>().Any(c => c.Text == "Host discovery in progress"))) != null);
			notice.Close();
			WaitFor(() => Status("PRINTSRV1") == "Connected");
			Assert.Equal("Disconnected", Status("PRINTSRV2"));
		}

		[Fact]
		public void DomainDiscoveryFindsTheDirectorysComputers()
		{
			DiscoveryWizard wizard = OpenWizard();
			Mode(wizard, "rdbDomain");

			RunNow(wizard);

			WaitFor(() => Status("PRINTSRV1") == "Connected" && Status("PRINTSRV2") == "Connected");
		}

		/// <summary>A directory folder without computers: the run ends with the wizard's "no host" message.</summary>
		[Fact]
		public void FolderWithoutComputersEndsWithTheNoHostMessage()
		{
			DiscoveryWizard wizard = OpenWizard();
			Mode(wizard, "rdbAd");
			TreeView tree = Find<TreeView>(wizard, "tView");
			WaitFor(() => tree.Nodes.Count == 1 && tree.Nodes[0].Nodes.Cast<TreeNode>().Any(n => n.Text == "Workstations"));
			tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "Workstations");
			Click(wizard, "btnNext");
			Click(wizard, "btnNext");
			Assert.Contains("OU=Workstations,DC=lab,DC=local", Find<TextBox>(wizard, "txbConfirm").Text);

			Assert.Equal("No host is found.", MessageOf(() => RunNow(wizard)));
			Assert.Equal("Disconnected", Status("PRINTSRV1"));
		}

		/// <summary>Through the dialog: Properties changes a saved discovery to weekly (Monday 08:30) in the scheduler and the file; Delete removes it from both.</summary>
		[Fact]
		public void ScheduledDiscoveryIsEditedThenDeleted()
		{
			DiscoveryParam param = new DiscoveryParam { DiscoveryMode = DiscoveryManager.DISCOVERY_MODE_IP_RANGE, IpRangeList = new List<string> { "127.0.0.2", "127.0.0.3" }, Schedule = "0 0 2 * * ?" };
			DiscoveryController.Instance.StartDiscovery(param);
			IScheduler scheduler = SchedulerManagerFactory.GetSchedulerManager().GetDefaultScheduler();
			JobKey key = new JobKey(param.JobId, "default");
			string file = Path.Combine(Configuration.WorkspaceDirectory, "host-auto-discovery.xml");

			TestProgram.WhenShown(f => f is ScheduledDiscoveryDialog, dialog => {
				TestProgram.WhenShown(f => f is DiscoveryWizard, wizard => {
					Find<RadioButton>(wizard, "rdbWeekly").Checked = true;
					Find<ComboBox>(wizard, "cbxDay").SelectedIndex = 1;
					Find<DateTimePicker>(wizard, "timePicker").Value = new DateTime(2020, 1, 1, 8, 30, 0);
					Click(wizard, "btnApplyChanges");
				});
				TestProgram.WhenShown(f => f is ScheduledDiscoveryDialog && !Application.OpenForms.OfType<DiscoveryWizard>().Any(), f => f.Dispose());
				DataGridView grid = (DataGridView)dialog.Controls.Find("dgvData", true)[0];
				grid.Rows.Cast<DataGridViewRow>().Last().Selected = true;
				Click(dialog, "btnProperties");
			});
			new AutomaticDiscoveryCommand().Run();

			Assert.Equal("0 30 8 ? * 2", ((ICronTrigger)scheduler.GetTriggersOfJob(key).Result.Single()).CronExpressionString);
			Assert.Contains("<Schedule>0 30 8 ? * 2</Schedule>", File.ReadAllText(file));

			TestProgram.WhenShown(f => f is ScheduledDiscoveryDialog, dialog => {
				DataGridView grid = (DataGridView)dialog.Controls.Find("dgvData", true)[0];
				grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["scheduleCol"].Value.ToString().Contains("Monday")).Selected = true;
				Click(dialog, "btnDelete");
				Click(dialog, "btnClose");
			});
			new AutomaticDiscoveryCommand().Run();

			Assert.False(scheduler.CheckExists(key).Result);
			Assert.DoesNotContain(param.JobId, File.ReadAllText(file));
		}
	}
}
