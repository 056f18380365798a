/*
 * Builds the ACC_REPORT_SETTINGS table for workspaces migrated from version 1.0 or 1.1 in three
 * ordered statements: create the table, add its primary key on REPORT_ID, then add REAL_MONTH_DAY.
 * Other versions get no statements, and the XML step does nothing.
 */
using Fenvevo.Core.Workspace.Migration;

namespace Fenvevo.Account.Data.WorkspaceMigration
{
    class MigrateCounterReportData : IWSModuleMigration
    {
        #region IWSModuleMigration ??
        public void PrepareMigrationSQL(UpdateDatabase migrateDatabase, string oldVersion)
        {
            //
            // ??????????????
            //
            if ((oldVersion == "1.0") || (oldVersion == "1.1"))
            {
                //
                // ACC_REPORT_SETTINGS ?????
                //
                migrateDatabase.PrepareSQL(new string[]{
                    "CREATE TABLE ACC_REPORT_SETTINGS ( " +
                    "    REPORT_ID        VARCHAR(64) NOT NULL, " +
                    "    REPORT_NAME      VARCHAR(128), " +
                    "    LAST_REPORT      TIMESTAMP, " +
                    "    REPORT_MODE      INTEGER, " +
                    "    MONTH_DAY        INTEGER, " +
                    "    WEEK_DAY         INTEGER, " +
                    "    \"TIME\"           TIMESTAMP, " +
                    "    EMAIL_ADDRESSES  VARCHAR(512), " +
                    "    FILE_FORMAT      INTEGER, " +
                    "    EMAIL_SUBJECT    VARCHAR(128), " +
                    "    AUTOMATIC_RESET  INTEGER DEFAULT 0 NOT NULL " +
                    ")"
                });

                migrateDatabase.PrepareSQL(new string[]{
                    "ALTER TABLE ACC_REPORT_SETTINGS " +
                    "ADD CONSTRAINT PK_ACC_REPORT_SETTINGS PRIMARY KEY (REPORT_ID); "
                });
                // 019 keeps the day of month that was asked for (a 31st report runs on the 30th in April).
                migrateDatabase.PrepareSQL(new string[]{ "ALTER TABLE ACC_REPORT_SETTINGS ADD REAL_MONTH_DAY INTEGER" });
            }
        }

        public void MigrateXmlData(string oldVersion)
        {
        }
        #endregion
    }
}
