using System;
using System.Text;
using System.Windows.Forms;
using ICSharpCode.Core;
using Fenvevo.Core.Security.Protection;
using Fenvevo.Core.Services.Messaging;

namespace Fenvevo.Core.Workbench
{
	/// <summary>
	/// The mail server settings that e-mail notices and counter reports go out through, kept in
	/// PropertyService "MAIL_SETTINGS_PROPERTY": Server, Port, SenderAddress, SenderName, UserId,
	/// Password (Base64 of the protected UTF-16 text) and EnableSSL ("false", "true" or "starttls").
	/// </summary>
	public class MailSettingsDialog : Form
	{
		static readonly string[] sslValues = { "false", "true", "starttls" };
		readonly TextBox server = new TextBox { Name = "server" };
		readonly NumericUpDown port = new NumericUpDown { Name = "port", Minimum = 1, Maximum = 65535 };
		readonly TextBox senderAddress = new TextBox { Name = "senderAddress" };
		readonly TextBox senderName = new TextBox { Name = "senderName" };
		readonly TextBox userId = new TextBox { Name = "userId" };
		readonly TextBox password = new TextBox { Name = "password", UseSystemPasswordChar = true };
		readonly ComboBox ssl = new ComboBox { Name = "ssl", DropDownStyle = ComboBoxStyle.DropDownList };

		public MailSettingsDialog()
		{
			Text = StringParser.Parse("${res:core_mail_settings}");
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = MaximizeBox = ShowInTaskbar = false;
			ClientSize = new System.Drawing.Size(370, 250);
			foreach (string value in sslValues)
				ssl.Items.Add(StringParser.Parse("${res:core_mail_ssl_" + value + "}"));
			Control[] fields = { server, port, senderAddress, senderName, userId, password, ssl };
			string[] labels = { "server", "port", "sender_address", "sender_name", "user_id", "password", "ssl" };
			for (int i = 0; i < fields.Length; i++) {
				Controls.Add(new Label { Left = 10, Top = 13 + i * 27, Width = 140, Text = StringParser.Parse("${res:core_mail_" + labels[i] + "}") });
				fields[i].SetBounds(150, 10 + i * 27, 210, 20);
				Controls.Add(fields[i]);
			}
			Button ok = new Button { Name = "ok", Left = 200, Top = 215, Text = StringParser.Parse("${res:core_ok}"), DialogResult = DialogResult.OK };
			Button cancel = new Button { Left = 285, Top = 215, Text = StringParser.Parse("${res:core_cancel}"), DialogResult = DialogResult.Cancel };
			Controls.AddRange(new Control[] { ok, cancel });
			AcceptButton = ok;
			CancelButton = cancel;

			Properties settings = PropertyService.Get<Properties>(EmailNotificationHandler.MAIL_SETTINGS_PROPERTY, new Properties());
			server.Text = settings["Server"];
			port.Value = settings.Get("Port", 25);
			senderAddress.Text = settings["SenderAddress"];
			senderName.Text = settings["SenderName"];
			userId.Text = settings["UserId"];
			if (settings["Password"].Length > 0)
				password.Text = Encoding.Unicode.GetString(ProtectionService.Instance.DataProtector.Unprotect(Convert.FromBase64String(settings["Password"])));
			ssl.SelectedIndex = Math.Max(0, Array.IndexOf(sslValues, settings["EnableSSL"].ToLower()));
		}

		/// <summary>Stores the fields as the mail settings.</summary>
		public void Save()
		{
			Properties settings = new Properties();
			settings.Set("Server", server.Text.Trim());
			settings.Set("Port", (int)port.Value);
			settings.Set("SenderAddress", senderAddress.Text.Trim());
			settings.Set("SenderName", senderName.Text);
			settings.Set("UserId", userId.Text);
			settings.Set("Password", password.Text.Length == 0 ? string.Empty : Convert.ToBase64String(ProtectionService.Instance.DataProtector.Protect(Encoding.Unicode.GetBytes(password.Text))));
			settings.Set("EnableSSL", sslValues[ssl.SelectedIndex]);
			PropertyService.Set(EmailNotificationHandler.MAIL_SETTINGS_PROPERTY, settings);
		}
	}
}
