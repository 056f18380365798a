using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using log4net;

using Fenvevo.Account.Applications.AccountInfoExport.Exceptions;
using Fenvevo.Account.Data.AccountInfoData;
using Fenvevo.Core.Common.Localization;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Data.DeviceInfoData;

namespace Fenvevo.Account.Applications.AccountInfoExport
{
	/// <summary>
	/// Writes stored accounting data of accounts on devices to a file: XML when the file name ends
	/// in .xml, CSV otherwise (a header row of the localized column names, then one row a device
	/// and account).
	/// </summary>
	public partial class Export
	{
		public enum AccountingDataExportType
		{
			/// <summary>Account names, status and device.</summary>
			Information,
			/// <summary>Account counters per device.</summary>
			Counter,
			/// <summary>Account restrictions per device.</summary>
			Properties
		}

		private static readonly ILog logger = LogManager.GetLogger("fenvevo.log");

		private static readonly string[] InformationColumns = {
			"ACCOUNT_ID", "ACCOUNT_NAME", "ACCOUNT_SUBNAME", "ACCOUNT_STATUS", "DISPLAY_NAME", "IP_ADDRESS", "UPDATED" };

		private static readonly string[] CounterColumns = {
			"ACCOUNT_ID", "ACCOUNT_NAME", "DISPLAY_NAME", "IP_ADDRESS", "PRINT_TOTAL", "PRINT_FULLCOLOR", "PRINT_SINGLECOLOR",
			"PRINT_MONOCOLOR", "COPY_TOTAL", "COPY_FULLCOLOR", "COPY_SINGLECOLOR", "COPY_MONOCOLOR", "FAX_RECEIVE", "SCAN_TOTAL",
			"SCAN_COPY", "SCAN_FAX", "SCAN_OTHER", "FAX_TRANSMISSION_PAGES", "FAX_TRANSMISSION_TIME", "DUPLEX_1_SIDED",
			"DUPLEX_2_SIDED", "COMBINE_NONE", "COMBINE_2_IN_1", "COMBINE_4_IN_1", "PS_1", "PS_2", "PS_3", "PS_4", "PS_5", "PS_OTHER", "UPDATED" };

		private static readonly string[] PropertiesColumns = {
			"ACCOUNT_ID", "ACCOUNT_NAME", "ACCOUNT_SUBNAME", "DISPLAY_NAME", "IP_ADDRESS", "PRINT_TOTAL_R", "PRINT_FULLCOLOR_R",
			"PRINT_SINGLECOLOR_R", "COPY_TOTAL_R", "COPY_FULLCOLOR_R", "COPY_SINGLECOLOR_R", "SCAN_TOTAL_R", "SCAN_OTHER_R",
			"FAX_TRANSMISSION_R", "FAX_TRANSMISSION_PORT_R" };

		/// <summary>The save dialog filter of CSV files.</summary>
		public static string GetCsvFilter()
		{
			return LocalizeManager.GetLocalized("csv_file_filter") + "|*.csv";
		}

		/// <summary>
		/// Exports Information or Counter data. With idsAreDevices the ids are devices holding the
		/// account id; otherwise they are accounts on the device id.
		/// </summary>
		public static void ExportAccountingInformationWithProgressBar(List<string> ids, string id, bool idsAreDevices,
			string fileName, AccountingDataExportType type)
		{
			ExportAccounts(ids, id, idsAreDevices, fileName, type);
		}

		/// <summary>Exports the accounts' restrictions, the ids read as for the information export.</summary>
		public static void ExportAccountingPropertiesWithProgressBar(List<string> ids, string id, bool idsAreDevices,
			string fileName, AccountingDataExportType type)
		{
			ExportAccounts(ids, id, idsAreDevices, fileName, AccountingDataExportType.Properties);
		}

		/// <summary>Writes the account IDs with their names, one account a line, as the printer driver reads them.</summary>
		public static void ExportAccountIDListInKXDriverFormatWithProgressBar(Dictionary<string, string> accounts, string fileName)
		{
			DataTable table = new DataTable("Accounts");
			table.Columns.Add("ACCOUNT_ID");
			table.Columns.Add("ACCOUNT_NAME");
			foreach (KeyValuePair<string, string> account in accounts)
			{
				table.Rows.Add(account.Key, account.Value);
			}
			Write(table, fileName, false);
		}

		private static void ExportAccounts(List<string> ids, string id, bool idsAreDevices, string fileName, AccountingDataExportType type)
		{
			string[] columns = type == AccountingDataExportType.Counter ? CounterColumns
				: type == AccountingDataExportType.Properties ? PropertiesColumns : InformationColumns;
			DataTable table = new DataTable("AccountingData");
			foreach (string column in columns)
			{
				table.Columns.Add(column);
			}
			foreach (string otherId in ids)
			{
				string deviceId = idsAreDevices ? otherId : id;
				string accountId = idsAreDevices ? id : otherId;
				Fenvevo.Account.Data.AccountInfoData.Account account = AccountInfoMemoryDB.GetAccountObject(deviceId, accountId);
				if (account == null || account.AccountID == null)
				{
					continue;
				}
				DataRow row = table.NewRow();
				foreach (string column in columns)
				{
					row[column] = Value(account, deviceId, column);
				}
				table.Rows.Add(row);
			}
			Write(table, fileName, true);
		}

		/// <summary>A device column from the device data, an account column from the field of the same name without underscores.</summary>
		private static string Value(Fenvevo.Account.Data.AccountInfoData.Account account, string deviceId, string column)
		{
			object value;
			if (column == "DISPLAY_NAME" || column == "IP_ADDRESS")
			{
				value = DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, column);
			}
			else
			{
				FieldInfo field = typeof(Fenvevo.Account.Data.AccountInfoData.Account).GetField(column.Replace("_", ""),
					BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
				value = field == null ? null : field.GetValue(account);
			}
			if (value is DateTime)
			{
				return ((DateTime)value) == DateTime.MinValue ? string.Empty : ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss");
			}
			return value == null || value is DBNull ? string.Empty : value.ToString();
		}

		/// <summary>Writes the rows in a progress window; a failure ends in an ExportException.</summary>
		private static void Write(DataTable table, string fileName, bool header)
		{
			Exception failure = null;
			LoadingWindow window = new LoadingWindow();
			window.SetWindowCaption(LocalizeManager.GetLocalized("CreateFile"));
			window.SetHeaderText(LocalizeManager.GetLocalized("dateWroteToFile"));
			window.IsCloseOnCancel(true);
			window.SetProgressType(ProgressBarStyle.Continuous);
			window.SetProgressMaximum(Math.Max(1, table.Rows.Count));
			window.ProcessParamsDelegate = delegate(IProgressSender sender, object[] parameters)
			{
				try
				{
					if (fileName.EndsWith(".xml", StringComparison.OrdinalIgnoreCase))
						WriteXml(table, fileName, sender);
					else
						WriteCsv(table, fileName, header, sender);
				}
				catch (Exception ex)
				{
					logger.Error("Export: writing " + fileName + " failed", ex);
					failure = ex;
				}
				sender.ThreadFinished(failure == null);
				sender.CloseProgress();
			};
			window.ShowDialog();
			if (failure != null)
			{
				throw new ExportException(LocalizeManager.GetLocalized("cantCreateFile") + " " + failure.Message);
			}
		}

		private static void WriteCsv(DataTable table, string fileName, bool header, IProgressSender sender)
		{
			using (StreamWriter writer = new StreamWriter(fileName, false, new UTF8Encoding(true)))
			{
				if (header)
				{
					List<string> names = new List<string>();
					foreach (DataColumn column in table.Columns)
					{
						names.Add(CommonStringResourceManager.StringResourceManager.GetString(column.ColumnName.ToLower()) ?? LocalizeManager.GetLocalized(column.ColumnName));
					}
					writer.WriteLine(CsvLine(names));
				}
				foreach (DataRow row in table.Rows)
				{
					List<string> values = new List<string>();
					foreach (object value in row.ItemArray)
					{
						values.Add(Convert.ToString(value));
					}
					writer.WriteLine(CsvLine(values));
					sender.IncrementProgress();
				}
			}
		}

		private static string CsvLine(List<string> values)
		{
			StringBuilder sb = new StringBuilder();
			foreach (string value in values)
			{
				if (sb.Length > 0)
					sb.Append(',');
				sb.Append('"').Append((value ?? string.Empty).Replace("\"", "\"\"")).Append('"');
			}
			return sb.ToString();
		}

		private static void WriteXml(DataTable table, string fileName, IProgressSender sender)
		{
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.Indent = true;
			using (XmlWriter writer = XmlWriter.Create(fileName, settings))
			{
				writer.WriteStartElement(table.TableName);
				foreach (DataRow row in table.Rows)
				{
					writer.WriteStartElement("Row");
					foreach (DataColumn column in table.Columns)
					{
						writer.WriteElementString(column.ColumnName, Convert.ToString(row[column]));
					}
					writer.WriteEndElement();
					sender.IncrementProgress();
				}
				writer.WriteEndElement();
			}
		}
	}
}
