using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DeviceStandIn;
using Fenvevo.Account.Applications.AccountInfo;
using Fenvevo.Account.Applications.AccountInfo.AddRemove;
using Fenvevo.Account.Applications.AccountInfoExport;
using Fenvevo.Account.Data.AccountInfoData;
using Fenvevo.Account.Services.AccountInfoPolling;
using Fenvevo.Account.Services.AccountInfoPolling.Api;
using Fenvevo.Core;
using Fenvevo.Core.Services.Configuration;
using Fenvevo.Core.Services.DbController;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.AddDeviceWizard;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;
using FirebirdSql.Data.FirebirdClient;
using Xunit;

namespace Fenvevo.Tests
{
	/// <summary>
	/// The program started on a new workspace with two stand-in devices added and managed through
	/// the accounting devices view: TestMFP-45 (SOAP) and TestLP-31 (SNMP only), each holding the
	/// accounts 1001 and 1002 of stubs/Device/devices.
	/// </summary>
	public class AccountInfoFixture : IDisposable
	{
		public readonly string Data = Path.Combine(Path.GetTempPath(), "accountinfo-" + Guid.NewGuid().ToString("N"));
		public readonly WorkbenchForm Workbench;
		public readonly StandInDevice Soap, Snmp;
		public readonly string SoapId, SnmpId;

		public AccountInfoFixture()
		{
			Directory.CreateDirectory(Data);
			Workbench = TestProgram.Start(Data);
			SoapId = Add("soap-device.xml", out Soap);
			SnmpId = Add("snmp-device.xml", out Snmp);
			Workbench.SelectManagerView(AccountInfo.MGN_VIEW_ID_ACCOUNTING_DEVICES);
			AccountInfoTests.Modal(() => AccountInfo.Instance.ManageUnmanageDevices(new List<string> { SoapId, SnmpId }, true));
		}

		/// <summary>Adds a stand-in as the add device wizard does; its serial (and so its device id) is its own, not the other tests' devices'.</summary>
		private string Add(string dataFile, out StandInDevice device)
		{
			string data = Path.Combine(Data, dataFile);
			File.WriteAllText(data, File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "devicedata", dataFile)).Replace("serial=\"STI", "serial=\"ACI"));
			return TestProgram.AddDevice(data, out device);
		}

		public void Dispose()
		{
			TestProgram.Stop();
			Soap.Stop();
			Snmp.Stop();
			FbConnection.ClearAllPools();
			Directory.Delete(Data, true);
		}
	}

	public class AccountInfoTests : IClassFixture<AccountInfoFixture>
	{
		readonly AccountInfoFixture fixture;

		public AccountInfoTests(AccountInfoFixture fixture)
		{
			this.fixture = fixture;
		}

		/// <summary>Runs an action that shows modal windows; windows still open after a minute are closed and the action fails.</summary>
		internal static void Modal(Action action)
		{
			bool timedOut = false;
			DateTime end = DateTime.Now.AddMinutes(1);
			System.Windows.Forms.Timer watchdog = new System.Windows.Forms.Timer { Interval = 500 };
			watchdog.Tick += delegate {
				if (DateTime.Now < end)
					return;
				timedOut = true;
				foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
					if (!(form is WorkbenchForm))
						form.Close();
			};
			watchdog.Start();
			try {
				action();
			} finally {
				watchdog.Dispose();
			}
			Assert.False(timedOut, "a window stayed open");
		}

		static void ClickMessageBox(string button)
		{
			TestProgram.WhenShown(f => f.GetType().Name == "MessageBoxForm", box => {
				foreach (Control c in box.Controls)
					if (c is Button && c.Text.Replace("&", "") == button)
						((Button)c).PerformClick();
			});
		}

		/// <summary>The IDs the view shows, read after selecting it (which reads the stored data again).</summary>
		List<string> ViewIds(string viewId)
		{
			fixture.Workbench.SelectManagerView(viewId);
			return AccountInfo.Instance.AllIds;
		}

		static string[] DeviceAccounts(StandInDevice device)
		{
			return device.State.AllAccounts().Select(a => a.Code).ToArray();
		}

		void Refresh(params string[] deviceIds)
		{
			foreach (string id in deviceIds)
				AccountPolling.RefreshDeviceImmediate(id, AccountPolling.AccountPollingProperties.AccountList);
		}

		[Fact]
		public void NewAccountIsCreatedOnBothDevicesAndShownInTheViews()
		{
			List<DeviceContent> devices = new List<DeviceContent> {
				new DeviceContent(true, fixture.SoapId, "TestMFP-45", null, null),
				new DeviceContent(true, fixture.SnmpId, "TestLP-31", null, null)
			};
			UIController controller = new UIController(new List<AccountContent> { new AccountContent(true, "7007", "Lab", "lab") }, devices);

			Modal(() => controller.DoOperation(UIController.AccountOperations.NewAccount));

			Assert.Contains("7007", DeviceAccounts(fixture.Soap));
			Assert.Contains("7007", DeviceAccounts(fixture.Snmp));
			Assert.Equal("Lab", fixture.Soap.State.Find("7007").Name);
			Assert.Contains("7007", ViewIds(AccountInfo.MGN_VIEW_ID_ACCOUNTS));
			Assert.Equal("Lab", AccountInfoMemoryDB.GetAccountObject(fixture.SoapId, "7007").AccountName);
			Assert.True(AccountInfoMemoryDB.IsAccountExistOnDevice(fixture.SoapId, "7007"));
			Assert.True(AccountInfoMemoryDB.IsAccountExistOnDevice(fixture.SnmpId, "7007"));
		}

		[Fact]
		public void AccountCountersAreResetOnEveryDeviceHoldingIt()
		{
			fixture.Workbench.SelectManagerView(AccountInfo.MGN_VIEW_ID_ACCOUNTS);
			ClickMessageBox("Yes");

			Modal(() => AccountInfo.Instance.ResetAccountsCounters(new List<string> { "1001" }));

			Assert.Equal(0, fixture.Soap.State.Find("1001").Counters.Values.Sum());
			Assert.Equal(0, fixture.Snmp.State.Find("1001").Counters.Values.Sum());
			Assert.Equal(80, fixture.Snmp.State.Find("1002").Counters["printer_total"]);
			Assert.Equal(0, AccountInfoMemoryDB.GetAccountObject(fixture.SnmpId, "1001").PrintTotal);
			Assert.Contains("1001", ViewIds(AccountInfo.MGN_VIEW_ID_ACCOUNTS));
			Assert.Equal("0", AccountInfo.Instance.GetPropertyById("1001", "PRINT_TOTAL"));
		}

		[Fact]
		public void RemovedAccountLeavesTheDevicesAndTheView()
		{
			fixture.Soap.State.AddAccount("8008", "Temp", "temp");
			fixture.Snmp.State.AddAccount("8008", "Temp", "temp");
			Refresh(fixture.SoapId, fixture.SnmpId);
			Assert.Contains("8008", ViewIds(AccountInfo.MGN_VIEW_ID_ACCOUNTS));
			TestProgram.WhenShown(f => f is AccountRemoveMessageBox, box => ((Button)box.AcceptButton ?? box.Controls.OfType<Button>().First(b => b.DialogResult == DialogResult.OK)).PerformClick());

			Modal(() => AccountInfo.Instance.DeleteAccount(new List<string> { "8008" }));

			Assert.DoesNotContain("8008", DeviceAccounts(fixture.Soap));
			Assert.DoesNotContain("8008", DeviceAccounts(fixture.Snmp));
			Assert.False(AccountInfoMemoryDB.IsAccountExistOnDevice(fixture.SnmpId, "8008"));
			Assert.DoesNotContain("8008", ViewIds(AccountInfo.MGN_VIEW_ID_ACCOUNTS));
		}

		[Fact]
		public void DeviceRemovedFromAnAccountWithoutRefreshLeavesTheStore()
		{
			fixture.Soap.State.AddAccount("8118", "Desk", "desk");
			Refresh(fixture.SoapId);
			Assert.True(AccountInfoMemoryDB.IsAccountExistOnDevice(fixture.SoapId, "8118"));
			UIController controller = new UIController(new List<AccountContent> { new AccountContent(true, "8118", "Desk", "desk") },
				new List<DeviceContent> { new DeviceContent(false, fixture.SoapId, "TestMFP-45", null, null) });
			AccountInfo.RefreshFromDevice = false;
			try {
				Modal(() => controller.DoOperation(UIController.AccountOperations.RemoveDevice));
			} finally {
				AccountInfo.RefreshFromDevice = true;
			}

			Assert.DoesNotContain("8118", DeviceAccounts(fixture.Soap));
			Assert.False(AccountInfoMemoryDB.IsAccountExistOnDevice(fixture.SoapId, "8118"));
		}

		[Fact]
		public void RefreshOfADeviceListReadsEachDeviceAndLeavesTheCallersList()
		{
			fixture.Soap.State.AddAccount("8228", "Hall", "hall");
			fixture.Snmp.State.AddAccount("8228", "Hall", "hall");
			List<string> ids = new List<string> { fixture.SoapId, fixture.SnmpId };

			AccountPolling.RefreshDevices(ids, AccountPolling.AccountPollingProperties.AccountList);

			Assert.Equal(new[] { fixture.SoapId, fixture.SnmpId }, ids);
			Assert.True(AccountInfoMemoryDB.IsAccountExistOnDevice(fixture.SoapId, "8228"));
			Assert.True(AccountInfoMemoryDB.IsAccountExistOnDevice(fixture.SnmpId, "8228"));
		}

		[Fact]
		public void RefreshOfADeviceListGoesOnWhenTheStopQuestionIsAnsweredNo()
		{
			fixture.Soap.State.AddAccount("8338", "Lab", "lab");
			bool asked = false, canceled = false, finished = false;
			// On the first progress the refresh window's Cancel is pressed: the cancel event, then the
			// stop question, open for two seconds and answered No.
			GlobalEventHandler onResult = delegate(object sender, GlobalEventArgs e) {
				AccountPollingResult result = (AccountPollingResult)e["ACCOUNT_POLLING_RESULT"];
				finished |= asked && result.Progress == 100;
				if (asked || result.Progress == 100)
					return;
				asked = true;
				EventManagerFactory.GetEventManager().FireEvent("ACCOUNT_POLLING_CANCLE_EVENT", this, new GlobalEventArgs("ACCOUNT_POLLING_CANCLE_EVENT"));
				AccountPolling.BStopRefresh = true;
				new Thread(() => { Thread.Sleep(2000); AccountPolling.CanceledRefresh = false; AccountPolling.BStopRefresh = false; }).Start();
			};
			GlobalEventHandler onCancel = delegate { canceled = true; };
			EventManagerFactory.GetEventManager().AddHandler("ACCOUNT_POLLING_RESULT", onResult);
			EventManagerFactory.GetEventManager().AddHandler("ACCOUNT_POLLING_DEVICE_CANCEL", onCancel);
			AccountPolling.WasNotifiedAboutStopRefresh = false;
			try {
				AccountPolling.RefreshDevices(new List<string> { fixture.SoapId }, AccountPolling.AccountPollingProperties.AccountList);
			} finally {
				EventManagerFactory.GetEventManager().RemoveHandler("ACCOUNT_POLLING_RESULT", onResult);
				EventManagerFactory.GetEventManager().RemoveHandler("ACCOUNT_POLLING_DEVICE_CANCEL", onCancel);
				AccountPolling.WasNotifiedAboutStopRefresh = false;
			}

			Assert.True(asked);
			Assert.False(canceled);
			Assert.True(finished);
			Assert.True(AccountInfoMemoryDB.IsAccountExistOnDevice(fixture.SoapId, "8338"));
		}

		[Fact]
		public void EmptyAccountIdIsRefusedByItsChecker()
		{
			fixture.Workbench.SelectManagerView(AccountInfo.MGN_VIEW_ID_ACCOUNTING_DEVICES);
			fixture.Workbench.ActiveManagerView.SelectAll();
			string warning = null;
			DialogResult result = DialogResult.None;
			TestProgram.WhenShown(f => f is NewAccount, dialog => {
				TestProgram.WhenShown(f => f.GetType().Name == "MessageBoxForm", box => {
					FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
					warning = text == null ? box.Text : (string)text.GetValue(box);
					box.Close();
				});
				dialog.Controls.Find("tbAccID", true)[0].Text = "  ";
				dialog.Controls.Find("tbAccName", true)[0].Text = "Nobody";
				((Button)dialog.Controls.Find("btOK", true)[0]).PerformClick();
				result = dialog.DialogResult;
				dialog.Close();
			});

			Modal(() => new NewAccountCommand().Run());

			Assert.Equal(LocalizeManager.GetLocalized("StringCannotBeEmpty"), warning);
			Assert.NotEqual(DialogResult.OK, result);
		}

		[Fact]
		public void AccountIdCheckerRefusesAnIdHeldByADeviceListedAfterOneWithoutModel()
		{
			Type type = typeof(AccountInfo).Assembly.GetType("Fenvevo.Account.Applications.AccountInfo.AccountIdTextBoxValueChecker");
			TextBoxValueChecker checker = (TextBoxValueChecker)System.Activator.CreateInstance(type, new List<string> { "no-such-device", fixture.SoapId });

			Assert.False(checker.CheckValue("1001"));
			Assert.Equal(LocalizeManager.GetLocalized("account_already_exists_on_selected_devices"), checker.ValueDescription);
		}

		[Fact]
		public void AccountingDevicesViewListsTheManagedDevices()
		{
			List<string> ids = ViewIds(AccountInfo.MGN_VIEW_ID_ACCOUNTING_DEVICES);

			Assert.Equal(new[] { fixture.SnmpId, fixture.SoapId }.OrderBy(i => i), ids.OrderBy(i => i));
			Assert.Equal("1", AccountInfo.Instance.GetPropertyById(fixture.SoapId, "MANAGE"));
			Assert.Equal("TestLP-31", AccountInfo.Instance.GetPropertyById(fixture.SnmpId, "MODEL_NAME"));
			Assert.True(AccountInfoMemoryDB.IsDeviceManaged(fixture.SnmpId));
		}

		[Fact]
		public void ExportWritesTheAccountOfEachDeviceAsCsvRows()
		{
			string file = Path.Combine(fixture.Data, "accounts.csv");

			Modal(() => Export.ExportAccountingInformationWithProgressBar(new List<string> { fixture.SoapId, fixture.SnmpId }, "1002", true,
				file, Export.AccountingDataExportType.Information));

			string[] lines = File.ReadAllLines(file);
			Assert.Equal(3, lines.Length);
			Assert.StartsWith("\"Account ID\",\"Account Name\",", lines[0]);
			Assert.StartsWith("\"1002\",\"Engineering\",", lines[1]);
			Assert.Contains("\"TestMFP-45\"", lines[1]);
			Assert.Contains("\"TestLP-31\"", lines[2]);
		}

		[Fact]
		public void AdvancedSearchListsItsAccountsAndItsSavedViewTheSame()
		{
			fixture.Workbench.SelectManagerView(AccountInfo.MGN_VIEW_ID_ACCOUNTS);

			TestProgram.AdvancedSearch("ACCOUNT_ID = '1001'");
			Assert.Equal(new[] { "1001" }, AccountInfo.Instance.AllIds);
			fixture.Workbench.AddQuickView(ViewType.Dynamic);
			TreeNode saved = fixture.Workbench.SelectedQVNode;
			TestProgram.AdvancedSearch("ACCOUNT_ID LIKE '1002");
			Assert.Equal(new[] { "1001" }, AccountInfo.Instance.AllIds);
			Assert.Equal("ACCOUNT_ID LIKE '1002", TestProgram.AdvancedSearch("ACCOUNT_ID = '1002'"));
			Assert.Equal(new[] { "1002" }, AccountInfo.Instance.AllIds);

			fixture.Workbench.SelectManagerView(AccountInfo.MGN_VIEW_ID_ACCOUNTS);
			saved.TreeView.SelectedNode = saved;
			Assert.Equal(new[] { "1001" }, AccountInfo.Instance.AllIds);
		}

		[Fact]
		public void RefreshLauncherRequiresTheWorkspaceParameter()
		{
			RefreshLauncher launcher = new RefreshLauncher();

			string refused = launcher.ValidateParam(new Dictionary<string, string[]> { { "a", new[] { "127.0.0.1" } } });
			Assert.Contains("\"w\"", refused);
			Assert.Null(launcher.ValidateParam(new Dictionary<string, string[]> { { "w", new[] { "Workspace" } } }));
			Assert.NotNull(launcher.ValidateParam(new Dictionary<string, string[]> { { "w", new[] { "" } } }));

			// Run as the start script runs it: the workspace "-w" names is refreshed, not FENVEVO_WORKSPACE's.
			fixture.Soap.State.AddAccount("9009", "Night", "night");
			fixture.Snmp.State.AddAccount("9009", "Night", "night");
			string other = Path.Combine(fixture.Data, "other");
			ProcessStartInfo start = new ProcessStartInfo("mono", "Fenvevo.Core.exe RefreshAccounts -w \"" + Configuration.WorkspaceDirectory + "\" -a 127.0.0.1") {
				UseShellExecute = false, WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory
			};
			start.EnvironmentVariables["FENVEVO_WORKSPACE"] = other;
			start.EnvironmentVariables["XDG_CONFIG_HOME"] = fixture.Data;
			using (Process run = Process.Start(start)) {
				if (!run.WaitForExit(120000))
					run.Kill();
				Assert.Equal(0, run.ExitCode);
			}
			Assert.False(Directory.Exists(other));
			using (DbConnection connection = DbControllerFactory.GetDbController().CreateConnection()) {
				connection.Open();
				DbCommand command = connection.CreateCommand();
				command.CommandText = "SELECT COUNT(*) FROM ACC_COUNTERS WHERE ACCOUNT_ID = '9009'";
				Assert.NotEqual(0, Convert.ToInt32(command.ExecuteScalar()));
			}
		}
	}
}
