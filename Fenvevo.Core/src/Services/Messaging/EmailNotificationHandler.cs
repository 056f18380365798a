using System;
using System.Net;
using System.Net.Mail;
using System.Text;
using ICSharpCode.Core;
using log4net;
using Fenvevo.Core.Security.Protection;

namespace Fenvevo.Core.Services.Messaging
{
	/// <summary>
	/// Sends a notice by e-mail through the SMTP server of the mail settings (PropertyService
	/// "MAIL_SETTINGS_PROPERTY": Server, Port, SenderAddress, SenderName, UserId, Password (protected,
	/// base64), EnableSSL).
	/// </summary>
	public class EmailNotificationHandler
	{
		public const string MAIL_SETTINGS_PROPERTY = "MAIL_SETTINGS_PROPERTY";
		static readonly ILog log = LogManager.GetLogger("fenvevo.log");

		/// <summary>True when the mail settings name a server and a sender address.</summary>
		public static bool IsMailServerReady()
		{
			ICSharpCode.Core.Properties settings = PropertyService.Get<ICSharpCode.Core.Properties>(MAIL_SETTINGS_PROPERTY, null);
			return settings != null && !string.IsNullOrEmpty(settings["Server"]) && !string.IsNullOrEmpty(settings["SenderAddress"]);
		}

		/// <summary>Sends the notice's subject and content to each of its targets; failures are logged.</summary>
		public void Handle(NotificationDetail detail)
		{
			if (!IsMailServerReady() || detail.Target == null || detail.Target.Length == 0) {
				log.Debug("E-mail notification skipped: no mail server or no target");
				return;
			}
			ICSharpCode.Core.Properties settings = PropertyService.Get<ICSharpCode.Core.Properties>(MAIL_SETTINGS_PROPERTY, null);
			try {
				using (MailMessage message = new MailMessage()) {
					message.From = new MailAddress(settings["SenderAddress"], settings["SenderName"]);
					foreach (string target in detail.Target)
						message.To.Add(target);
					message.Subject = detail.EmailSubject;
					message.Body = detail.EmailContent;
					message.SubjectEncoding = message.BodyEncoding = Encoding.UTF8;

					SmtpClient client = new SmtpClient(settings["Server"], settings.Get("Port", 25));
					string ssl = settings["EnableSSL"].ToLower();
					client.EnableSsl = ssl == "true" || ssl == "starttls";
					if (!string.IsNullOrEmpty(settings["UserId"]) && !string.IsNullOrEmpty(settings["Password"])) {
						byte[] password = ProtectionService.Instance.DataProtector.Unprotect(Convert.FromBase64String(settings["Password"]));
						client.Credentials = new NetworkCredential(settings["UserId"], Encoding.Unicode.GetString(password));
					}
					client.Send(message);
				}
			} catch (Exception ex) {
				log.Error("E-mail notification to " + string.Join(",", detail.Target) + " failed", ex);
			}
		}
	}
}
