using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using FirebirdSql.Data.FirebirdClient;

namespace Fenvevo.Account.Services.AccountInfoPolling.Data
{
    /// <summary>
    /// Typed DataSet of the polling schedules: ACC_POLLING_ENTRY, one row per device (DEVICE_ID,
    /// SCHEDULE_INDEX) with the schedule's ENABLE, MODE, MONTH_DAY, WEEK_DAY, TIME and
    /// WARNING_LEVEL.
    /// </summary>
    internal partial class PollingDataSet : DataSet
    {
        private ACC_POLLING_ENTRYDataTable tableACC_POLLING_ENTRY;

        public ACC_POLLING_ENTRYDataTable ACC_POLLING_ENTRY
        {
            get { return tableACC_POLLING_ENTRY; }
        }

        private void InitClass()
        {
            DataSetName = "PollingDataSet";
            tableACC_POLLING_ENTRY = new ACC_POLLING_ENTRYDataTable();
            Tables.Add(tableACC_POLLING_ENTRY);
        }

        public class ACC_POLLING_ENTRYDataTable : DataTable, IEnumerable<ACC_POLLING_ENTRYRow>
        {
            public ACC_POLLING_ENTRYDataTable() : base("ACC_POLLING_ENTRY")
            {
                Columns.Add("DEVICE_ID", typeof(string));
                Columns.Add("SCHEDULE_INDEX", typeof(int));
                Columns.Add("ENABLE", typeof(int));
                Columns.Add("MODE", typeof(int));
                Columns.Add("MONTH_DAY", typeof(int));
                Columns.Add("WEEK_DAY", typeof(int));
                Columns.Add("TIME", typeof(DateTime));
                Columns.Add("WARNING_LEVEL", typeof(int));
                PrimaryKey = new DataColumn[] { Columns["DEVICE_ID"], Columns["SCHEDULE_INDEX"] };
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public ACC_POLLING_ENTRYRow this[int index]
            {
                get { return (ACC_POLLING_ENTRYRow)Rows[index]; }
            }

            protected override Type GetRowType()
            {
                return typeof(ACC_POLLING_ENTRYRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ACC_POLLING_ENTRYRow(builder);
            }

            protected override DataTable CreateInstance()
            {
                return new ACC_POLLING_ENTRYDataTable();
            }

            public IEnumerator<ACC_POLLING_ENTRYRow> GetEnumerator()
            {
                foreach (ACC_POLLING_ENTRYRow row in Rows)
                    yield return row;
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
        }

        public class ACC_POLLING_ENTRYRow : DataRow
        {
            internal ACC_POLLING_ENTRYRow(DataRowBuilder builder) : base(builder)
            {
            }

            public string DEVICE_ID { get { return (string)this["DEVICE_ID"]; } set { this["DEVICE_ID"] = value; } }
            public int SCHEDULE_INDEX { get { return (int)this["SCHEDULE_INDEX"]; } set { this["SCHEDULE_INDEX"] = value; } }
            public int ENABLE { get { return (int)this["ENABLE"]; } set { this["ENABLE"] = value; } }
            public int MODE { get { return (int)this["MODE"]; } set { this["MODE"] = value; } }
            public int MONTH_DAY { get { return (int)this["MONTH_DAY"]; } set { this["MONTH_DAY"] = value; } }
            public int WEEK_DAY { get { return (int)this["WEEK_DAY"]; } set { this["WEEK_DAY"] = value; } }
            public DateTime TIME { get { return (DateTime)this["TIME"]; } set { this["TIME"] = value; } }
            public int WARNING_LEVEL { get { return (int)this["WARNING_LEVEL"]; } set { this["WARNING_LEVEL"] = value; } }
        }
    }

    namespace PollingDataSetTableAdapters
    {
        /// <summary>
        /// Reads and writes ACC_POLLING_ENTRY in the workspace database; the caller sets the
        /// connection string before each use.
        /// </summary>
        internal class ACC_POLLING_ENTRYTableAdapter : Component
        {
            private const string Columns = "DEVICE_ID, SCHEDULE_INDEX, ENABLE, MODE, MONTH_DAY, WEEK_DAY, \"TIME\", WARNING_LEVEL";
            private const string Values = "@DEVICE_ID, @SCHEDULE_INDEX, @ENABLE, @MODE, @MONTH_DAY, @WEEK_DAY, @TIME, @WARNING_LEVEL";
            private const string Settings = "SCHEDULE_INDEX = @SCHEDULE_INDEX, ENABLE = @ENABLE, MODE = @MODE, MONTH_DAY = @MONTH_DAY, WEEK_DAY = @WEEK_DAY, \"TIME\" = @TIME, WARNING_LEVEL = @WARNING_LEVEL";

            private readonly FbConnection connection = new FbConnection();

            internal FbConnection Connection
            {
                get { return connection; }
            }

            public PollingDataSet.ACC_POLLING_ENTRYDataTable GetData()
            {
                return Fill("SELECT " + Columns + " FROM ACC_POLLING_ENTRY", null);
            }

            public PollingDataSet.ACC_POLLING_ENTRYDataTable GetDataByDeviceID(string DEVICE_ID)
            {
                return Fill("SELECT " + Columns + " FROM ACC_POLLING_ENTRY WHERE DEVICE_ID = @DEVICE_ID", DEVICE_ID);
            }

            /// <summary>Writes the table's added, changed and deleted rows, found by their key as read.</summary>
            public int Update(PollingDataSet.ACC_POLLING_ENTRYDataTable dataTable)
            {
                using (FbDataAdapter adapter = new FbDataAdapter())
                {
                    adapter.InsertCommand = Command("INSERT INTO ACC_POLLING_ENTRY (" + Columns + ") VALUES (" + Values + ")", true, false);
                    adapter.UpdateCommand = Command("UPDATE ACC_POLLING_ENTRY SET DEVICE_ID = @DEVICE_ID, " + Settings +
                        " WHERE DEVICE_ID = @Original_DEVICE_ID AND SCHEDULE_INDEX = @Original_SCHEDULE_INDEX", true, true);
                    adapter.DeleteCommand = Command("DELETE FROM ACC_POLLING_ENTRY WHERE DEVICE_ID = @Original_DEVICE_ID AND SCHEDULE_INDEX = @Original_SCHEDULE_INDEX", false, true);
                    return adapter.Update(dataTable);
                }
            }

            public int Update(int SCHEDULE_INDEX, int ENABLE, int MODE, int MONTH_DAY, int WEEK_DAY, DateTime TIME, int WARNING_LEVEL, string Original_DEVICE_ID)
            {
                return Execute("UPDATE ACC_POLLING_ENTRY SET " + Settings + " WHERE DEVICE_ID = @Original_DEVICE_ID",
                    "SCHEDULE_INDEX", SCHEDULE_INDEX, "ENABLE", ENABLE, "MODE", MODE, "MONTH_DAY", MONTH_DAY, "WEEK_DAY", WEEK_DAY,
                    "TIME", TIME, "WARNING_LEVEL", WARNING_LEVEL, "Original_DEVICE_ID", Original_DEVICE_ID);
            }

            public int Insert(string DEVICE_ID, int SCHEDULE_INDEX, int ENABLE, int MODE, int MONTH_DAY, int WEEK_DAY, DateTime TIME, int WARNING_LEVEL)
            {
                return Execute("INSERT INTO ACC_POLLING_ENTRY (" + Columns + ") VALUES (" + Values + ")",
                    "DEVICE_ID", DEVICE_ID, "SCHEDULE_INDEX", SCHEDULE_INDEX, "ENABLE", ENABLE, "MODE", MODE, "MONTH_DAY", MONTH_DAY,
                    "WEEK_DAY", WEEK_DAY, "TIME", TIME, "WARNING_LEVEL", WARNING_LEVEL);
            }

            public int Delete(string DEVICE_ID)
            {
                return Execute("DELETE FROM ACC_POLLING_ENTRY WHERE DEVICE_ID = @DEVICE_ID", "DEVICE_ID", DEVICE_ID);
            }

            private PollingDataSet.ACC_POLLING_ENTRYDataTable Fill(string sql, string deviceId)
            {
                PollingDataSet.ACC_POLLING_ENTRYDataTable table = new PollingDataSet.ACC_POLLING_ENTRYDataTable();
                using (FbCommand select = new FbCommand(sql, connection))
                using (FbDataAdapter adapter = new FbDataAdapter(select))
                {
                    if (deviceId != null)
                        select.Parameters.Add(new FbParameter("@DEVICE_ID", deviceId));
                    adapter.Fill(table);
                }
                return table;
            }

            /// <summary>A command of the data adapter: the row's columns as values, its key as read as the condition.</summary>
            private FbCommand Command(string sql, bool values, bool originalKey)
            {
                FbCommand command = new FbCommand(sql, connection);
                if (values)
                {
                    foreach (DataColumn column in new PollingDataSet.ACC_POLLING_ENTRYDataTable().Columns)
                        command.Parameters.Add(new FbParameter("@" + column.ColumnName, null) { SourceColumn = column.ColumnName });
                }
                if (originalKey)
                {
                    foreach (string key in new[] { "DEVICE_ID", "SCHEDULE_INDEX" })
                        command.Parameters.Add(new FbParameter("@Original_" + key, null) { SourceColumn = key, SourceVersion = DataRowVersion.Original });
                }
                return command;
            }

            /// <summary>Runs one statement; the arguments are parameter names and values in turn.</summary>
            private int Execute(string sql, params object[] parameters)
            {
                using (FbCommand command = new FbCommand(sql, connection))
                {
                    for (int i = 0; i < parameters.Length; i += 2)
                        command.Parameters.Add(new FbParameter("@" + parameters[i], parameters[i + 1]));
                    connection.Open();
                    try
                    {
                        return command.ExecuteNonQuery();
                    }
                    finally
                    {
                        connection.Close();
                    }
                }
            }
        }
    }
}
