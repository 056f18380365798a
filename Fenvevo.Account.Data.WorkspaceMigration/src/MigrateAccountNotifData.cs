/*
 * Supplies the SQL that creates the ACC_NOTIF_SETTINGS table when a workspace from version 1.0 or
 * 1.1 is migrated. Other versions get no statements, and the XML step does nothing.
 */
using System;
using Fenvevo.Core.Workspace.Migration;

namespace Fenvevo.Account.Data.WorkspaceMigration
{
    class MigrateAccountNotifData : IWSModuleMigration
    {
        #region IWSModuleMigration ????
        public void PrepareMigrationSQL(UpdateDatabase migrateDatabase, string oldVersion)
        {
            //
            // Version 1.0, Version 1.1
            //
            if ((oldVersion == "1.0") || (oldVersion == "1.1"))
            {
                // Each device row keeps a notification type, up to three e-mail addresses of 64
                // characters and a monitored-status value. Only DEVICE_ID must be present.
                migrateDatabase.PrepareSQL(new string[]{
                    "CREATE TABLE ACC_NOTIF_SETTINGS ( " + 
                                "                 DEVICE_ID varchar(64) NOT NULL, " + 
                                "                TYPE integer, " + 
                                "                EMAIL_1 varchar(64), " + 
                                "                EMAIL_2 varchar(64), " + 
                                "                EMAIL_3 varchar(64), " + 
                                "                MONITORED_STATUS integer " + 
                    ")"
                });

                //
                //  No additional PK, FK assigned to this table.
                //
            }
        }

        public void MigrateXmlData(string oldVersion)
        {
        }
        #endregion
    }
}
