using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DeviceStandIn;
using Fenvevo.Account.Applications.AccountInfo;
using Fenvevo.Account.Applications.Notification;
using Fenvevo.Account.Applications.Notification.Gui;
using Fenvevo.Account.Services.AccountInfoPolling;
using Fenvevo.Core;
using Fenvevo.Core.Services.DbController;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Core.Workbench;
using Fenvevo.Core.Workspace;
using Fenvevo.Device.Applications.AddDeviceWizard;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;
using FirebirdSql.Data.FirebirdClient;
using ICSharpCode.Core;
using SmtpStandIn;
using Xunit;

namespace Fenvevo.Tests
{
	/// <summary>
	/// The program started on a new workspace with the stand-in device TestMFP-45 managed in the
	/// accounting devices view, and the mail settings pointing at the stand-in SMTP server.
	/// </summary>
	public class NotificationFixture : IDisposable
	{
		public readonly string Data = Path.Combine(Path.GetTempPath(), "notification-" + Guid.NewGuid().ToString("N"));
		public readonly WorkbenchForm Workbench;
		public readonly StandInDevice Device;
		public readonly SmtpServer Smtp = new SmtpServer(0, null);
		public readonly string DeviceId;

		public NotificationFixture()
		{
			Directory.CreateDirectory(Data);
			Smtp.Start();
			Workbench = TestProgram.Start(Data);
			Properties mail = new Properties();
			mail.Set("Server", "127.0.0.1");
			mail.Set("Port", Smtp.Port);
			mail.Set("SenderAddress", "fenvevo@localhost");
			mail.Set("EnableSSL", "false");
			PropertyService.Set(EmailNotificationHandler.MAIL_SETTINGS_PROPERTY, mail);

			string data = Path.Combine(Data, "soap-device.xml");
			File.WriteAllText(data, File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "devicedata", "soap-device.xml")).Replace("serial=\"STI", "serial=\"NTI"));
			DeviceId = TestProgram.AddDevice(data, out Device);
			Workbench.SelectManagerView(AccountInfo.MGN_VIEW_ID_ACCOUNTING_DEVICES);
			AccountInfoTests.Modal(() => AccountInfo.Instance.ManageUnmanageDevices(new List<string> { DeviceId }, true));
		}

		public void Dispose()
		{
			TestProgram.Stop();
			Device.Stop();
			Smtp.Stop();
			FbConnection.ClearAllPools();
			Directory.Delete(Data, true);
		}
	}

	public class NotificationTests : IClassFixture<NotificationFixture>
	{
		readonly NotificationFixture fixture;

		public NotificationTests(NotificationFixture fixture)
		{
			this.fixture = fixture;
		}

		static DataTable Query(string sql, params object[] values)
		{
			DataTable table = new DataTable("rows");
			using (DbConnection connection = DbControllerFactory.GetDbController().CreateConnection()) {
				DbDataAdapter adapter = DbControllerFactory.GetDbController().CreateDataApdaper();
				adapter.SelectCommand = connection.CreateCommand();
				adapter.SelectCommand.CommandText = sql;
				foreach (object value in values)
					adapter.SelectCommand.Parameters.Add(new FbParameter { Value = value });
				adapter.Fill(table);
			}
			return table;
		}

		static DataTable StoredSettings(string deviceId)
		{
			return Query("select TYPE, EMAIL_1, EMAIL_2, EMAIL_3, MONITORED_STATUS from ACC_NOTIF_SETTINGS where DEVICE_ID = ?", deviceId);
		}

		/// <summary>Runs the action on the first open form that matches, once it is shown.</summary>
		static void WhenShown(Func<Form, bool> match, Action<Form> action)
		{
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
			timer.Tick += delegate {
				foreach (Form form in Application.OpenForms) {
					if (match(form) && form.Visible) {
						timer.Dispose();
						action(form);
						return;
					}
				}
			};
			timer.Start();
		}

		static T Find<T>(Form form, string name) where T : Control
		{
			return (T)form.Controls.Find(name, true)[0];
		}

		/// <summary>Opens the dialog from the accounting devices view's context menu with the device selected, and lets the action drive it.</summary>
		void RunFromContextMenu(Action<NotifSettingsDialog> drive)
		{
			fixture.Workbench.SelectManagerView(AccountInfo.MGN_VIEW_ID_ACCOUNTING_DEVICES);
			fixture.Workbench.ActiveManagerView.SelectAll();
			ToolStripItem item = MenuService.CreateMenuItems(fixture.Workbench, "/Fenvevo/AccountingDevicesList/ContextMenu").First(i => i.Name == "NotifSettings");
			Assert.True(item.Enabled);
			WhenShown(f => f is NotifSettingsDialog, f => drive((NotifSettingsDialog)f));
			AccountInfoTests.Modal(() => item.PerformClick());
		}

		void Save(int type, int monitored, params string[] addresses)
		{
			NotifController.Instance().SetNotifSettings(new[] { new NotifSettingsDetail {
				DeviceId = fixture.DeviceId, NotificationType = type, MonitoredErrors = monitored,
				Email1 = addresses.ElementAtOrDefault(0), Email2 = addresses.ElementAtOrDefault(1), Email3 = addresses.ElementAtOrDefault(2) } });
		}

		[Fact]
		public void DialogSavesChannelsAddressesAndConditionsOfTheSelectedDevice()
		{
			Save(NotificationMethod.EVENT_LOG, NotifConst.STATUS_ALL);

			RunFromContextMenu(dialog => {
				Find<CheckBox>(dialog, "ckxEventLog").Checked = false;
				Find<CheckBox>(dialog, "ckxPopup").Checked = true;
				Find<CheckBox>(dialog, "ckxEmail").Checked = true;
				Find<TextBox>(dialog, "tbxAddress").Text = "admin@example.com, desk@example.com";
				Find<CheckBox>(dialog, "ckxWarningLevel").Checked = false;
				Find<Button>(dialog, "btnOK").PerformClick();
			});

			DataTable rows = StoredSettings(fixture.DeviceId);
			Assert.Single(rows.Rows);
			Assert.Equal(NotificationMethod.POPUP | NotificationMethod.EMAIL, rows.Rows[0]["TYPE"]);
			Assert.Equal("admin@example.com", rows.Rows[0]["EMAIL_1"]);
			Assert.Equal("desk@example.com", rows.Rows[0]["EMAIL_2"]);
			Assert.Equal(NotifConst.STATUS_EXCEEDS_COUNTER_LIMIT, rows.Rows[0]["MONITORED_STATUS"]);
		}

		[Theory]
		[InlineData("admin@example.com, not-an-address", "invalid_email_address")]
		[InlineData("a@example.com,b@example.com,c@example.com,d@example.com", "max_3_addresses_msg")]
		public void DialogRefusesBadAddressesAndKeepsTheStoredSettings(string addresses, string messageKey)
		{
			Save(NotificationMethod.POPUP, NotifConst.STATUS_ALL);
			string shown = null;
			bool stillOpen = false;

			RunFromContextMenu(dialog => {
				WhenShown(f => f.GetType().Name == "MessageBoxForm", box => {
					FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
					shown = text == null ? box.Text : (string)text.GetValue(box);
					box.Close();
				});
				Find<CheckBox>(dialog, "ckxEmail").Checked = true;
				Find<TextBox>(dialog, "tbxAddress").Text = addresses;
				Find<Button>(dialog, "btnOK").PerformClick();
				stillOpen = !dialog.IsDisposed && dialog.Visible;
				Find<Button>(dialog, "btnCancel").PerformClick();
			});

			Assert.True(stillOpen);
			Assert.Equal(string.Format(ResourceService.GetString(messageKey), "not-an-address"), shown);
			Assert.Equal(NotificationMethod.POPUP, StoredSettings(fixture.DeviceId).Rows[0]["TYPE"]);
		}

		[Fact]
		public void CounterOverItsLimitSendsAPopupAndAnEmail()
		{
			Save(NotificationMethod.POPUP | NotificationMethod.EMAIL, NotifConst.STATUS_ALL, "admin@example.com");
			int mails = fixture.Smtp.Messages.Count;
			DeviceStandIn.Account sales = fixture.Device.State.Find("1001");
			// Printed pages (the stand-in's printer counters) go over the account's print limit of 5000.
			lock (fixture.Device.State.Sync)
				foreach (string kind in sales.Counters.Keys.ToList())
					sales.Counters[kind] += 4000;

			AccountPolling.RefreshDeviceImmediate(fixture.DeviceId, AccountPolling.AccountPollingProperties.AccountList);

			foreach (DataRow r in Query("select c.ACCOUNT_ID, c.PRINT_TOTAL, c.COPY_TOTAL, c.ACCOUNT_STATUS, r.PRINT_TOTAL_R, r.COPY_TOTAL_R from ACC_COUNTERS c join ACC_RESTRICTIONS r on r.DEVICE_ID = c.DEVICE_ID and r.ACCOUNT_ID = c.ACCOUNT_ID").Rows)
				Assert.True(fixture.Smtp.WaitFor(mails + 1, 10000), "no mail arrived");
			SmtpMessage mail = fixture.Smtp.Messages[mails];
			Assert.Equal(new[] { "admin@example.com" }, mail.To);
			Assert.Contains(ResourceService.GetString("exceeds_limit_msg"), mail.Data);

			// The popup's link asks for the account's properties (026 opens them).
			Form popup = null;
			for (DateTime end = DateTime.Now.AddSeconds(5); popup == null && DateTime.Now < end; Thread.Sleep(50)) {
				Application.DoEvents();
				popup = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Controls.ContainsKey("link"));
			}
			Assert.NotNull(popup);
			LinkLabel link = (LinkLabel)popup.Controls["link"];
			Assert.Equal(ResourceService.GetString("exceeds_limit_msg"), link.Text);
			GlobalEventArgs clicked = null;
			GlobalEventHandler handler = delegate(object sender, GlobalEventArgs e) { clicked = e; };
			EventManagerFactory.GetEventManager().AddHandler(NotifConst.EVENT_TYPE_NOTIF_LINK_CLICK, handler);
			try {
				typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance)
					.Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
				for (DateTime end = DateTime.Now.AddSeconds(5); clicked == null && DateTime.Now < end; Thread.Sleep(50))
					Application.DoEvents();
			} finally {
				EventManagerFactory.GetEventManager().RemoveHandler(NotifConst.EVENT_TYPE_NOTIF_LINK_CLICK, handler);
				foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
					if (!(form is WorkbenchForm))
						form.Close();
			}
			Assert.Equal(fixture.DeviceId, clicked["DEVICE_ID"]);
			Assert.Equal("1001", clicked["ACCOUNT_ID"]);
		}

		/// <summary>With a limit of 1000 and the default warning level (80%), only the poll that crosses a level sends its notice.</summary>
		[Theory]
		[InlineData(700, 850, "exceeds_warning_msg")]
		[InlineData(900, 1000, "exceeds_limit_msg")]
		[InlineData(1000, 1200, null)]
		public void OnlyTheCrossingOfALevelSendsItsNotice(int before, int after, string statusKey)
		{
			Save(NotificationMethod.EMAIL, NotifConst.STATUS_ALL, "admin@example.com");
			int mails = fixture.Smtp.Messages.Count;
			Hashtable oldValue = new Hashtable { { "DEVICE_ID", fixture.DeviceId }, { "ACCOUNT_ID", "1002" }, { "PRINT_TOTAL", before }, { "PRINT_TOTAL_R", "1(1000)" } };
			Hashtable newValue = new Hashtable { { "DEVICE_ID", fixture.DeviceId }, { "ACCOUNT_ID", "1002" }, { "ACCOUNT_NAME", "Engineering" }, { "PRINT_TOTAL", after }, { "PRINT_TOTAL_R", "1(1000)" } };
			GlobalEventArgs args = new GlobalEventArgs("EVENT_ACCOUNTING_SETTINGS_DATA_UPDATE_ACCOUNT_NOTIFICATION");
			args["DeviceAccountingDataOldValue"] = oldValue;
			args["DeviceAccountingDataNewValue"] = newValue;

			EventManagerFactory.GetEventManager().FireEvent(args.EventType, null, args);

			Assert.Equal(statusKey != null, fixture.Smtp.WaitFor(mails + 1, statusKey != null ? 10000 : 1000));
			if (statusKey != null)
				Assert.StartsWith("Subject: " + ResourceService.GetString(statusKey) + ": account Engineering (1002)",
					fixture.Smtp.Messages[mails].Data.Split('\n').First(l => l.StartsWith("Subject:")));
		}

		[Fact]
		public void DeletedDeviceDropsItsSettings()
		{
			NotifController.Instance().SetNotifSettings(new[] { new NotifSettingsDetail { DeviceId = "gone-1", NotificationType = 1, MonitoredErrors = 3 } });
			Assert.Single(StoredSettings("gone-1").Rows);
			GlobalEventArgs args = new GlobalEventArgs("delete_devices_event");
			args["delete_devices_ids"] = new List<string> { "gone-1" };

			EventManagerFactory.GetEventManager().FireEvent("delete_devices_event", this, args);

			Assert.Empty(StoredSettings("gone-1").Rows);
			Assert.Equal(0, NotifController.Instance().GetNotifSetting("gone-1").MonitoredErrors);
		}

		[Fact]
		public void WorkspaceExportAndImportBringBackTheSettings()
		{
			string export = Path.Combine(fixture.Data, "export");
			Save(NotificationMethod.EMAIL, NotifConst.STATUS_EXCEEDS_WARNING_LEVEL, "a@example.com", "b@example.com");
			WorkspaceManager.Instance.Export(export);
			Assert.True(File.Exists(Path.Combine(export, "acnt-notification.xml")));
			Save(NotificationMethod.POPUP, NotifConst.STATUS_ALL);

			// The part's registered handler, given what it wrote into the export index (as WorkspaceManager.Import does).
			Properties index = Properties.Load(Path.Combine(export, WorkspaceManager.EXPORT_FILE_NAME));
			IWSImportExport handler = (IWSImportExport)AddInTree.GetTreeNode(WorkspaceManager.HANDLERS_PATH).Codons.First(c => c.Id == "AccountNotification").BuildItem(null);
			handler.ProcessImportData((Properties)index.Get("AccountNotification"), export);

			DataTable rows = StoredSettings(fixture.DeviceId);
			Assert.Single(rows.Rows);
			Assert.Equal(NotificationMethod.EMAIL, rows.Rows[0]["TYPE"]);
			Assert.Equal("b@example.com", rows.Rows[0]["EMAIL_2"]);
			NotifSettingsDetail cached = NotifController.Instance().GetNotifSetting(fixture.DeviceId);
			Assert.Equal(NotifConst.STATUS_EXCEEDS_WARNING_LEVEL, cached.MonitoredErrors);
		}
	}
}
