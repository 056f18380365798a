namespace Fenvevo.Account.Applications.KMACImport
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Xml;

    using Fenvevo.Core.Workbench;

    using ICSharpCode.Core;

    using log4net;

    /// <summary>
    /// Main menu command: picks a KMAC XML export and imports its devices and accounts into the
    /// workspace, then tells which models were not imported.
    /// </summary>
    public class KMACImportCommand : AbstractKMMenuCommand
    {
        private static ILog logger = LogManager.GetLogger("fenvevo.log");

        public override void Run()
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = ResourceService.GetString("kmac_file_filter");
                if (dialog.ShowDialog(WorkbenchForm.Instance) != DialogResult.OK)
                {
                    return;
                }

                string message;
                MessageBoxIcon icon = MessageBoxIcon.Information;
                Cursor.Current = Cursors.WaitCursor;
                try
                {
                    List<String> notSupported = Import(dialog.FileName);
                    message = notSupported.Count == 0 ? ResourceService.GetString("kmac_import_done")
                        : String.Format(ResourceService.GetString("kmac_models_not_supported"), String.Join(", ", notSupported.ToArray()));
                }
                catch (Exception ex)
                {
                    logger.Error("KMACImportCommand: " + dialog.FileName, ex);
                    message = String.Format(ResourceService.GetString("kmac_import_failed"), ex.Message);
                    icon = MessageBoxIcon.Error;
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }
                MessageBox.Show(WorkbenchForm.Instance, message, WorkbenchForm.Instance.ApplicationName, MessageBoxButtons.OK, icon);
            }
        }

        /// <summary>
        /// Reads the export into the workspace and returns the models whose devices got no accounts.
        /// </summary>
        public static List<String> Import(string fileName)
        {
            XmlDocument document = new XmlDocument();
            document.Load(fileName);
            KMACData data = new KMACData();
            data.Deserialize(document.DocumentElement);
            return data.ModelsNotSupported;
        }
    }
}
