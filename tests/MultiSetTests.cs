using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DeviceStandIn;
using Fenvevo.Account.Applications.AccountInfo;
using Fenvevo.Core;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.AddDeviceWizard;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonMultiSet;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;
using FirebirdSql.Data.FirebirdClient;
using Xunit;

namespace Fenvevo.Tests
{
	/// <summary>
	/// The program started on a new workspace with three managed stand-in devices: the source
	/// TestMFP-45 with the accounts 1001 and 1002, and two destinations (TestMFP-45 and the SNMP-only
	/// TestLP-31) holding 3001 and 3002 instead, and total instead of split counters.
	/// </summary>
	public class MultiSetFixture : IDisposable
	{
		public readonly string Data = Path.Combine(Path.GetTempPath(), "multiset-" + Guid.NewGuid().ToString("N"));
		public readonly WorkbenchForm Workbench;
		public readonly StandInDevice Source, Soap, Snmp;
		public readonly string SourceId, SoapId, SnmpId;

		public MultiSetFixture()
		{
			Directory.CreateDirectory(Data);
			Workbench = TestProgram.Start(Data);
			SourceId = Add("soap-device.xml", "MSA", false, out Source);
			SoapId = Add("soap-device.xml", "MSB", true, out Soap);
			SnmpId = Add("snmp-device.xml", "MSC", true, out Snmp);
			Workbench.SelectManagerView(AccountInfo.MGN_VIEW_ID_ACCOUNTING_DEVICES);
			AccountInfoTests.Modal(() => AccountInfo.Instance.ManageUnmanageDevices(new List<string> { SourceId, SoapId, SnmpId }, true));
			// The view takes the managed state in on the UI thread.
			DateTime end = DateTime.Now.AddSeconds(20);
			while (DateTime.Now < end && new[] { SourceId, SoapId, SnmpId }.Any(id => AccountInfo.Instance.GetPropertyById(id, "MANAGE") != "1")) {
				Application.DoEvents();
				System.Threading.Thread.Sleep(50);
			}
		}

		private string Add(string dataFile, string serial, bool destination, out StandInDevice device)
		{
			string text = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "devicedata", dataFile)).Replace("serial=\"STI", "serial=\"" + serial);
			if (destination)
				text = text.Replace("code=\"100", "code=\"300").Replace("print_counter_mode=\"split\"", "print_counter_mode=\"total\"");
			string data = Path.Combine(Data, serial + ".xml");
			File.WriteAllText(data, text);
			return TestProgram.AddDevice(data, out device);
		}

		public void Dispose()
		{
			TestProgram.Stop();
			Source.Stop();
			Soap.Stop();
			Snmp.Stop();
			FbConnection.ClearAllPools();
			Directory.Delete(Data, true);
		}
	}

	public class MultiSetTests : IClassFixture<MultiSetFixture>
	{
		readonly MultiSetFixture fixture;

		public MultiSetTests(MultiSetFixture fixture)
		{
			this.fixture = fixture;
		}

		/// <summary>
		/// Runs the wizard's Copy with its windows answered: a finished progress window is closed,
		/// a message box is closed and its text kept.
		/// </summary>
		static bool Copy(MultiSetWizard wizard, List<string> messages)
		{
			Timer timer = new Timer { Interval = 100 };
			timer.Tick += delegate {
				foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) {
					Button close = form.Controls.OfType<Button>().FirstOrDefault(b => b.Text == LocalizeManager.GetLocalized("Close"));
					if (form is LoadingWindow && close != null)
						close.PerformClick();
					else if (form.GetType().Name == "MessageBoxForm") {
						FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
						messages.Add(text == null ? form.Text : (string)text.GetValue(form));
						form.Close();
					}
				}
			};
			timer.Start();
			bool copied = false;
			try {
				AccountInfoTests.Modal(() => copied = wizard.Copy());
			} finally {
				timer.Dispose();
			}
			return copied;
		}

		static string[] Accounts(StandInDevice device)
		{
			return device.State.AllAccounts().Select(a => a.Code).Where(c => c != "OTHER").OrderBy(c => c).ToArray();
		}

		[Fact]
		public void AccountListIsCopiedFromOneDeviceToTwoOthers()
		{
			List<string> messages = new List<string>();
			using (MultiSetWizard wizard = new MultiSetWizard()) {
				wizard.ChooseCopier("AccountList");
				wizard.ChooseSourceDevice(fixture.SourceId);
				wizard.ChooseDestinationDevices(new[] { fixture.SoapId, fixture.SnmpId });
				wizard.ChooseOptions(true, false);

				Assert.True(Copy(wizard, messages), string.Join("; ", messages));
			}

			// "Delete previous settings": each destination holds exactly the source's accounts.
			foreach (StandInDevice device in new[] { fixture.Soap, fixture.Snmp }) {
				Assert.Equal(new[] { "1001", "1002" }, Accounts(device));
				Assert.Equal("Sales", device.State.Find("1001").Name);
			}
		}

		[Fact]
		public void AccountListTravelsThroughAnXmlTemplateAndAnEditedOneIsRefused()
		{
			string template = Path.Combine(fixture.Data, "accounts.xml");
			List<string> messages = new List<string>();
			using (MultiSetWizard wizard = new MultiSetWizard()) {
				wizard.ChooseCopier("AccountList");
				wizard.ChooseSourceDevice(fixture.SourceId);
				wizard.ChooseDestinationFile(template);
				Assert.True(Copy(wizard, messages), string.Join("; ", messages));
			}
			Assert.Contains("<AccountID value=\"1002\" />", File.ReadAllText(template));

			// Back from the template onto a device, replacing its list.
			using (MultiSetWizard wizard = new MultiSetWizard()) {
				wizard.ChooseCopier("AccountList");
				wizard.ChooseSourceFile(template);
				wizard.ChooseDestinationDevices(new[] { fixture.SnmpId });
				wizard.ChooseOptions(true, false);
				Assert.True(Copy(wizard, messages), string.Join("; ", messages));
			}
			Assert.Equal(new[] { "1001", "1002" }, Accounts(fixture.Snmp));
			Assert.Equal("Engineering", fixture.Snmp.State.Find("1002").Name);

			// The same template edited by hand: its checksum no longer matches.
			string edited = Path.Combine(fixture.Data, "edited.xml");
			File.WriteAllText(edited, File.ReadAllText(template).Replace("\"Engineering\"", "\"Marketing\""));
			using (MultiSetWizard wizard = new MultiSetWizard()) {
				wizard.ChooseCopier("AccountList");
				wizard.ChooseSourceFile(edited);
				wizard.ChooseDestinationDevices(new[] { fixture.SnmpId });
				Assert.False(Copy(wizard, messages));
			}
			Assert.Equal("Engineering", fixture.Snmp.State.Find("1002").Name);
		}

		[Fact]
		public void AccountListTravelsThroughACsvFile()
		{
			string file = Path.Combine(fixture.Data, "accounts.csv");
			List<string> messages = new List<string>();
			using (MultiSetWizard wizard = new MultiSetWizard()) {
				wizard.ChooseCopier("AccountList");
				wizard.ChooseSourceDevice(fixture.SourceId);
				wizard.ChooseDestinationFile(file);
				Assert.True(Copy(wizard, messages), string.Join("; ", messages));
				string header = File.ReadAllLines(file)[0];
				Assert.StartsWith("AccountID,AccountName,", header);
				// A row added by hand, with as many cells as the header.
				File.AppendAllText(file, "4004,Research" + new string(',', header.Count(c => c == ',') - 1) + Environment.NewLine);

				wizard.ChooseSourceFile(file);
				wizard.ChooseDestinationDevices(new[] { fixture.SoapId });
				Assert.True(Copy(wizard, messages), string.Join("; ", messages));
			}
			Assert.Contains("4004", Accounts(fixture.Soap));
			Assert.Equal("Research", fixture.Soap.State.Find("4004").Name);
		}

		[Fact]
		public void DeviceAccountingSettingsAreCopied()
		{
			Assert.Equal("total", fixture.Soap.State.Configuration["print_counter_mode"]);
			List<string> messages = new List<string>();
			using (MultiSetWizard wizard = new MultiSetWizard()) {
				wizard.ChooseCopier("DeviceAccountingSettings");
				wizard.ChooseSourceDevice(fixture.SourceId);
				wizard.ChooseDestinationDevices(new[] { fixture.SoapId });

				Assert.True(Copy(wizard, messages), string.Join("; ", messages));
			}

			Assert.Equal("split", fixture.Soap.State.Configuration["print_counter_mode"]);

			// Through a settings file, back onto the device changed again in between.
			string file = Path.Combine(fixture.Data, "settings.xml");
			using (MultiSetWizard wizard = new MultiSetWizard()) {
				wizard.ChooseCopier("DeviceAccountingSettings");
				Assert.Equal("XML files (*.xml)|*.xml", LocalizeManager.GetLocalized(wizard.Copier.DestinationFileFilter));
				wizard.ChooseSourceDevice(fixture.SoapId);
				wizard.ChooseDestinationFile(file);
				Assert.True(Copy(wizard, messages), string.Join("; ", messages));
				fixture.Soap.State.Configuration["print_counter_mode"] = "total";
				wizard.ChooseSourceFile(file);
				wizard.ChooseDestinationDevices(new[] { fixture.SoapId });
				Assert.True(Copy(wizard, messages), string.Join("; ", messages));
			}
			Assert.Contains("<BalancePattern value=\"0\" />", File.ReadAllText(file));
			Assert.Equal("split", fixture.Soap.State.Configuration["print_counter_mode"]);
		}

		[Fact]
		public void NewlyCreatedDeviceAccountingSettingsAreWrittenToAFile()
		{
			string file = Path.Combine(fixture.Data, "new-settings.xml");
			List<string> messages = new List<string>();
			using (MultiSetWizard wizard = new MultiSetWizard()) {
				wizard.ChooseCopier("DeviceAccountingSettings");
				((RadioButton)typeof(MultiSetWizard).GetField("rbSourceNone", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(wizard)).Checked = true;
				wizard.ChooseDestinationFile(file);
				Assert.True(Copy(wizard, messages), string.Join("; ", messages));
			}
			Assert.Contains("<BalancePattern ", File.ReadAllText(file));
		}
	}
}
