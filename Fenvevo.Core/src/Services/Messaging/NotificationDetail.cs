using System;
using System.Diagnostics;
using System.Windows.Forms;
using log4net;

namespace Fenvevo.Core.Services.Messaging
{
	/// <summary>The delivery methods of a notice, as bits (014 stores them as 1, 2 and 4).</summary>
	public static class NotificationMethod
	{
		public const int POPUP = 1;
		public const int EMAIL = 2;
		public const int EVENT_LOG = 4;
	}

	/// <summary>A notice to deliver by the methods set in Method.</summary>
	public class NotificationDetail
	{
		public NotificationDetail(int method)
		{
			Method = method;
		}

		public int Method { get; set; }
		public string EmailSubject { get; set; }
		public string EmailContent { get; set; }
		public string PopupMessage { get; set; }
		public string PopupLinkedMessage { get; set; }
		/// <summary>The e-mail addresses.</summary>
		public string[] Target { get; set; }
		/// <summary>Called when the popup's linked message is clicked.</summary>
		public LinkLabelLinkClickedEventHandler LinkClickedEventHandler { get; set; }
	}

	/// <summary>Writes a notice to the Application event log under the product's source.</summary>
	public class EventLogNotificationHandler
	{
		static readonly ILog log = LogManager.GetLogger("fenvevo.log");

		public void Handle(NotificationDetail detail)
		{
			string source = Fenvevo.Core.Services.Configuration.Configuration.ProductLabel;
			string message = string.IsNullOrEmpty(detail.EmailSubject) ? detail.PopupMessage + Environment.NewLine + detail.PopupLinkedMessage
				: detail.EmailSubject + Environment.NewLine + Environment.NewLine + detail.EmailContent;
			try {
				if (!EventLog.SourceExists(source))
					EventLog.CreateEventSource(source, "Application");
				EventLog.WriteEntry(source, message, EventLogEntryType.Warning);
			} catch (Exception ex) {
				log.Error("Writing the notice to the event log failed", ex);
			}
		}
	}
}
