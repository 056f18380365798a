using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DeviceStandIn;
using Fenvevo.Account.Controllers.AccountController;
using Fenvevo.Account.Controllers.AccountController.BRAVALIA;
using Fenvevo.Account.Controllers.AccountController.Exceptions;
using Fenvevo.Account.Controllers.AccountController.SNMP;
using Fenvevo.Account.Controllers.AccountController.ValueObjects;
using Fenvevo.Core.Adaptors;
using Fenvevo.Account.Data.AccountInfoData;
using Fenvevo.Account.Services.AccountInfoPolling;
using Fenvevo.Account.Services.AccountInfoPolling.Api;
using Fenvevo.Core.Extension;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Core.Services.Scheduler;
using Fenvevo.Core.Workspace;
using Fenvevo.Device.Applications.AddDeviceWizard;
using Fenvevo.Device.Controllers.BackupRestoreController;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;
using FirebirdSql.Data.FirebirdClient;
using ICSharpCode.Core;
using Quartz;
using Quartz.Impl.Matchers;
using Xunit;

namespace Fenvevo.Tests
{
	/// <summary>
	/// The account controllers (010) and the backup/restore controller (001) against in-process
	/// stand-in devices: TestMFP-45 answers SOAP (system version 2.1), TestLP-31 only SNMP.
	/// </summary>
	public class AccountControllerTests : IDisposable
	{
		private readonly List<StandInDevice> devices = new List<StandInDevice>();

		public void Dispose()
		{
			devices.ForEach(d => d.Stop());
		}

		private StandInDevice Start(string dataFile)
		{
			StandInDevice device = new StandInDevice(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "devicedata", dataFile), 0, 0, 0, null);
			device.Start();
			devices.Add(device);
			return device;
		}

		private static AdaptorParams Params(StandInDevice device, string password)
		{
			AdaptorParams p = new AdaptorParams();
			p.AdaptorSnmpParams.Address = "127.0.0.1";
			p.AdaptorSnmpParams.Port = device.SnmpPort;
			p.AdaptorTcpParams.Port = device.TcpPort;
			p.AdaptorSoapParams.IsUseSoap = true;
			p.AdaptorSoapParams.Uri = device.SoapUri;
			p.AdaptorSoapParams.SystemVersion = device.State.SystemVersion;
			p.AdaptorLoginParams.UserAccessLoginForAccounting = "Admin";
			p.AdaptorLoginParams.UserAccessPasswordForAccounting = password;
			p.AdaptorLoginParams.AccountAdministrationCode = device.State.AdminCode;
			return p;
		}

		private static string[] Codes(IAccountController controller)
		{
			return controller.GetAccountList().Accounts.Cast<AccountsValue>().Select(a => a.AccountID).ToArray();
		}

		[Theory]
		[InlineData("soap-device.xml", typeof(BRAVALIAAccountController), "OTHER")]
		[InlineData("snmp-device.xml", typeof(SNMPAccountController), "Other")]
		public void ControllerOfTheDeviceGenerationManagesAccountsAndSettings(string dataFile, Type expected, string other)
		{
			StandInDevice device = Start(dataFile);
			IAccountController controller = AccountController.GetController(Params(device, "Admin"), device.State.Model, "dev-1");
			Assert.IsType(expected, controller);
			Assert.True(controller.UnlockSecurity());
			Assert.Equal(new[] { "1001", "1002", other }, Codes(controller));

			AccountsValue added = new AccountsValue("3003");
			added.AccountName = "QA";
			controller.AddAccount(added);
			Assert.Equal(new[] { "1001", "1002", "3003", other }, Codes(controller));
			Assert.Equal("QA", controller.GetAccount("3003").AccountName);
			controller.RemoveAccount(added);
			Assert.Equal(new[] { "1001", "1002", other }, Codes(controller));
			AccountsValue batch = new AccountsValue("3004");
			batch.AccountName = "Batch";
			controller.AddAccounts(new[] { batch });
			Assert.Equal("Batch", controller.GetAccount("3004").AccountName);
			controller.RemoveAccount(batch);

			Assert.Equal(1200, controller.GetAccount("1001").Count_PrinterTotal);
			controller.ResetAccountCounter(controller.GetAccount("1001"));
			Assert.Equal(0, controller.GetAccount("1001").Count_PrinterTotal);
			Assert.Equal(80, controller.GetAccount("1002").Count_PrinterTotal);

			AccountsDeviceValue settings = controller.GetDeviceAccountSettings();
			Assert.Equal(printPermittions.Permit, settings.PrintPermittion);
			Assert.Equal(balancePatterns.Spilit, settings.BalancePattern);
			settings.PrintPermittion = printPermittions.Prohibit;
			controller.EditDeviceAccountSettings(settings);
			Assert.Equal(printPermittions.Prohibit, controller.GetDeviceAccountSettings().PrintPermittion);
			Assert.True(controller.LockSecurity());
		}

		[Fact]
		public void MediaTypeMissingFromTheModelListDoesNotStopTheSettingsRead()
		{
			StandInDevice device = Start("snmp-device.xml");
			IAccountController controller = AccountController.GetController(Params(device, "Admin"), device.State.Model, "dev-1");
			List<string> types = controller.GetModelInfo().Media_Type;
			device.State.SnmpValues["kmGroupMediaTypeIndex.1"] = (long)types.Count;
			Assert.True(controller.UnlockSecurity());
			Assert.Equal(types[0], controller.GetDeviceAccountSettings().MediaType[0]);
		}

		[Fact]
		public void SoapAccountSentWithoutItsLimitBlockIsListedAndLookedUp()
		{
			StandInDevice device = Start("soap-device.xml");
			device.State.Find("1002").FaxPort = null;
			IAccountController controller = AccountController.GetController(Params(device, "Admin"), device.State.Model, "dev-1");
			Assert.True(controller.UnlockSecurity());
			Assert.Equal(new[] { "1001", "1002", "OTHER" }, Codes(controller));
			AccountsValue bare = controller.GetAccount("1002");
			Assert.Equal("Engineering", bare.AccountName);
			Assert.Equal(faxPortRestrictions.Unknouwn, bare.FaxPortRestriction);
		}

		[Fact]
		public void SnmpBalanceOfTheLastCounterItemIsWritten()
		{
			StandInDevice device = Start("snmp-device.xml");
			// A colour printer's counter item table: the print and printer counters, printer colour last.
			device.State.SnmpItemCount = 5;
			IAccountController controller = AccountController.GetController(Params(device, "Admin"), device.State.Model, "dev-1");
			Assert.True(controller.UnlockSecurity());
			AccountsValue account = controller.GetAccount("1001");
			account.BalItemValue.BalItem_PrinterColor = 700;
			controller.EditAccount(account);
			Assert.Equal(700, controller.GetAccount("1001").BalItemValue.BalItem_PrinterColor);
		}

		[Fact]
		public void SnmpAccountWithoutBalanceIsAddedOnAnSfPrinter()
		{
			StandInDevice device = Start("snmp-device.xml");
			// An SF printer's model entry, and the new account's printer settings ref on the device.
			Fenvevo.Account.Controllers.AccountController.ModelHandling.AccountModel sf = AccountController.GetDeviceModel("TestSF-21");
			sf.DeviceGeneration = Fenvevo.Account.Controllers.AccountController.ModelHandling.AccountModel.DeviceGenerations.SF;
			sf.MaxAccount = 100;
			sf.Caption = true;
			device.State.SnmpValues["kmGroupPrinterCSetRef.3"] = 1L;
			IAccountController controller = AccountController.GetController(Params(device, "Admin"), "TestSF-21", "dev-1");
			Assert.True(controller.UnlockSecurity());

			AccountsValue added = new AccountsValue("3003");
			added.AccountName = "QA";
			controller.AddAccount(added);

			Assert.Equal("QA", device.State.Find("3003").Name);
		}

		/// <summary>The model file's loader, reading the given model entries instead of Conf/AccountModelGroup.xml.</summary>
		private class ModelFile : Fenvevo.Account.Controllers.AccountController.ModelHandling.AccountModelGroupHandler
		{
			public ModelFile(string models)
			{
				document = new System.Xml.XmlDocument();
				document.LoadXml("<model-list>" + models + "</model-list>");
			}
		}

		[Fact]
		public void ModelEntryWithoutMfpColorAndMediaTakesNothingFromTheModelLoadedBefore()
		{
			ModelFile models = new ModelFile(
				"<model name='Full' modeltype='WC3' MFP='true' color='true' mediatype='9' mediasize='1' />" +
				"<model name='Bare' modeltype='WC3' />");
			Assert.NotEmpty(models.GetAcconutModel("Full").Media_Type);
			Fenvevo.Account.Controllers.AccountController.ModelHandling.AccountModel bare = models.GetAcconutModel("Bare");
			Assert.Equal(new[] { "PrinterTotal" }, bare.Supportlist_balance);
			Assert.Empty(bare.Media_Type);
			Assert.Empty(bare.Media_Size);
		}

		[Fact]
		public void WrongLoginIsRefused()
		{
			// SOAP: the controller logs in when it is made, and the refusal ends there.
			StandInDevice soap = Start("soap-device.xml");
			Assert.Throws<AccountAuthenticationException>(() => AccountController.GetController(Params(soap, "wrong"), soap.State.Model, "dev-1"));

			// SNMP: the device stays locked; reading works, changing is refused.
			StandInDevice snmp = Start("snmp-device.xml");
			AdaptorParams p = Params(snmp, "wrong");
			p.AdaptorLoginParams.AccountAdministrationCode = "00000000";
			IAccountController controller = AccountController.GetController(p, snmp.State.Model, "dev-2");
			Assert.False(controller.UnlockSecurity());
			AccountControllerException refused = Assert.Throws<AccountOperatorException>(() => controller.AddAccount(new AccountsValue("4004")));
			Assert.Equal("exc_add_account", refused.Message);
			Assert.Equal(new[] { "1001", "1002", "Other" }, Codes(controller));
		}

		[Fact]
		public void BackupIsStartedAndCanceledWithTheSessionClosed()
		{
			StandInDevice device = Start("soap-device.xml");
			IBackupRestoreController controller = new BackupRestoreController("TestMFP-45", Params(device, "Admin"));
			Assert.Equal(50, controller.GetBackupRestore().MaxSizeProfile);

			Assert.Equal("OK", controller.ExecuteBackupData());
			Assert.True(device.State.BackupRunning);
			Assert.Equal("OK", controller.CancelBackupData());
			Assert.False(device.State.BackupRunning);
			Assert.Empty(device.State.Sessions);
			Assert.Equal("NG", controller.CancelBackupData());

			// The constructor taking parameters and credentials starts the service as well.
			IBackupRestoreController second = new BackupRestoreController(new System.Collections.Hashtable(), "TestMFP-45", new string[0], Params(device, "Admin"));
			Assert.Equal("OK", second.ExecuteBackupData());
			Assert.Equal("EXCEPTION ERROR", new BackupRestoreController("TestMFP-45", Params(device, "wrong")).CancelBackupData());
		}

		[Fact]
		public void SizeProfilesKeepTheirOrderThroughCsv()
		{
			SizeProfileListObj list = new SizeProfileListObj();
			list.SizeProfileListValue = new List<SizeProfileObj>();
			foreach (string name in new[] { "A", "B", "C" })
			{
				SizeProfileObj profile = new SizeProfileObj();
				profile.SizeProfileAttribute = new SizeProfileAttribute();
				profile.SizeProfileAttribute.SizeProfileName = name;
				profile.SizeProfileAttribute.SizeProfileDimensionX = 210;
				list.SizeProfileListValue.Add(profile);
			}
			string file = Path.GetTempFileName();
			try
			{
				Assert.True(DocumentController.StoreToCSVFile(file, list));
				SizeProfileListObj read;
				Assert.True(DocumentController.DeserializeCSV(file, out read));
				Assert.Equal(new[] { "A", "B", "C" }, read.SizeProfileListValue.Select(p => p.SizeProfileAttribute.SizeProfileName));

				File.WriteAllText(file, File.ReadAllText(file).Replace("\"210\"", "\"wide\""));
				Assert.False(DocumentController.DeserializeCSV(file, out read));
				Assert.Null(read);
			}
			finally
			{
				File.Delete(file);
			}
		}

		[Fact]
		public void SizeProfileNameWithACommaComesBackFromCsv()
		{
			SizeProfileListObj list = new SizeProfileListObj();
			list.SizeProfileListValue = new List<SizeProfileObj>();
			SizeProfileObj profile = new SizeProfileObj();
			profile.SizeProfileAttribute = new SizeProfileAttribute();
			profile.SizeProfileAttribute.SizeProfileName = "Letter, wide";
			profile.SizeProfileAttribute.SizeProfileDimensionX = 216;
			list.SizeProfileListValue.Add(profile);
			string file = Path.GetTempFileName();
			try
			{
				Assert.True(DocumentController.StoreToCSVFile(file, list));
				SizeProfileListObj read;
				Assert.True(DocumentController.DeserializeCSV(file, out read));
				Assert.Equal("Letter, wide", read.SizeProfileListValue[0].SizeProfileAttribute.SizeProfileName);
				Assert.Equal(216, read.SizeProfileListValue[0].SizeProfileAttribute.SizeProfileDimensionX);
			}
			finally
			{
				File.Delete(file);
			}
		}

		[Fact]
		public void SizeProfileDimensionsFromXmlKeepTheirDecimalsUnderACommaCulture()
		{
			System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
			string file = Path.GetTempFileName();
			try
			{
				System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
				File.WriteAllText(file, "<size-profile><size-profile SizeProfileName=\"A\" SizeProfileDimensionX=\"210.5\" SizeProfileDimensionY=\"297.25\" SizeProfileDimensionUnit=\"MILLI\" /></size-profile>");
				SizeProfileListObj read;
				Assert.True(DocumentController.DeserializeXML(file, out read));
				Assert.Equal(210.5, read.SizeProfileListValue[0].SizeProfileAttribute.SizeProfileDimensionX);
				Assert.Equal(297.25, read.SizeProfileListValue[0].SizeProfileAttribute.SizeProfileDimensionY);

				// Written back under the same culture, the file reads the same again.
				Assert.True(DocumentController.StoreToXMLFile(file, read, "size-profile"));
				Assert.True(DocumentController.DeserializeXML(file, out read));
				Assert.Equal(210.5, read.SizeProfileListValue[0].SizeProfileAttribute.SizeProfileDimensionX);
			}
			finally
			{
				System.Threading.Thread.CurrentThread.CurrentCulture = culture;
				File.Delete(file);
			}
		}
	}

	/// <summary>
	/// Account polling (022) on a workspace database: stand-in devices added through the device
	/// layer, polled through the core scheduler into the accounting tables.
	/// </summary>
	public class AccountPollingTests : IDisposable
	{
		private readonly string workspace = Path.Combine(Path.GetTempPath(), "fenvevo-poll-" + Guid.NewGuid().ToString("N"));
		private readonly List<StandInDevice> devices = new List<StandInDevice>();

		public AccountPollingTests()
		{
			// 022's activator and workspace handlers, as the program registers them from bin/ (once per process).
			if (!AddInTree.AddIns.Exists(a => a.Name == "AccountInfoPolling"))
			{
				string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Fenvevo.Account.Services.AccountInfoPolling.addin");
				AddInTree.Load(file, File.ReadAllText(file));
				foreach (IActivator activator in AddInTree.BuildItems<IActivator>("/Fenvevo/Activators", null, false))
				{
					if (activator.GetType().Assembly == typeof(AccountPolling).Assembly)
						activator.Initialize(new Dictionary<string, string[]>());
				}
			}
			WorkspaceManager.Instance.Open(workspace);
		}

		public void Dispose()
		{
			devices.ForEach(d => d.Stop());
			WorkspaceManager.Instance.Close();
			FbConnection.ClearAllPools();
			if (Directory.Exists(workspace))
				Directory.Delete(workspace, true);
		}

		/// <summary>Starts a stand-in and adds it as the program's add device wizard does.</summary>
		private string Add(string dataFile, out StandInDevice device)
		{
			device = new StandInDevice(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "devicedata", dataFile), 0, 0, 0, null);
			device.Start();
			devices.Add(device);
			ConnectionInfo connection = new ConnectionInfo();
			connection.IpAddress = "127.0.0.1";
			connection.SnmpPort = device.SnmpPort;
			connection.IsUseSoap = true;
			connection.SoapPort = device.SoapPort;
			connection.TcpPort = device.TcpPort;
			connection.Timeout = 1000;
			connection.Login.UserAccessLogin = "Admin";
			connection.Login.UserAccessPassword = "Admin";
			connection.Login.AccountingAdministratorCode = device.State.AdminCode;
			return AddDeviceWizard.AddDevice(connection);
		}

		private static string[] StoredAccounts(string deviceId)
		{
			return AccountInfoMemoryDB.GetDeviceAccountObject(deviceId, false, false).AccountsCounters.Select(a => a.AccountID).OrderBy(a => a).ToArray();
		}

		[Fact]
		public void ScheduledPollingFillsTheAccountTablesAndRefreshShowsNewAccounts()
		{
			StandInDevice soap, snmp;
			string soapId = Add("soap-device.xml", out soap);
			string snmpId = Add("snmp-device.xml", out snmp);
			// A new device gets its default polling record; managing it schedules its cron job.
			Assert.NotNull(AccountPolling.Manager.GetAccountPollingRecord(soapId));
			AccountInfoMemoryDB.ChangeManage(soapId, true);
			AccountInfoMemoryDB.ChangeManage(snmpId, true);
			IScheduler scheduler = SchedulerManagerFactory.GetSchedulerManager().GetDefaultScheduler();
			List<JobKey> jobs = null;
			for (int i = 0; i < 50 && (jobs == null || jobs.Count < 2); i++)
			{
				System.Threading.Thread.Sleep(100);
				jobs = scheduler.GetJobKeys(GroupMatcher<JobKey>.GroupEquals("default")).GetAwaiter().GetResult()
					.Where(k => k.Name.StartsWith("AccountPollingSchedule") && (k.Name.Contains(soapId) || k.Name.Contains(snmpId))).ToList();
			}
			Assert.Equal(2, jobs.Count);

			// The scheduled jobs run (fired now rather than at their time).
			jobs.ForEach(k => scheduler.TriggerJob(k).GetAwaiter().GetResult());
			for (int i = 0; i < 600 && (StoredAccounts(soapId).Length < 3 || StoredAccounts(snmpId).Length < 3); i++)
				System.Threading.Thread.Sleep(100);
			Assert.Equal(new[] { "1001", "1002", "Other" }, StoredAccounts(soapId));
			Assert.Equal(new[] { "1001", "1002", "Other" }, StoredAccounts(snmpId));
			AccountingDevice stored = AccountInfoMemoryDB.GetDeviceAccountObject(snmpId, false, false);
			Assert.Equal(1200, (int)stored.AccountsCounters.First(a => a.AccountID == "1001").PrintTotal);

			// An account added on the device appears after a refresh.
			snmp.State.AddAccount("5005", "Support", "support");
			AccountPolling.RefreshDeviceImmediate(snmpId, AccountPolling.AccountPollingProperties.AccountList);
			Assert.Contains("5005", StoredAccounts(snmpId));
		}

		[Fact]
		public void SavingTheScheduleOfADeviceLeavesTheJobOfADeviceWhoseIdHoldsItsId()
		{
			StandInDevice device, longer;
			string deviceId = Add("snmp-device.xml", out device);
			string data = Path.Combine(workspace, "longer-serial.xml");
			File.WriteAllText(data, File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "devicedata", "snmp-device.xml")).Replace("serial=\"STI0000002\"", "serial=\"STI00000021\""));
			string longerId = Add(data, out longer);
			Assert.Contains(deviceId, longerId);
			AccountInfoMemoryDB.ChangeManage(longerId, true);
			IScheduler scheduler = SchedulerManagerFactory.GetSchedulerManager().GetDefaultScheduler();
			Func<int> longerJobs = () => scheduler.GetJobKeys(GroupMatcher<JobKey>.GroupEquals("default")).GetAwaiter().GetResult()
				.Count(k => k.Name.StartsWith("AccountPollingSchedule : DeviceID " + longerId + " : "));
			for (int i = 0; i < 50 && longerJobs() == 0; i++)
				System.Threading.Thread.Sleep(100);
			Assert.Equal(1, longerJobs());

			// The first device is not managed: saving its schedule removes its own job only, and it has none.
			AccountPolling.Manager.SetAccountPollingRecord(AccountPolling.Manager.GetAccountPollingRecord(deviceId));

			Assert.Equal(1, longerJobs());
		}

		[Fact]
		public void DeviceThatDoesNotAnswerIsMarkedNotConnected()
		{
			StandInDevice device;
			string deviceId = Add("snmp-device.xml", out device);
			device.Stop();
			devices.Remove(device);
			AccountPollingResult result = null;
			GlobalEventHandler listener = delegate(object sender, GlobalEventArgs e) { result = (AccountPollingResult)e["ACCOUNT_POLLING_RESULT"]; };
			EventManagerFactory.GetEventManager().AddHandler("ACCOUNT_POLLING_RESULT", listener);
			try
			{
				AccountPolling.RefreshDeviceImmediate(deviceId, AccountPolling.AccountPollingProperties.All);
			}
			finally
			{
				EventManagerFactory.GetEventManager().RemoveHandler("ACCOUNT_POLLING_RESULT", listener);
			}
			Assert.False(result.Result);
			Assert.True(result.IsTimeout);
			Assert.Equal("Not Connected", DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, "DEVICE_STATUS"));
			Assert.Empty(StoredAccounts(deviceId));
		}

		[Fact]
		public void RefreshCancelledWhileTheAccountsArriveClosesItsDeviceSession()
		{
			StandInDevice device;
			string deviceId = Add("soap-device.xml", out device);
			int sessions = device.State.Sessions.Count;
			// The cancel is sent when the device has listed its first account.
			bool sent = false;
			GlobalEventHandler listener = delegate(object sender, GlobalEventArgs e) {
				if (sent)
					return;
				sent = true;
				GlobalEventArgs cancel = new GlobalEventArgs("ACCOUNT_POLLING_DEVICE_CANCEL");
				cancel["ACCOUNT_POLLING_DEVICE_CANCEL"] = deviceId;
				EventManagerFactory.GetEventManager().FireEvent("ACCOUNT_POLLING_DEVICE_CANCEL", deviceId, cancel);
			};
			EventManagerFactory.GetEventManager().AddHandler("ACCOUNT_CONTROLLER_RESULT", listener);
			try
			{
				AccountPolling.RefreshDeviceImmediate(deviceId, AccountPolling.AccountPollingProperties.AccountList);
			}
			finally
			{
				EventManagerFactory.GetEventManager().RemoveHandler("ACCOUNT_CONTROLLER_RESULT", listener);
			}
			Assert.True(sent);
			Assert.Equal(sessions, device.State.Sessions.Count);
		}

		[Fact]
		public void DeviceStaysInFlightUntilItsLastFetchEnds()
		{
			// Fetches of the account list with the device (6), of the list with the settings (3),
			// then of the settings alone (1) once the second has ended.
			Type type = typeof(AccountPolling).Assembly.GetType("Fenvevo.Account.Services.AccountInfoPolling.Api.PollingExecutiveContext");
			object context = type.GetProperty("Instance").GetValue(null, null);
			Func<int, bool> isExecute = p => (bool)type.GetMethod("IsExecute").Invoke(context, new object[] { "dev-inflight", (AccountPolling.AccountPollingProperties)p });
			Action<int> finish = p => type.GetMethod("Finishid").Invoke(context, new object[] { new AccountPollingResult { DeviceID = "dev-inflight", Result = true }, (AccountPolling.AccountPollingProperties)p });
			Assert.False(isExecute(6));
			Assert.False(isExecute(3));
			finish(3);
			Assert.False(isExecute(1));
			finish(6);

			// The settings fetch still runs, so a request for the settings starts nothing new.
			Assert.True(isExecute(1));
			finish(1);
		}

		[Theory]
		[InlineData(AccountPollingRecord.WarningLevels.Warm80, 3500, AccountDBStatus.OK)]
		[InlineData(AccountPollingRecord.WarningLevels.Warm60, 3500, AccountDBStatus.Warn)]
		[InlineData(AccountPollingRecord.WarningLevels.Warm80, 5000, AccountDBStatus.Over)]
		public void AccountStatusFollowsTheDefaultWarningLevel(AccountPollingRecord.WarningLevels level, int printed, AccountDBStatus expected)
		{
			AccountPollingRecord settings = AccountPolling.Manager.GetDefaulAccountPollingRecord();
			settings.WarningLevel = level;
			AccountPolling.Manager.SetDefaulAccountPollingRecord(settings);
			AccountsValue account = new AccountsValue("1001");
			account.BalItemValue = new AccountsBalanceItemValue(0);
			account.BalLimitValue = new AccountsBalanceLimitValue(0);
			account.Count_PrinterTotal = printed;
			account.BalItemValue.BalItem_PrinterTotal = 5000;
			account.BalLimitValue.BalLim_PrinterTotal = balanceLimits.CounterLimit;
			Assert.Equal((int)expected, AccountPolling.Manager.GetAccountStatus("dev-1", account));
		}

		[Fact]
		public void PollingSchedulesTravelWithTheWorkspaceExport()
		{
			StandInDevice device;
			string deviceId = Add("snmp-device.xml", out device);
			AccountPollingRecord record = AccountPolling.Manager.GetAccountPollingRecord(deviceId);
			record.Mode = AccountPollingRecord.AccountPollingMode.Weekly;
			record.Weekday = AccountPollingRecord.Weekdays.Friday;
			AccountPolling.Manager.SetAccountPollingRecord(record);
			string export = Path.Combine(workspace, "export");
			WorkspaceManager.Instance.Export(export);
			AccountPolling.Manager.DeleteAccountPollingRecord(deviceId);
			Assert.Null(AccountPolling.Manager.GetAccountPollingRecord(deviceId));

			WorkspaceManager.Instance.Import(export);

			record = AccountPolling.Manager.GetAccountPollingRecord(deviceId);
			Assert.Equal(AccountPollingRecord.AccountPollingMode.Weekly, record.Mode);
			Assert.Equal(AccountPollingRecord.Weekdays.Friday, record.Weekday);
		}
	}
}
