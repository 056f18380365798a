using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Fenvevo.Core.Services.DbController;
using Fenvevo.Core.Services.Messaging;
using log4net;

namespace Fenvevo.Device.Data.DeviceInfoData
{
	/// <summary>
	/// The workspace's device records (table DEV_DEVICE_INFO), cached in CacheDataSet. Writing a
	/// record stores it, updates the cache and fires EVENT_DEVICE_INFO_DATA_NEW_DEVICE or
	/// EVENT_DEVICE_INFO_DATA_UPDATE_DEVICE with e["DeviceInfoDataNewValue"] = the record written.
	/// </summary>
	public static class DeviceInfoMemoryDB
	{
		public const string EVENT_NEW_DEVICE = "EVENT_DEVICE_INFO_DATA_NEW_DEVICE";
		public const string EVENT_UPDATE_DEVICE = "EVENT_DEVICE_INFO_DATA_UPDATE_DEVICE";
		public const string EVENT_PARAM_NEW_VALUE = "DeviceInfoDataNewValue";

		static readonly ILog logger = LogManager.GetLogger("fenvevo.log");
		static readonly object cacheLock = new object();
		static DataSet cacheDataSet;
		static string cacheSource;

		/// <summary>
		/// Table DEV_DEVICE_INFO with every device, keyed by DEVICE_ID; loaded on first use and again
		/// when the workspace database changes.
		/// </summary>
		public static DataSet CacheDataSet
		{
			get
			{
				lock (cacheLock) {
					string source = DbControllerFactory.GetDbController().GetConnectionString();
					if (cacheDataSet == null || cacheSource != source) {
						DataSet dataSet = new DataSet("DeviceInfoDataSet");
						DataTable table = dataSet.Tables.Add(DeviceInfoDBConstant.TABLE);
						Fill(table, null);
						table.PrimaryKey = new DataColumn[] { table.Columns[DeviceInfoDBConstant.DEVICE_ID] };
						cacheDataSet = dataSet;
						cacheSource = source;
					}
					return cacheDataSet;
				}
			}
		}

		static DataTable Table
		{
			get { return CacheDataSet.Tables[DeviceInfoDBConstant.TABLE]; }
		}

		static DataRow FindRow(string deviceId)
		{
			return deviceId == null ? null : Table.Rows.Find(deviceId);
		}

		/// <summary>The stored value of a column of a device; null for an unknown device or column or a null value.</summary>
		public static object GetPropertyByColumnName(string deviceId, string columnName)
		{
			lock (cacheLock) {
				DataRow row = FindRow(deviceId);
				if (row == null || !row.Table.Columns.Contains(columnName) || row.IsNull(columnName))
					return null;
				return row[columnName];
			}
		}

		/// <summary>The model name the device's accounting model is looked up by: its base model name, else its model name.</summary>
		public static string GetCorrectModelName(string deviceId)
		{
			string name = GetPropertyByColumnName(deviceId, "BASE_MODEL_NAME") as string;
			if (string.IsNullOrEmpty(name))
				name = GetPropertyByColumnName(deviceId, "MODEL_NAME") as string;
			return name;
		}

		/// <summary>The stored record of a device with every non-null value; null for an unknown device.</summary>
		public static ObjectEntry GetDeviceInfoEntry(string deviceId)
		{
			lock (cacheLock) {
				DataRow row = FindRow(deviceId);
				if (row == null)
					return null;
				ObjectEntry entry = new ObjectEntry(deviceId);
				foreach (DataColumn column in row.Table.Columns) {
					if (column.ColumnName != DeviceInfoDBConstant.DEVICE_ID && !row.IsNull(column))
						entry.Properties[DeviceInfoDBConstant.GetPropertyName(column.ColumnName)] = row[column];
				}
				return entry;
			}
		}

		/// <summary>
		/// Stores the record's values (a new device is inserted, a known one has the given values
		/// changed), keeps IP_ADDRESS_FOR_SORTING in step with IP_ADDRESS, and fires the new-device
		/// or update-device event with the record.
		/// </summary>
		public static void InsertUpdateDeviceInfoEntry(ObjectEntry entry)
		{
			if (entry == null || string.IsNullOrEmpty(entry.ID))
				return;

			bool isNew;
			lock (cacheLock) {
				DataTable table = Table;
				List<string> columns = new List<string>();
				List<object> values = new List<object>();
				foreach (DictionaryEntry property in entry.Properties) {
					string column = DeviceInfoDBConstant.GetColumnName((string)property.Key);
					if (!table.Columns.Contains(column) || column == DeviceInfoDBConstant.DEVICE_ID) {
						logger.WarnFormat("DeviceInfoMemoryDB: device {0}: no column for property {1}", entry.ID, property.Key);
						continue;
					}
					columns.Add(column);
					values.Add(property.Value ?? DBNull.Value);
					if (column == "IP_ADDRESS" && table.Columns.Contains("IP_ADDRESS_FOR_SORTING") && !entry.Properties.Contains(DeviceInfoDBConstant.DEV_IPADDRESSFORSORTING)) {
						columns.Add("IP_ADDRESS_FOR_SORTING");
						values.Add((object)GetUniformedIpAddress(property.Value as string) ?? DBNull.Value);
					}
				}

				isNew = FindRow(entry.ID) == null;
				StringBuilder sql = new StringBuilder();
				if (isNew) {
					columns.Insert(0, DeviceInfoDBConstant.DEVICE_ID);
					values.Insert(0, entry.ID);
					sql.Append("INSERT INTO DEV_DEVICE_INFO (").Append(string.Join(", ", columns.ToArray()))
						.Append(") VALUES (@P0");
					for (int i = 1; i < columns.Count; i++)
						sql.Append(", @P").Append(i);
					sql.Append(")");
				} else if (columns.Count > 0) {
					sql.Append("UPDATE DEV_DEVICE_INFO SET ");
					for (int i = 0; i < columns.Count; i++)
						sql.Append(i == 0 ? "" : ", ").Append(columns[i]).Append(" = @P").Append(i);
					sql.Append(" WHERE DEVICE_ID = @P").Append(columns.Count);
					values.Add(entry.ID);
				}
				if (sql.Length > 0) {
					Execute(sql.ToString(), values.ToArray());
					Fill(table, entry.ID);
				}
			}

			GlobalEventArgs e = new GlobalEventArgs(isNew ? EVENT_NEW_DEVICE : EVENT_UPDATE_DEVICE);
			e[EVENT_PARAM_NEW_VALUE] = entry;
			EventManagerFactory.GetEventManager().FireEvent(e.EventType, null, e);
		}

		/// <summary>Removes a device's record.</summary>
		public static void DeleteDeviceInfo(string deviceId)
		{
			if (deviceId == null)
				return;
			lock (cacheLock) {
				Execute("DELETE FROM DEV_DEVICE_INFO WHERE DEVICE_ID = @P0", deviceId);
				DataRow row = FindRow(deviceId);
				if (row != null) {
					row.Table.Rows.Remove(row);
				}
			}
		}

		/// <summary>
		/// An address in a form that sorts as text in address order: IPv4 with every part three
		/// digits ("10.0.0.5" gives "010.000.000.005"), IPv6 fully written out; anything else as given.
		/// </summary>
		public static string GetUniformedIpAddress(string address)
		{
			IPAddress ip;
			if (string.IsNullOrEmpty(address) || !IPAddress.TryParse(address.Trim(), out ip))
				return address;
			byte[] bytes = ip.GetAddressBytes();
			StringBuilder result = new StringBuilder();
			if (ip.AddressFamily == AddressFamily.InterNetwork) {
				foreach (byte b in bytes)
					result.Append(result.Length == 0 ? "" : ".").Append(b.ToString("000", CultureInfo.InvariantCulture));
			} else {
				for (int i = 0; i < bytes.Length; i += 2)
					result.Append(i == 0 ? "" : ":").Append(bytes[i].ToString("x2")).Append(bytes[i + 1].ToString("x2"));
			}
			return result.ToString();
		}

		/// <summary>Reads every device (deviceId null) or one device into the table; rows with the same id are replaced.</summary>
		static void Fill(DataTable table, string deviceId)
		{
			IDbController controller = DbControllerFactory.GetDbController();
			using (DbConnection connection = controller.CreateConnection())
			using (DbCommand command = connection.CreateCommand()) {
				command.CommandText = "SELECT * FROM DEV_DEVICE_INFO";
				if (deviceId != null) {
					command.CommandText += " WHERE DEVICE_ID = @P0";
					AddParameter(command, 0, deviceId);
				}
				DbDataAdapter adapter = controller.CreateDataApdaper();
				adapter.SelectCommand = command;
				adapter.Fill(table);
			}
		}

		static void Execute(string sql, params object[] values)
		{
			using (DbConnection connection = DbControllerFactory.GetDbController().CreateConnection()) {
				connection.Open();
				using (DbCommand command = connection.CreateCommand()) {
					command.CommandText = sql;
					for (int i = 0; i < values.Length; i++)
						AddParameter(command, i, values[i]);
					command.ExecuteNonQuery();
				}
			}
		}

		static void AddParameter(DbCommand command, int index, object value)
		{
			DbParameter parameter = command.CreateParameter();
			parameter.ParameterName = "@P" + index;
			parameter.Value = value;
			command.Parameters.Add(parameter);
		}
	}
}
