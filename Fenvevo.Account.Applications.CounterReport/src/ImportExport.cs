using System;
using System.IO;
using System.Data;
using ICSharpCode.Core;
using Fenvevo.Account.Applications.CounterReport.Data;
using Fenvevo.Core.Workspace;
using log4net;

namespace Fenvevo.Account.Applications.CounterReport
{
	/// <summary>
	/// Class controlling the import/export process for counter report settings information
	/// </summary>
	internal class ImportExport : IWSImportExport
	{
		// ----------------------------------------------------------------------------------
		// The current version number of the data to export/import.
		// Should be increased every time when a change is made that isn't backwards-compatible, i.e. cannot be imported correctly by the previous version.
		private const string CURRENT_COUNTER_REPORT_VERSION = "1.0.0.0";
		// ----------------------------------------------------------------------------------
		// File name of the exported counter report settings data
		private const string COUNTER_REPORTFILE_NAME = "CounterReport.xml";

		private static ILog logger = LogManager.GetLogger("fenvevo.log");
		
		/// <summary>
		/// Prepares the Counter Report info for export.
		/// </summary>
		/// <param name="exportDir"></param>
		/// <returns></returns>
		public ICSharpCode.Core.Properties GetExportData(string exportDir)
		{		
			// VERSION 1.0.0.0
			string dataFilePath = Path.Combine(exportDir, COUNTER_REPORTFILE_NAME);
			
            // The shared dataset is written under its lock so an import or save cannot change it
            // mid-write.
            lock (ReportMemoryDB.datasetLock)
            {
                ReportMemoryDB.ReportDataSet.WriteXml(dataFilePath, XmlWriteMode.WriteSchema);
            }
			// Store the info for later import.
			ICSharpCode.Core.Properties addInData = new ICSharpCode.Core.Properties();

			addInData.Set("Description", "Counter Report");
			addInData.Set("AddInDataVersion", CURRENT_COUNTER_REPORT_VERSION);
			addInData.Set("AddInData", COUNTER_REPORTFILE_NAME);

			return addInData;

		}

		/// <summary>
		/// Imports counter report settings to the system.
		/// </summary>
		/// <param name="wsData"></param>
		/// <param name="importDir"></param>
		public void ProcessImportData(ICSharpCode.Core.Properties wsData, string importDir)
		{
			// The data file name comes from the workspace properties and falls back to the default
			// file name.
			string dataFilePath = Path.Combine(importDir, wsData.Get<string>("AddInData", COUNTER_REPORTFILE_NAME));
			var dataVersion = wsData["AddInDataVersion"];

			if (dataVersion == null)
			{
				logger.WarnFormat("CounterReport.ImportExport.ProcessImportData: Counter report importing skipped due to missing data version number. Data file name: {0}", dataFilePath);
				return;
			}

			try
			{
				// Import the data with the current export/import mechanism.
				if (dataVersion == CURRENT_COUNTER_REPORT_VERSION)	{					
					ImportCurrentVersion(dataFilePath);
				}
				else
				{
					logger.WarnFormat("CounterReport.ImportExport.ProcessImportData: Unsupported counter report version number: {0}. Data importing skipped.", dataVersion);
				}
			}
			catch (Exception e)
			{
				logger.Error("CounterReport.ImportExport.ProcessImportData: Exception catch:", e);
				// Rethrowing after the log lets the workspace import see the failure.
				throw e;
			}
		}

		private void ImportCurrentVersion(string counterReportXml)
		{
			try
			{
                lock (ReportMemoryDB.datasetLock)
                {
				    DateTime start = DateTime.Now;
				    // IgnoreSchema merges rows into the existing tables; only when that leaves
				    // pending changes are they written to the database.
				    ReportMemoryDB.ReportDataSet.ReadXml(counterReportXml, XmlReadMode.IgnoreSchema);

				    if (ReportMemoryDB.ReportDataSet.HasChanges()) {
						ReportMemoryDB.InsertUpdateToDB();
					    TimeSpan used = DateTime.Now.Subtract(start);

					    logger.DebugFormat("CounterReport.ImportExport.ImportCurrentVersion:\n {0} reports (ACC_DEVICE) imported.\n Time used: {1} ms.",
						    ReportMemoryDB.ReportDataSet.Tables["ACC_REPORT_SETTINGS"].Rows.Count, used.TotalMilliseconds);
				    }
				    else
				    {
					    TimeSpan used = DateTime.Now.Subtract(start);

					    logger.DebugFormat("CounterReport.ImportExport.ImportCurrentVersion: No data imported. Time used: {0} ms.", used.TotalMilliseconds);
				    }
                }
			}
			catch (Exception e)
			{
				logger.Error("CounterReport.ImportExport.ImportCurrentVersion: Exception catch:", e);
				throw e;
			}
		}
	}
}
