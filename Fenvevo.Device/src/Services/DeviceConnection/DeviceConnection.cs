using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Threading;
using Fenvevo.Core.Services.DbController;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;
using log4net;

namespace Fenvevo.Device.Services.DeviceConnection
{
	/// <summary>
	/// The devices' connections (workspace table DEV_CONNECTION) and the access to the devices:
	/// any number of plain accesses at once, one exclusive access a device at a time.
	/// </summary>
	public class DeviceConnection
	{
		static readonly ILog logger = LogManager.GetLogger("fenvevo.log");
		static readonly DeviceConnection instance = new DeviceConnection();

		static readonly string[] columns =
		{
			"CONNECTION_ID", "DEVICE_ID", "IS_PRIMARY", "ENABLE_NETWORK", "IP_ADDRESS", "SNMP_PORT", "SNMP_READ_COMMUNITY",
			"SNMP_WRITE_COMMUNITY", "USE_SOAP", "SOAP_PORT", "TCP_PORT", "TIMEOUT_MS", "SYSTEM_VERSION", "ACCOUNTING_ADMIN_CODE",
			"USER_ACCESS_LOGIN", "USER_ACCESS_PASSWORD"
		};
		static readonly string COLUMNS = string.Join(", ", columns);

		readonly object sync = new object();
		readonly Dictionary<string, AccessLevel> exclusiveHolders = new Dictionary<string, AccessLevel>();

		DeviceConnection()
		{
		}

		public static DeviceConnection Instance
		{
			get { return instance; }
		}

		/// <summary>An access that waits for nobody; its ConnInfo is null when the device has no connection.</summary>
		public AccessHandle RequestAccess(string deviceId, AccessMode accessMode)
		{
			return new AccessHandle(deviceId, new AccessLevel(null, accessMode), GetPrimaryConnection(deviceId));
		}

		/// <summary>
		/// Waits until no other exclusive access holds the device, then holds it until
		/// ReleaseExclusiveAccess. timeout: milliseconds to wait, 0 or less to wait as long as it
		/// takes; when it runs out a ConnectException names the holder.
		/// </summary>
		public AccessHandle RequestExclusiveAccess(string deviceId, AccessLevel accessLevel, int timeout)
		{
			DateTime deadline = DateTime.UtcNow.AddMilliseconds(timeout);
			lock (sync)
			{
				AccessLevel holder;
				while (exclusiveHolders.TryGetValue(deviceId, out holder))
				{
					int wait = Timeout.Infinite;
					if (timeout > 0)
					{
						wait = (int)(deadline - DateTime.UtcNow).TotalMilliseconds;
						if (wait <= 0)
						{
							throw new ConnectException(string.Format("Device {0} is in use: {1} {2}", deviceId, holder.Owner, holder.StatusMsg).Trim());
						}
					}
					Monitor.Wait(sync, wait);
				}
				exclusiveHolders[deviceId] = accessLevel;
			}
			try
			{
				return new AccessHandle(deviceId, accessLevel, GetPrimaryConnection(deviceId));
			}
			catch
			{
				Release(deviceId, accessLevel);
				throw;
			}
		}

		public void ReleaseExclusiveAccess(AccessHandle accessHandle)
		{
			if (accessHandle != null)
			{
				Release(accessHandle.DeviceId, accessHandle.AccessLevel);
			}
		}

		void Release(string deviceId, AccessLevel accessLevel)
		{
			lock (sync)
			{
				AccessLevel holder;
				if (exclusiveHolders.TryGetValue(deviceId, out holder) && holder == accessLevel)
				{
					exclusiveHolders.Remove(deviceId);
					Monitor.PulseAll(sync);
				}
			}
		}

		/// <summary>The connection the device is reached through; null when it has none.</summary>
		public ConnectionInfo GetPrimaryConnection(string deviceId)
		{
			ConnectionInfo[] connections = GetAllConnections(deviceId);
			return connections.Length == 0 ? null : connections[0];
		}

		/// <summary>Every connection of the device, the primary one first.</summary>
		public ConnectionInfo[] GetAllConnections(string deviceId)
		{
			DataTable table = Query("SELECT " + COLUMNS + " FROM DEV_CONNECTION WHERE DEVICE_ID = @P0 ORDER BY IS_PRIMARY DESC", deviceId);
			List<ConnectionInfo> connections = new List<ConnectionInfo>();
			string modelName = table.Rows.Count == 0 ? null : DeviceInfoMemoryDB.GetCorrectModelName(deviceId);
			foreach (DataRow row in table.Rows)
			{
				ConnectionInfo ci = Read(row);
				ci.ModelName = modelName;
				connections.Add(ci);
			}
			return connections.ToArray();
		}

		/// <summary>The device whose connection has the address; null when no known device has.</summary>
		public string GetDeviceIDByIP(string address)
		{
			DataTable table = Query("SELECT c.DEVICE_ID FROM DEV_CONNECTION c JOIN DEV_DEVICE_INFO d ON d.DEVICE_ID = c.DEVICE_ID " +
				"WHERE c.IP_ADDRESS = @P0 ORDER BY c.IS_PRIMARY DESC", address);
			return table.Rows.Count == 0 ? null : (string)table.Rows[0][0];
		}

		/// <summary>
		/// Saves the connection (a new one is added to its device; a primary one makes the device's
		/// other connections secondary). See ConnectionInfo.FirePimaryNicChangedEvanent.
		/// </summary>
		public void UpdateConnection(ConnectionInfo connInfo)
		{
			object[] values = Values(connInfo);
			string[] assignments = new string[columns.Length - 1];
			for (int i = 1; i < columns.Length; i++)
			{
				assignments[i - 1] = columns[i] + " = @P" + i;
			}
			if (Execute("UPDATE DEV_CONNECTION SET " + string.Join(", ", assignments) + " WHERE CONNECTION_ID = @P0", values) == 0)
			{
				Insert(values);
			}
			if (connInfo.IsPrimary)
			{
				Execute("UPDATE DEV_CONNECTION SET IS_PRIMARY = 0 WHERE DEVICE_ID = @P0 AND CONNECTION_ID <> @P1", connInfo.DeviceId, connInfo.ConnectionId);
			}
			connInfo.Login.SetStored(connInfo.Login.UserAccessLogin, connInfo.Login.UserAccessPassword);
			logger.Debug("DeviceConnection.UpdateConnection: " + connInfo);

			if (connInfo.IsPrimary && connInfo.FirePimaryNicChangedEvanent)
			{
				ObjectEntry record = DeviceInfoMemoryDB.GetDeviceInfoEntry(connInfo.DeviceId);
				if (record != null && !string.Equals(record.Properties[DeviceInfoDBConstant.DEV_IPADDRESS] as string, connInfo.IpAddress))
				{
					ObjectEntry change = new ObjectEntry(connInfo.DeviceId);
					change.Properties[DeviceInfoDBConstant.DEV_IPADDRESS] = connInfo.IpAddress;
					DeviceInfoMemoryDB.InsertUpdateDeviceInfoEntry(change);
				}
			}
		}

		/// <summary>Makes the connection the device's only one (a device added again replaces its old connections).</summary>
		internal void SetOnlyConnection(ConnectionInfo connInfo)
		{
			connInfo.IsPrimary = true;
			Execute("DELETE FROM DEV_CONNECTION WHERE DEVICE_ID = @P0", connInfo.DeviceId);
			Insert(Values(connInfo));
			connInfo.Login.SetStored(connInfo.Login.UserAccessLogin, connInfo.Login.UserAccessPassword);
		}

		void Insert(object[] values)
		{
			string[] names = new string[values.Length];
			for (int i = 0; i < names.Length; i++)
			{
				names[i] = "@P" + i;
			}
			Execute("INSERT INTO DEV_CONNECTION (" + COLUMNS + ") VALUES (" + string.Join(", ", names) + ")", values);
		}

		/// <summary>The connection's values in the order of COLUMNS.</summary>
		static object[] Values(ConnectionInfo ci)
		{
			return new object[]
			{
				ci.ConnectionId, ci.DeviceId, ci.IsPrimary ? 1 : 0, ci.EnableNetwork ? 1 : 0, ci.IpAddress, ci.SnmpPort,
				ci.SnmpReadCommunity, ci.SnmpWriteCommunity, ci.IsUseSoap ? 1 : 0, ci.SoapPort, ci.TcpPort, ci.Timeout,
				ci.SystemVersion, ci.Login.AccountingAdministratorCode, ci.Login.UserAccessLogin, ci.Login.UserAccessPassword
			};
		}

		static ConnectionInfo Read(DataRow row)
		{
			ConnectionInfo ci = new ConnectionInfo();
			ci.ConnectionId = (string)row["CONNECTION_ID"];
			ci.DeviceId = (string)row["DEVICE_ID"];
			ci.IsPrimary = Number(row, "IS_PRIMARY", 0) != 0;
			ci.EnableNetwork = Number(row, "ENABLE_NETWORK", 1) != 0;
			ci.IpAddress = Text(row, "IP_ADDRESS");
			ci.SnmpPort = Number(row, "SNMP_PORT", ConnectionInfo.DEFAULT_SNMP_PORT);
			ci.SnmpReadCommunity = Text(row, "SNMP_READ_COMMUNITY");
			ci.SnmpWriteCommunity = Text(row, "SNMP_WRITE_COMMUNITY");
			ci.IsUseSoap = Number(row, "USE_SOAP", 0) != 0;
			ci.SoapPort = Number(row, "SOAP_PORT", ConnectionInfo.DEFAULT_SOAP_PORT);
			ci.TcpPort = Number(row, "TCP_PORT", ConnectionInfo.DEFAULT_TCP_PORT);
			ci.Timeout = Number(row, "TIMEOUT_MS", ConnectionInfo.DEFAULT_TIMEOUT);
			ci.SystemVersion = Text(row, "SYSTEM_VERSION");
			ci.Login.AccountingAdministratorCode = Text(row, "ACCOUNTING_ADMIN_CODE");
			ci.Login.SetStored(Text(row, "USER_ACCESS_LOGIN"), Text(row, "USER_ACCESS_PASSWORD"));
			return ci;
		}

		static string Text(DataRow row, string column)
		{
			return row.IsNull(column) ? null : row[column].ToString();
		}

		static int Number(DataRow row, string column, int missing)
		{
			return row.IsNull(column) ? missing : Convert.ToInt32(row[column]);
		}

		static DataTable Query(string sql, params object[] values)
		{
			IDbController controller = DbControllerFactory.GetDbController();
			DataTable table = new DataTable("DEV_CONNECTION");
			using (DbConnection connection = controller.CreateConnection())
			using (DbCommand command = Command(connection, sql, values))
			{
				DbDataAdapter adapter = controller.CreateDataApdaper();
				adapter.SelectCommand = command;
				adapter.Fill(table);
			}
			return table;
		}

		static int Execute(string sql, params object[] values)
		{
			using (DbConnection connection = DbControllerFactory.GetDbController().CreateConnection())
			{
				connection.Open();
				using (DbCommand command = Command(connection, sql, values))
				{
					return command.ExecuteNonQuery();
				}
			}
		}

		static DbCommand Command(DbConnection connection, string sql, object[] values)
		{
			DbCommand command = connection.CreateCommand();
			command.CommandText = sql;
			for (int i = 0; i < values.Length; i++)
			{
				DbParameter parameter = command.CreateParameter();
				parameter.ParameterName = "@P" + i;
				parameter.Value = values[i] ?? DBNull.Value;
				command.Parameters.Add(parameter);
			}
			return command;
		}
	}
}
