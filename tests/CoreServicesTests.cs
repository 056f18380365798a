using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using FirebirdSql.Data.FirebirdClient;
using Fenvevo.Core.CoreServices;
using Fenvevo.Core.Common.Util;
using Fenvevo.Core.Security.Protection;
using Fenvevo.Core.Services.Configuration;
using Fenvevo.Core.Services.DbController;
using Fenvevo.Core.Services.Scheduler;
using Fenvevo.Core.Workspace;
using Fenvevo.Core.Workspace.ExtensionPoints;
using Fenvevo.Core.Workspace.Migration;
using ICSharpCode.Core;
using Quartz;
using Xunit;

namespace Fenvevo.Tests
{
	public class CoreServicesTests : IDisposable
	{
		/// <summary>A part's workspace handler: keeps HOST_EXCLUDED_HOST in an export file, records migrations.</summary>
		public class TestHandler : IWSLoadUnload, IWSImportExport, IWSMigration, IWSClearOut, IWSRefresh
		{
			public static string MigratedFrom, Feature;
			public static int RefreshThread;
			public static int Loaded;
			public string FeatureName { get; set; }

			public void OnLoaded() { Loaded++; }
			public void OnUnload() { Loaded--; }

			public Properties GetExportData(string exportDir)
			{
				Query("select * from HOST_EXCLUDED_HOST").WriteXml(Path.Combine(exportDir, "excluded.xml"), XmlWriteMode.WriteSchema);
				Properties p = new Properties();
				p.Set("AddInData", "excluded.xml");
				p.Set("AddInDataVersion", "1.0.0.0");
				return p;
			}

			public void ProcessImportData(Properties wsData, string importDir)
			{
				Assert.Equal("1.0.0.0", wsData["AddInDataVersion"]);
				DataTable table = new DataTable();
				table.ReadXml(Path.Combine(importDir, wsData.Get("AddInData", "")));
				// 009's own handler, loaded when another test class started the program, may bring the row back too.
				foreach (DataRow row in table.Rows)
					Execute("update or insert into HOST_EXCLUDED_HOST (HOST_NAME, OS_INFO) values (?, ?) matching (HOST_NAME)", row["HOST_NAME"], row["OS_INFO"]);
			}

			public void MigrateWSData(string oldVersion, BackgroundWorker bgw, int startProgress, int endProgress)
			{
				MigratedFrom = oldVersion;
				Feature = FeatureName;
				bgw.ReportProgress(endProgress);
			}

			public void RefreshWSData(RefreshBackgroundWorker bgw, int startProgress, int endProgress)
			{
				RefreshThread = Thread.CurrentThread.ManagedThreadId;
				((BackgroundWorker)bgw).ReportProgress(endProgress);
			}

			public void ClearOutWSData()
			{
				new UpdateDatabase().RunSQL(new string[] { "delete from HOST_EXCLUDED_HOST" });
			}
		}

		public class CountingJob : IJob
		{
			public static int Runs;
			public static object Seen;

			public Task Execute(IJobExecutionContext context)
			{
				Seen = context.MergedJobDataMap["device-id"];
				Interlocked.Increment(ref Runs);
				return Task.CompletedTask;
			}
		}

		static CoreServicesTests()
		{
			AddInTree.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CoreServicesTests.addin"),
				"<AddIn name='CoreServicesTests'><Path name='/Fenvevo/Workspace/Handlers'>" +
				"<Class id='TestHandler' feature='Test' class='Fenvevo.Tests.CoreServicesTests+TestHandler'/></Path></AddIn>");
		}

		readonly string workspace = Path.Combine(Path.GetTempPath(), "fenvevo-ws-" + Guid.NewGuid().ToString("N"));

		public void Dispose()
		{
			WorkspaceManager.Instance.Close();
			FbConnection.ClearAllPools();
			if (Directory.Exists(workspace))
				Directory.Delete(workspace, true);
		}

		static DataTable Query(string sql)
		{
			DataTable table = new DataTable("rows");
			using (DbConnection connection = DbControllerFactory.GetDbController().CreateConnection()) {
				DbDataAdapter adapter = DbControllerFactory.GetDbController().CreateDataApdaper();
				adapter.SelectCommand = connection.CreateCommand();
				adapter.SelectCommand.CommandText = sql;
				adapter.Fill(table);
			}
			return table;
		}

		static void Execute(string sql, params object[] values)
		{
			using (DbConnection connection = DbControllerFactory.GetDbController().CreateConnection()) {
				connection.Open();
				DbCommand command = connection.CreateCommand();
				command.CommandText = sql;
				foreach (object value in values) {
					DbParameter p = DbControllerFactory.GetDbController().CreateParameter();
					p.Value = value;
					command.Parameters.Add(p);
				}
				command.ExecuteNonQuery();
			}
		}

		[Fact]
		public void OpenedWorkspaceCreatesItsDatabaseWithThePartsTables()
		{
			WorkspaceManager.Instance.Open(workspace);

			Assert.True(File.Exists(Path.Combine(workspace, FbDbController.DATABASE_FILE_NAME)));
			DataTable relations = Query("select trim(RDB$RELATION_NAME) from RDB$RELATIONS where RDB$SYSTEM_FLAG = 0");
			List<string> names = new List<string>();
			foreach (DataRow row in relations.Rows)
				names.Add((string)row[0]);
			foreach (string table in new string[] { "DEV_DEVICE_INFO", "HOST_HOST_INFO", "HOST_QUEUE_INFO", "HOST_DRIVER_INFO", "HOST_EXCLUDED_HOST",
				"ACC_COUNTERS", "ACC_DEVICE", "ACC_RESTRICTIONS", "ACC_MEDIA", "ACC_MEDIA_LIST", "ACC_POLLING_ENTRY", "ACC_NOTIF_SETTINGS", "ACC_REPORT_SETTINGS", "ACC_VIEW" })
				Assert.Contains(table, names);
			// The columns the 1.4-1.7 migrations add are there, and the view selects them.
			Assert.Equal(0, Query("select PRINT_FULLCOLOR_LEVEL3, MANAGEMENT_TYPE from ACC_COUNTERS, ACC_DEVICE").Rows.Count);
			Assert.Equal(0, Query("select COPY_FULLCOLOR_LEVEL1 from ACC_VIEW").Rows.Count);
			Assert.Equal(1, TestHandler.Loaded);
			Assert.Equal(WorkspaceManager.CurrentVersion, Properties.Load(Path.Combine(workspace, WorkspaceProperty.FILE_NAME))["Version"]);
		}

		[Fact]
		public void OlderWorkspaceRunsTheMigrationHandlers()
		{
			WorkspaceManager.Instance.Open(workspace);
			WorkspaceManager.Instance.Close();
			Assert.Equal(0, TestHandler.Loaded);
			Properties saved = Properties.Load(Path.Combine(workspace, WorkspaceProperty.FILE_NAME));
			// A version the parts' own migrations (012, 009) have nothing to do for: the schema is current.
			saved.Set("Version", "3.0");
			saved.Save(Path.Combine(workspace, WorkspaceProperty.FILE_NAME));
			TestHandler.MigratedFrom = null;

			WorkspaceManager.Instance.Open(workspace);

			Assert.Equal("3.0", TestHandler.MigratedFrom);
			Assert.Equal("Test", TestHandler.Feature);
			Assert.Equal(WorkspaceManager.CurrentVersion, Configuration.WorkspaceProperty.Properties["Version"]);
		}

		[Fact]
		public void ExportThenImportRoundTripsAHandlersData()
		{
			WorkspaceManager.Instance.Open(workspace);
			Execute("insert into HOST_EXCLUDED_HOST (HOST_NAME, OS_INFO) values (?, ?)", "print-01", "Windows Server 2019");
			string export = Path.Combine(workspace, "export");

			WorkspaceManager.Instance.Export(export);
			WorkspaceManager.Instance.ClearOut();
			Assert.Equal(0, Query("select * from HOST_EXCLUDED_HOST").Rows.Count);
			WorkspaceManager.Instance.Import(export);

			DataTable rows = Query("select HOST_NAME, OS_INFO from HOST_EXCLUDED_HOST");
			Assert.Equal(1, rows.Rows.Count);
			Assert.Equal("Windows Server 2019", rows.Rows[0]["OS_INFO"]);
		}

		[Fact]
		public void FailingStatementStopsTheRun()
		{
			WorkspaceManager.Instance.Open(workspace);
			string[] sql = { "insert into HOST_EXCLUDED_HOST (HOST_NAME) values ('a')", "insert into NO_SUCH_TABLE values (1)",
				"insert into HOST_EXCLUDED_HOST (HOST_NAME) values ('b')" };

			InvalidOperationException ex = Assert.Throws<InvalidOperationException>(() => new UpdateDatabase().RunSQL(sql));

			Assert.Contains("NO_SUCH_TABLE", ex.Message);
			Assert.Equal(1, Query("select * from HOST_EXCLUDED_HOST").Rows.Count);
		}

		[Fact]
		public void RefreshRunsTheHandlersOnTheWorker()
		{
			WorkspaceManager.Instance.Open(workspace);
			Exception error = new Exception("not completed");
			ManualResetEvent done = new ManualResetEvent(false);

			RefreshBackgroundWorker worker = WorkspaceManager.Instance.CreateRefreshWorker();
			worker.RunWorkerCompleted += (s, e) => { error = e.Error; done.Set(); };
			worker.RunWorkerAsync();

			Assert.True(done.WaitOne(10000));
			Assert.Null(error);
			Assert.NotEqual(Thread.CurrentThread.ManagedThreadId, TestHandler.RefreshThread);
		}

		[Fact]
		public void EventLogNotificationWritesAnEntry()
		{
			string store = Path.Combine(Path.GetTempPath(), "fenvevo-evlog-" + Guid.NewGuid().ToString("N"));
			Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + store);
			try {
				Fenvevo.Core.Services.Messaging.NotificationDetail detail = new Fenvevo.Core.Services.Messaging.NotificationDetail(
					Fenvevo.Core.Services.Messaging.NotificationMethod.EVENT_LOG);
				detail.EmailSubject = "Counter limit reached";
				detail.EmailContent = "Account 1001";

				Fenvevo.Core.Services.Messaging.EventManagerFactory.GetEventManager().FireNotification(detail);

				List<string> messages = new List<string>();
				foreach (System.Diagnostics.EventLogEntry entry in new System.Diagnostics.EventLog("Application").Entries)
					messages.Add(entry.Source + ": " + entry.Message);
				Assert.Contains(messages, m => m.StartsWith("Fenvevo: Counter limit reached") && m.Contains("Account 1001"));
			} finally {
				Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", null);
				Directory.Delete(store, true);
			}
		}

		[Fact]
		public void CronJobRunsWithItsDataUntilDeleted()
		{
			ISchedulerManager scheduler = SchedulerManagerFactory.GetSchedulerManager();
			Hashtable data = new Hashtable();
			data.Add("device-id", "dev-7");
			CountingJob.Runs = 0;

			scheduler.ScheduleCronJob("CronTest", typeof(CountingJob), data, new CronSchedule("* * * * * ?"));
			for (int i = 0; i < 50 && CountingJob.Runs < 2; i++)
				Thread.Sleep(100);

			Assert.True(CountingJob.Runs >= 2);
			Assert.Equal("dev-7", CountingJob.Seen);
			Assert.True(scheduler.DeleteJob("CronTest"));
			Assert.False(scheduler.DeleteJob("CronTest"));
		}

		[Fact]
		public void SchedulesTheWorkbenchWritesAreValidCronExpressions()
		{
			CronSchedule weekly = new CronSchedule();
			weekly.SetSelectedHour("14");
			weekly.SetSelectedMinute("5");
			weekly.SetSelectedDayOfWeek("4");
			CronSchedule monthly = new CronSchedule();
			monthly.SetSelectedDayOfMonth("L");

			CronSchedule read = new CronSchedule(weekly.ToString());

			Assert.Equal("?", read.GetSelectedDayOfMonth());
			Assert.Equal("4", read.GetSelectedDayOfWeek());
			Assert.Equal("14", read.GetSelectedHour());
			foreach (CronSchedule schedule in new CronSchedule[] { new CronSchedule(), weekly, monthly })
				Assert.True(CronExpression.IsValidExpression(schedule.ToString()), schedule.ToString());
		}

		[Fact]
		public void LogProtectorMasksThePasswordOfAPollingMessage()
		{
			string message = "PollingManager: PollHost: param.HostNameOrIP \"srv1\", param.UserName \"admin\", param.Password \"s3cret\", param.Domain \"CORP\"";

			string logged = LogProtector.Protect(message);

			Assert.DoesNotContain("s3cret", logged);
			Assert.Contains("param.UserName \"admin\"", logged);
			Assert.Contains("param.Domain \"CORP\"", logged);
		}

		[Fact]
		public void DataProtectorUnprotectsWhatItProtected()
		{
			byte[] password = System.Text.Encoding.Unicode.GetBytes("mail-pass");

			byte[] stored = ProtectionService.Instance.DataProtector.Protect(password);

			Assert.NotEqual(password, stored);
			Assert.Equal(password, ProtectionService.Instance.DataProtector.Unprotect(stored));
		}

		[Fact]
		public void IpAddressCheckRejectsTheShortFormsIPAddressAccepts()
		{
			Assert.True(NetUtil.ValidateIpAddress("192.168.10.1"));
			Assert.True(NetUtil.ValidateIpAddress("fe80::1"));
			Assert.False(NetUtil.ValidateIpAddress("10.1"));
			Assert.False(NetUtil.ValidateIpAddress("256.1.1.1"));
			Assert.False(NetUtil.ValidateHostName("10.0.0.1"));
			Assert.True(NetUtil.ValidateHostName("print-srv.corp.example"));
		}

		[Fact]
		public void JoinTableTakesParentColumnsThroughTheRelation()
		{
			DataSet ds = new DataSet();
			DataTable hosts = ds.Tables.Add("HOST");
			hosts.Columns.Add("HOST_NAME");
			hosts.Columns.Add("OS_INFO");
			DataTable queues = ds.Tables.Add("QUEUE");
			queues.Columns.Add("QUEUE_NAME");
			queues.Columns.Add("HOST_NAME");
			hosts.Rows.Add("srv1", "Windows 10");
			queues.Rows.Add("q1", "srv1");
			queues.Rows.Add("q2", "gone");
			ds.Relations.Add("HostQueue", hosts.Columns["HOST_NAME"], queues.Columns["HOST_NAME"], false);
			DataSetHelper helper = new DataSetHelper(ref ds);

			DataTable joined = helper.CreateJoinTable("JOINED", queues, "QUEUE_NAME, HOST_NAME, HostQueue.OS_INFO");
			helper.InsertJoinInto(joined, queues, "QUEUE_NAME, HOST_NAME, HostQueue.OS_INFO", "", "QUEUE_NAME");

			Assert.Equal("Windows 10", joined.Rows[0]["OS_INFO"]);
			Assert.Equal(DBNull.Value, joined.Rows[1]["OS_INFO"]);
		}
	}
}
