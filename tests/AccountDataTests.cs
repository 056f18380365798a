using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Threading;
using FirebirdSql.Data.FirebirdClient;
using Fenvevo.Account.Data.AccountInfoData;
using Fenvevo.Account.Data.WorkspaceMigration;
using Fenvevo.Core.Services.DbController;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Core.Workspace;
using Fenvevo.Device.Applications.DeviceInfo;
using Fenvevo.Device.Data.DeviceInfoData;
using ICSharpCode.Core;
using Xunit;

namespace Fenvevo.Tests
{
	/// <summary>Device records (028 DeviceInfoData), the accounting tables (021) and their migration and clear-out (012) on a real workspace database.</summary>
	public class AccountDataTests : IDisposable
	{
		const string AddInName = "AccountWorkspaceMigration";
		readonly string workspace = Path.Combine(Path.GetTempPath(), "fenvevo-acc-" + Guid.NewGuid().ToString("N"));

		public AccountDataTests()
		{
			// 012's handlers, as the program registers them from bin/ (once per process).
			if (!AddInTree.AddIns.Exists(a => a.Name == AddInName)) {
				string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Fenvevo.Account.Data.WorkspaceMigration.addin");
				AddInTree.Load(file, File.ReadAllText(file));
			}
			WorkspaceManager.Instance.Open(workspace);
		}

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

		static void Run(params string[] sql)
		{
			FbConnection.ClearAllPools();
			new Fenvevo.Core.Workspace.Migration.UpdateDatabase().RunSQL(sql);
		}

		/// <summary>"TABLE.COLUMN" of every column of the account tables and ACC_VIEW.</summary>
		static List<string> AccountColumns()
		{
			List<string> columns = new List<string>();
			foreach (DataRow row in Query("select trim(RDB$RELATION_NAME) || '.' || trim(RDB$FIELD_NAME) from RDB$RELATION_FIELDS " +
				"where RDB$RELATION_NAME starting with 'ACC_' order by 1").Rows)
				columns.Add((string)row[0]);
			return columns;
		}

		static ObjectE AccountingEntry(string deviceId, string status, int printTotal)
		{
			ObjectE device = new ObjectE(deviceId);
			device.TableName = "ACC_DEVICE";
			device.Properties.Add("MANAGE", 1);
			device.Properties.Add("NUMBER_ACCOUNTS", "1");
			ObjectE counters = new ObjectE(deviceId, "0001");
			counters.TableName = "ACC_COUNTERS";
			counters.Properties.Add("ACCOUNT_NAME", "Sales");
			counters.Properties.Add("ACCOUNT_STATUS", status);
			counters.Properties.Add("PRINT_TOTAL", printTotal);
			ObjectE restrictions = new ObjectE(deviceId, "0001");
			restrictions.TableName = "ACC_RESTRICTIONS";
			restrictions.Properties.Add("PRINT_TOTAL_R", "1(500)");
			device.InnerObjects.Add(counters);
			device.InnerObjects.Add(restrictions);
			return device;
		}

		static void AddDevice(string deviceId)
		{
			ObjectEntry device = new ObjectEntry(deviceId);
			device.Properties.Add(DeviceInfoDBConstant.GetPropertyName("IP_ADDRESS"), "10.0.0.5");
			device.Properties.Add(DeviceInfoDBConstant.GetPropertyName("MODEL_NAME"), "Model 3050ci");
			DeviceInfoMemoryDB.InsertUpdateDeviceInfoEntry(device);
		}

		/// <summary>Waits for the next firing of an event (its arguments), or null after 5 s.</summary>
		static GlobalEventArgs Catch(string eventType, Action action)
		{
			GlobalEventArgs caught = null;
			ManualResetEvent fired = new ManualResetEvent(false);
			GlobalEventHandler handler = delegate(object sender, GlobalEventArgs e) { caught = e; fired.Set(); };
			EventManagerFactory.GetEventManager().AddHandler(eventType, handler);
			try {
				action();
				fired.WaitOne(5000);
			} finally {
				EventManagerFactory.GetEventManager().RemoveHandler(eventType, handler);
			}
			return caught;
		}

		[Fact]
		public void InsertedDeviceFiresNewDeviceEventAndIsReadBack()
		{
			ObjectEntry device = new ObjectEntry("dev-1");
			device.Properties.Add("DEV_IPADDRESS", "10.0.0.5");
			device.Properties.Add("DEV_MODELNAME", "Model 3050ci");
			device.Properties.Add("DEV_BASEDMODELNAME", "Model 3050");
			device.Properties.Add(DeviceInfoDBConstant.GetPropertyName("SUPPORT_FAX"), "Yes");

			GlobalEventArgs e = Catch("EVENT_DEVICE_INFO_DATA_NEW_DEVICE", () => DeviceInfoMemoryDB.InsertUpdateDeviceInfoEntry(device));

			Assert.Same(device, e["DeviceInfoDataNewValue"]);
			DataTable stored = Query("select IP_ADDRESS, IP_ADDRESS_FOR_SORTING, SUPPORT_FAX from DEV_DEVICE_INFO where DEVICE_ID = 'dev-1'");
			Assert.Equal("010.000.000.005", stored.Rows[0]["IP_ADDRESS_FOR_SORTING"]);
			Assert.Equal("10.0.0.5", DeviceInfoMemoryDB.GetPropertyByColumnName("dev-1", "IP_ADDRESS"));
			Assert.Equal("Model 3050", DeviceInfoMemoryDB.GetCorrectModelName("dev-1"));
			Assert.Equal("Model 3050ci", DeviceInfo.Instance.GetDevicePropertyByDeviceId("dev-1", "MODEL_NAME"));
			Assert.Equal("Model 3050ci", DeviceInfoMemoryDB.GetDeviceInfoEntry("dev-1").Properties[DeviceInfoDBConstant.GetPropertyName("MODEL_NAME")]);
			Assert.Single(DeviceInfoMemoryDB.CacheDataSet.Tables["DEV_DEVICE_INFO"].Rows);

			// A known device is updated, not inserted, and keeps the values not given.
			ObjectEntry status = new ObjectEntry("dev-1");
			status.Properties.Add("DEV_STATUS", "Ready");
			e = Catch("EVENT_DEVICE_INFO_DATA_UPDATE_DEVICE", () => DeviceInfoMemoryDB.InsertUpdateDeviceInfoEntry(status));
			Assert.Same(status, e["DeviceInfoDataNewValue"]);
			Assert.Equal("Ready", DeviceInfoMemoryDB.GetPropertyByColumnName("dev-1", "DEVICE_STATUS"));
			Assert.Equal("yes", DeviceInfoMemoryDB.GetPropertyByColumnName("dev-1", "SUPPORT_FAX").ToString().ToLower());

			DeviceInfoMemoryDB.DeleteDeviceInfo("dev-1");
			Assert.Null(DeviceInfoMemoryDB.GetDeviceInfoEntry("dev-1"));
			Assert.Equal(0, Query("select * from DEV_DEVICE_INFO").Rows.Count);
		}

		[Fact]
		public void AccountingEntryIsReadBackAndFiresItsEvents()
		{
			AddDevice("dev-1");
			ObjectE entry = AccountingEntry("dev-1", "Normal", 120);

			GlobalEventArgs e = Catch("EVENT_ACCOUNTING_DATA_ALL_OPERATIONS", () => AccountInfoMemoryDB.InsertUpdateAccountingEntry("dev-1", entry, true));

			Assert.Same(entry, e["DeviceAccountingDataNewValue"]);
			Assert.Equal("Normal", AccountInfoMemoryDB.GetGroupStatusForAccount("0001"));
			DataTable counters = AccountInfoMemoryDB.GetDeviceCounters("dev-1");
			AccountInfoDataSet.ACC_COUNTERSRow row = (AccountInfoDataSet.ACC_COUNTERSRow)counters.Rows[0];
			Assert.Equal("Sales", row.ACCOUNT_NAME);
			Assert.Equal(120m, row["PRINT_TOTAL"]);
			Assert.Equal(1, AccountInfoMemoryDB.GetAccountsCount("dev-1"));
			Assert.True(AccountInfoMemoryDB.IsDeviceManaged("dev-1"));
			Assert.Equal(120m, AccountInfoMemoryDB.GetAccountingDevices().Rows[0]["PRINT_TOTAL"]);
			Assert.Equal("10.0.0.5", AccountInfoMemoryDB.GetDataByAccountID("0001").Rows[0]["IP_ADDRESS"]);
			Assert.Equal(120L, AccountInfoMemoryDB.GetDeviceAccountObject("dev-1", false, false).AccountsCounters[0].PrintTotal);

			// The account's status leaves Normal: the notification carries its old and new values.
			e = Catch("EVENT_ACCOUNTING_SETTINGS_DATA_UPDATE_ACCOUNT_NOTIFICATION",
				() => AccountInfoMemoryDB.InsertUpdateAccountingEntry("dev-1", AccountingEntry("dev-1", "Warning", 450), true));
			Assert.Equal("Normal", ((Hashtable)e["DeviceAccountingDataOldValue"])["ACCOUNT_STATUS"]);
			Assert.Equal(450, ((Hashtable)e["DeviceAccountingDataNewValue"])["PRINT_TOTAL"]);
			Assert.Equal("1(500)", ((Hashtable)e["DeviceAccountingDataNewValue"])["PRINT_TOTAL_R"]);

			// A changed device record reaches the (cached) accounting devices list.
			Assert.Equal(450m, AccountInfoMemoryDB.GetAccountingDevices().Rows[0]["PRINT_TOTAL"]);
			ObjectEntry renamed = new ObjectEntry("dev-1");
			renamed.Properties.Add(DeviceInfoDBConstant.GetPropertyName("DISPLAY_NAME"), "Floor 2");
			DeviceInfoMemoryDB.InsertUpdateDeviceInfoEntry(renamed);
			Assert.Equal("Floor 2", AccountInfoMemoryDB.GetAccountingDevices().Rows[0]["DISPLAY_NAME"]);

			e = Catch("EVENT_DEVICE_MANAGE", () => AccountInfoMemoryDB.ChangeManage("dev-1", false));
			Assert.Equal("False", e["Manage"]);
			Assert.Equal(0, AccountInfoMemoryDB.GetDeviceCounters("dev-1").Rows.Count);
		}

		[Fact]
		public void ClearOutEmptiesTheAccountTables()
		{
			AddDevice("dev-1");
			AccountInfoMemoryDB.InsertUpdateAccountingEntry("dev-1", AccountingEntry("dev-1", "Normal", 120), true);
			Assert.NotEqual(0, AccountInfoMemoryDB.GetAccounts().Rows.Count);
			Assert.NotEqual(0, AccountInfoMemoryDB.GetAccountingDevices().Rows.Count);

			WorkspaceManager.Instance.ClearOut();

			foreach (string table in new string[] { "ACC_DEVICE", "ACC_COUNTERS", "ACC_RESTRICTIONS" })
				Assert.Equal(0, Query("select * from " + table).Rows.Count);
			// The lists the account views show are read again.
			Assert.Equal(0, AccountInfoMemoryDB.GetAccounts().Rows.Count);
			Assert.Equal(0, AccountInfoMemoryDB.GetAccountingDevices().Rows.Count);
			Assert.Equal(1, Query("select * from DEV_DEVICE_INFO").Rows.Count);
		}

		[Fact]
		public void MigrationFrom15AddsTheLevelColumnsAndTheViewSelectsThem()
		{
			List<string> current = AccountColumns();
			Run("DROP VIEW ACC_VIEW", "CREATE VIEW ACC_VIEW (DEVICE_ID) AS SELECT DEVICE_ID FROM ACC_DEVICE");
			foreach (string level in new string[] { "PRINT_FULLCOLOR_LEVEL1", "PRINT_FULLCOLOR_LEVEL2", "PRINT_FULLCOLOR_LEVEL3",
				"COPY_FULLCOLOR_LEVEL1", "COPY_FULLCOLOR_LEVEL2", "COPY_FULLCOLOR_LEVEL3" })
				Run("ALTER TABLE ACC_COUNTERS DROP " + level);
			Assert.DoesNotContain("ACC_COUNTERS.PRINT_FULLCOLOR_LEVEL1", AccountColumns());

			new AccountWSMigration().MigrateWSData("1.5", new BackgroundWorker { WorkerReportsProgress = true }, 0, 100);

			Assert.Equal(current, AccountColumns());
			AddDevice("dev-1");
			AccountInfoMemoryDB.InsertUpdateAccountingEntry("dev-1", AccountingEntry("dev-1", "Normal", 120), true);
			Assert.Equal(120m, Query("select PRINT_TOTAL from ACC_VIEW where PRINT_FULLCOLOR_LEVEL1 is null").Rows[0][0]);
		}

		[Fact]
		public void MigrationFrom10BuildsTheTablesANewWorkspaceHas()
		{
			List<string> current = AccountColumns();
			Run("DROP VIEW ACC_VIEW", "DROP TABLE ACC_MEDIA_LIST", "DROP TABLE ACC_MEDIA", "DROP TABLE ACC_RESTRICTIONS", "DROP TABLE ACC_COUNTERS",
				"DROP TABLE ACC_DEVICE", "DROP TABLE ACC_POLLING_ENTRY", "DROP TABLE ACC_NOTIF_SETTINGS", "DROP TABLE ACC_REPORT_SETTINGS");
			Assert.Empty(AccountColumns());

			new AccountWSMigration().MigrateWSData("1.0", new BackgroundWorker { WorkerReportsProgress = true }, 0, 100);

			Assert.Equal(current, AccountColumns());
		}
	}
}
