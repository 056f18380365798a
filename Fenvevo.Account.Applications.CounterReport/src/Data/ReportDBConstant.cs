/*
 * Keeps counter-report schedule settings in an in-memory typed DataSet that is loaded lazily from
 * a Firebird table and written back in a transaction. ReportSettingsValue is the detached object
 * form of one settings row. It can be built with defaults, copied from another value, or read from
 * a row, and it writes itself back into a row through ConvertPollingEntryValue. ReportMemoryDB
 * owns the single static DataSet and table adapter. Saves and deletes edit the in-memory row under
 * datasetLock, push pending changes to the database, and then fire an asynchronous event carrying
 * the value. Reads through GetReportSettings and GetReports do not take the lock.
 */
using System;
using System.Collections.Generic;
using Fenvevo.Core.Services.DbController;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using Fenvevo.Core;
using Fenvevo.Core.Services.Messaging;
using Quartz.Impl.Calendar;
using Fenvevo.Device.Data.DeviceInfo;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Account.Data.AccountInfo;

namespace Fenvevo.Account.Applications.CounterReport.Data
{
	class ReportDBConstant
	{
		/// <summary>
		/// Event types fired after a save or a delete; EVENT_PARAM_DID_VALUE is the key under which
		/// the affected ReportSettingsValue is placed in the event arguments.
		/// </summary>
		public const string EVENT_TYPE_DID_INSERT_UPDATE_REPORT = "EVENT_COUNTER_REPORT_DATA_INSERT_UPDATE_REPORT";
		public const string EVENT_TYPE_DID_DELETE_REPORT = "EVENT_COUNTER_REPORT_DATA_DELETE_REPORT";
		public const string EVENT_PARAM_DID_VALUE = "CounterReportDataValue";

		/// <summary>
		/// Table and column names; ReportMemoryDB builds its DataTable.Select filters from
		/// TBL_ACC_REPORT_SETTINGS and COL_REPORT_ID.
		/// </summary>
		public const string TBL_ACC_REPORT_SETTINGS = "ACC_REPORT_SETTINGS";
		public const string COL_REPORT_ID = "REPORT_ID";
		public const string COL_REPORT_NAME = "REPORT_NAME";
		public const string COL_REPORT_MODE = "REPORT_MODE";
		public const string COL_TIME = "TIME";
		public const string COL_WEEK_DAY = "WEEK_DAY";
		public const string COL_MONTH_DAY = "MONTH_DAY";
		public const string COL_EMAIL_ADDRESSES = "EMAIL_ADDRESSES";
		public const string COL_FILE_FORMAT = "FILE_FORMAT";
		public const string COL_EMAIL_SUBJECT = "EMAIL_SUBJECT";
		public const string COL_AUTOMATIC_RESET = "AUTOMATIC_RESET";
		public const string COL_REAL_MONTH_DAY = "REAL_MONTH_DAY";
	}

	public class ReportSettingsValue
	{
		/// <summary>
		/// One of these two names is formatted into the localized default email subject, chosen by
		/// the Oem configuration flag.
		/// </summary>
		public const string EMAIL_SUBJECT = "JALROVIK Net Viewer";
		public const string EMAIL_SUBJECT_OEM = "Network Print Monitor";

		private string reportId;
		private string reportName;
		private DateTime lastReport;
		private CounterReportMode reportMode;
		private DateTime time;
		private DayOfWeek weekday;
		private string emailAddresses;
		private FileFormat fileFormat;
		private string emailSubject;
		private bool automaticReset;

		/// <summary>
		/// Defaults for a new report: a name derived from the view, LastReport and Time both set to
		/// now, Daily mode, Sunday, month day 1, no email addresses, CSV, no automatic reset and
		/// real month day 1.
		/// </summary>
		public ReportSettingsValue(string reportId) : this(reportId, GetDefaultReportName(reportId), DateTime.Now, CounterReportMode.Daily, DateTime.Now, DayOfWeek.Sunday, 1, null, FileFormat.CSV, string.Format(LocalizeManager.GetLocalized("default_email_subject"), Fenvevo.Core.Services.Configuration.Configuration.Oem ? EMAIL_SUBJECT_OEM : EMAIL_SUBJECT), false, 1)
		{
		}

		/// <summary>
		/// Returns the localized word for "report", prefixed with the view name and a space. When
		/// no view matches, string.Join treats the null name as empty, so the result starts with a
		/// space.
		/// </summary>
		private static string GetDefaultReportName(string reportId)
		{
			string result = LocalizeManager.GetLocalized("report");
			if (! string.IsNullOrEmpty(reportId))
			{
				var viewName = GetViewName(reportId);
				result = string.Join(" ", new string[] { viewName, result });
			}
			return result;
		}

		/// <summary>
		/// Returns null when no quick view has this id, so callers must allow a null name.
		/// </summary>
		public static string GetViewName(string reportId)
		{
			var view = GetView(reportId);
			if (view == null)
			{
				return null;
			}
			else
			{
				return view.ViewName;
			}
		}

		/// <summary>
		/// The report id is used directly as the workbench quick view id.
		/// </summary>
		public static Core.Workbench.QuickView GetView(string reportId)
		{
			return Core.Workbench.WorkbenchForm.Instance.FindQvById(reportId);
		}

		/// <summary>
		/// Both fields start at 1, so a row constructor that receives null, or that fails before
		/// reaching these columns, leaves them at 1.
		/// </summary>
		private int monthDay = 1;
		private int realMonthDay = 1;
		/// <summary>
		/// lastReport is stored unchanged, seconds included; only the LastReport getter trims it.
		/// </summary>
		public ReportSettingsValue(string reportId, string reportName, DateTime lastReport, CounterReportMode interval, DateTime time, DayOfWeek weekday, int monthDay, string emailes, FileFormat fileFormat, string emailSubject, bool automaticReset, int realMonthDay)
		{
			ReportId = reportId;
			this.reportName = reportName;
			this.lastReport = lastReport;
			MonthDay = monthDay;
			EmailAddresses = emailes;
			WeekDay = weekday;
			AutomaticReset = automaticReset;
			EmailSubject = emailSubject;
			FileFormat = fileFormat;
			Time = time;
			ReportMode = interval;
			RealMonthDay = realMonthDay;
		}

		public FileFormat FileFormat
		{
			get
			{
				return fileFormat;
			} 
			set
			{
				fileFormat = value;
			}
		}

		public string ReportId
		{
			get
			{
				return reportId;
			} 
			set
			{
				reportId = value;
			}
		}

		public string ReportName
		{
			get
			{
				return reportName;
			} 
			set
			{
				reportName = value;
			}
		}

		public CounterReportMode ReportMode
		{
			get
			{
				return reportMode;
			} 
			set
			{
				reportMode = value;
			}
		}

		/// <summary>
		/// Drops seconds and smaller units, so 10:42:37.5 reads as 10:42:00. This trimmed value is
		/// what gets compared in IsUnsentReport, copied and written back to rows.
		/// </summary>
		public DateTime LastReport
		{
			get
			{
				DateTime retLastReport = lastReport.Date;
				retLastReport = retLastReport.AddHours(lastReport.Hour);
				retLastReport = retLastReport.AddMinutes(lastReport.Minute);
				return retLastReport;
			} 
			set
			{
				lastReport = value;
			}
		}

		public DateTime Time
		{
			get
			{
				return time;
			}
			set
			{
				time = value;
			}
		}

		public DayOfWeek WeekDay
		{
			get
			{
				return weekday;
			}
			set
			{
				weekday = value;
			}
		}

		public int MonthDay
		{
			get
			{
				return monthDay;
			}
			set
			{
				monthDay = value;
			}
		}
		
		public string EmailAddresses
		{
			get
			{
				return emailAddresses;
			}
			set
			{
				emailAddresses = value;
			}
		}

		public string EmailSubject
		{
			get
			{
				return emailSubject;
			}
			set
			{
				emailSubject = value;
			}
		}

		public bool AutomaticReset
		{
			get
			{
				return automaticReset;
			}
			set
			{
				automaticReset = value;
			}
		}

		public int RealMonthDay
		{
			get
			{
				return realMonthDay;
			}
			set
			{
				realMonthDay = value;
			}
		}

		/// <summary>
		/// Copies every setting. LastReport goes through the getter, so the copy's stored time
		/// already has its seconds dropped.
		/// </summary>
		public ReportSettingsValue(ReportSettingsValue otherValue)
		{
			ReportId = otherValue.ReportId;
			ReportName = otherValue.ReportName;
			LastReport = otherValue.LastReport;
			ReportMode = otherValue.ReportMode;
			Time = otherValue.Time;
			WeekDay = otherValue.WeekDay;
			MonthDay = otherValue.MonthDay;
			EmailAddresses = otherValue.EmailAddresses;
			this.FileFormat = otherValue.FileFormat;
			AutomaticReset = otherValue.AutomaticReset;
			EmailSubject = otherValue.EmailSubject;
			this.RealMonthDay = otherValue.realMonthDay;
		}

		/// <summary>
		/// A null row leaves the defaults: null strings, DateTime.MinValue, enum value 0 and month
		/// days of 1. Any exception while reading is swallowed. Fields assigned before the failure
		/// keep their values, and later ones stay at their defaults.
		/// </summary>
		public ReportSettingsValue(ReportDataSet.ACC_REPORT_SETTINGSRow value)
		{
			if (value != null)
			{
				try
				{
					ReportId = value.REPORT_ID;
					ReportName = value.REPORT_NAME;
					LastReport = value.LAST_REPORT;
					// Integer columns are cast to enums with no range check, so an unknown stored
					// number becomes an undefined enum value.
					ReportMode = (CounterReportMode) value.REPORT_MODE;
					WeekDay = (DayOfWeek) value.WEEK_DAY;
					MonthDay = value.MONTH_DAY;
					Time = value.TIME;
					EmailAddresses = value.EMAIL_ADDRESSES;
					this.FileFormat = (FileFormat) value.FILE_FORMAT;
					EmailSubject = value.EMAIL_SUBJECT;
					// Stored as an integer, and only 1 counts as true; 0 or any other number gives
					// false.
					AutomaticReset = value.AUTOMATIC_RESET == 1;
					RealMonthDay = value.REAL_MONTH_DAY;
				}
				catch (Exception)
				{
				}
			}
		}

		/// <summary>
		/// Replaces the whole ItemArray, so the order must match the table's column order: id,
		/// name, last report, mode, month day, week day, time, addresses, format, subject, reset,
		/// real month day. Note that month day comes before week day here. Enums and the bool are
		/// written as integers, which the row constructor reads back.
		/// </summary>
		public void ConvertPollingEntryValue(ReportDataSet.ACC_REPORT_SETTINGSRow dataRow)
		{
			if (dataRow != null)
			{
				dataRow.ItemArray = new object[] { ReportId, ReportName, LastReport, (int) ReportMode, MonthDay, (int) WeekDay, Time, EmailAddresses, (int) this.FileFormat, EmailSubject, AutomaticReset ? 1 : 0, RealMonthDay };
			}
		}

		/// <summary>
		/// Returns true when the cron calendar does not include the trimmed LastReport time. A null
		/// calendar always gives false.
		/// </summary>
		public bool IsUnsentReport(CronCalendar calendar)
		{
			bool isUnsent = false;
			if (calendar != null)
			{
				isUnsent = ! calendar.IsTimeIncluded(LastReport);
			}
			return isUnsent;
		}

		/// <summary>
		/// True only while now lies strictly inside one period after LastReport. For example,
		/// Weekly with LastReport Monday 08:00 gives true on Wednesday and false the following
		/// Tuesday 09:00. Any mode other than the three cases gives false.
		/// </summary>
		public bool IsUnsentReport()
		{
			bool unsentReport = false;
			DateTime now = DateTime.Now;
			switch (ReportMode)
			{
				case CounterReportMode.Daily:
					{
						unsentReport = now > LastReport && now < LastReport.AddDays(1);
						break;
					}
				case CounterReportMode.Weekly:
					{
						unsentReport = now > LastReport && now < LastReport.AddDays(7);
						break;
					}
				case CounterReportMode.Monthly:
					{
						unsentReport = now > LastReport && now < LastReport.AddMonths(1);
						break;
					}
			}
			return unsentReport;
		}
	}

	public class ReportMemoryDB
	{
		static log4net.ILog logger = log4net.LogManager.GetLogger("fenvevo.log");
		private static ReportDataSet reportDataSet;
		internal static object datasetLock = new object();

		/// <summary>
		/// The first access creates the DataSet and fills it from the database; later accesses
		/// return the same instance.
		/// </summary>
		public static DataSet ReportDataSet
		{
			get
			{
				if (reportDataSet == null)
				{
					reportDataSet = new ReportDataSet();
					FillDataSetFromDB();
				}
				return reportDataSet;
			}
		}

		/// <summary>
		/// Requires reportDataSet to be assigned already, which the property does before calling
		/// this. AcceptChangesDuringFill marks loaded rows Unchanged, so HasChanges afterwards
		/// reflects only later edits. Errors are logged and rethrown.
		/// </summary>
		internal static void FillDataSetFromDB()
		{
			if (logger.IsDebugEnabled)
			{
				logger.Debug("ReportMemoryDB: starting FillDataSetFromDB");
			}
			try
			{
				lock (datasetLock)
				{
					adaptorReportSett.Adapter.AcceptChangesDuringFill = true;
					adaptorReportSett.Fill(reportDataSet.ACC_REPORT_SETTINGS);
				}
			}
			catch (Exception ex)
			{
				if (logger.IsErrorEnabled)
				{
					logger.Error("ReportMemoryDB:FillDataSetFromDB from Table: " + ex.Message);
					logger.Error("ReportMemoryDB:FillDataSetFromDB from Table: " + ex.StackTrace);
				}
				throw ex;
			}
			if(logger.IsDebugEnabled)
			{
				logger.Debug("ReportMemoryDB: End of FillDataSetFromDB");
			}
		}

		/// <summary>
		/// One static adapter is shared by all calls. Its Connection and command transactions are
		/// set per call and cleared in finally, so calls that use it must not overlap; datasetLock
		/// serializes them.
		/// </summary>
		private static Fenvevo.Account.Applications.CounterReport.Data.ReportDataSetTableAdapters.ACC_REPORT_SETTINGSTableAdapter adaptorReportSett = new Fenvevo.Account.Applications.CounterReport.Data.ReportDataSetTableAdapters.ACC_REPORT_SETTINGSTableAdapter();

		/// <summary>
		/// should be called within lock
		/// </summary>
		internal static void InsertUpdateToDB()
		{
			if (logger.IsDebugEnabled)
			{
				logger.Debug("ReportMemoryDB: starting InsertUpdateToDB");
			}

			// Each call opens its own connection. Update sends every Added, Modified and Deleted
			// row in one transaction. With AcceptChangesDuringUpdate set to false, rows stay
			// pending until the commit succeeds, and only then does AcceptChanges mark them saved.
			// On failure, the rollback and RejectChanges restore the in-memory table to its last
			// accepted state, keeping memory and database in step, and the exception is rethrown.
			using (FbConnection connection = (FbConnection) DbControllerFactory.GetDbController().CreateConnection())
			{
				connection.Open();
				FbTransaction transaction = null;
				try
				{
					adaptorReportSett.Connection = connection;

					transaction = connection.BeginTransaction();

					adaptorReportSett.Adapter.InsertCommand.Transaction = transaction;
					adaptorReportSett.Adapter.UpdateCommand.Transaction = transaction;
					adaptorReportSett.Adapter.DeleteCommand.Transaction = transaction;

					adaptorReportSett.Adapter.AcceptChangesDuringUpdate = false;

					adaptorReportSett.Update(reportDataSet.ACC_REPORT_SETTINGS);

					transaction.Commit();

					ReportDataSet.AcceptChanges();
				}
				catch (Exception ex)
				{
					transaction.Rollback();
					ReportDataSet.RejectChanges();

					if (logger.IsErrorEnabled)
					{
						logger.Error("ReportMemoryDB:SaveDataSet to Table: " + ex.Message);
						logger.Error("ReportMemoryDB:SaveDataSet to Table: " + ex.StackTrace);
					}

					throw ex;
				}
				finally
				{
					adaptorReportSett.Connection = null;
					connection.Close();
					adaptorReportSett.Adapter.InsertCommand.Transaction = null;
					adaptorReportSett.Adapter.UpdateCommand.Transaction = null;
					adaptorReportSett.Adapter.DeleteCommand.Transaction = null;
				}
			}

			if(logger.IsDebugEnabled)
			{
				logger.Debug("ReportMemoryDB: End of InsertUpdateToDB");
			}
		}

		/// <summary>
		/// should be called with lock
		/// </summary>
		internal static void DeleteFromDB()
		{
			if (logger.IsDebugEnabled)
			{
				logger.Debug("ReportMemoryDB: starting DeleteFromDB");
			}

			// Same sequence as InsertUpdateToDB. Update sends every pending change in the table,
			// not only deletions.
			using (FbConnection connection = (FbConnection) DbControllerFactory.GetDbController().CreateConnection())
			{
				connection.Open();
				FbTransaction transaction = null;
				try
				{
					adaptorReportSett.Connection = connection;
					transaction = connection.BeginTransaction();

					adaptorReportSett.Adapter.InsertCommand.Transaction = transaction;
					adaptorReportSett.Adapter.UpdateCommand.Transaction = transaction;
					adaptorReportSett.Adapter.DeleteCommand.Transaction = transaction;

					adaptorReportSett.Adapter.AcceptChangesDuringUpdate = false;

					adaptorReportSett.Update(reportDataSet.ACC_REPORT_SETTINGS);

					transaction.Commit();

					ReportDataSet.AcceptChanges();
				}
				catch (Exception ex)
				{
					transaction.Rollback();
					ReportDataSet.RejectChanges();

					if (logger.IsErrorEnabled)
					{
						logger.Error("ReportMemoryDB:SaveDataSet to Table: " + ex.Message);
						logger.Error("ReportMemoryDB:SaveDataSet to Table: " + ex.StackTrace);
					}

					throw ex;
				}
				finally
				{
					adaptorReportSett.Connection = null;
					connection.Close();
					adaptorReportSett.Adapter.InsertCommand.Transaction = null;
					adaptorReportSett.Adapter.UpdateCommand.Transaction = null;
					adaptorReportSett.Adapter.DeleteCommand.Transaction = null;
				}
			}
			if(logger.IsDebugEnabled)
			{
				logger.Debug("ReportMemoryDB: End of DeleteFromDB");
			}
		}

		/// <summary>
		/// Single quotes are doubled for the Select filter, so O'Neil becomes REPORT_ID='O''Neil'.
		/// Returns a new detached value, so editing it changes nothing until SaveReportSettings is
		/// called. Returns null for a null or empty id or when no row matches; if several rows
		/// match, the first is used.
		/// </summary>
		public static ReportSettingsValue GetReportSettings(string reportId)
		{
			if (string.IsNullOrEmpty(reportId)) return null;
			string filter = ReportDBConstant.COL_REPORT_ID + "='" + reportId.Replace("'", "''") + "'";
			DataRow[] rows = ReportDataSet.Tables[ReportDBConstant.TBL_ACC_REPORT_SETTINGS].Select(filter);

			if (rows.Length < 1 || rows[0] == null)
			{
				return null;
			}

			return new ReportSettingsValue((ReportDataSet.ACC_REPORT_SETTINGSRow) rows[0]);
		}

		/// <summary>
		/// Under the lock, finds the row by id or adds a new one, overwrites it with pev, and
		/// persists it. A database failure propagates out of the lock and no event is fired. The
		/// event is raised only after the lock is released.
		/// </summary>
		public static void SaveReportSettings(ReportSettingsValue pev)
		{
			if (pev == null) return;
			GlobalEventArgs e;
			lock (datasetLock)
			{
				ExportData.logger.DebugFormat("ReportSendMailJob.SaveReportSettings: Start save report settings for reportID {0}", pev.ReportId);

				string filter = ReportDBConstant.COL_REPORT_ID + "='" + (pev.ReportId ?? string.Empty).Replace("'", "''") + "'";
				DataRow[] rows = ReportDataSet.Tables[ReportDBConstant.TBL_ACC_REPORT_SETTINGS].Select(filter);
				DataRow dataRow = null;
				if (rows.Length < 1  || rows[0] == null)
				{
					dataRow = ReportDataSet.Tables[ReportDBConstant.TBL_ACC_REPORT_SETTINGS].NewRow();
					// The new row is filled before Rows.Add so that every column, the id included,
					// is set when it joins the table.
					pev.ConvertPollingEntryValue((ReportDataSet.ACC_REPORT_SETTINGSRow) dataRow);
					ReportDataSet.Tables[ReportDBConstant.TBL_ACC_REPORT_SETTINGS].Rows.Add(dataRow);
				}
				else
				{
					dataRow = rows[0];
					pev.ConvertPollingEntryValue((ReportDataSet.ACC_REPORT_SETTINGSRow) dataRow);
				}

				// HasChanges covers the whole DataSet, so any other pending edits are saved in the
				// same transaction.
				if (ReportDataSet.HasChanges())
				{
					InsertUpdateToDB();
				}
				ExportData.logger.DebugFormat("ReportSendMailJob.SaveReportSettings: End save report settings for reportID {0}", pev.ReportId);
			}

			e = new GlobalEventArgs(ReportDBConstant.EVENT_TYPE_DID_INSERT_UPDATE_REPORT);
			e[ReportDBConstant.EVENT_PARAM_DID_VALUE] = pev;
			EventManagerFactory.GetEventManager().FireAsynchronizedEvent(e.EventType, null, e);
		}

		public static void DeleteReportSettings(string reportId)
		{
			if (string.IsNullOrEmpty(reportId)) return;

			ReportSettingsValue pev;
			GlobalEventArgs e;
			lock (datasetLock)
			{
				ExportData.logger.DebugFormat("ReportSendMailJob.SaveReportSettings: Start to delete report settings for reportID {0}", reportId);

				// Reads the settings before deleting so the event can carry the removed values. An
				// unknown id returns early, without a database call or an event.
				pev = GetReportSettings(reportId);

				string filter = ReportDBConstant.COL_REPORT_ID + "='" + reportId.Replace("'", "''") + "'";
				DataRow[] rows = ReportDataSet.Tables[ReportDBConstant.TBL_ACC_REPORT_SETTINGS].Select(filter);
				if (rows.Length < 1  || rows[0] == null)
				{
					return;
				}

				// Marks the row Deleted. DeleteFromDB removes it from the database, and its
				// AcceptChanges then drops it from the table.
				rows[0].Delete();

				if (ReportDataSet.HasChanges())
				{
					DeleteFromDB();
				}
				ExportData.logger.DebugFormat("ReportSendMailJob.SaveReportSettings: End to delete report settings for reportID {0}", reportId);
			}

			e = new GlobalEventArgs(ReportDBConstant.EVENT_TYPE_DID_DELETE_REPORT);
			e[ReportDBConstant.EVENT_PARAM_DID_VALUE] = pev;
			EventManagerFactory.GetEventManager().FireAsynchronizedEvent(e.EventType, null, e);
		}

		/// <summary>
		/// Looks up each row again by its id through GetReportSettings, so every entry is a
		/// detached copy. A row with an empty id yields null in the list.
		/// </summary>
		public static List<ReportSettingsValue> GetReports()
		{
			List<ReportSettingsValue> reports = new List<ReportSettingsValue>();
			foreach (DataRow dr in ReportDataSet.Tables[ReportDBConstant.TBL_ACC_REPORT_SETTINGS].Rows)
			{
				reports.Add(GetReportSettings(dr[ReportDBConstant.COL_REPORT_ID].ToString()));
			}
			return reports;
		}

		/// <summary>
		/// Counts every row in the Rows collection.
		/// </summary>
		public static int GetRowsCount()
		{
			return ReportDataSet.Tables[ReportDBConstant.TBL_ACC_REPORT_SETTINGS].Rows.Count;
		}
	}
}
