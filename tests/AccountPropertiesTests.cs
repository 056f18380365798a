using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DeviceStandIn;
using Fenvevo.Account.Applications.AccountInfo;
using Fenvevo.Account.Applications.AccountProperties.Gui;
using Fenvevo.Account.Data.AccountInfoData;
using Fenvevo.Core;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.AddDeviceWizard;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;
using FirebirdSql.Data.FirebirdClient;
using ICSharpCode.Core;
using Xunit;

namespace Fenvevo.Tests
{
	/// <summary>
	/// The program started on a new workspace with the stand-in TestMFP-45 (SOAP, scanner) added
	/// and managed; its accounts 1001 and 1002 come from stubs/Device/devices/soap-device.xml, whose
	/// media type names end with the eight custom types, as a device lists them.
	/// </summary>
	public class AccountPropertiesFixture : IDisposable
	{
		public readonly string Data = Path.Combine(Path.GetTempPath(), "accountprops-" + Guid.NewGuid().ToString("N"));
		public readonly WorkbenchForm Workbench;
		public readonly StandInDevice Device;
		public readonly string DeviceId;

		public AccountPropertiesFixture()
		{
			Directory.CreateDirectory(Data);
			Workbench = TestProgram.Start(Data);
			string data = Path.Combine(Data, "soap-device.xml");
			File.WriteAllText(data, File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "devicedata", "soap-device.xml")).Replace("serial=\"STI", "serial=\"APR"));
			DeviceId = TestProgram.AddDevice(data, out Device);
			Workbench.SelectManagerView(AccountInfo.MGN_VIEW_ID_ACCOUNTING_DEVICES);
			AccountInfoTests.Modal(() => AccountInfo.Instance.ManageUnmanageDevices(new List<string> { DeviceId }, true));
		}

		public void Dispose()
		{
			TestProgram.Stop();
			Device.Stop();
			FbConnection.ClearAllPools();
			Directory.Delete(Data, true);
		}
	}

	public class AccountPropertiesTests : IClassFixture<AccountPropertiesFixture>
	{
		readonly AccountPropertiesFixture fixture;

		public AccountPropertiesTests(AccountPropertiesFixture fixture)
		{
			this.fixture = fixture;
		}

		/// <summary>Runs the action on the first open properties dialog once its scan section shows the loaded values; dispose to stop waiting.</summary>
		static Timer WhenLoaded(Action<AccountProperties> action)
		{
			Timer timer = new Timer { Interval = 100 };
			timer.Tick += delegate {
				AccountProperties dialog = Application.OpenForms.OfType<AccountProperties>().FirstOrDefault();
				if (dialog == null || !dialog.Visible || !Loaded(dialog))
					return;
				timer.Dispose();
				action(dialog);
			};
			timer.Start();
			return timer;
		}

		static bool Loaded(AccountProperties dialog)
		{
			object section = dialog.getSection("ScanRestriction");
			return (bool)typeof(PropSectionControl).GetField("loaded", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(section);
		}

		static T Find<T>(Control parent, string name) where T : Control
		{
			return (T)parent.Controls.Find(name, true)[0];
		}

		/// <summary>Selects the account's row in the accounts view, as a click on it does.</summary>
		void SelectAccount(string accountId)
		{
			fixture.Workbench.SelectManagerView(AccountInfo.MGN_VIEW_ID_ACCOUNTS);
			object view = typeof(AccountInfo).GetField("frmMain", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
			view.GetType().GetMethod("SelectDetailview").Invoke(view, new object[] { new List<string> { accountId } });
			Assert.Equal(new List<string> { accountId }, AccountInfo.Instance.SelectedIds);
		}

		/// <summary>The accounts view's "Account Properties" item as the .addin registers it.</summary>
		static ICommand PropertiesCommand()
		{
			Codon codon = AddInTree.GetTreeNode("/Fenvevo/AccountsList/ContextMenu", true).Codons.Single(c => c.Id == "AccountProperties");
			return (ICommand)codon.BuildItem(null);
		}

		[Fact]
		public void ScanRestrictionSetInTheAccountsViewIsSavedToTheDevice()
		{
			SelectAccount("1001");
			using (WhenLoaded(dialog => {
				Find<RadioButton>(dialog, "rbCounterLimitSO").Checked = true;
				Find<NumericUpDown>(dialog, "numScanOtherLimit").Value = 250;
				((Button)dialog.AcceptButton).PerformClick();
			}))
				AccountInfoTests.Modal(() => PropertiesCommand().Run());

			Limit limit = fixture.Device.State.Find("1001").GetLimit("scan_other");
			Assert.Equal("counter_limit", limit.Mode);
			Assert.Equal(250, limit.Count);
			Assert.Equal(5000, fixture.Device.State.Find("1001").GetLimit("printer_total").Count);
			Assert.Equal("1(250)", AccountInfoMemoryDB.GetAccountObject(fixture.DeviceId, "1001").ScanOtherR);
		}

		[Fact]
		public void NotificationLinkOpensTheAccountOnItsDeviceOnce()
		{
			fixture.Workbench.SelectManagerView(AccountInfo.MGN_VIEW_ID_ACCOUNTS);
			GlobalEventArgs args = new GlobalEventArgs("EVENT_ACCOUNTING_NOTIF_LINK_CLICK");
			args["DEVICE_ID"] = fixture.DeviceId;
			args["ACCOUNT_ID"] = "1002";

			// As 014's popup link does: from another thread, twice.
			EventManagerFactory.GetEventManager().FireAsynchronizedEvent("EVENT_ACCOUNTING_NOTIF_LINK_CLICK", null, args);
			DateTime end = DateTime.Now.AddSeconds(10);
			while (!Application.OpenForms.OfType<AccountProperties>().Any(Loaded) && DateTime.Now < end)
				Application.DoEvents();
			EventManagerFactory.GetEventManager().FireAsynchronizedEvent("EVENT_ACCOUNTING_NOTIF_LINK_CLICK", null, args);
			end = DateTime.Now.AddSeconds(1);
			while (DateTime.Now < end)
				Application.DoEvents();

			AccountProperties dialog = Application.OpenForms.OfType<AccountProperties>().Single();
			try {
				Assert.EndsWith("TestMFP-45 (127.0.0.1)", dialog.Text);
				Assert.Equal("80", Find<TextBox>(dialog, "tbPrintTotal").Text);
			} finally {
				dialog.Close();
			}
		}

		[Fact]
		public void ASaveCancelledAfterTheUnlockLocksTheDeviceAgainAndChangesNothing()
		{
			int sessions = fixture.Device.State.Sessions.Count;
			string name = fixture.Device.State.Find("1002").Name;
			Fenvevo.Account.Controllers.AccountController.ValueObjects.AccountsValue value = new Fenvevo.Account.Controllers.AccountController.ValueObjects.AccountsValue("1002");
			value.AccountName = "Renamed";
			MethodInfo save = typeof(AccountProperties).GetMethod("SaveAccountProperties", BindingFlags.NonPublic | BindingFlags.Static);

			save.Invoke(null, new object[] { new RecordingSender { Canceled = true }, new object[] { value, null, fixture.DeviceId, false } });

			Assert.Equal(name, fixture.Device.State.Find("1002").Name);
			Assert.Equal(sessions, fixture.Device.State.Sessions.Count);
		}

		[Fact]
		public void CatchAllAccountOffersNoRestriction()
		{
			SelectAccount("Other");
			bool restrictionShown = true;
			using (WhenLoaded(dialog => {
				restrictionShown = Find<Panel>(dialog, "pnlScanOther").Visible;
				dialog.Close();
			}))
				AccountInfoTests.Modal(() => PropertiesCommand().Run());

			Assert.False(restrictionShown);
		}

		[Fact]
		public void ScanLimitOutsideTheDeviceRangeIsRefused()
		{
			SelectAccount("1002");
			decimal tooLow = -1, tooHigh = -1;
			using (WhenLoaded(dialog => {
				NumericUpDown limit = Find<NumericUpDown>(dialog, "numScanOtherLimit");
				MethodInfo validate = typeof(NumericUpDown).GetMethod("ValidateEditText", BindingFlags.NonPublic | BindingFlags.Instance);
				Find<RadioButton>(dialog, "rbCounterLimitSO").Checked = true;
				limit.Text = "0";
				validate.Invoke(limit, null);
				tooLow = limit.Value;
				limit.Text = "10000000";
				validate.Invoke(limit, null);
				tooHigh = limit.Value;
				dialog.Close();
			}))
				AccountInfoTests.Modal(() => PropertiesCommand().Run());

			Assert.Equal(1, tooLow);
			Assert.Equal(9999999, tooHigh);
			Assert.Equal("off", fixture.Device.State.Find("1002").GetLimit("scan_other").Mode);
		}
	}
}
