/*
 * Builds the data for a counter report from the workbench quick view that matches the record's
 * report id, refreshes and resets the counters of the devices behind it, and writes the outcome to
 * the Windows event log. GetDataForReport finds the view and sets dbConstId to account or device
 * mode, which every later step branches on. PrepareDataToReport records the returned ids in
 * devices or accountsOnDevices, has RefreshItems poll them to fill deviceErrors, then reads the
 * data again. ResetCounters skips any device in deviceErrors. PrepareMessageBody and
 * NotifyEventLog report those failures, and NotifyEventLog also needs the view that was found
 * earlier.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Text;
using System.Text.RegularExpressions;
using Fenvevo.Account.Applications.AccountInfoExport;
using Fenvevo.Account.Applications.AccountInfo.AddRemove;
using Fenvevo.Account.Applications.CounterReport;
using Fenvevo.Account.Applications.CounterReport.Data;
using Fenvevo.Account.Data.AccountInfoData;
using Fenvevo.Account.Services.AccountInfoPolling;
using Fenvevo.Account.Services.AccountInfoPolling.Api;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Data.DeviceInfoData;
using log4net;

namespace Fenvevo.Account.Applications.CounterReport
{
    public class ReportHelper
	{
		/// <summary>
		/// The source name under which NotifyEventLog writes its entry.
		/// </summary>
		public const string EVENT_LOG_SOURCE = "JALROVIK Net Viewer";
		public static ILog logger = LogManager.GetLogger("fenvevo.log");
		/// <summary>
		/// Device ids for device-mode reports. DevicesForRefresh appends to this list, so repeated
		/// calls accumulate ids.
		/// </summary>
		List<string> devices = new List<string>();
		/// <summary>
		/// Maps a device id to the account ids on that device, for account-mode reports. Its keys
		/// are the devices that get polled and reset.
		/// </summary>
		private Dictionary<string, List<string>> accountsOnDevices = new Dictionary<string, List<string>>();
		private ReportSettingsValue record;
		/// <summary>
		/// Maps a device id to its failure text, from a polling result or a refresh exception.
		/// Devices in this map are not reset, and they are listed in the message body and the event
		/// log.
		/// </summary>
		private Dictionary<string, string> deviceErrors = new Dictionary<string, string>();
		/// <summary>
		/// Stays null until GetDataForReport runs; it also stays null when no view has the report
		/// id, and filters and columns then come out empty.
		/// </summary>
		private QuickView myView;
		private StringBuilder resultMessage = new StringBuilder();
		/// <summary>
		/// Holds "ACCOUNT_ID" or "DEVICE_ID" once a view has been inspected. While it is null,
		/// ResetCounters, RefreshItems and DevicesForRefresh do nothing.
		/// </summary>
		private string dbConstId;
		/// <summary>
		/// Set once any failure is recorded, so that the "Failed" heading is added to ResultMessage
		/// only once.
		/// </summary>
		private bool isErrors;

        public ReportHelper(ReportSettingsValue record)
		{
			// A null record is logged and rejected; a valid one starts the helper with no errors.
			if (record == null)
			{
				if (logger.IsErrorEnabled)
				{
					logger.Error("ReportHelper.ReportHelper: Caught exception." + "ReportSettingsValue can't be null");
				}

				throw new ArgumentNullException("ReportSettingsValue can't be null");
			}

			this.IsErrors = false;
			this.Record = record;
		}

		public ReportSettingsValue Record
		{
			get { return record; }
			set { record = value; }
		}
		public StringBuilder ResultMessage
		{
			get { return resultMessage; }
			set { resultMessage = value; }
		}
		public bool IsErrors
		{
			get { return isErrors; }
			set { isErrors = value; }
		}

		/// <summary>
		/// Account mode: for each device not in deviceErrors, one UIController resets the counters
		/// of that device's accounts. For example, {D1:[A1,A2], D2:[A3]} with D2 failed gives one
		/// reset of A1 and A2 on D1. Device mode: each device that has not failed gets its counters
		/// reset for all accounts.
		/// </summary>
		public void ResetCounters()
		{
			List<DeviceContent> arrDevs = null;

			if (dbConstId == "ACCOUNT_ID")
			{
				foreach (string devId in accountsOnDevices.Keys)
				{
					if (!deviceErrors.ContainsKey(devId))
					{
						arrDevs = new List<DeviceContent>();
						arrDevs.Add(new DeviceContent(false, devId, null, null, null));
						List<AccountContent> arrAccount = new List<AccountContent>();
						foreach (string accountId in accountsOnDevices[devId])
						{
							arrAccount.Add(new AccountContent(false, accountId, null, null));
						}
						UIController controller = new UIController(arrAccount, arrDevs);
						controller.ResetCounters(UIController.AccountOperations.ResetAccountCounters);
					}
				}
			}
			else if (dbConstId == "DEVICE_ID")
			{
				foreach (string devId in devices)
				{
					if (!deviceErrors.ContainsKey(devId))
					{
						arrDevs = new List<DeviceContent>();
						arrDevs.Add(new DeviceContent(false, devId, null, null, null));
						UIController controller = new UIController(new List<AccountContent>(), arrDevs);
						controller.ResetCounters(UIController.AccountOperations.ResetDeviceCountersForAllAccounts);
					}
				}
			}
		}

		/// <summary>
		/// Chooses account or device mode from the view id with underscores removed and
		/// upper-cased: "My_Accounts" becomes "MYACCOUNTS", which is account mode. It then builds
		/// an OR filter from the semicolon list in the matching property. With no view it returns
		/// an empty string and leaves dbConstId as it was.
		/// </summary>
		private string GetQuickViewFilter()
		{
			StringBuilder retval = new StringBuilder();

			if (myView != null)
			{
				string nameView = string.Empty;

				// Sets the dbConstId variable depending on whether the view is account or device contains ACCOUNT_ID or DEVICE_ID
				// depending on which we filter the data from a table
				if (myView.ManagerView.ViewId.Replace("_", string.Empty).ToUpper().Contains("Accounts".ToUpper()))
				{
					nameView = "Accounts";
					dbConstId = "ACCOUNT_ID";
				}
				else
				{
					nameView = "AccountingDevices";
					dbConstId = "DEVICE_ID";
				}

				if (!string.IsNullOrEmpty(myView.Properties[nameView]))
				{
					string[] devIdByMyView = myView.Properties[nameView].Split(';');
					for (int i = 0; i < devIdByMyView.Length; i++)
					{
						AccountingDevice dev = AccountInfoMemoryDB.GetDeviceAccountObject(devIdByMyView[i], true, false);
						// Ids that resolve to no object are kept; an id is dropped only when its
						// object's manage status is something other than Manageable.
						if (dev == null || dev.Manage == ManageStatus.Manageable)
						{
							if (retval.Length > 0)
							{
								retval.Append(" OR ");
							}
							// Quotes are doubled so that each id stays a literal in the DataView
							// expression: "D1;D'2" gives DEVICE_ID = 'D1' OR DEVICE_ID = 'D''2'.
							retval.Append(dbConstId).Append(" = '").Append(devIdByMyView[i].Replace("'", "''")).Append("'");
						}
					}
				}

			}
			ExportData.logger.DebugFormat("ReportHelper.GetQuickViewFilter: Quick view filter is following-{0}", retval.ToString());
			return retval.ToString();
		}

		/// <summary>
		/// Returns the view's "Columns" entries in their stored order, or an empty list when the
		/// view or the property is missing.
		/// </summary>
		private List<string> GetColumns()
		{
			List<string> retval = new List<string>();
			if (myView != null && myView.Properties.Contains("Columns"))
			{
				retval.AddRange(myView.Properties["Columns"].Split(';'));
			}
			return retval;
		}
		/// <summary>
		/// Returns null when there is no view or no "SortColumn" property, and an empty string when
		/// the stored value is absent.
		/// </summary>
		private string GetSortColumn()
		{
			string retval = null;
			if (myView != null && myView.Properties.Contains("SortColumn"))
			{
				retval = myView.Properties.Get<string>("SortColumn", string.Empty);
			}
			return retval;
		}
		/// <summary>
		/// Reads myView without a null check, so it is only called after GetDataForReport has
		/// confirmed the view. It sets dbConstId by the same test as GetQuickViewFilter and joins
		/// the ids of the given typed rows with OR. An empty array gives an empty string.
		/// </summary>
		private string GetCriteriaFilter(DataRow[] criteriaData)
		{
			string nameView = string.Empty;
			string idValue = string.Empty;
			bool isAccount = myView.ManagerView.ViewId.Replace("_", string.Empty).ToUpper().Contains("Accounts".ToUpper());

			// Sets the dbConstId variable depending on whether the view is account or device contains ACCOUNT_ID or DEVICE_ID
			// depending on which we filter the data from a table
			if (isAccount)
			{
				dbConstId = "ACCOUNT_ID";
			}
			else
			{
				dbConstId = "DEVICE_ID";
			}
			StringBuilder retval = new StringBuilder();
			foreach (DataRow row in criteriaData)
			{
				if (isAccount)
				{
					idValue = (row as AccountInfoDataSet.ACCOUNTSRow)[dbConstId].ToString();
				}
				else
				{
					idValue = (row as AccountInfoDataSet.ACCOUNTING_DEVICESRow)[dbConstId].ToString();
				}

				if (retval.Length > 0)
				{
					retval.Append(" OR ");
				}
				retval.Append(dbConstId).Append(" = '").Append(idValue.Replace("'", "''")).Append("'");
			}
			return retval.ToString();
		}

		/// <summary>
		/// Finds the view, attaches the accounts or devices table, applies the filter and sort, and
		/// returns a copy that holds only the chosen columns. Any exception is logged and the
		/// result is null.
		/// </summary>
		public DataTable GetDataForReport()
		{
            try
			{
				ExportData.logger.DebugFormat("ReportHelper.GetDataForReport: Start get data for reportID-{0}", record.ReportId);
				myView = WorkbenchForm.Instance.FindQvById(record.ReportId);
                
				string filterString = GetQuickViewFilter();
				
				DataView retval = new DataView();
				if (dbConstId == "ACCOUNT_ID")
				{
					retval.Table = AccountInfoMemoryDB.GetAccounts();
				}
				else
				{
					if (dbConstId == "DEVICE_ID")
					{
						retval.Table = AccountInfoMemoryDB.GetAccountingDevices();
					}
				}

				// Data is sorted by sort column from the QV view 
				string sortColumn = GetSortColumn();
	
				// The stored criteria expression is used only when the view's own id list produced
				// no filter.
				if (string.IsNullOrEmpty(filterString) && myView != null && myView.Properties["Criteria"] != null)
				{
					var selectedData = retval.Table.Select(myView.Properties["Criteria"]);
					filterString = GetCriteriaFilter(selectedData);
					if (selectedData.Length == 0)
					{
						// No rows match the criteria, so the filter must match none.
						filterString = "1 = 0";
					}
				}

                // A string sort column is ordered naturally by swapping in a sorted copy of the
                // table. Other column types use the DataView's Sort instead.
                if (retval.Table.Columns.Contains(sortColumn)
                    && retval.Table.Columns[sortColumn].DataType == typeof(string))
                {
                    var sortedTable = NaturalSortByColumn(retval.Table, sortColumn);
                    // CopyToDataTable does not carry the table name over, so it is set again here,
                    // because ToTable uses it later.
                    sortedTable.TableName = retval.Table.TableName;
                    retval.Table = sortedTable;
                }
                else
                {
                    retval.Sort = sortColumn;
                }

                // More than 500 ACCOUNT_ID terms are collapsed into one IN list. Device filters
                // are never collapsed.
                if (Regex.Matches(filterString, "ACCOUNT_ID").Count > 500 && filterString.Contains("OR")) // if the count of ids > 500
                {
                    filterString = shortenQuery(filterString);
				}				
				retval.RowFilter = filterString;
				
				List<String> columnsList = new List<string>();
				columnsList.AddRange(GetColumns());

				string colStatus = (dbConstId == "DEVICE_ID") ? "DEVICE_STATUS" : "ACCOUNT_STATUS";

                // Drops the icon column and puts IP_ADDRESS in place of IP_ADDRESS_FOR_SORTING:
                // [NAME, IP_ADDRESS_FOR_SORTING, MODEL] becomes [NAME, IP_ADDRESS, MODEL].
                columnsList.Remove(colStatus + "_ICON");
				if (columnsList.Contains("IP_ADDRESS_FOR_SORTING"))
				{
					int index = columnsList.IndexOf("IP_ADDRESS_FOR_SORTING");
					columnsList.Remove("IP_ADDRESS_FOR_SORTING");
					columnsList.Insert(index, "IP_ADDRESS");
				}

				// The accounts' status text column is added to the shared table only by the
				// accounts view's display, and a refresh reads a table without it: the integer
				// status column then stands in for it.
				if (dbConstId == "ACCOUNT_ID" && !retval.Table.Columns.Contains(colStatus))
				{
					columnsList.Remove(colStatus);
				}

				// A missing status column is put in second place: [ACCOUNT_ID, NAME] becomes
				// [ACCOUNT_ID, ACCOUNT_STATUS_INT, NAME] in account mode, while device mode
				// inserts DEVICE_STATUS.
				if (!columnsList.Contains(colStatus))
				{
					if (dbConstId == "ACCOUNT_ID")
					{ // !!! apply only to AccountID
						columnsList.Insert(1, colStatus + "_INT");
					}
					else
					{
						columnsList.Insert(1, colStatus);
					}
				}
                
				ExportData.logger.DebugFormat("ReportHelper.GetDataForReport: End get data for reportID-{0}", record.ReportId);
                

				// With distinct set to false, duplicate rows are kept. The copy follows the view's
				// filter and sort order.
				return retval.ToTable(retval.Table.TableName, false, columnsList.ToArray());
			}
			catch (Exception ex)
			{
				if (logger.IsErrorEnabled)
				{
					logger.Error("ReportHelper.GetDataForReport: Caught exception.", ex);
				}
			}

			return null;
		}

        /// <summary>
        /// Turns an OR chain into an IN list: "ACCOUNT_ID = 'A1' OR ACCOUNT_ID = 'A2'" becomes
        /// "ACCOUNT_ID IN ('A1','A2')". Each value keeps its quotes.
        /// </summary>
        public string shortenQuery(string origQuery)
        {
            const string PREFIX = "ACCOUNT_ID IN (";

            String query = origQuery;
            query = query.Replace("ACCOUNT_ID = ", string.Empty);
            query = query.Replace(" OR ", string.Empty + ",");

            return PREFIX + query + ")";
        }

        private DataTable NaturalSortByColumn(DataTable dataTable, string sortColumn)
        {
            NaturalComparer comparer = new NaturalComparer();
            DataTable result = dataTable.Clone();
            result.TableName = dataTable.TableName;
            // CopyToDataTable throws on an empty sequence, so an empty table returns a clone with
            // the same schema and name.
            if (dataTable.Rows.Count == 0)
            {
                return result;
            }
            // Rows are ordered by the string value of the sort column, compared with
            // NaturalComparer.
            return dataTable.AsEnumerable().OrderBy(x => x.Field<string>(sortColumn), comparer).CopyToDataTable();
        }

        public DataTable PrepareDataToReport(bool withoutRefresh)
		{
			// The first read supplies the ids to refresh. When a refresh runs, the data is read
			// again afterwards so that the report shows the refreshed counters.
			DataTable retval = GetDataForReport();

			if (retval != null) 
			{
				List<string> arrIds = new List<string>();
				foreach (DataRow row in retval.Rows)
				{
					// This relies on the id column being among the projected columns.
					arrIds.Add(row[dbConstId].ToString());
				}
				
				DevicesForRefresh(arrIds);
				if (!withoutRefresh)
				{
					RefreshItems();
				}
			}
			// When withoutRefresh is false, the second read is returned even if the first one
			// returned null.
			if (!withoutRefresh)
			{
				return GetDataForReport();
			}
			return retval;
		}

		/// <summary>
		/// Lists the report name, schedule, time, file format and attachment name. With automatic
		/// reset on, it also lists each device that failed, with a blank line between entries but
		/// none after the last.
		/// </summary>
		public string PrepareMessageBody(string fileName)
		{
			StringBuilder retval = new StringBuilder();
			if (record != null)
			{
				retval.AppendLine(record.ReportName.TrimEnd());
				retval.AppendLine(LocalizeManager.GetLocalized("schedule") + " - " + LocalizeManager.GetLocalized(record.ReportMode.ToString()));
				switch (record.ReportMode)
				{
					case CounterReportMode.Weekly:
						retval.AppendLine(
							LocalizeManager.GetLocalized("date") + ": " + LocalizeManager.GetLocalized(record.WeekDay.ToString()));
						break;
					case CounterReportMode.Monthly:
						int iDay = record.MonthDay;
						// A MonthDay of 32 means the last day of the current month, so a 30-day
						// month shows 30.
						if (record.MonthDay == 32)
						{
							//Set the last day of month
							DateTime now = DateTime.Now;
							iDay = DateTime.DaysInMonth(now.Year, now.Month);
						}
						retval.AppendLine(LocalizeManager.GetLocalized("date") + ": " + iDay);
						break;
					default:
						break;
				}
				retval.AppendLine(LocalizeManager.GetLocalized("time") + ": " + (record.Time).ToShortTimeString());
				retval.AppendLine(LocalizeManager.GetLocalized("fileFormat") + " - " + record.FileFormat.ToString());
				retval.AppendLine(LocalizeManager.GetLocalized("attFile") + " - " + fileName.TrimEnd());
				string devName;
				int i = 0;
				if (Record.AutomaticReset)
				{
					foreach (string devId in deviceErrors.Keys)
					{
						i++;
						devName = string.Format("{0}({1}, {2})", DeviceInfoMemoryDB.GetPropertyByColumnName(devId, "DISPLAY_NAME"), 
							DeviceInfoMemoryDB.GetPropertyByColumnName(devId, "IP_ADDRESS"),
							DeviceInfoMemoryDB.GetPropertyByColumnName(devId, "HOST_NAME"));
						retval.AppendLine(string.Format(LocalizeManager.GetLocalized("cantReset"), devName));
						if (deviceErrors.Count != i)
						{
							// AppendLine with a NewLine argument adds two line breaks, which
							// leaves one blank line.
							retval.AppendLine(Environment.NewLine);
						}
					}					
				}
			}

			return retval.ToString();
		}

		/// <summary>
		/// Subscribes a handler to ACCOUNT_POLLING_RESULT, polls the report's devices, then removes
		/// the handler. Only results raised while RefreshDevices runs are recorded.
		/// </summary>
		private void RefreshItems()
		{
            try
            {
                ExportData.logger.DebugFormat("ReportHelper.RefreshItems: Start refresh for reportID-{0}", record.ReportId);
                IEventManager eventManager = EventManagerFactory.GetEventManager();
                GlobalEventHandler accountPollingResultEventHandler = delegate (object senderE, GlobalEventArgs e)
                {
                    AccountPollingResult pollingResult = e["ACCOUNT_POLLING_RESULT"] as AccountPollingResult;
                    // Each failed result adds its device to deviceErrors. The reason is written
                    // into ResultMessage only without automatic reset; with it, NotifyEventLog
                    // lists the devices instead.
                    if (pollingResult != null && !pollingResult.Result)
                    {
                        if (!IsErrors)
                        {
                            ResultMessage.AppendLine(LocalizeManager.GetLocalized("Failed"));
                        }
                        IsErrors = true;
                        if (!Record.AutomaticReset)
                        {
                            ResultMessage.AppendLine(LocalizeManager.GetLocalized(pollingResult.Reason));
                        }
                        ExportData.logger.DebugFormat("ReportHelper.RefreshItems: Error from device - {0}", pollingResult.Reason);
                        deviceErrors.Add(pollingResult.DeviceID, pollingResult.Reason);
                    }
                };
                eventManager.AddHandler("ACCOUNT_POLLING_RESULT", accountPollingResultEventHandler);
                if (dbConstId == "DEVICE_ID")
                {
                    // Copies of the id collections are passed to the poll.
                    AccountPolling.RefreshDevices(new List<string>(devices), AccountPolling.AccountPollingProperties.All);
                }
                else
                {
                    if (dbConstId == "ACCOUNT_ID")
                    {
                        AccountPolling.RefreshDevices(new List<string>(accountsOnDevices.Keys), AccountPolling.AccountPollingProperties.All);
                    }
                }
                eventManager.RemoveHandler("ACCOUNT_POLLING_RESULT", accountPollingResultEventHandler);
                ExportData.logger.DebugFormat("ReportHelper.RefreshItems: End refresh for reportID-{0}", record.ReportId);
            }

            catch (Exception ex)
            {
                if (logger.IsErrorEnabled)
                {
                    logger.Error("ReportHelper.RefreshItems: Caught exception.", ex);
                }
                // The refresh did not complete: the run fails, and no device of the report is
                // reset, since its counters may not have been read.
                if (!IsErrors)
                {
                    ResultMessage.AppendLine(LocalizeManager.GetLocalized("Failed"));
                }
                IsErrors = true;
                // Every device in the report is marked with the exception message. The indexer
                // overwrites any reason that was already stored.
                foreach (string devId in (dbConstId == "DEVICE_ID") ? devices : new List<string>(accountsOnDevices.Keys))
                {
                    deviceErrors[devId] = ex.Message;
                }
            }
		}

		/// <summary>
		/// Device mode appends the ids as they are. Account mode groups the accounts by the
		/// DEVICE_ID of their rows, so A1 on D1 and A2 on D1 and D2 give {D1:[A1,A2], D2:[A2]}.
		/// Exceptions are logged and swallowed, which can leave the maps partly filled.
		/// </summary>
		private void DevicesForRefresh(List<string> arrIds)
		{
            try
            {
                if (dbConstId == "DEVICE_ID")
                {
                    devices.AddRange(arrIds);
                }
                else
                {
                    if (dbConstId == "ACCOUNT_ID")
                    {
                        string deviceId = null;
                        foreach (string accountId in arrIds)
                        {
                            deviceId = null;
                            foreach (DataRow row in AccountInfoMemoryDB.GetDataByAccountID(accountId).Rows)
                            {
                                deviceId = row["DEVICE_ID"].ToString();
                                if (accountsOnDevices.ContainsKey(deviceId))
                                {
                                    accountsOnDevices[deviceId].Add(accountId);
                                }
                                else
                                {
                                    accountsOnDevices.Add(deviceId, new List<string>());
                                    accountsOnDevices[deviceId].Add(accountId);
                                }
                            }
                        }
                    }
                }
            }

            catch (Exception ex)
            {
                if (logger.IsErrorEnabled)
                {
                    logger.Error("ReportHelper.DevicesForRefresh: Caught exception.", ex);
                }
            }
        }

		/// <summary>
		/// With failures under automatic reset, it adds the heading once plus resetFailed, then
		/// each device or each account–device pair. Otherwise it adds "Success" only if no error
		/// was recorded. It then writes the view name and the whole message as an Information entry
		/// with event id 1.
		/// </summary>
		public void NotifyEventLog()
		{
			if (deviceErrors.Count > 0 && Record.AutomaticReset)
			{
				if (!IsErrors)
				{
					ResultMessage.AppendLine(LocalizeManager.GetLocalized("Failed"));
				}
				ResultMessage.AppendLine(LocalizeManager.GetLocalized("resetFailed"));
				ExportData.logger.DebugFormat("ReportHelper.NotifyEventLog: Automatic Counter Reset Error:");
				foreach (string devId in deviceErrors.Keys)
				{
					if (dbConstId == "DEVICE_ID")
					{
						string devName = string.Format("{0}({1}, {2})", DeviceInfoMemoryDB.GetPropertyByColumnName(devId, "DISPLAY_NAME"), 
							DeviceInfoMemoryDB.GetPropertyByColumnName(devId, "IP_ADDRESS"),
							DeviceInfoMemoryDB.GetPropertyByColumnName(devId, "HOST_NAME"));
						ResultMessage.AppendLine(devName);
						ExportData.logger.DebugFormat("ReportHelper.NotifyEventLog: Device is {0}:", devName);
					}
					else
					{
						if (dbConstId == "ACCOUNT_ID")
						{
							string message = null;
							foreach (string accountID in accountsOnDevices[devId])
							{
								message = string.Format("{0}, {1}({2}, {3})", accountID, DeviceInfoMemoryDB.GetPropertyByColumnName(devId, "DISPLAY_NAME"),
									DeviceInfoMemoryDB.GetPropertyByColumnName(devId, "IP_ADDRESS"),
									DeviceInfoMemoryDB.GetPropertyByColumnName(devId, "HOST_NAME"));
								ResultMessage.AppendLine(message);
								ExportData.logger.DebugFormat("ReportHelper.NotifyEventLog: Device is {0}:", message);
							}
						}
					}
				}
			}
			else
			{
				if (!IsErrors)
				{
					ResultMessage.AppendLine(LocalizeManager.GetLocalized("Success"));
				}				
			}
			// Reads myView without a null check, so the view must have been found earlier.
			ResultMessage.AppendLine(myView.ViewName.TrimEnd());

			EventLog.WriteEntry(EVENT_LOG_SOURCE, ResultMessage.ToString(), EventLogEntryType.Information, 1);
		}
	}
}
