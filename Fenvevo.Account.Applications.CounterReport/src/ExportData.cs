/*
 * Schedules, restarts and cancels the recurring jobs that e-mail counter reports, and writes the
 * table a report sends into an attachment file. Each report's settings from ReportMemoryDB become
 * one Quartz cron job in the "default" group, run by ReportSendMailJob with the report id and
 * export type in its data map. Jobs are found again only through the substring
 * "CounterReportSchedule" and the report id in their names. Start walks every stored report,
 * moving those flagged unsent forward and telling the user about them, while the view-added and
 * view-deleted handlers keep the store and the scheduler in step one report at a time.
 */
using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Fenvevo.Account.Applications.CounterReport.Data;
using Fenvevo.Core.Security.Protection;


using Fenvevo.Core.Services.Messaging;

using ICSharpCode.Core;
using Fenvevo.Core.Services.Scheduler;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using log4net;
using Quartz;



namespace Fenvevo.Account.Applications.CounterReport
{
	/// <summary>
	/// Starts counter reports files writing thread.
	/// </summary>
	public class ExportData
	{
		public static ILog logger = LogManager.GetLogger("fenvevo.log");
		
		/// <summary>
		/// Accounts info filename.
		/// </summary>
		public const string ACCOUNTS = "Accounts";

		/// <summary>
		/// Accounting devices info filename.
		/// </summary>
		public const string ACCOUNTING_DEVICES = "AccountingDevices";

		/// <summary>
		/// Job name pattern: {0} is the report id and {1} the current tick count, so names differ
		/// between calls; Stop and ReportSendMailJob find jobs by substrings of this name.
		/// </summary>
		internal static string COUNTER_REPORT_SCHEDULE_NAME = "CounterReportSchedule : ReportID {0} : UniqueKey: {1}";

		/// <summary>
		/// Start ExportData
		/// </summary>
		public static void Start()
		{
			// Collects one line per unsent report for the summary dialog; it opens with a line
			// break so the list starts on its own line.
			StringBuilder str = new StringBuilder();
			str.Append(Environment.NewLine);
			int count = 0;

			foreach (ReportSettingsValue record in ReportMemoryDB.GetReports())
			{
				try
				{
					// count only grows for unsent reports, and it alone decides whether the dialog
					// is shown.
					if (record.IsUnsentReport())
					{					
						count += 1;
						str.AppendLine(string.Format(LocalizeManager.GetLocalized("report_view"), record.ReportName, ReportSettingsValue.GetViewName(record.ReportId)));

						// Start to set last report date
						DateTime lastDate;
						// Unsent reports get LastReport set to today at the report's time plus one
						// period, e.g. time 08:30 in Weekly mode gives today 08:30 plus 7 days;
						// any other mode keeps LastReport but the record is still saved.
						DateTime todayAt = DateTime.Now.Date.AddHours(record.Time.Hour);
						lastDate = todayAt.AddMinutes(record.Time.Minute);
						switch (record.ReportMode)
						{
							case (CounterReportMode.Daily):
								record.LastReport = lastDate.AddDays(1);
								break;
							case (CounterReportMode.Weekly):
								record.LastReport = lastDate.AddDays(7);
								break;
							case (CounterReportMode.Monthly):
								record.LastReport = lastDate.AddMonths(1);								
								break;
						}

						ReportMemoryDB.SaveReportSettings(record);
						// End to set last report date
					}

					// Every report is scheduled, unsent or not; an exception for one record is
					// swallowed so the remaining records are still handled.
					AddSchedule(record);							
				}
				catch (Exception)
				{
				}			
			}

			if (count > 0)
			{
				// The count picks the singular or plural text, and the collected list is that
				// text's format argument.
				string displayMessage = string.Format(LocalizeManager.GetLocalized(count == 1 ? "singleReport" : "multipleReport"), str); 
                     
				// Right-to-left UI cultures get a right-aligned dialog with RTL reading order.
				if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
				{
					MessageBox.Show(displayMessage, LocalizeManager.GetLocalized("header_counter_reports"), MessageBoxButtons.OK, MessageBoxIcon.Information,
						MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
				}
				else
				{
					MessageBox.Show(displayMessage, LocalizeManager.GetLocalized("header_counter_reports"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
		}

		/// <summary>
		/// Start ExportData by reportID
		/// </summary>
		/// <param name="reportID"></param>
		internal static void Start(string reportID)
		{
			// An unknown id does nothing, and scheduling errors are logged rather than thrown.
			ReportSettingsValue record = ReportMemoryDB.GetReportSettings(reportID);
			if (record == null)
			{
				return;
			}

			try
			{
				AddSchedule(record);
			}
			catch (Exception ex)
			{
				if (logger.IsErrorEnabled)
				{
					logger.Error("AccountPolling.Start: Caught exception.", ex);
				}
			}
		}

		/// <summary>
		/// Stops the polling process.
		/// </summary>
		public static void Stop()
		{
			try
			{
				IScheduler scheduler = SchedulerManagerFactory.GetSchedulerManager().GetDefaultScheduler();

				// Job keys of the "default" group are read synchronously; every job whose name
				// contains the schedule prefix is deleted, including one-off jobs from
				// SendDataByReport, since they use the same name pattern.
				string[] jobNames = scheduler.GetJobKeys(Quartz.Impl.Matchers.GroupMatcher<JobKey>.GroupEquals("default")).GetAwaiter().GetResult().Select(key => key.Name).ToArray();
				foreach (string jobName in jobNames)
				{
					if (jobName.Contains("CounterReportSchedule"))
					{
						logger.DebugFormat("ExportData.Stop: Start to stop schedule-{0}", jobName);
						scheduler.DeleteJob(new JobKey(jobName, "default")).GetAwaiter().GetResult();
						logger.DebugFormat("ExportData.Stop: End to stop schedule-{0}", jobName);
					}
				}
			}
			catch (Exception ex)
			{
				if (logger.IsErrorEnabled)
				{
					logger.Error("AccountPolling.Stop: Caught exception.", ex);
				}
			}
		}

		/// <summary>
		/// Stops the polling process by reportID.
		/// </summary>
		/// <param name="reportID"></param>
		internal static void Stop(string reportID)
		{
			try
			{
				IScheduler scheduler = SchedulerManagerFactory.GetSchedulerManager().GetDefaultScheduler();
				
				string[] jobNames = scheduler.GetJobKeys(Quartz.Impl.Matchers.GroupMatcher<JobKey>.GroupEquals("default")).GetAwaiter().GetResult().Select(key => key.Name).ToArray();
				foreach (string jobName in jobNames)
				{
					// Matching is by substring, and only the first matching job is deleted before
					// the loop stops.
					if ((jobName.Contains("CounterReportSchedule")) && (jobName.Contains(reportID)))
					{
						logger.DebugFormat("ExportData.Stop: Start to stop schedule for reportID-{0}", reportID);
						scheduler.DeleteJob(new JobKey(jobName, "default")).GetAwaiter().GetResult();
						logger.DebugFormat("ExportData.Stop: End to stop schedule for reportID-{0}", reportID);
						break;
					}
				}
			}
			catch (Exception ex)
			{
				if (logger.IsErrorEnabled)
				{
					logger.Error("CounterReports.Stop", ex);
				}
			}
		}

		/// <summary>
		/// Stop and Restart 
		/// </summary>
		/// <param name="record"></param>
		internal static void UpdateSchedule(ReportSettingsValue record)
		{
			// The old job goes first so the report doesn't keep its previous cron job beside the
			// new one; Stop logs its own failures, so AddSchedule still runs.
			Stop(record.ReportId);

			try
			{
				AddSchedule(record);
			}
			catch (Exception ex)
			{
				if (logger.IsErrorEnabled)
				{
					logger.Error("CounterReports.UpdateSchedule", ex);
				}
			}			
		}

		/// <summary>
		/// Send mail by report immediately
		/// </summary>
		/// <param name="reportId"></param>
		public static void SendDataByReport(string reportId)
		{
			try
			{
				// Add data map
				Hashtable dataMap = new Hashtable();
				// Same data map keys as the cron job, read by ReportSendMailJob; the tick count in
				// the name keeps this one-off job apart from the recurring one.
				dataMap.Add("report-id", reportId);
				dataMap.Add("properties", ExportType.All);
				SchedulerManagerFactory.GetSchedulerManager().ScheduleImmediateJob(
																		  string.Format(COUNTER_REPORT_SCHEDULE_NAME, reportId, DateTime.Now.Ticks),
																		  typeof(ReportSendMailJob),
																		  dataMap);

			}
			catch (Exception ex)
			{
				if (logger.IsErrorEnabled)
				{
					logger.Error("AccountPolling.RefreshDevice: Caught exception.", ex);
				}
			}	
		}

		/// <summary>
		/// Add a schedule by report
		/// </summary>
		/// <param name="record"></param>
		public static void AddSchedule(ReportSettingsValue record)
		{
			if (record == null)
			{
				return;
			}

			logger.DebugFormat("ExportData.AddSchedule: Start to add schedule for reportID", record.ReportId);
			CronSchedule cronSchedule;
			cronSchedule = new CronSchedule();
			// Minute and hour are set in every mode; Daily adds nothing more, Weekly a day of week
			// and Monthly a day of month.
			cronSchedule.SetSelectedMinute(record.Time.Minute.ToString());
			cronSchedule.SetSelectedHour(record.Time.Hour.ToString());

			if (record.ReportMode == CounterReportMode.Weekly)
			{
				// E.g. a WeekDay of 3 is passed as "4".
				int day = (int)record.WeekDay + 1; // QUARTZ value (1['Sun] - 7['Sat']) and CSPReport value (0['Sun] - 6['Sat'])
				cronSchedule.SetSelectedDayOfWeek(day.ToString());
			}

			if (record.ReportMode == CounterReportMode.Monthly)
			{
				// MonthDay 32 stands for the month's last day and is passed as "L", the Quartz
				// cron last-day token; e.g. 15 is passed as "15".
				cronSchedule.SetSelectedDayOfMonth((record.MonthDay == 32) ? "L" : record.MonthDay.ToString());
			}

			// Add data map
			Hashtable dataMap = new Hashtable();
			dataMap.Add("report-id", record.ReportId);
			dataMap.Add("properties", ExportType.All);
			try
			{
				SchedulerManagerFactory.GetSchedulerManager().ScheduleCronJob(
																		  string.Format(COUNTER_REPORT_SCHEDULE_NAME, record.ReportId, DateTime.Now.Ticks),
																		  typeof(ReportSendMailJob),
																		  dataMap,
																		  cronSchedule);
			}
			catch (ObjectAlreadyExistsException e)
			{
				// A name clash is handled by calling AddSchedule again, which rebuilds the
				// schedule and takes a later tick count for the name.
				logger.Debug("ExportData.AddSchedule: Caught exception.", e);
				AddSchedule(record);				
			}

			logger.DebugFormat("ExportData.AddSchedule: End to add schedule for reportID", record.ReportId);
		}

		/// <summary>
		/// Write report records to an attachment file
		/// </summary>
		/// <param name="dataToWrite"></param>
		/// <param name="record"></param>
		/// <param name="filePath"></param>
		/// <returns></returns>
		public static bool PrepareAttachment(DataTable dataToWrite, ReportSettingsValue record, string filePath)
		{
			// Returns false without writing for a null table or record; an export failure is
			// logged and also returns false, which ReportSendMailJob turns into an error line and
			// a mail without attachment.
			if (dataToWrite == null || record == null)
				return false;
			
			try
			{
				// The report's FileFormat name must match a member of the export enum by name,
				// otherwise Enum.Parse throws and the method returns false.
				Fenvevo.Account.Applications.AccountInfoExport.Export.ExportType exportType = (Fenvevo.Account.Applications.AccountInfoExport.Export.ExportType)Enum.Parse(typeof(Fenvevo.Account.Applications.AccountInfoExport.Export.ExportType), record.FileFormat.ToString());
				// Adds an UPDATED column to the caller's own table. Its default value is taken
				// once, here, so all rows share one timestamp; a table that already has an UPDATED
				// column makes Add throw, ending in false.
				DataColumn dataColumn = new DataColumn("UPDATED");
				dataColumn.DataType = Type.GetType("System.DateTime");
				dataColumn.AllowDBNull = false;
				dataColumn.ColumnName = "UPDATED";
				dataColumn.DefaultValue = DateTime.Now;
				dataToWrite.Columns.Add(dataColumn);
				
				System.Collections.Generic.Dictionary<string, string> columnLocalizedNames = new System.Collections.Generic.Dictionary<string,string>();
				foreach (DataColumn column in dataToWrite.Columns)
				{
					// DEVICE_ID and MANAGE get no localized header. The column names are the
					// common strings' (lower-case keys).
					if (!(column.ColumnName == "DEVICE_ID" || column.ColumnName == "MANAGE"))
					{
						// Headers come from the common resources under the lower-cased column
						// name, e.g. a column X looks up "x", falling back to LocalizeManager with
						// the name as is.
						columnLocalizedNames.Add(column.ColumnName, Fenvevo.Core.Common.Localization.CommonStringResourceManager.StringResourceManager.GetString(column.ColumnName.ToLower()) ?? LocalizeManager.GetLocalized(column.ColumnName));	
					}
				}
				// Rows go in as a new ArrayList together with the header map and the report name.
				Fenvevo.Account.Applications.AccountInfoExport.Export.Instance.ExportToFile(exportType, filePath, new ArrayList(dataToWrite.Rows), columnLocalizedNames, record.ReportName);
				return true;
			}
			catch (Exception e)
			{
				logger.Error("ExportData.PrepareAttachment: Caught exception.", e);
				return false;
			}
		}

		public static void AddedNewMyView(object sender, GlobalEventArgs e)
		{
			Hashtable result = (Hashtable)e.GetProperties();
			if (result.Contains("Id"))
			{
				string id;
				if (!string.IsNullOrEmpty(id = result["Id"].ToString()))
				{
					try
					{
						// Settings are only created while the store holds fewer than six rows;
						// beyond that the event is ignored without a log entry.
						if (ReportMemoryDB.GetRowsCount() < 6)  
						{
							// The new settings are saved before scheduling so the job can load
							// them by id when it fires.
							ReportSettingsValue record = new ReportSettingsValue(id);
							ReportMemoryDB.SaveReportSettings(record);
							AddSchedule(record);
						} 
					}
					catch (Exception ex)
					{
						if (logger.IsErrorEnabled)
						{
							logger.Error("ExportData.AddedNewMyVie: Caught exception.", ex);
						}
					}
				}
			}
		}

		/// <summary>
		/// Remove a Report from MemoryDB and prepare the scheduler to stop
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public static void DeletedMyView(object sender, GlobalEventArgs e)
		{
			Hashtable result = (Hashtable)e.GetProperties();
			if (result.Contains("Id"))
			{
				string id;
				if (!string.IsNullOrEmpty(id = result["Id"].ToString()))
				{
					try
					{ 		
						// Jobs are stopped before the settings row is deleted; Stop catches its
						// own errors, so the delete still runs.
						Stop(id);
						ReportMemoryDB.DeleteReportSettings(id);						
					}
					catch (Exception ex)
					{
						if (logger.IsErrorEnabled)
						{
							logger.Error("ExportData.AddedNewMyVie: Caught exception.", ex);
						}
					}
				}
			}
		}

		/// <summary>
		/// Re-set counters of reports with automatic reset enabled
		/// </summary>
		/// <param name="reports">list of reports</param>
		internal static void ResetCounters(System.Collections.Generic.List<ReportSettingsValue> reports)
		{
			foreach (ReportSettingsValue report in reports)
			{
				// Each report is wrapped in a new ReportSettingsValue with AutomaticReset set
				// true, so this method assigns no flag on the passed object; data is prepared with
				// true before the counters are reset.
				ReportHelper rh = new ReportHelper(new ReportSettingsValue(report) { AutomaticReset = true });
				rh.PrepareDataToReport(true);
				rh.ResetCounters();
			}
		}


	}
}
