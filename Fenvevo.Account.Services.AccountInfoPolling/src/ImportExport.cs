/*
 * Moves the workspace's account info polling entries to and from an XML file during workspace
 * export and import. Export writes the polling records table with its schema into the export
 * folder and returns properties naming the file and its data version. Import reads those
 * properties back, checks the version and hands the file to ImportCurrentVersion. That method
 * replaces the stored entries under a lock on the shared polling adaptor and writes to the
 * database only when the read changed the table.
 */
using ICSharpCode.Core;
using System;
using System.Data;
using System.IO;
using Fenvevo.Account.Services.AccountInfoPolling.Data;
using Fenvevo.Account.Services.AccountInfoPolling.Data.PollingDataSetTableAdapters;
using Fenvevo.Core.Workspace;
using log4net;

namespace Fenvevo.Account.Services.AccountInfoPolling
{
    class ImportExport : IWSImportExport
    {
        const string CURRENT_ACCOUNT_INFO_POLLING_VERSION = "1.0.0.0";
        const string ACCOUNT_INFO_POLLING_FILE_NAME = "AccountInfoPollingItems.xml";

        #region Logger

        private static ILog logger = LogManager.GetLogger("fenvevo.log");

        #endregion Logger

        /// <summary>
        /// The schema is written into the file, but import reads it with IgnoreSchema, so the
        /// file's rows are fitted to the current table's columns.
        /// </summary>
        public Properties GetExportData(string exportDir)
        {
            string accountInfoPollingXml = Path.Combine(exportDir, ACCOUNT_INFO_POLLING_FILE_NAME);
            AccountPollingConnectionDB.GetPollingRecordsTable().WriteXml(accountInfoPollingXml, XmlWriteMode.WriteSchema);

            Properties wsExportData = new Properties();
            wsExportData.Set("Description", "Account Info Polling");
            wsExportData.Set("AddInDataVersion", CURRENT_ACCOUNT_INFO_POLLING_VERSION);
            wsExportData.Set("AddInData", ACCOUNT_INFO_POLLING_FILE_NAME);

            return wsExportData;
        }

        public void ProcessImportData(Properties wsData, string importDir)
        {
            // A missing AddInData falls back to the default file name, while a missing version
            // ends the import below.
            string accountInfoPollingXml = Path.Combine(importDir, wsData.Get("AddInData", ACCOUNT_INFO_POLLING_FILE_NAME));
            string accountInfoPollingVersion = wsData["AddInDataVersion"];
            if (accountInfoPollingVersion == null)
            {
                logger.WarnFormat("AccountInfoPolling.ImportExport.ProcessImportData: Account info polling importing skipped due to missing data version number. Data file name: {0}", accountInfoPollingXml);
                return;
            }

            try
            {
                if (accountInfoPollingVersion == CURRENT_ACCOUNT_INFO_POLLING_VERSION)
                {
                    this.ImportCurrentVersion(accountInfoPollingXml);
                }
                else
                {
                    logger.WarnFormat("AccountInfoPolling.ImportExport.ProcessImportData: Unsupported account info polling version number: {0}. Data importing skipped.", accountInfoPollingVersion);
                }
            }
            catch (Exception ex)
            {
                logger.Error("AccountInfoPolling.ImportExport.ProcessImportData: Exception catch:", ex);
                // The error is logged once inside ImportCurrentVersion and again here before it is
                // rethrown to the caller.
                throw ex;
            }
        }

        /// <summary>
        /// Imports account info polling entries from an XML file with the current data schema version.
        /// </summary>
        /// <param name="accountInfoPollingXml">Full path of the XML file to process.</param>
        private void ImportCurrentVersion(string accountInfoPollingXml)
        {
            try
            {
                // Holding this lock keeps the delete, read and database write in one block for any
                // other code that locks the same adaptor object.
                lock (AccountPollingConnectionDB.pollingAdaptor)
                {
                    DateTime before = DateTime.Now;
                    var pollingRecordsTable = AccountPollingConnectionDB.GetPollingRecordsTable();
                    // ReadXml and HasChanges are DataSet methods, so the table is wrapped in a set
                    // to read the file into it by table name and to detect the changes.
                    DataSet pollingRecordsSet = new DataSet
                    {
                        Tables = { pollingRecordsTable }
                    };

                    // The entries read replace the workspace's: the old ones are deleted first.
                    foreach (DataRow row in pollingRecordsTable.Select())
                        row.Delete();
                    // Elements that match none of the table's existing columns are dropped, and
                    // the rows read are added as new rows beside the deleted ones.
                    pollingRecordsSet.ReadXml(accountInfoPollingXml, XmlReadMode.IgnoreSchema);

                    // HasChanges is false when there were no entries and the file added none, so
                    // the database is written only if the import changed something.
                    if (pollingRecordsSet.HasChanges())
                    {
                        AccountPollingConnectionDB.SetPollingRecordsTable(pollingRecordsTable);

                        DateTime now = DateTime.Now;
                        TimeSpan duration = now.Subtract(before);

                        logger.DebugFormat("AccountInfoPolling.ImportExport.ImportCurrentVersion:\n {0} devices (ACC_POLLING_ENTRY) imported.\n Time used: {1} ms.", pollingRecordsTable.Rows.Count, duration.TotalMilliseconds);
                    }
                    else
                    {
                        DateTime now = DateTime.Now;
                        TimeSpan duration = now.Subtract(before);

                        logger.DebugFormat("AccountInfoPolling.ImportExport.ImportCurrentVersion: No data imported. Time used: {0} ms.", duration.TotalMilliseconds);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error("AccountInfoPolling.ImportExport.ImportCurrentVersion: Exception catch:", ex);
                throw ex;
            }
        }
    }
}
