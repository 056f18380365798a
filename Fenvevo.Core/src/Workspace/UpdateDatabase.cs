using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Text;
using log4net;
using Fenvevo.Core.Services.DbController;

namespace Fenvevo.Core.Workspace.Migration
{
	/// <summary>A part's migration of one module: queues its SQL, then moves its XML data.</summary>
	public interface IWSModuleMigration
	{
		void PrepareMigrationSQL(UpdateDatabase updateDatabase, string oldVersion);
		void MigrateXmlData(string oldVersion);
	}

	/// <summary>
	/// Runs SQL on the workspace database. Each statement runs and commits on its own, in order;
	/// the first that fails stops the run and is thrown with its text.
	/// </summary>
	public class UpdateDatabase
	{
		static readonly ILog log = LogManager.GetLogger("fenvevo.log");
		readonly List<string> prepared = new List<string>();

		/// <summary>Queues statements for RunSQL().</summary>
		public void PrepareSQL(string[] sql)
		{
			prepared.AddRange(sql);
		}

		/// <summary>Runs the queued statements and empties the queue.</summary>
		public void RunSQL()
		{
			string[] sql = prepared.ToArray();
			prepared.Clear();
			RunSQL(sql);
		}

		public void RunSQL(string[] sql)
		{
			IDbController controller = DbControllerFactory.GetDbController();
			using (DbConnection connection = controller.CreateConnection()) {
				connection.Open();
				foreach (string statement in sql) {
					using (DbCommand command = connection.CreateCommand()) {
						command.CommandText = statement;
						try {
							command.ExecuteNonQuery();
						} catch (DbException ex) {
							log.Error("SQL failed: " + statement, ex);
							throw new InvalidOperationException("SQL failed: " + statement.Trim() + ": " + ex.Message, ex);
						}
					}
				}
			}
		}

		/// <summary>
		/// Runs a schema file: statements end with ';' at the end of a line, lines starting with
		/// "--" are comments.
		/// </summary>
		public void RunScript(string fileName)
		{
			List<string> statements = new List<string>();
			StringBuilder statement = new StringBuilder();
			foreach (string line in File.ReadAllLines(fileName)) {
				string trimmed = line.Trim();
				if (trimmed.StartsWith("--"))
					continue;
				if (trimmed.EndsWith(";")) {
					statement.AppendLine(trimmed.Substring(0, trimmed.Length - 1));
					statements.Add(statement.ToString());
					statement.Length = 0;
				} else if (trimmed.Length > 0) {
					statement.AppendLine(line);
				}
			}
			if (statement.ToString().Trim().Length > 0)
				statements.Add(statement.ToString());
			RunSQL(statements.ToArray());
		}
	}
}
