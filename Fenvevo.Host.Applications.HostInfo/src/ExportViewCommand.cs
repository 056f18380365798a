/*
 * Saves the contents of the current view to an XML or CSV file chosen in a save dialog. The export
 * runs synchronously, and the outcome is reported in a message box.
 */
using System;
using System.IO;
using System.Windows.Forms;
using log4net;

using ICSharpCode.Core;
using Fenvevo.Core.Workbench;


namespace Fenvevo.Host.Applications.HostInfo
{
	/// <summary>
	/// View information to file
	/// </summary>
	public class ExportViewCommand : AbstractKMMenuCommand
	{
		public override void Run()
		{
			// Save File Dialog
			using (SaveFileDialog dlg = new SaveFileDialog())
			{
				dlg.Title = ResourceService.GetString("title_export_view");
				// The filter order fixes the numbers used below: entry 1 is XML and entry 2 is
				// CSV.
				dlg.Filter = ResourceService.GetString("xml_file_filter") +  "|*.xml|" + ResourceService.GetString("csv_file_filter") + "|*.csv";
				dlg.FilterIndex = 0;
				dlg.RestoreDirectory = true;

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        // Unlike ExportHostsCommand, the format follows the chosen filter, not the
                        // extension. FilterIndex is one-based, so picking the CSV entry yields 2
                        // even if the typed name ends in .xml.
                        switch (dlg.FilterIndex)
                        {
                            case 1:
                                HostInfoManager.Instance.ExportHost.ExportViewXml(dlg.FileName);
                                break;
                            case 2:
                                HostInfoManager.Instance.ExportHost.ExportViewCsv(dlg.FileName);
                                break;
                        }

                        MessageBox.Show(ResourceService.GetString("export_success"),
                                    Core.Services.Configuration.Configuration.ProductLabel,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
                    }
                    catch (Exception)
                    {
                        // Every exception, whatever its cause, produces this same message, which
                        // says the file is in use by another process and names the chosen path.
                        System.Windows.Forms.MessageBox.Show(ResourceService.GetString("export_error") +
                            " The process cannot access the file '" + dlg.FileName + 
                            "' because it is being used by another process.",
                            Core.Services.Configuration.Configuration.ProductLabel);
                    }
                }
			}
		}	
	}
}
