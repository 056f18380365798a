using System;
using System.IO;
using log4net;
using ICSharpCode.Core;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Core.Util;
using Fenvevo.Core.Workspace;
using Fenvevo.Host.Data.HostInfoData;

namespace Fenvevo.Host.Applications.HostInfo
{
	/// <summary>
	/// Exports and imports the host information data of a workspace.
	/// </summary>
	public class ExportImportHandler: IWSImportExport
	{
		#region IWSImportExport Members

		/// <summary>
		/// Writes the host data to the export directory and describes it
		/// </summary>
		/// <param name="exportDir"></param>
		/// <returns></returns>
		public Properties GetExportData(string exportDir)
		{
			String filename;
			
			// save the host xml data
			filename = exportDir + "\\" + "host-info.xml";
			// This file name must match AddInData below so ProcessImportData can find the file
			// again.
			HostDataManager.Instance.HostDataSource.WriteXml(filename);

			Properties exportData = new Properties();
			exportData.Set("AddInVersion", "1.0.0.0");
			exportData.Set("Description", "Host Information");
			exportData.Set("AddInDataVersion", "1.0.0.0");
			exportData.Set("AddInData", "host-info.xml");
			
			return exportData;
		}
		
		/// <summary>
		/// Loads the host data from the import directory
		/// </summary>
		/// <param name="wsData"></param>
		/// <param name="importDir"></param>
		public void ProcessImportData(Properties wsData, string importDir)
		{
			String filename;

			// load the host data xml source
			filename = importDir + "\\" + wsData.Get("AddInData", "host-info.xml");
			// When AddInData is absent the default name is used. A missing file leaves the current
			// host data unchanged.
			if (File.Exists(filename))
			{
				HostDataManager.Instance.HostDataSource.ReadXml(filename);
				// The host views show the imported data, as after a host update.
				foreach (string eventType in new string[] { HostDataManager.EVENT_HOST_UPDATE_HOST, HostDataManager.EVENT_HOST_UPDATE_DRIVER, HostDataManager.EVENT_HOST_UPDATE_QUEUE })
					EventManagerFactory.GetEventManager().FireAsynchronizedEvent(eventType, this, new GlobalEventArgs(eventType));
			}
		}
		#endregion
	}
}
