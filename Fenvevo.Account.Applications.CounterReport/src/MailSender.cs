/*
 * Sends one report mail over SMTP, choosing between MailKit and System.Net.Mail from the EnableSSL
 * mail setting. Attachments are recorded twice, on the MailMessage for the System.Net.Mail path
 * and on the MimeKit builder for the MailKit path, and both are released and cleared at the end of
 * SendMail. The stored password is base64 of protected bytes, unprotected and read as UTF-16
 * before use. SendMail returns true only when no connection or send step failed.
 */
using System;
using System.Collections.Generic;
using System.Net.Mail;
using ICSharpCode.Core;
using Fenvevo.Core.Security.Protection;
using MailKit.Security;



namespace Fenvevo.Account.Applications.CounterReport
{ 

	/// <summary>
	/// Class that has all ability to send mail with given message and SMTP configuration
	/// </summary>
	public class MailSender
	{
		/// <summary>
		/// Holds attachments and body text for the MailKit path; SendMail empties it afterwards so
		/// the instance can be reused without carrying old files.
		/// </summary>
		private MimeKit.BodyBuilder msgBuilder = new MimeKit.BodyBuilder();


		#region Private Variables
		private SmtpClient client;
		private MailMessage mimeMessage;
		private List<Attachment> attach;
		private string smtpHost;
		private int port; 
		#endregion


		#region Constructors
		/// <summary>
		/// Message and host are required; the port is used as given.
		/// </summary>
		public MailSender(MailMessage mimeMessage, string smtpHost, int port) 
		{
			if (mimeMessage == null)
				throw new ArgumentNullException("Mail message can't be null");

			if (string.IsNullOrEmpty(smtpHost))
				throw new ArgumentNullException("Smtp host can't be null");

			this.MimeMessage = mimeMessage;
			this.smtpHost = smtpHost;
			this.port = port; 
		}
		#endregion

		#region Properties
		public MailMessage MimeMessage
		{
			set { mimeMessage = value; }
			get { return mimeMessage; }
		}
		#endregion

		#region Public Functions

		/// <summary>
		/// add file to mimeMessage attachment list
		/// </summary>
		/// <param name="fileName"></param>
		public void Attach(string fileName)
		{
			// Null or empty names are ignored; otherwise the file is added to both the MailMessage
			// and the builder so whichever path runs carries it.
			if (!string.IsNullOrEmpty(fileName))
			{
				Attachment attachmentFile = new Attachment(fileName);
				mimeMessage.Attachments.Add(attachmentFile);
				msgBuilder.Attachments.Add(fileName);
			}
		}


		#endregion

		#region Private Functions

		/// <summary>
		/// Sends the mail message to all recipients.
		/// </summary>
		/// <param name="userId"></param>
		/// <param name="password"></param>
		public bool SendMail(string userId, string password)
		{
			// Read on every call, so changed mail settings apply to the next send.
			ICSharpCode.Core.Properties mailSettings = PropertyService.Get<ICSharpCode.Core.Properties>("MAIL_SETTINGS_PROPERTY", new ICSharpCode.Core.Properties());

            bool result = true;

			if (mailSettings != null)
			{
                // Any EnableSSL value other than empty or "false" uses the MailKit path; a value
                // other than "starttls" or "true" (any case) connects with SecureSocketOptions.None.
                if ((mailSettings["EnableSSL"] != null) && (mailSettings["EnableSSL"].Length > 0) && (!mailSettings["EnableSSL"].ToLower().Equals("false")))
                {
                    // sslProtocol only labels the log lines.
                    string sslProtocol = string.Empty;
                    SecureSocketOptions secureOption = SecureSocketOptions.None;

                    if (mailSettings["EnableSSL"].ToLower() == "starttls")
                    {
                        secureOption = SecureSocketOptions.StartTls;
                        sslProtocol = "STARTTLS";
                    }
                    else if (mailSettings["EnableSSL"].ToLower() == "true")
                    {
                        secureOption = SecureSocketOptions.SslOnConnect;
                        sslProtocol = "TLS";
                    }
                    #region SMTP
                    try
                    {

                        var smtpClient = new MailKit.Net.Smtp.SmtpClient();
                        smtpClient.Connect(smtpHost, port, secureOption);

                        // This path always authenticates, even with an empty user or password,
                        // unlike the System.Net.Mail path.
                        byte[] cipherTextBytes = Convert.FromBase64String(password);
                        smtpClient.Authenticate(userId,System.Text.Encoding.Unicode.GetString(ProtectionService.Instance.DataProtector.Unprotect(cipherTextBytes)));
                        // Each To address gets its own MimeMessage over the one connection; a
                        // failing recipient sets result false and the loop goes on to the next.
                        foreach (MailAddress address in mimeMessage.To)
                        {
                            try
                            {

                                MimeKit.MimeMessage message = new MimeKit.MimeMessage();
                                message.From.Add(new MimeKit.MailboxAddress(mailSettings["SenderName"], mailSettings["SenderAddress"]));
                                message.Subject = mimeMessage.Subject;
                                // The builder's body text is set from the MailMessage and the body
                                // rebuilt for each recipient.
                                msgBuilder.TextBody = mimeMessage.Body;
                                message.Body = msgBuilder.ToMessageBody();
                                // The recipient's display name is the literal "email_to".
                                message.To.Add(new MimeKit.MailboxAddress("email_to", address.Address));

                                smtpClient.Send(message);
                                ExportData.logger.DebugFormat("MailSender.SendMail: mail content: {0}", message);
                            }
                            catch(Exception ex1)
                            {
                                ExportData.logger.DebugFormat("MailSender.SendMail: {0} Send Mail Fail.. {1}", sslProtocol,ex1.Message);
                                result = false;
                            }
                        }

                        smtpClient.Disconnect(true);
                    }
                    catch (Exception ex)
                    {
                        // Connection and authentication failures land here and set result false.
                        ExportData.logger.DebugFormat("MailSender.SendMail: {0} Send Mail Failed : {1}", sslProtocol,ex.Message);
                        result = false;
                    }
				    #endregion
                }
                else
                {
					#region SMTP
					try
					{
						// This path never uses SSL and sends the whole message to all recipients
						// in one call.
						SmtpClient smtpClient = new SmtpClient();
						smtpClient.Port = port;
						smtpClient.EnableSsl = false;
						smtpClient.DeliveryMethod = SmtpDeliveryMethod.Network;
						// Mono has no default (logon) credentials: its setter throws, so they are
						// asked for on Windows only.
						smtpClient.UseDefaultCredentials = Environment.OSVersion.Platform == PlatformID.Win32NT;
						// Credentials are set only when both user and password are non-empty.
						if (!String.IsNullOrEmpty(userId) && !String.IsNullOrEmpty(password))
						{
                            byte[] cipherTextBytes = Convert.FromBase64String(password);
                            smtpClient.Credentials = new System.Net.NetworkCredential(userId,System.Text.Encoding.Unicode.GetString(ProtectionService.Instance.DataProtector.Unprotect(cipherTextBytes)));
						}
						smtpClient.Host = smtpHost;
						smtpClient.Send(mimeMessage);
                        ExportData.logger.DebugFormat("MailSender.SendMail: mail content: {0}", mimeMessage);
					}
					catch (Exception ex2)
					{
                        ExportData.logger.Debug("MailSender.SendMail: Send Mail Failed : {1}" + ex2.Message);
                        result = false;
					}
					#endregion
                }
				// Disposing the attachments releases what they hold on their files, which lets
				// ReportSendMailJob delete its temporary file afterwards.
				foreach (Attachment item in mimeMessage.Attachments)
				{
					item.Dispose();
				}

				// Builder attachments are removed from the end and the body blanked, ready for the
				// next SendMail.
				for (int ix = msgBuilder.Attachments.Count - 1; ix >= 0; ix--)
				{
					msgBuilder.Attachments.RemoveAt(ix);
				}
				msgBuilder.TextBody = string.Empty;
			}

            return result;
		}

		#endregion
	}
}
