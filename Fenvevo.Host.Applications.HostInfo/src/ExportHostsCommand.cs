/*
 * Lets the user pick an XML or CSV file, exports the host list to it on a separate thread, then
 * reports success or the error message in a message box.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using log4net;

using Fenvevo.Core.Workbench;
using ICSharpCode.Core;

namespace Fenvevo.Host.Applications.HostInfo
{
	/// <summary>
	/// Export Hosts List Information
	/// </summary>
	public class ExportHostsCommand : AbstractKMMenuCommand
	{
		public override void Run()
		{
			// Save File Dialog
			SaveFileDialog dlg = new SaveFileDialog();

			dlg.Title = ResourceService.GetString("title_export_hosts");
			dlg.Filter = ResourceService.GetString("xml_file_filter") +  "|*.xml|" + ResourceService.GetString("csv_file_filter") + "|*.csv";

			dlg.FilterIndex = 0;
			dlg.RestoreDirectory = true;
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				// The export runs on a new thread, so Run returns as soon as the thread starts;
				// the chosen path is captured from the dialog.
				ThreadStart threadStart = delegate{ AcyncExport(dlg.FileName);	};
				Thread threadExport = new Thread(threadStart);
				threadExport.Start();			
			}
		}

		private void AcyncExport(string fileName)
		{
			try
			{
				// The format follows the file's extension, compared in upper case, not the chosen
				// filter. For example, "hosts.Csv" becomes ".CSV" and goes to the CSV export.
				switch (System.IO.Path.GetExtension(fileName).ToUpper())
				{
					case ".CSV":
						HostInfoManager.Instance.ExportHost.StartExportHostsCsv(fileName);
						break;
					case ".XML":
						HostInfoManager.Instance.ExportHost.StartExportHosts(fileName);
						break;
				}
			
				MessageBox.Show(ResourceService.GetString("export_success"),
					Core.Services.Configuration.Configuration.ProductLabel,
					MessageBoxButtons.OK,
					MessageBoxIcon.Information);
			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ResourceService.GetString("export_error") + Environment.NewLine + ex.Message,
					Core.Services.Configuration.Configuration.ProductLabel);
			}

		}		
	}
}
