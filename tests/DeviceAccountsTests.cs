using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ICSharpCode.Core;
using Fenvevo.Account.Applications.AccountInfo;
using Fenvevo.Account.Applications.AccountInfo.AddRemove;
using Fenvevo.Account.Data.AccountInfoData;
using Xunit;
using DeviceAccountsForm = Fenvevo.Account.Applications.DeviceAccounts.Gui.DeviceAccounts;

namespace Fenvevo.Tests
{
	/// <summary>
	/// 008's account list of one device, opened from the accounting devices view's toolbar of the
	/// started program (two managed stand-in devices).
	/// </summary>
	public class DeviceAccountsTests : IClassFixture<AccountInfoFixture>
	{
		readonly AccountInfoFixture fixture;

		public DeviceAccountsTests(AccountInfoFixture fixture)
		{
			this.fixture = fixture;
		}

		internal static T Field<T>(object target, string name)
		{
			return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
		}

		/// <summary>Runs the action on the first open form of the type once it is shown.</summary>
		internal static void WhenShown<T>(Action<T> action) where T : Form
		{
			Timer timer = new Timer { Interval = 100 };
			timer.Tick += delegate {
				T form = Application.OpenForms.OfType<T>().FirstOrDefault();
				if (form != null && form.Visible) {
					timer.Dispose();
					action(form);
				}
			};
			timer.Start();
		}

		internal static void ClickMessageBox(string button)
		{
			Timer timer = new Timer { Interval = 100 };
			timer.Tick += delegate {
				Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
				if (box == null)
					return;
				timer.Dispose();
				foreach (Control c in box.Controls)
					if (c is Button && c.Text.Replace("&", "") == button)
						((Button)c).PerformClick();
			};
			timer.Start();
		}

		/// <summary>Selects the device in the accounting devices view and clicks the view's toolbar item of that id (as the part's .addin registers it).</summary>
		internal static void ClickViewToolbarItem(AccountInfoFixture fixture, string deviceId, string itemId)
		{
			fixture.Workbench.SelectManagerView(AccountInfo.MGN_VIEW_ID_ACCOUNTING_DEVICES);
			object mainForm = typeof(AccountInfo).GetField("frmMain", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
			mainForm.GetType().GetMethod("SelectDetailview").Invoke(mainForm, new object[] { new List<string> { deviceId } });
			Assert.Equal(new[] { deviceId }, AccountInfo.Instance.SelectedIds);
			ToolStrip toolbar = Field<ToolStrip>(mainForm, "toolbar");
			Application.DoEvents();
			ToolbarService.UpdateToolbar(toolbar);
			ToolStripItem item = toolbar.Items[itemId];
			Assert.True(item != null, string.Join(", ", toolbar.Items.Cast<ToolStripItem>().Select(i => i.Name)));
			Assert.True(item.Enabled);
			AccountInfoTests.Modal(() => item.PerformClick());
		}

		/// <summary>Opens the device's account list from the view's toolbar; the scenario runs in its window, which is closed afterwards.</summary>
		void OpenDeviceAccounts(string deviceId, Action<DeviceAccountsForm> scenario)
		{
			Exception failure = null;
			WhenShown<DeviceAccountsForm>(form => {
				try {
					scenario(form);
				} catch (Exception e) {
					failure = e;
				} finally {
					form.Close();
				}
			});
			ClickViewToolbarItem(fixture, deviceId, "DeviceAccounts");
			if (failure != null)
				throw new Exception("scenario failed", failure);
		}

		static void SelectAccounts(DeviceAccountsForm form, params string[] ids)
		{
			DataGridView grid = Field<DataGridView>(form, "dataGridViewAccounts");
			grid.ClearSelection();
			foreach (DataGridViewRow row in grid.Rows)
				row.Selected = ids.Contains(row.Cells["ACCOUNT_ID"].Value as string);
		}

		static List<string> ListedAccounts(DeviceAccountsForm form)
		{
			DataGridView grid = Field<DataGridView>(form, "dataGridViewAccounts");
			return grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["ACCOUNT_ID"].Value as string).ToList();
		}

		[Fact]
		public void NewAccountIsCreatedOnTheDeviceAndListed()
		{
			List<string> listed = null;
			OpenDeviceAccounts(fixture.SoapId, form => {
				WhenShown<NewAccount>(dialog => {
					dialog.Controls.Find("tbAccID", true)[0].Text = "4004";
					dialog.Controls.Find("tbAccName", true)[0].Text = "Design";
					((Button)dialog.Controls.Find("btOK", true)[0]).PerformClick();
				});
				Field<ToolStripButton>(form, "tSBNew").PerformClick();
				Application.DoEvents();
				listed = ListedAccounts(form);
			});

			Assert.Equal("Design", fixture.Soap.State.Find("4004").Name);
			Assert.Null(fixture.Snmp.State.Find("4004"));
			Assert.True(AccountInfoMemoryDB.IsAccountExistOnDevice(fixture.SoapId, "4004"));
			Assert.Contains("4004", listed);
		}

		[Fact]
		public void SelectedAccountIsDeletedFromTheDeviceOnly()
		{
			fixture.Snmp.State.AddAccount("5005", "Temp", "temp");
			fixture.Soap.State.AddAccount("5005", "Temp", "temp");
			Fenvevo.Account.Services.AccountInfoPolling.AccountPolling.RefreshDeviceImmediate(fixture.SnmpId, Fenvevo.Account.Services.AccountInfoPolling.AccountPolling.AccountPollingProperties.AccountList);
			List<string> listed = null;
			OpenDeviceAccounts(fixture.SnmpId, form => {
				SelectAccounts(form, "5005");
				WhenShown<AccountRemoveMessageBox>(box => box.Controls.OfType<Button>().First(b => b.DialogResult == DialogResult.OK).PerformClick());
				Field<ToolStripButton>(form, "tSBRemove").PerformClick();
				Application.DoEvents();
				listed = ListedAccounts(form);
			});

			Assert.Null(fixture.Snmp.State.Find("5005"));
			Assert.NotNull(fixture.Soap.State.Find("5005"));
			Assert.False(AccountInfoMemoryDB.IsAccountExistOnDevice(fixture.SnmpId, "5005"));
			Assert.DoesNotContain("5005", listed);
		}

		[Fact]
		public void ResetClearsTheSelectedAccountsCountersOnThatDevice()
		{
			long otherDevice = fixture.Snmp.State.Find("1002").Counters.Values.Sum();
			OpenDeviceAccounts(fixture.SoapId, form => {
				SelectAccounts(form, "1002");
				ClickMessageBox("Yes");
				Field<ToolStripMenuItem>(form, "tSMIResCoun").PerformClick();
			});

			Assert.Equal(0, fixture.Soap.State.Find("1002").Counters.Values.Sum());
			Assert.NotEqual(0, fixture.Soap.State.Find("1001").Counters.Values.Sum());
			Assert.Equal(otherDevice, fixture.Snmp.State.Find("1002").Counters.Values.Sum());
		}

		[Fact]
		public void ResetCancelledAfterTheUnlockLocksTheDeviceAgainAndResetsNothing()
		{
			int sessions = fixture.Soap.State.Sessions.Count;
			long counters = fixture.Soap.State.Find("1001").Counters.Values.Sum();
			OpenDeviceAccounts(fixture.SoapId, form => form.GetType().GetMethod("ResetCounters", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(form, new object[] { new RecordingSender { Canceled = true }, new object[] { new List<string> { "1001" } } }));

			Assert.Equal(counters, fixture.Soap.State.Find("1001").Counters.Values.Sum());
			Assert.Equal(sessions, fixture.Soap.State.Sessions.Count);
		}

		[Fact]
		public void MultiSetListIsEditedInMemoryWithoutTouchingDevices()
		{
			DataTable table = AccountInfoMemoryDB.GetDeviceCounters(fixture.SoapId);
			List<Account.Data.AccountInfoData.Account> accounts = table.Rows.Cast<DataRow>()
				.Select(r => new Account.Data.AccountInfoData.Account { AccountID = (string)r["ACCOUNT_ID"] }).ToList();
			int onDevice = fixture.Soap.State.AllAccounts().Count;
			UIController controller = new UIController((ICollection<AccountContent>)null, new List<DeviceContent>());
			using (DeviceAccountsForm form = new DeviceAccountsForm(controller, "TestMFP-45", table, "Accounts to copy", accounts)) {
				form.Show();
				SelectAccounts(form, "1001");
				Field<ToolStripButton>(form, "tSBRemove").PerformClick();

				Assert.DoesNotContain("1001", ListedAccounts(form));
				Assert.DoesNotContain(accounts, a => a.AccountID == "1001");
				Assert.Equal(0, table.Select("ACCOUNT_ID = '1001'").Length);
				form.Close();
			}
			Assert.Equal(onDevice, fixture.Soap.State.AllAccounts().Count);
		}
	}
}
