using System;
using System.Globalization;
using System.IO;
using System.Net.Mail;
using ICSharpCode.Core;
using Fenvevo.Account.Applications.CounterReport.Data;
using Fenvevo.Core.Services.Scheduler;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Quartz;

namespace Fenvevo.Account.Applications.CounterReport
{
	/// <summary>
	/// ReportSendMailJob invokes sending a report by e-mail.
	/// </summary>
	public class ReportSendMailJob : IJob
	{
		/// <summary>
		/// Fill report values into mail and attachment and send them.
		/// </summary>
		/// <param name="context">Instance of JobExecutionContext</param>
		public System.Threading.Tasks.Task Execute(IJobExecutionContext context)
		{
			string tempPath = null;
			try
			{
				if (context == null)
				{
					return System.Threading.Tasks.Task.CompletedTask;
				}

				string reportID = (string)context.MergedJobDataMap["report-id"];
				ExportType exportType = (ExportType)context.MergedJobDataMap["properties"];

				// IF ONLY ONE REPORT IS RUNNING, STOP PROCESS !!!
				foreach (IJobExecutionContext job in SchedulerManagerFactory.GetSchedulerManager().GetDefaultScheduler().GetCurrentlyExecutingJobs().GetAwaiter().GetResult())
				{
					// Another job running for the same report makes this run end at once, so two
					// runs cannot send the same report together.
					if ((job.JobDetail.Key.Name.Contains(reportID)) && (job.JobDetail.Key.Name != context.JobDetail.Key.Name))
					{
						return System.Threading.Tasks.Task.CompletedTask;
					}
				}

				ExportData.logger.DebugFormat("ReportSendMailJob.Execute: Start scheduling job for reportID-{0}", reportID);
				ReportSettingsValue record = ReportMemoryDB.GetReportSettings(reportID);
				
				// The file name holds the scheduled time in the current culture, whose separators
				// may be invalid in file names, hence ValidateFileName.
				string fileName = record.ReportName + " " + (DateTime.Now.Date.AddHours(record.Time.Hour).AddMinutes(record.Time.Minute)).ToString(DateTimeFormatInfo.CurrentInfo) + ((record.FileFormat == FileFormat.CSV) ? ".csv" : ".xml");
				ExportData.logger.DebugFormat("ReportSendMailJob.Execute: File name {0}", fileName);
				ValidateFileName(ref fileName);

				tempPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), fileName);
				ExportData.logger.DebugFormat("ReportSendMailJob.Execute: Validated file name {0}", fileName);
				ReportHelper rh = new ReportHelper(record);

				rh.ResultMessage.AppendLine(record.ReportName);
				// On export failure the mail is still sent, without attachment, and the result
				// message records the error.
				bool attachmentPrepared = ExportData.PrepareAttachment(rh.PrepareDataToReport(false), record, tempPath);
				if (!attachmentPrepared)
				{
					if (!rh.IsErrors)
					{
						rh.ResultMessage.AppendLine(LocalizeManager.GetLocalized("Failed"));
					}
					rh.IsErrors = true;
					ExportData.logger.Debug("ReportSendMailJob.Execute: Exporting File Error");
					rh.ResultMessage.AppendLine(LocalizeManager.GetLocalized("exportingError"));
				}

				ICSharpCode.Core.Properties mailSettings = PropertyService.Get<ICSharpCode.Core.Properties>("MAIL_SETTINGS_PROPERTY", new ICSharpCode.Core.Properties());
				if (mailSettings != null)
				{
					// With no mail server configured the job ends without advancing the next
					// report date.
					if (string.IsNullOrEmpty(mailSettings.Get<string>("Server", string.Empty)))
					{
						return System.Threading.Tasks.Task.CompletedTask;
					}

					// Prepare to send a new mail
					MailMessage message = new MailMessage();

					message.From = new System.Net.Mail.MailAddress(mailSettings["SenderAddress"], mailSettings["SenderName"]);

					// Add the destination mail addresses
					foreach (string address in record.EmailAddresses.Trim().Split(','))
					{
						if (!string.IsNullOrEmpty(address.Trim()))
						{					
							message.To.Add(address.Trim());
						}
					}

					// Set mail subject
					message.Subject = record.EmailSubject;

					// Add the message body
					message.Body = rh.PrepareMessageBody(fileName);

					message.SubjectEncoding = System.Text.Encoding.UTF8;
					message.BodyEncoding = System.Text.Encoding.UTF8;

					// Prepare mail sender
					MailSender mailSender = new MailSender(message, mailSettings["Server"], Int32.Parse(mailSettings["Port"]));

					// Add attachment
					if (attachmentPrepared)
					{
						mailSender.Attach(tempPath);
					}
					
					// Send mail
					bool send = mailSender.SendMail(mailSettings["UserId"], mailSettings["Password"]);

					int count = 0;
					// Calculate next report date
					switch (record.ReportMode)
					{
						case (CounterReportMode.Daily):							
							record.LastReport = record.LastReport.AddDays(1);
							break;
						case (CounterReportMode.Weekly):							
							record.LastReport = record.LastReport.AddDays(7);
							break;
						case (CounterReportMode.Monthly):							
							// Last Month 
							record.LastReport = record.LastReport.AddMonths(1);
							// For months shorter than 31 days a report day past the month's end is
							// clamped, e.g. a 31st report runs on 30 April; RealMonthDay keeps the
							// requested day so longer months return to it; 32 (the last day) is the
							// month's last day.
							count = DateTime.DaysInMonth(record.LastReport.Year, record.LastReport.Month);
							switch(record.LastReport.Month)
							{
							                        //February  //April   //June //September //November
								case 2: case 4: case 6: case 9: case 11:
									if (record.RealMonthDay > count & record.RealMonthDay != 32)
									{
										record.MonthDay = count;
										record.LastReport = new DateTime(record.LastReport.Year, record.LastReport.Month, record.MonthDay, record.Time.Hour, record.Time.Minute, 0);
									}
								break;

								default:
									record.MonthDay = record.RealMonthDay;
									record.LastReport = new DateTime(record.LastReport.Year, record.LastReport.Month, Math.Min(record.MonthDay, count), record.Time.Hour, record.Time.Minute, 0);
								break;
							}														
							break;
					}

					ExportData.logger.DebugFormat("ReportSendMailJob.Execute: LastReport(YYYYMMDD) {0}/{1}/{2}", record.LastReport.Year, record.LastReport.Month, record.LastReport.Day);

					// Save last report date
					ReportMemoryDB.SaveReportSettings(record);

					// Counters reset only after a successful send, so a failed send keeps the
					// counts for the next report.
					if (send)
					{
                        if (record.AutomaticReset)
						{
							rh.ResetCounters();
						}
					}
					else
					{
						if (!rh.IsErrors)
						{
							rh.ResultMessage.AppendLine(LocalizeManager.GetLocalized("Failed"));
						}
						rh.IsErrors = true;
						ExportData.logger.Debug("ReportSendMailJob.Execute: Sending Email Error");
						rh.ResultMessage.AppendLine(LocalizeManager.GetLocalized("sendingError"));
					}

					// Write into Windows Event Log
					rh.NotifyEventLog();
				}

				ExportData.logger.DebugFormat("ReportSendMailJob.Execute: End scheduling job for reportID-{0}", reportID);
			}
			catch (JobExecutionException ex)
			{
				ExportData.logger.Error("ReportSendMailJob.Execute: Caught exception.", ex);
				return System.Threading.Tasks.Task.CompletedTask;
			}
			catch (Exception ex)
			{
				ExportData.logger.Error("ReportSendMailJob.Execute: Caught exception.", ex);
				return System.Threading.Tasks.Task.CompletedTask;
			}
			finally
			{
				// Delete file after sending
				if (File.Exists(tempPath))
				{
					File.Delete(tempPath);
				}
			}
			return System.Threading.Tasks.Task.CompletedTask;
		}

		/// <summary>
		/// deletes illegal chars in given filename 
		/// </summary>
		/// <param name="fileName">name to be validated</param>
		private void ValidateFileName(ref string fileName)
		{
			foreach (char c in Path.GetInvalidFileNameChars())
			{
				if (fileName.Contains(c.ToString()))
				{
					// Each invalid character becomes '-', e.g. "Report 1/2/2020 9:30" becomes
					// "Report 1-2-2020 9-30".
					fileName = fileName.Replace(c, '-');
				}
			}
		}

	}
}
