using System;
using System.ComponentModel;
using ICSharpCode.Core;

namespace Fenvevo.Core.Workspace
{
	/// <summary>Called when the workspace has been opened and before it closes.</summary>
	public interface IWSLoadUnload
	{
		void OnLoaded();
		void OnUnload();
	}

	/// <summary>
	/// Writes a part's data into an export folder and reads it back. The Properties returned by
	/// GetExportData are saved beside the data files and handed to ProcessImportData.
	/// </summary>
	public interface IWSImportExport
	{
		ICSharpCode.Core.Properties GetExportData(string exportDir);
		void ProcessImportData(ICSharpCode.Core.Properties wsData, string importDir);
	}
}

namespace Fenvevo.Core.Workspace.ExtensionPoints
{
	/// <summary>The feature (e.g. "Host", "Account") a handler belongs to; set before it is called.</summary>
	public interface IWSFeature
	{
		string FeatureName { get; set; }
	}

	/// <summary>Brings a part's data of a workspace from an older version to the current one.</summary>
	public interface IWSMigration : IWSFeature
	{
		void MigrateWSData(string oldVersion, BackgroundWorker bgw, int startProgress, int endProgress);
	}

	/// <summary>Empties a part's data of the workspace.</summary>
	public interface IWSClearOut : IWSFeature
	{
		void ClearOutWSData();
	}

	/// <summary>Brings a part's data up to date with the rest of the workspace.</summary>
	public interface IWSRefresh : IWSFeature
	{
		void RefreshWSData(RefreshBackgroundWorker bgw, int startProgress, int endProgress);
	}

	/// <summary>
	/// Runs the registered IWSRefresh handlers on a worker thread, each over its share of the
	/// progress range 0-100; reports progress and can be cancelled.
	/// </summary>
	public class RefreshBackgroundWorker : BackgroundWorker
	{
		readonly IWSRefresh[] handlers;

		public RefreshBackgroundWorker(IWSRefresh[] handlers)
		{
			this.handlers = handlers;
			WorkerReportsProgress = true;
			WorkerSupportsCancellation = true;
		}

		protected override void OnDoWork(DoWorkEventArgs e)
		{
			for (int i = 0; i < handlers.Length && !CancellationPending; i++)
				handlers[i].RefreshWSData(this, 100 * i / handlers.Length, 100 * (i + 1) / handlers.Length);
			e.Cancel = CancellationPending;
			base.OnDoWork(e);
		}
	}
}
