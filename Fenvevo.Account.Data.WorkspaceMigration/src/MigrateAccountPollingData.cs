/*
 * Creates the ACC_POLLING_ENTRY table and its primary key for workspaces migrated from version 1.0
 * or 1.1, handing both statements to the caller's UpdateDatabase. The XML step has nothing to
 * move.
 */
using System;
using Fenvevo.Core.Workspace.Migration;

namespace Fenvevo.Account.Data.WorkspaceMigration
{
    class MigrateAccountPollingData : IWSModuleMigration
    {
        #region IWSModuleMigration ????
        public void PrepareMigrationSQL(UpdateDatabase migrateDatabase, string oldVersion)
        {
            //
            // Version 1.0, Version 1.1
            //
            if ((oldVersion == "1.0") || (oldVersion == "1.1"))
            {
                // TIME is double-quoted because it is an SQL reserved word. One device can have
                // several rows, told apart by SCHEDULE_INDEX.
                migrateDatabase.PrepareSQL(new string[]{
                "CREATE TABLE ACC_POLLING_ENTRY ( " +
                "    DEVICE_ID       VARCHAR(64) NOT NULL, " +
                "    SCHEDULE_INDEX  INTEGER NOT NULL, " +
                "    ENABLE          INTEGER, " +
                "    MODE            INTEGER, " +
                "    MONTH_DAY       INTEGER, " +
                "    WEEK_DAY        INTEGER, " +
                "    \"TIME\"          TIMESTAMP, " + 
                "    WARNING_LEVEL   INTEGER " +
                ")"
                });

                // This must stay after the CREATE TABLE call because the constraint refers to that
                // table. Once it exists, two rows with the same device and schedule index are
                // rejected.
                migrateDatabase.PrepareSQL(new string[]{
                    "ALTER TABLE ACC_POLLING_ENTRY " + 
                    "ADD CONSTRAINT ACC_POLLING_ENTRY_PK PRIMARY KEY (DEVICE_ID, SCHEDULE_INDEX)"
                });
            }
        }

        public void MigrateXmlData(string oldVersion)
        {
            //
            // There is no data in UCF_RESOURCE table for Account.
            //
        }

        #endregion
    }
}
