/*
 * Upgrades account workspace data from an older workspace version in two passes and reports
 * progress to a BackgroundWorker. MigrateWSData first asks each of four module migrators for
 * version-specific SQL on one shared UpdateDatabase. It then runs that SQL once and lets each
 * migrator move its XML data. Progress rises in equal integer steps from nStartProgress toward
 * nEndProgress.
 */
using System;
using Fenvevo.Core.Workspace;
using System.ComponentModel;
using Fenvevo.Core.Workspace.Migration;
using Fenvevo.Core.Workspace.ExtensionPoints;
using System.Data.OleDb;

namespace Fenvevo.Account.Data.WorkspaceMigration
{
    public class AccountWSMigration : IWSMigration
    {
        // Feature Name
        #region IWSFeature ?????
        private string featureName;
        public string FeatureName
        {
            get { return featureName; }
            set { featureName = value; }
        }
        #endregion

        #region IWSMigration ?????
        /// <summary>
        /// ???????????
        /// </summary>
        /// <param name="oldWSVersion">???????????? (BackupVersion)</param>
        public void MigrateWSData(string oldWSVersion, BackgroundWorker bgwImport, int nStartProgress, int nEndProgress )
        {
            // ?????3.1?????????????????????????????
            if ( oldWSVersion == "3.1")
            {
                // An old version string of exactly "3.1" leads to no migration and no progress
                // reports.
                return ;
            }

            UpdateDatabase migrateDatabase = new UpdateDatabase();

            IWSModuleMigration[] migrateArray ={new MigrateAccountInfoData(),
                                                new MigrateAccountPollingData(),
                                                new MigrateAccountNotifData(),
                                                new MigrateCounterReportData()
															};


            // There are ten steps for the four migrators: four after preparing SQL, two after
            // RunSQL and four after the XML pass. From 0 to 100 each step is 10 and the last
            // report is 100. From 0 to 95 each step is 9 and the last report is 90.
            int nPortionProgress = (nEndProgress - nStartProgress) / (migrateArray.Length *2 +2);
            int nCurrentProgress = nStartProgress;

            try
            {
                for (int i = 0; i < migrateArray.Length; ++i)
                {
                    migrateArray[i].PrepareMigrationSQL(migrateDatabase, oldWSVersion);

                    nCurrentProgress += nPortionProgress;
                    bgwImport.ReportProgress(nCurrentProgress);
                }

                // All SQL handed over in the loop above goes through this one call before any XML
                // migration starts.
                migrateDatabase.RunSQL();

                nCurrentProgress += nPortionProgress;
                bgwImport.ReportProgress(nCurrentProgress);

                nCurrentProgress += nPortionProgress;
                bgwImport.ReportProgress(nCurrentProgress);

                for (int i = 0; i < migrateArray.Length; ++i)
                {
                    migrateArray[i].MigrateXmlData(oldWSVersion);

                    nCurrentProgress += nPortionProgress;
                    bgwImport.ReportProgress(nCurrentProgress);
                }

            }
            catch (Exception e)
            {
                throw e;
            }
        }
        #endregion
    }
}
