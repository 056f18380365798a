using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DeviceStandIn;
using Fenvevo.Account.Applications.AccountInfo;
using Fenvevo.Account.Applications.CounterReport;
using Fenvevo.Account.Applications.CounterReport.Data;
using Fenvevo.Core;
using Fenvevo.Core.Services.DbController;
using Fenvevo.Core.Services.Scheduler;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.AddDeviceWizard;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;
using FirebirdSql.Data.FirebirdClient;
using ICSharpCode.Core;
using Quartz;
using Quartz.Impl.Matchers;
using SmtpStandIn;
using Xunit;

namespace Fenvevo.Tests
{
	/// <summary>
	/// The program started on a new workspace with one managed stand-in device (TestMFP-45, accounts
	/// 1001 and 1002), a dynamic quick view of the accounts view selected, and the mail settings
	/// pointing at a stand-in SMTP server on loopback.
	/// </summary>
	public class CounterReportFixture : IDisposable
	{
		public readonly string Data = Path.Combine(Path.GetTempPath(), "counterreport-" + Guid.NewGuid().ToString("N"));
		public readonly WorkbenchForm Workbench;
		public readonly StandInDevice Device;
		public readonly SmtpServer Smtp;
		public readonly QuickView View;

		public CounterReportFixture()
		{
			Directory.CreateDirectory(Data);
			Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + Path.Combine(Data, "eventlog"));
			Smtp = new SmtpServer(0, Path.Combine(Data, "mail"));
			Smtp.Start();
			Workbench = TestProgram.Start(Data);
			Properties mail = new Properties();
			mail["Server"] = "127.0.0.1";
			mail["Port"] = Smtp.Port.ToString();
			mail["SenderAddress"] = "fenvevo@localhost";
			mail["SenderName"] = "Fenvevo";
			mail["EnableSSL"] = "false";
			PropertyService.Set("MAIL_SETTINGS_PROPERTY", mail);

			string data = Path.Combine(Data, "soap-device.xml");
			File.WriteAllText(data, File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "devicedata", "soap-device.xml")).Replace("serial=\"STI", "serial=\"CRT"));
			string deviceId = TestProgram.AddDevice(data, out Device);
			Workbench.SelectManagerView(AccountInfo.MGN_VIEW_ID_ACCOUNTING_DEVICES);
			AccountInfoTests.Modal(() => AccountInfo.Instance.ManageUnmanageDevices(new List<string> { deviceId }, true));

			Workbench.SelectManagerView(AccountInfo.MGN_VIEW_ID_ACCOUNTS);
			Workbench.AddQuickView(ViewType.Dynamic);
			View = Workbench.SelectedQuickView;
		}

		public void Dispose()
		{
			ReportMemoryDB.DeleteReportSettings(View.ViewID);
			TestProgram.Stop();
			Device.Stop();
			Smtp.Stop();
			Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", null);
			FbConnection.ClearAllPools();
			Directory.Delete(Data, true);
		}
	}

	public class CounterReportTests : IClassFixture<CounterReportFixture>
	{
		readonly CounterReportFixture fixture;

		public CounterReportTests(CounterReportFixture fixture)
		{
			this.fixture = fixture;
		}

		static T Find<T>(Control parent, string name) where T : Control
		{
			return (T)parent.Controls.Find(name, true).Single();
		}

		/// <summary>Runs the settings command with the fixture's view selected; the dialog, once shown, is handed to fill.</summary>
		void RunSettingsCommand(Action<Form> fill)
		{
			bool shown = false;
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
			timer.Tick += delegate {
				Form form = Application.OpenForms.OfType<CounterReportSettings>().FirstOrDefault();
				if (form == null || !form.Visible)
					return;
				timer.Stop();
				shown = true;
				fill(form);
			};
			timer.Start();
			try {
				AccountInfoTests.Modal(() => new CounterReportSettingsMenuCommand().Run());
			} finally {
				timer.Dispose();
			}
			Assert.True(shown);
		}

		void SaveReport(string addresses, int interval, int monthDayIndex)
		{
			List<string> messages = new List<string>();
			RunSettingsCommand(form => {
				Find<TextBox>(form, "tbEmail").Text = addresses;
				Find<ComboBox>(form, "cbInterval").SelectedIndex = interval;
				Find<ComboBox>(form, "cbDate").SelectedIndex = monthDayIndex;
				Find<ComboBox>(form, "cbFormat").SelectedIndex = (int)FileFormat.CSV;
				System.Windows.Forms.Timer box = new System.Windows.Forms.Timer { Interval = 100 };
				box.Tick += delegate {
					if (!form.Visible) {
						box.Dispose();
						return;
					}
					Form message = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
					if (message != null) {
						messages.Add(string.Join("|", message.Controls.Cast<Control>().Select(c => c.Text)));
						message.Close();
						form.Close();
					}
				};
				box.Start();
				Find<Button>(form, "btOk").PerformClick();
			});
			Assert.Empty(messages);
		}

		/// <summary>Clicks the button of the next message box shown.</summary>
		static void ClickMessageBox(string button)
		{
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
			timer.Tick += delegate {
				Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
				if (box == null)
					return;
				timer.Dispose();
				box.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == button).PerformClick();
			};
			timer.Start();
		}

		static string[] ReportJobs(string reportId)
		{
			IScheduler scheduler = SchedulerManagerFactory.GetSchedulerManager().GetDefaultScheduler();
			return scheduler.GetJobKeys(GroupMatcher<JobKey>.GroupEquals("default")).GetAwaiter().GetResult()
				.Select(key => key.Name).Where(name => name.StartsWith("CounterReportSchedule") && name.Contains(reportId)).ToArray();
		}

		static string CronOf(string jobName)
		{
			IScheduler scheduler = SchedulerManagerFactory.GetSchedulerManager().GetDefaultScheduler();
			ITrigger trigger = scheduler.GetTriggersOfJob(new JobKey(jobName, "default")).GetAwaiter().GetResult().Single();
			return ((ICronTrigger)trigger).CronExpressionString;
		}

		/// <summary>Sends the report now, as the scheduled job does, and returns the mail the SMTP server received.</summary>
		MimeKit.MimeMessage SendNow()
		{
			int before = Directory.GetFiles(fixture.Smtp.Folder, "*.eml").Length;
			ExportData.SendDataByReport(fixture.View.ViewID);
			DateTime end = DateTime.Now.AddSeconds(30);
			string[] mails;
			while ((mails = Directory.GetFiles(fixture.Smtp.Folder, "*.eml")).Length == before && DateTime.Now < end)
				Thread.Sleep(100);
			Assert.True(mails.Length > before, "no mail arrived");
			string newest = mails.OrderBy(f => int.Parse(Path.GetFileNameWithoutExtension(f))).Last();
			// The job saves the next report date after sending; wait until no report job runs.
			IScheduler scheduler = SchedulerManagerFactory.GetSchedulerManager().GetDefaultScheduler();
			while (scheduler.GetCurrentlyExecutingJobs().GetAwaiter().GetResult().Any(j => j.JobDetail.Key.Name.StartsWith("CounterReportSchedule")) && DateTime.Now < end)
				Thread.Sleep(50);
			return MimeKit.MimeMessage.Load(newest);
		}

		static void ReloadReportsFromDatabase()
		{
			typeof(ReportMemoryDB).GetField("reportDataSet", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		}

		[Fact]
		public void SettingsDialogSavesTheReportAndSchedulesItAndStartReschedulesItFromTheDatabase()
		{
			SaveReport("boss@example.com, clerk@example.com", (int)CounterReportMode.Weekly, 0);

			ReloadReportsFromDatabase();
			ReportSettingsValue saved = ReportMemoryDB.GetReportSettings(fixture.View.ViewID);
			Assert.NotNull(saved);
			Assert.Equal("boss@example.com, clerk@example.com", saved.EmailAddresses);
			Assert.Equal(CounterReportMode.Weekly, saved.ReportMode);
			Assert.True(saved.LastReport > DateTime.Now);
			string job = Assert.Single(ReportJobs(fixture.View.ViewID));
			string cron = string.Format("0 {0} {1} ? * {2}", saved.Time.Minute, saved.Time.Hour, (int)saved.WeekDay + 1);
			Assert.Equal(cron, CronOf(job));

			// At the next start the saved reports are scheduled again from the database.
			ExportData.Stop();
			Assert.Empty(ReportJobs(fixture.View.ViewID));
			ReloadReportsFromDatabase();
			ExportData.Start();
			Assert.Equal(cron, CronOf(Assert.Single(ReportJobs(fixture.View.ViewID))));
		}

		[Fact]
		public void ABadAddressIsRefusedAndNothingIsSaved()
		{
			string before = ReportMemoryDB.GetReportSettings(fixture.View.ViewID) == null ? null : ReportMemoryDB.GetReportSettings(fixture.View.ViewID).EmailAddresses;
			bool stayedOpen = false;
			RunSettingsCommand(form => {
				Find<TextBox>(form, "tbEmail").Text = "not an address";
				// The refusal is a message box over the dialog: close it, see the dialog still open, cancel.
				System.Windows.Forms.Timer box = new System.Windows.Forms.Timer { Interval = 100 };
				box.Tick += delegate {
					Form message = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
					if (message == null)
						return;
					box.Dispose();
					message.Close();
					stayedOpen = form.Visible && form.DialogResult == DialogResult.None;
					Find<Button>(form, "btCancel").PerformClick();
				};
				box.Start();
				Find<Button>(form, "btOk").PerformClick();
			});

			Assert.True(stayedOpen);
			ReportSettingsValue after = ReportMemoryDB.GetReportSettings(fixture.View.ViewID);
			Assert.Equal(before, after == null ? null : after.EmailAddresses);
		}

		[Fact]
		public void TheReportMailCarriesTheAccountsCountersAndMovesTheNextDateOn()
		{
			// Tools > Mail settings opens on the stored server and port; a new sender and a login are set.
			TestProgram.WhenShown(f => f is MailSettingsDialog && f.Visible, dialog => {
				Find<TextBox>(dialog, "senderAddress").Text = "reports@localhost";
				Find<TextBox>(dialog, "senderName").Text = "Counter Reports";
				Find<TextBox>(dialog, "userId").Text = "fenvevo";
				Find<TextBox>(dialog, "password").Text = "secret";
				Find<Button>(dialog, "ok").PerformClick();
			});
			AccountInfoTests.Modal(() => new MailSettingsCommand().Run());
			SaveReport("boss@example.com, clerk@example.com", (int)CounterReportMode.Daily, 0);
			DateTime next = ReportMemoryDB.GetReportSettings(fixture.View.ViewID).LastReport;

			MimeKit.MimeMessage mail = SendNow();

			Assert.Equal(new[] { "boss@example.com", "clerk@example.com" }, mail.To.Mailboxes.Select(m => m.Address));
			Assert.Equal("\"Counter Reports\" <reports@localhost>", mail.From.Mailboxes.Single().ToString());
			MimeKit.MimePart attachment = mail.Attachments.OfType<MimeKit.MimePart>().Single();
			Assert.EndsWith(".csv", attachment.FileName);
			string csv;
			using (MemoryStream stream = new MemoryStream()) {
				attachment.Content.DecodeTo(stream);
				csv = System.Text.Encoding.UTF8.GetString(stream.ToArray()).TrimStart('\uFEFF');
			}
			string[] lines = csv.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
			// A header line of the columns' names, then one line an account of the view (all the device's accounts).
			Assert.StartsWith("\"Account ID\",", lines[0]);
			Assert.Contains("\"Print Total\"", lines[0]);
			Assert.Equal(fixture.Device.State.AllAccounts().Count() + 1, lines.Length);
			foreach (string account in new[] { "1001", "1002" }) {
				string line = Assert.Single(lines, l => l.StartsWith("\"" + account + "\""));
				Assert.Contains("\"" + fixture.Device.State.Find(account).Counters["printer_total"] + "\"", line);
			}
			Assert.Equal(next.AddDays(1), ReportMemoryDB.GetReportSettings(fixture.View.ViewID).LastReport);
			// The outcome goes to the event log: the report's name, "Success" and the view's name.
			Assert.Contains(new System.Diagnostics.EventLog("Application").Entries.Cast<System.Diagnostics.EventLogEntry>(),
				entry => entry.Source == ReportHelper.EVENT_LOG_SOURCE && entry.Message.Contains("Success") && entry.Message.Contains(fixture.View.ViewName));
		}

		[Fact]
		public void AReportOnTheLastDayOfTheMonthMovesToTheNextMonthsLastDay()
		{
			SaveReport("boss@example.com", (int)CounterReportMode.Monthly, 31);
			ReportSettingsValue report = ReportMemoryDB.GetReportSettings(fixture.View.ViewID);
			Assert.Equal(32, report.RealMonthDay);
			Assert.Equal("L", CronOf(Assert.Single(ReportJobs(fixture.View.ViewID))).Split(' ')[3]);
			report.LastReport = new DateTime(2027, 2, 28, report.Time.Hour, report.Time.Minute, 0);
			ReportMemoryDB.SaveReportSettings(report);

			SendNow();

			Assert.Equal(new DateTime(2027, 3, 31, report.Time.Hour, report.Time.Minute, 0), ReportMemoryDB.GetReportSettings(fixture.View.ViewID).LastReport);
		}

		[Fact]
		public void TheReportListResetsTheReportsCountersAndRemovesIt()
		{
			SaveReport("boss@example.com", (int)CounterReportMode.Daily, 0);
			bool shown = false;
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
			timer.Tick += delegate {
				CounterReports list = Application.OpenForms.OfType<CounterReports>().FirstOrDefault();
				if (list == null || !list.Visible)
					return;
				timer.Dispose();
				shown = true;
				DataGridView grid = Find<DataGridView>(list, "dGVCounterReports");
				foreach (DataGridViewRow row in grid.Rows)
					row.Selected = row.Tag is ReportSettingsValue && ((ReportSettingsValue)row.Tag).ReportId == fixture.View.ViewID;
				ClickMessageBox("OK");
				((ToolStripMenuItem)typeof(CounterReports).GetField("tSMIResetCounters", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(list)).PerformClick();
				ClickMessageBox("Yes");
				Find<Button>(list, "btRemove").PerformClick();
				Find<Button>(list, "btClose").PerformClick();
			};
			timer.Start();

			AccountInfoTests.Modal(() => new CounterReportsMenuCommand().Run());

			Assert.True(shown);
			DateTime end = DateTime.Now.AddSeconds(15);
			// The reset runs on a pool thread, one account after another.
			while (fixture.Device.State.Find("1001").Counters.Values.Sum() + fixture.Device.State.Find("1002").Counters.Values.Sum() != 0 && DateTime.Now < end)
				Thread.Sleep(100);
			foreach (string account in new[] { "1001", "1002" })
				Assert.Equal(0, fixture.Device.State.Find(account).Counters.Values.Sum());
			Assert.Null(ReportMemoryDB.GetReportSettings(fixture.View.ViewID));
			Assert.Empty(ReportJobs(fixture.View.ViewID));
		}

		[Fact]
		public void WorkspaceExportThenImportBringsTheReportBack()
		{
			SaveReport("boss@example.com, clerk@example.com", (int)CounterReportMode.Weekly, 0);
			string folder = Path.Combine(fixture.Data, "export-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			Codon codon = AddInTree.GetTreeNode(Fenvevo.Core.Workspace.WorkspaceManager.HANDLERS_PATH).Codons.Single(c => c.Id == "CounterReportImportExport");
			Fenvevo.Core.Workspace.IWSImportExport handler = (Fenvevo.Core.Workspace.IWSImportExport)codon.BuildItem(null);
			Properties exported = handler.GetExportData(folder);
			Assert.Contains(fixture.View.ViewID, File.ReadAllText(Path.Combine(folder, exported["AddInData"])));
			ReportMemoryDB.DeleteReportSettings(fixture.View.ViewID);

			handler.ProcessImportData(exported, folder);

			ReloadReportsFromDatabase();
			ReportSettingsValue imported = ReportMemoryDB.GetReportSettings(fixture.View.ViewID);
			Assert.NotNull(imported);
			Assert.Equal("boss@example.com, clerk@example.com", imported.EmailAddresses);
			Assert.Equal(CounterReportMode.Weekly, imported.ReportMode);
		}

		[Fact]
		public void AViewWhoseCriteriaMatchNoAccountReportsNoAccount()
		{
			TreeNode own = fixture.Workbench.SelectedQVNode;
			try {
				fixture.Workbench.SelectManagerView(AccountInfo.MGN_VIEW_ID_ACCOUNTS);
				TestProgram.AdvancedSearch("ACCOUNT_ID = '9999'");
				fixture.Workbench.AddQuickView(ViewType.Dynamic);
				QuickView view = fixture.Workbench.SelectedQuickView;
				ReportSettingsValue report = new ReportSettingsValue(view.ViewID, "None", DateTime.Now.AddDays(1), CounterReportMode.Daily, DateTime.Now, DayOfWeek.Sunday, 1, "a@example.com", FileFormat.CSV, "s", false, 1);

				System.Data.DataTable data = new ReportHelper(report).GetDataForReport();

				Assert.NotNull(data);
				Assert.Empty(data.Rows);
			} finally {
				own.TreeView.SelectedNode = own;
			}
		}

		[Fact]
		public void DeletingTheViewDropsItsReportAndSchedule()
		{
			Properties properties = new Properties();
			properties["Id"] = "counter-report-test-view";
			ReportSettingsValue report = new ReportSettingsValue("counter-report-test-view", "Gone", DateTime.Now.AddDays(1), CounterReportMode.Daily, DateTime.Now, DayOfWeek.Sunday, 1, "a@example.com", FileFormat.CSV, "s", false, 1);
			ReportMemoryDB.SaveReportSettings(report);
			ExportData.AddSchedule(report);
			Assert.Single(ReportJobs("counter-report-test-view"));

			AutoResetEvent deleted = new AutoResetEvent(false);
			Fenvevo.Core.Services.Messaging.GlobalEventHandler done = (s, e) => deleted.Set();
			Fenvevo.Core.Services.Messaging.EventManagerFactory.GetEventManager().AddHandler("EVENT_COUNTER_REPORT_DATA_DELETE_REPORT", done);
			try {
				fixture.View.ManagerView.DeleteQuickView(properties);
				Assert.True(deleted.WaitOne(10000));
			} finally {
				Fenvevo.Core.Services.Messaging.EventManagerFactory.GetEventManager().RemoveHandler("EVENT_COUNTER_REPORT_DATA_DELETE_REPORT", done);
			}

			Assert.Null(ReportMemoryDB.GetReportSettings("counter-report-test-view"));
			Assert.Empty(ReportJobs("counter-report-test-view"));
			ReloadReportsFromDatabase();
			Assert.Null(ReportMemoryDB.GetReportSettings("counter-report-test-view"));
		}
	}
}
