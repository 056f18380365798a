using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Xml;

namespace Fenvevo.Account.Applications.AccountInfoExport
{
	/// <summary>
	/// The export of rows already read (the counter reports' attachment): the columns named in the
	/// given map, in the rows' column order, with the map's values as their headers.
	/// </summary>
	public partial class Export
	{
		public enum ExportType
		{
			CSV,
			XML
		}

		public static readonly Export Instance = new Export();

		/// <summary>
		/// Writes the rows (DataRow) to fileName: CSV (a header row of the column names' values in
		/// columnNames, then one line a row) or XML (the title as an attribute of the root, one Row
		/// element a row). Columns missing from columnNames are left out. Failures are thrown.
		/// </summary>
		public void ExportToFile(ExportType type, string fileName, ArrayList rows, Dictionary<string, string> columnNames, string title)
		{
			List<DataColumn> columns = new List<DataColumn>();
			string tableName = "Report";
			if (rows.Count > 0)
			{
				DataTable table = ((DataRow)rows[0]).Table;
				tableName = string.IsNullOrEmpty(table.TableName) ? tableName : table.TableName;
				foreach (DataColumn column in table.Columns)
				{
					if (columnNames.ContainsKey(column.ColumnName))
						columns.Add(column);
				}
			}
			if (type == ExportType.XML)
			{
				XmlWriterSettings settings = new XmlWriterSettings();
				settings.Indent = true;
				using (XmlWriter writer = XmlWriter.Create(fileName, settings))
				{
					writer.WriteStartElement(XmlConvert.EncodeLocalName(tableName));
					writer.WriteAttributeString("Title", title ?? string.Empty);
					foreach (DataRow row in rows)
					{
						writer.WriteStartElement("Row");
						foreach (DataColumn column in columns)
						{
							writer.WriteElementString(XmlConvert.EncodeLocalName(column.ColumnName), Text(row[column]));
						}
						writer.WriteEndElement();
					}
					writer.WriteEndElement();
				}
				return;
			}
			using (StreamWriter writer = new StreamWriter(fileName, false, new UTF8Encoding(true)))
			{
				List<string> headers = new List<string>();
				foreach (DataColumn column in columns)
				{
					headers.Add(columnNames[column.ColumnName]);
				}
				writer.WriteLine(CsvLine(headers));
				foreach (DataRow row in rows)
				{
					List<string> values = new List<string>();
					foreach (DataColumn column in columns)
					{
						values.Add(Text(row[column]));
					}
					writer.WriteLine(CsvLine(values));
				}
			}
		}

		private static string Text(object value)
		{
			if (value is DateTime)
			{
				return ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss");
			}
			return value == null || value is DBNull ? string.Empty : Convert.ToString(value);
		}
	}
}
