/*
 * Saves the notification settings held in the NotifController singleton's DataSet as an XML file
 * on workspace export, and reads that file back into the same DataSet on import. The returned
 * Properties record the file name under AddInData, which import uses to find the file.
 */
using System.IO;
using ICSharpCode.Core;
using Fenvevo.Core.Workspace;
using System.Data;

namespace Fenvevo.Account.Applications.Notification
{
    public class ExportImportHandler : IWSImportExport
    {       
        public Properties GetExportData(string exportDir)
        {
            string filepath = exportDir + Path.DirectorySeparatorChar + "acnt-notification.xml";
            NotifController.Instance().DataSet.WriteXml(filepath);

            Properties exportData = new Properties();
            exportData.Set("AddInVersion", "1.0.0.0");
            exportData.Set("Description", "Accounting Notification Settings");
            exportData.Set("AddInDataVersion", "1.0.0.0");
            exportData.Set("AddInData", "acnt-notification.xml");

            return exportData;
        }

        public void ProcessImportData(Properties wsData, string importDir)
        {
            // Uses the default file name when the workspace data has no AddInData entry; if the
            // file is absent the DataSet is left untouched.
            string importFilepath = importDir + Path.DirectorySeparatorChar + wsData.Get("AddInData", "acnt-notification.xml"); 
            if (File.Exists(importFilepath))
            {
                NotifController.Instance().DataSet.ReadXml(importFilepath);
            }
        }
       
        public ExportImportHandler()
        {
        }
    }
}
