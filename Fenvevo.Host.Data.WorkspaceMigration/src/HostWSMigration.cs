/*
 * Runs the host module's workspace migration during a background import, moving the reported
 * progress from nStartProgress toward nEndProgress. Each module migration first queues its SQL on
 * one shared UpdateDatabase. The queued SQL then runs as a single batch, and only after that does
 * each module migrate its XML data. Progress is reported after every step.
 */
using System;
using System.Xml;
using System.ComponentModel;

using Fenvevo.Core.Workspace;
using Fenvevo.Core.Workspace.Migration;
using Fenvevo.Core.Workspace.ExtensionPoints;

namespace Fenvevo.Host.Data.WorkspaceMigration
{
    public class HostWSMigration : IWSMigration, IWSFeature
    {
        #region IWSMigration Members

        public void MigrateWSData(string oldVersion, System.ComponentModel.BackgroundWorker bgwImport, int nStartProgress, int nEndProgress)
        {
            // Workspaces from 3.1 need no change, so no progress is reported for them.
            if (oldVersion == "3.1") //nothing needed to do
                return;

            UpdateDatabase updateDatabase = new UpdateDatabase();

            IWSModuleMigration[] arrMigrations = { new MigrateHostData() };

            // The range is split into two steps per module plus two for the SQL run. With one
            // module and a range of 0 to 100, each step is 100 / 4 = 25. Integer division can
            // leave the last report below nEndProgress.
            int nSubProgress = (nEndProgress - nStartProgress) / (arrMigrations.Length * 2 + 2);
            int nDelta = nStartProgress;

            try
            {
                for (int i = 0; i < arrMigrations.Length; i++)
                {
                    arrMigrations[i].PrepareMigrationSQL(updateDatabase, oldVersion);
                    nDelta += nSubProgress;
                    bgwImport.ReportProgress(nDelta);
                }
                updateDatabase.RunSQL(); //migrate SQL data
                nDelta += nSubProgress;
                bgwImport.ReportProgress(nDelta);

                // A second step is reported with no work between, using the extra share counted in
                // the divisor.
                nDelta += nSubProgress;
                bgwImport.ReportProgress(nDelta);

                for (int i = 0; i < arrMigrations.Length; i++)
                {
                    arrMigrations[i].MigrateXmlData(oldVersion); //migrate Xml data
                    nDelta += nSubProgress;
                    bgwImport.ReportProgress(nDelta);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region IWSFeature Members
        string featureName;
        public string FeatureName
        {
            get
            {
                return featureName;
            }
            set
            {
                featureName = value;
            }
        }
        #endregion
    }
}
