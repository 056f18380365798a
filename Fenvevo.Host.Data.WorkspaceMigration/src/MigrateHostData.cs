/*
 * Supplies the host module's part of a workspace migration. For workspaces from 1.0, 1.1 or 1.2 it
 * queues creation of the four host tables on the shared UpdateDatabase, which runs them later.
 * Other versions queue nothing, and no XML data is converted here.
 */
using System;

using Fenvevo.Core.Workspace.Migration;

namespace Fenvevo.Host.Data.WorkspaceMigration
{
    class MigrateHostData : IWSModuleMigration
    {
        #region IWSModuleMigration Members

        public void PrepareMigrationSQL(UpdateDatabase updateDatabase, string oldVersion)
        {
            // Only these versions get the tables created; any other version string, including
            // unknown ones, is left unchanged.
            if (oldVersion == "1.0" || oldVersion == "1.1" || oldVersion == "1.2")
            {
                // Keyed by HOST_NAME alone, so each host has one row; IP_ADDRESS_FOR_SORT is a
                // separate text column beside IP_ADDRESS.
                updateDatabase.PrepareSQL(new String[] { 
													"create table HOST_HOST_INFO (" +
													"    HOST_NAME VARCHAR(64) not null," +
													"    IP_ADDRESS VARCHAR(128)," +
													"    IP_ADDRESS_FOR_SORT VARCHAR(128)," +
													"    OS_INFO VARCHAR(96)," +
													"    BIT_TYPE VARCHAR(8)," +
													"    MAC_ADDRESS VARCHAR(24)," +
													"    STATUS VARCHAR(32)," +
													"    MEMORY INTEGER," +
													"    constraint PK_HOST_HOST_INFO primary key (HOST_NAME) " +
													")" });

                // Each queue row is keyed by QUEUE_ID and names its driver and host through
                // DRIVER_NAME and HOST_NAME.
                updateDatabase.PrepareSQL(new String[] { 
													"create table HOST_QUEUE_INFO (" +
													"    QUEUE_ID VARCHAR(128) not null," +
													"    QUEUE_NAME VARCHAR(256) not null," +
													"    DRIVER_NAME VARCHAR(128) not null," +
													"    HOST_NAME VARCHAR(64) not null," +
													"    SHARE_NAME VARCHAR(128)," +
													"    PLUGIN INTEGER," +
													"    constraint PK_HOST_QUEUE_INFO primary key (QUEUE_ID) " +
													")" });

                // The composite key lets the same driver name appear once for each host.
                updateDatabase.PrepareSQL(new String[] { 
													"create table HOST_DRIVER_INFO (" +
													"    DRIVER_NAME VARCHAR(128) not null," +
													"    DRIVER_VERSION VARCHAR(64)," +
													"    HOST_NAME VARCHAR(64) not null," +
													"    CATEGORY INTEGER," +
													"    constraint PK_HOST_DRIVER_INFO primary key (DRIVER_NAME, HOST_NAME) " +
													")" });

                // Excluded hosts share the HOST_NAME key and machine columns of HOST_HOST_INFO but
                // have no address, status or memory.
                updateDatabase.PrepareSQL(new String[] { 
													"create table HOST_EXCLUDED_HOST (" +
													"    HOST_NAME VARCHAR(64) not null," +
													"    OS_INFO VARCHAR(96)," +
													"    BIT_TYPE VARCHAR(8)," +
													"    MAC_ADDRESS VARCHAR(24)," +
													"    constraint PK_HOST_EXCLUDED_HOST primary key (HOST_NAME) " +
													")" });
            }
        }

        public void MigrateXmlData(string oldVersion)
        {
        }
        #endregion
    }
}
