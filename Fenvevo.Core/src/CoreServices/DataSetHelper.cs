using System;
using System.Data;

namespace Fenvevo.Core.CoreServices
{
	/// <summary>
	/// Builds joined tables in a data set. A field list is comma-separated; a field is a column of
	/// the source table or "Relation.Column", a column of the source row's parent row through the
	/// data set's relation of that name.
	/// </summary>
	public class DataSetHelper
	{
		readonly DataSet ds;

		public DataSetHelper(ref DataSet dataSet)
		{
			ds = dataSet;
		}

		/// <summary>Creates an empty table with the listed columns (named without the relation) and adds it to the data set.</summary>
		public DataTable CreateJoinTable(string tableName, DataTable sourceTable, string fieldList)
		{
			DataTable table = new DataTable(tableName);
			foreach (string field in fieldList.Split(',')) {
				DataColumn column = GetSourceColumn(sourceTable, field.Trim());
				table.Columns.Add(column.ColumnName, column.DataType);
			}
			ds.Tables.Add(table);
			return table;
		}

		/// <summary>Adds one row to the table for each source row that passes the filter, in the sort order.</summary>
		public void InsertJoinInto(DataTable destTable, DataTable sourceTable, string fieldList, string rowFilter, string sort)
		{
			string[] fields = fieldList.Split(',');
			foreach (DataRow sourceRow in sourceTable.Select(rowFilter, sort)) {
				DataRow row = destTable.NewRow();
				foreach (string f in fields) {
					string field = f.Trim();
					int dot = field.IndexOf('.');
					if (dot < 0) {
						row[field] = sourceRow[field];
					} else {
						DataRow parent = sourceRow.GetParentRow(field.Substring(0, dot));
						string column = field.Substring(dot + 1);
						row[column] = parent == null ? DBNull.Value : parent[column];
					}
				}
				destTable.Rows.Add(row);
			}
		}

		DataColumn GetSourceColumn(DataTable sourceTable, string field)
		{
			int dot = field.IndexOf('.');
			if (dot < 0)
				return sourceTable.Columns[field];
			DataRelation relation = ds.Relations[field.Substring(0, dot)];
			return relation.ParentTable.Columns[field.Substring(dot + 1)];
		}
	}
}
