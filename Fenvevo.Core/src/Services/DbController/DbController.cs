using System;
using System.Data.Common;
using System.IO;
using FirebirdSql.Data.FirebirdClient;
using ICSharpCode.Core;

namespace Fenvevo.Core.Services.DbController
{
	/// <summary>Creates the ADO.NET objects for the workspace database.</summary>
	public interface IDbController
	{
		/// <summary>A new, closed connection to the workspace database.</summary>
		DbConnection CreateConnection();
		DbCommand CreateCommand();
		DbParameter CreateParameter();
		DbDataAdapter CreateDataApdaper();
		string GetConnectionString();
	}

	public static class DbControllerFactory
	{
		static readonly IDbController controller = new FbDbController();

		public static IDbController GetDbController()
		{
			return controller;
		}
	}

	/// <summary>
	/// The workspace database on a Firebird server: the file DATABASE_FILE_NAME in the workspace
	/// folder. The server's address, port, user and password are settings: the environment
	/// variables FENVEVO_DB_HOST, FENVEVO_DB_PORT, FENVEVO_DB_USER, FENVEVO_DB_PASSWORD, else the
	/// PropertyService keys DbHost, DbPort, DbUser, DbPassword, else localhost, 3050, SYSDBA,
	/// masterkey.
	/// </summary>
	public class FbDbController : IDbController
	{
		public const string DATABASE_FILE_NAME = "workspace.fdb";

		public static string DatabaseFile {
			get { return Path.Combine(Path.GetFullPath(Fenvevo.Core.Services.Configuration.Configuration.WorkspaceDirectory), DATABASE_FILE_NAME); }
		}

		static string Setting(string variable, string key, string defaultValue)
		{
			string value = Environment.GetEnvironmentVariable(variable);
			return string.IsNullOrEmpty(value) ? PropertyService.Get(key, defaultValue) : value;
		}

		public string GetConnectionString()
		{
			FbConnectionStringBuilder builder = new FbConnectionStringBuilder();
			builder.DataSource = Setting("FENVEVO_DB_HOST", "DbHost", "localhost");
			builder.Port = int.Parse(Setting("FENVEVO_DB_PORT", "DbPort", "3050"));
			builder.UserID = Setting("FENVEVO_DB_USER", "DbUser", "SYSDBA");
			builder.Password = Setting("FENVEVO_DB_PASSWORD", "DbPassword", "masterkey");
			builder.Database = DatabaseFile;
			builder.Dialect = 3;
			builder.Charset = "UTF8";
			return builder.ToString();
		}

		public DbConnection CreateConnection()
		{
			return new FbConnection(GetConnectionString());
		}

		public DbCommand CreateCommand()
		{
			return new FbCommand();
		}

		public DbParameter CreateParameter()
		{
			return new FbParameter();
		}

		public DbDataAdapter CreateDataApdaper()
		{
			return new FbDataAdapter();
		}

		/// <summary>Creates the database file on the server.</summary>
		public void CreateDatabase()
		{
			FbConnection.CreateDatabase(GetConnectionString(), 4096, true, false);
		}
	}
}
