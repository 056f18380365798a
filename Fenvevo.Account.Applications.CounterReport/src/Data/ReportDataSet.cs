using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using Fenvevo.Core.Services.DbController;
using FirebirdSql.Data.FirebirdClient;

namespace Fenvevo.Account.Applications.CounterReport.Data
{
	/// <summary>
	/// Typed DataSet of the counter report settings: ACC_REPORT_SETTINGS, one row a report (keyed by
	/// REPORT_ID, the quick view's id), its columns in the table's order, which
	/// ReportSettingsValue.ConvertPollingEntryValue writes by position.
	/// </summary>
	public partial class ReportDataSet : DataSet
	{
		private ACC_REPORT_SETTINGSDataTable tableACC_REPORT_SETTINGS;

		public ReportDataSet()
		{
			DataSetName = "ReportDataSet";
			tableACC_REPORT_SETTINGS = new ACC_REPORT_SETTINGSDataTable();
			Tables.Add(tableACC_REPORT_SETTINGS);
		}

		public ACC_REPORT_SETTINGSDataTable ACC_REPORT_SETTINGS
		{
			get { return tableACC_REPORT_SETTINGS; }
		}

		public class ACC_REPORT_SETTINGSDataTable : DataTable, IEnumerable<ACC_REPORT_SETTINGSRow>
		{
			public ACC_REPORT_SETTINGSDataTable() : base("ACC_REPORT_SETTINGS")
			{
				Columns.Add("REPORT_ID", typeof(string));
				Columns.Add("REPORT_NAME", typeof(string));
				Columns.Add("LAST_REPORT", typeof(DateTime));
				Columns.Add("REPORT_MODE", typeof(int));
				Columns.Add("MONTH_DAY", typeof(int));
				Columns.Add("WEEK_DAY", typeof(int));
				Columns.Add("TIME", typeof(DateTime));
				Columns.Add("EMAIL_ADDRESSES", typeof(string));
				Columns.Add("FILE_FORMAT", typeof(int));
				Columns.Add("EMAIL_SUBJECT", typeof(string));
				Columns.Add("AUTOMATIC_RESET", typeof(int));
				Columns.Add("REAL_MONTH_DAY", typeof(int));
				PrimaryKey = new DataColumn[] { Columns["REPORT_ID"] };
			}

			public ACC_REPORT_SETTINGSRow this[int index]
			{
				get { return (ACC_REPORT_SETTINGSRow)Rows[index]; }
			}

			protected override Type GetRowType()
			{
				return typeof(ACC_REPORT_SETTINGSRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new ACC_REPORT_SETTINGSRow(builder);
			}

			protected override DataTable CreateInstance()
			{
				return new ACC_REPORT_SETTINGSDataTable();
			}

			public IEnumerator<ACC_REPORT_SETTINGSRow> GetEnumerator()
			{
				foreach (ACC_REPORT_SETTINGSRow row in Rows)
					yield return row;
			}

			IEnumerator IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		}

		public class ACC_REPORT_SETTINGSRow : DataRow
		{
			internal ACC_REPORT_SETTINGSRow(DataRowBuilder builder) : base(builder)
			{
			}

			public string REPORT_ID { get { return (string)this["REPORT_ID"]; } set { this["REPORT_ID"] = value; } }
			public string REPORT_NAME { get { return (string)this["REPORT_NAME"]; } set { this["REPORT_NAME"] = value; } }
			public DateTime LAST_REPORT { get { return (DateTime)this["LAST_REPORT"]; } set { this["LAST_REPORT"] = value; } }
			public int REPORT_MODE { get { return (int)this["REPORT_MODE"]; } set { this["REPORT_MODE"] = value; } }
			public int MONTH_DAY { get { return (int)this["MONTH_DAY"]; } set { this["MONTH_DAY"] = value; } }
			public int WEEK_DAY { get { return (int)this["WEEK_DAY"]; } set { this["WEEK_DAY"] = value; } }
			public DateTime TIME { get { return (DateTime)this["TIME"]; } set { this["TIME"] = value; } }
			public string EMAIL_ADDRESSES { get { return (string)this["EMAIL_ADDRESSES"]; } set { this["EMAIL_ADDRESSES"] = value; } }
			public int FILE_FORMAT { get { return (int)this["FILE_FORMAT"]; } set { this["FILE_FORMAT"] = value; } }
			public string EMAIL_SUBJECT { get { return (string)this["EMAIL_SUBJECT"]; } set { this["EMAIL_SUBJECT"] = value; } }
			public int AUTOMATIC_RESET { get { return (int)this["AUTOMATIC_RESET"]; } set { this["AUTOMATIC_RESET"] = value; } }
			public int REAL_MONTH_DAY { get { return (int)this["REAL_MONTH_DAY"]; } set { this["REAL_MONTH_DAY"] = value; } }
		}
	}

	namespace ReportDataSetTableAdapters
	{
		/// <summary>
		/// Reads and writes ACC_REPORT_SETTINGS in the workspace database. Its connection is the
		/// workspace's (DbController) unless one is set; setting it re-points every command.
		/// </summary>
		public class ACC_REPORT_SETTINGSTableAdapter : Component
		{
			private static readonly string[] Columns = { "REPORT_ID", "REPORT_NAME", "LAST_REPORT", "REPORT_MODE", "MONTH_DAY", "WEEK_DAY", "TIME",
				"EMAIL_ADDRESSES", "FILE_FORMAT", "EMAIL_SUBJECT", "AUTOMATIC_RESET", "REAL_MONTH_DAY" };

			private FbDataAdapter adapter;
			private FbConnection connection;

			public FbDataAdapter Adapter
			{
				get
				{
					if (adapter == null)
					{
						adapter = new FbDataAdapter();
						adapter.TableMappings.Add("Table", "ACC_REPORT_SETTINGS");
						InitAdapter();
					}
					return adapter;
				}
			}

			internal FbConnection Connection
			{
				get
				{
					if (connection == null)
						connection = (FbConnection)DbControllerFactory.GetDbController().CreateConnection();
					return connection;
				}
				set
				{
					connection = value;
					foreach (FbCommand command in new FbCommand[] { Adapter.InsertCommand, Adapter.UpdateCommand, Adapter.DeleteCommand })
						command.Connection = value;
				}
			}

			private static string Quote(string column)
			{
				return "\"" + column + "\"";
			}

			private void InitAdapter()
			{
				List<string> names = new List<string>();
				List<string> values = new List<string>();
				List<string> settings = new List<string>();
				foreach (string column in Columns)
				{
					names.Add(Quote(column));
					values.Add("@" + column);
					settings.Add(Quote(column) + " = @" + column);
				}
				FbCommand insert = new FbCommand("INSERT INTO ACC_REPORT_SETTINGS (" + string.Join(", ", names) + ") VALUES (" + string.Join(", ", values) + ")");
				FbCommand update = new FbCommand("UPDATE ACC_REPORT_SETTINGS SET " + string.Join(", ", settings) + " WHERE REPORT_ID = @Original_REPORT_ID");
				FbCommand delete = new FbCommand("DELETE FROM ACC_REPORT_SETTINGS WHERE REPORT_ID = @Original_REPORT_ID");
				foreach (string column in Columns)
				{
					insert.Parameters.Add(new FbParameter("@" + column, null) { SourceColumn = column });
					update.Parameters.Add(new FbParameter("@" + column, null) { SourceColumn = column });
				}
				update.Parameters.Add(new FbParameter("@Original_REPORT_ID", null) { SourceColumn = "REPORT_ID", SourceVersion = DataRowVersion.Original });
				delete.Parameters.Add(new FbParameter("@Original_REPORT_ID", null) { SourceColumn = "REPORT_ID", SourceVersion = DataRowVersion.Original });
				adapter.InsertCommand = insert;
				adapter.UpdateCommand = update;
				adapter.DeleteCommand = delete;
			}

			/// <summary>Fills the table with every stored report.</summary>
			public int Fill(ReportDataSet.ACC_REPORT_SETTINGSDataTable dataTable)
			{
				List<string> names = new List<string>();
				foreach (string column in Columns)
					names.Add(Quote(column));
				Adapter.SelectCommand = new FbCommand("SELECT " + string.Join(", ", names) + " FROM ACC_REPORT_SETTINGS", Connection);
				dataTable.Clear();
				return Adapter.Fill(dataTable);
			}

			/// <summary>Writes the table's added, changed and deleted rows, found by their id as read.</summary>
			public int Update(ReportDataSet.ACC_REPORT_SETTINGSDataTable dataTable)
			{
				return Adapter.Update(dataTable);
			}
		}
	}
}
