using System;
using System.Linq;
using System.Windows.Forms;
using Fenvevo.Account.Applications.DeviceAccountingSettings.Gui;
using Xunit;

namespace Fenvevo.Tests
{
	/// <summary>
	/// 002's device accounting settings dialog, opened from the accounting devices
	/// view's toolbar of the started program (two managed stand-in devices).
	/// </summary>
	public class DeviceAccountingSettingsTests : IClassFixture<AccountInfoFixture>
	{
		readonly AccountInfoFixture fixture;

		public DeviceAccountingSettingsTests(AccountInfoFixture fixture)
		{
			this.fixture = fixture;
		}

		/// <summary>Opens the device's settings from the accounting devices view's toolbar; the scenario runs in the dialog once its sections are loaded.</summary>
		void OpenSettings(string deviceId, Action<DeviceAccountingSettingsForm> scenario)
		{
			Exception failure = null;
			DeviceAccountsTests.WhenShown<DeviceAccountingSettingsForm>(form => {
				try {
					scenario(form);
				} catch (Exception e) {
					failure = e;
					form.Close();
				}
			});
			DeviceAccountsTests.ClickViewToolbarItem(fixture, deviceId, "DeviceAccountingSettings");
			if (failure != null)
				throw new Exception("scenario failed", failure);
		}

		static T Find<T>(Form form, string name) where T : Control
		{
			return (T)form.Controls.Find(name, true).Single();
		}

		[Fact]
		public void JobLimitHandlingIsWrittenToTheDeviceAndReadBack()
		{
			Assert.Equal("subsequent", fixture.Soap.State.Configuration["limit_sheet_over_cancel"]);
			OpenSettings(fixture.SoapId, form => {
				ComboBox limit = Find<ComboBox>(form, "cmbJobLim");
				Assert.Equal("Subsequently", limit.SelectedValue);
				limit.SelectedValue = "Cancel immediately";
				Find<Button>(form, "btnOK").PerformClick();
			});

			Assert.Equal("immediate", fixture.Soap.State.Configuration["limit_sheet_over_cancel"]);
			string shown = null;
			OpenSettings(fixture.SoapId, form => {
				shown = (string)Find<ComboBox>(form, "cmbJobLim").SelectedValue;
				form.Close();
			});
			Assert.Equal("Cancel immediately", shown);
		}

		[Fact]
		public void ReadOnlyCopySwitchOfAnMfpStaysDisabledWhileJobAccountingIsOn()
		{
			bool copyOffEnabled = true, jobAccountingOffEnabled = false;
			OpenSettings(fixture.SoapId, form => {
				copyOffEnabled = Find<RadioButton>(form, "rbnAccCopyingDisable").Enabled;
				jobAccountingOffEnabled = Find<RadioButton>(form, "rbnAccountDisable").Enabled;
				form.Close();
			});
			Assert.False(copyOffEnabled);
			Assert.True(jobAccountingOffEnabled);
		}

		[Fact]
		public void MediaCounterPaperSizeIsWrittenToTheDevice()
		{
			Assert.Equal("A3", fixture.Soap.State.MediaCounters[1][1]);
			OpenSettings(fixture.SoapId, form => {
				Assert.Equal(new object[] { "PLAIN", "PLAIN" }, form.getSection("MediaType").Controls.Find("cbMediaType", true).Cast<ComboBox>().Where(c => c.Visible).Select(c => c.SelectedValue));
				ComboBox size = form.getSection("MediaType").Controls.Find("cbPaperSize", true).Cast<ComboBox>().Single(c => c.Visible && (string)c.SelectedValue == "A3");
				size.SelectedValue = "A5";
				Find<Button>(form, "btnOK").PerformClick();
			});

			Assert.Equal(new[] { "A4", "A5" }, fixture.Soap.State.MediaCounters.Select(m => m[1]));
		}

		[Fact]
		public void PrinterSettingsAreWrittenOverSnmpAndTheDeviceIsLockedAgain()
		{
			string permission = null;
			OpenSettings(fixture.SnmpId, form => {
				Assert.False(fixture.Snmp.State.Unlocked);
				ComboBox print = Find<ComboBox>(form, "cmbPermProc");
				permission = (string)print.SelectedValue;
				print.SelectedValue = "Prohibit_Accounts";
				Find<RadioButton>(form, "rbnAccPrintingDisable").Checked = true;
				Find<Button>(form, "btnOK").PerformClick();
			});

			Assert.Equal("Permit_Accounts", permission);
			Assert.Equal(0L, fixture.Snmp.State.SnmpValues["kmGroupAccountPrintPermission_index"]);
			Assert.Equal(0L, fixture.Snmp.State.SnmpValues["kmGroupAccountMode_index"]);
			Assert.False(fixture.Snmp.State.Unlocked);
			bool printing = true;
			OpenSettings(fixture.SnmpId, form => {
				permission = (string)Find<ComboBox>(form, "cmbPermProc").SelectedValue;
				printing = Find<RadioButton>(form, "rbnAccPrintingEnable").Checked;
				form.Close();
			});
			Assert.Equal("Prohibit_Accounts", permission);
			Assert.False(printing);
		}
	}
}
