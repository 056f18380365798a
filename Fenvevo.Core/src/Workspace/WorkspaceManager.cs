using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using FirebirdSql.Data.FirebirdClient;
using ICSharpCode.Core;
using log4net;
using Fenvevo.Core.Services.Configuration;
using Fenvevo.Core.Services.DbController;
using Fenvevo.Core.Workspace.ExtensionPoints;
using Fenvevo.Core.Workspace.Migration;

namespace Fenvevo.Core.Workspace
{
	/// <summary>
	/// Opens and closes the workspace (its folder, database and workspace.xml) and calls the
	/// handlers the parts register at /Fenvevo/Workspace/Handlers: &lt;Class id=".." class=".."
	/// feature=".."/&gt;, each implementing any of IWSLoadUnload, IWSImportExport, IWSMigration,
	/// IWSClearOut and IWSRefresh. A handler's FeatureName is its "feature" attribute, else its
	/// add-in's name; its export data is saved under its id.
	/// </summary>
	public class WorkspaceManager
	{
		/// <summary>The version of the workspaces this program writes.</summary>
		public const string CurrentVersion = "3.1";
		public const string HANDLERS_PATH = "/Fenvevo/Workspace/Handlers";
		/// <summary>The file in an export folder that holds each handler's export Properties.</summary>
		public const string EXPORT_FILE_NAME = "workspace-export.xml";

		static readonly ILog log = LogManager.GetLogger("fenvevo.log");
		static readonly WorkspaceManager instance = new WorkspaceManager();
		readonly List<KeyValuePair<string, object>> handlers = new List<KeyValuePair<string, object>>();

		public static WorkspaceManager Instance {
			get { return instance; }
		}

		public string ApplicationName {
			get { return Fenvevo.Core.Services.Configuration.Configuration.ProductLabel; }
		}

		/// <summary>True while a workspace is open.</summary>
		public bool IsOpen { get; private set; }

		/// <summary>
		/// Opens the workspace in the folder: creates the folder, its database (with the tables of
		/// the schema files in Sql/) and workspace.xml on first use, migrates a workspace of an older
		/// version through the IWSMigration handlers, then calls IWSLoadUnload.OnLoaded.
		/// </summary>
		public void Open(string directory)
		{
			if (IsOpen)
				Close();
			directory = Path.GetFullPath(directory);
			Directory.CreateDirectory(directory);
			Configuration.WorkspaceDirectory = directory;
			WorkspaceProperty workspace = new WorkspaceProperty(directory);
			Configuration.WorkspaceProperty = workspace;
			if (!File.Exists(FbDbController.DatabaseFile)) {
				log.Info("Creating the workspace database " + FbDbController.DatabaseFile);
				AllowDatabaseServer(directory);
				CreateDatabase();
				workspace.Properties.Set("Version", CurrentVersion);
			}
			BuildHandlers();
			string version = workspace.Properties.Get("Version", CurrentVersion);
			if (new Version(version) < new Version(CurrentVersion))
				Migrate(version);
			workspace.Properties.Set("Version", CurrentVersion);
			workspace.Save();
			IsOpen = true;
			foreach (IWSLoadUnload handler in Handlers<IWSLoadUnload>())
				handler.OnLoaded();
		}

		/// <summary>Calls IWSLoadUnload.OnUnload and saves workspace.xml.</summary>
		public void Close()
		{
			if (!IsOpen)
				return;
			foreach (IWSLoadUnload handler in Handlers<IWSLoadUnload>()) {
				try {
					handler.OnUnload();
				} catch (Exception ex) {
					log.Error("Workspace unload handler " + handler + " failed", ex);
				}
			}
			Configuration.WorkspaceProperty.Save();
			FbConnection.ClearAllPools();
			IsOpen = false;
		}

		/// <summary>Writes every IWSImportExport handler's data into the folder, and their Properties into workspace-export.xml there.</summary>
		public void Export(string directory)
		{
			Directory.CreateDirectory(directory);
			ICSharpCode.Core.Properties index = new ICSharpCode.Core.Properties();
			index.Set("Version", CurrentVersion);
			foreach (KeyValuePair<string, object> handler in handlers) {
				IWSImportExport exporter = handler.Value as IWSImportExport;
				if (exporter == null)
					continue;
				ICSharpCode.Core.Properties data = exporter.GetExportData(directory);
				if (data != null)
					index.Set(handler.Key, data);
			}
			index.Save(Path.Combine(directory, EXPORT_FILE_NAME));
		}

		/// <summary>Hands each IWSImportExport handler the Properties it returned at export, with the folder.</summary>
		public void Import(string directory)
		{
			string indexFile = Path.Combine(directory, EXPORT_FILE_NAME);
			if (!File.Exists(indexFile))
				throw new FileNotFoundException("Not a workspace export: " + indexFile, indexFile);
			ICSharpCode.Core.Properties index = ICSharpCode.Core.Properties.Load(indexFile);
			foreach (KeyValuePair<string, object> handler in handlers) {
				IWSImportExport importer = handler.Value as IWSImportExport;
				ICSharpCode.Core.Properties data = index.Get(handler.Key) as ICSharpCode.Core.Properties;
				if (importer != null && data != null)
					importer.ProcessImportData(data, directory);
			}
		}

		/// <summary>Empties the workspace's data through the IWSClearOut handlers.</summary>
		public void ClearOut()
		{
			foreach (IWSClearOut handler in Handlers<IWSClearOut>())
				handler.ClearOutWSData();
		}

		/// <summary>
		/// A worker that refreshes the workspace's data through the IWSRefresh handlers: hook its
		/// ProgressChanged and RunWorkerCompleted, then call RunWorkerAsync (CancelAsync stops it).
		/// </summary>
		public RefreshBackgroundWorker CreateRefreshWorker()
		{
			return new RefreshBackgroundWorker(Handlers<IWSRefresh>().ToArray());
		}

		void Migrate(string oldVersion)
		{
			log.Info("Migrating the workspace from version " + oldVersion);
			List<IWSMigration> migrations = Handlers<IWSMigration>();
			BackgroundWorker worker = new BackgroundWorker();
			worker.WorkerReportsProgress = true;
			for (int i = 0; i < migrations.Count; i++)
				migrations[i].MigrateWSData(oldVersion, worker, 100 * i / migrations.Count, 100 * (i + 1) / migrations.Count);
		}

		static void CreateDatabase()
		{
			((FbDbController)DbControllerFactory.GetDbController()).CreateDatabase();
			// CodeBase: the assembly's own folder, also when a test runner runs a shadow copy.
			string sqlDir = Path.Combine(Path.GetDirectoryName(new Uri(typeof(WorkspaceManager).Assembly.CodeBase).LocalPath), "Sql");
			string[] scripts = Directory.Exists(sqlDir) ? Directory.GetFiles(sqlDir, "*.sql") : new string[0];
			if (scripts.Length == 0)
				log.Warn("No schema files in " + sqlDir + ": the new workspace database has no tables");
			Array.Sort(scripts, StringComparer.OrdinalIgnoreCase);
			foreach (string script in scripts)
				new UpdateDatabase().RunScript(script);
		}

		/// <summary>Builds the registered handlers and sets each one's FeatureName.</summary>
		void BuildHandlers()
		{
			handlers.Clear();
			AddInTreeNode node = ICSharpCode.Core.AddInTree.GetTreeNode(HANDLERS_PATH, false);
			if (node == null)
				return;
			foreach (Codon codon in node.Codons) {
				object handler = codon.BuildItem(this);
				IWSFeature feature = handler as IWSFeature;
				if (feature != null)
					feature.FeatureName = string.IsNullOrEmpty(codon["feature"]) ? codon.AddIn.Name : codon["feature"];
				handlers.Add(new KeyValuePair<string, object>(string.IsNullOrEmpty(codon.Id) ? codon["class"] : codon.Id, handler));
			}
		}

		List<T> Handlers<T>()
		{
			List<T> list = new List<T>();
			foreach (KeyValuePair<string, object> handler in handlers)
				if (handler.Value is T)
					list.Add((T)handler.Value);
			return list;
		}

		[DllImport("libc", SetLastError = true)]
		static extern int chmod(string path, uint mode);

		/// <summary>
		/// The database server runs as its own user and creates the database file in the folder,
		/// so on Unix the folder of a new workspace database is opened to it (rwx for all).
		/// </summary>
		static void AllowDatabaseServer(string directory)
		{
			if (Environment.OSVersion.Platform == PlatformID.Unix && chmod(directory, 0x1FF) != 0)
				log.Warn("chmod of " + directory + " failed: " + Marshal.GetLastWin32Error());
		}
	}
}
