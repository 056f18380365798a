/*
 * Builds the DDL that brings the account tables of an older workspace up to the current schema,
 * choosing statements by the exact old version string and handing each one to
 * migrateDatabase.PrepareSQL; nothing is executed here. A 1.0 or 1.1 workspace gets all five
 * account tables with their keys, then the columns added by later versions, then the view.
 * Versions 1.4 to 1.7 only gain columns, after which the view is dropped and rebuilt.
 * CreateAcc_View supplies the same view text to every branch, so each upgrade path ends with an
 * identical ACC_VIEW. The statements depend on one another, so their relative order matters.
 */
using System;
using System.Linq;
using Fenvevo.Core.Workspace.Migration;

namespace Fenvevo.Account.Data.WorkspaceMigration
{
    /// <summary>
    /// Creates or extends ACC_DEVICE, ACC_COUNTERS, ACC_RESTRICTIONS, the media tables and
    /// ACC_VIEW, depending on the old version.
    /// </summary>
    class MigrateAccountInfoData : IWSModuleMigration
    {

        #region IWSModuleMigration ????
        /// <summary>
        /// Only "1.0", "1.1", "1.4", "1.5", "1.6" and "1.7" queue SQL; any other version string
        /// adds nothing. The version comparison is an exact string match.
        /// </summary>
        public void PrepareMigrationSQL(UpdateDatabase migrateDatabase, string oldVersion)
        {
            //
            // ????????????????????????
            //
            if ((oldVersion == "1.0") || (oldVersion == "1.1"))
            {
                //
                // Version 1.4 data model
                //
                migrateDatabase.PrepareSQL(new string[]{
                    "CREATE TABLE ACC_COUNTERS ( " +
                    "    DEVICE_ID               VARCHAR(64) NOT NULL, " +
                    "    ACCOUNT_ID              VARCHAR(16) NOT NULL, " +
                    "    ACCOUNT_STATUS          VARCHAR(32), " +
                    "    ACCOUNT_STATUS_INT      DECIMAL(16,0), " +
                    "    ACCOUNT_NAME            VARCHAR(32), " +
                    "    ACCOUNT_SUBNAME         VARCHAR(64), " +
                    "    PRINT_TOTAL             DECIMAL(16,0), " +
                    "    PRINT_FULLCOLOR         DECIMAL(16,0), " +
                    "    PRINT_SINGLECOLOR       DECIMAL(16,0), " +
                    "    PRINT_MONOCOLOR         DECIMAL(16,0), " +
                    "    COPY_TOTAL              DECIMAL(16,0), " +
                    "    COPY_FULLCOLOR          DECIMAL(16,0), " +
                    "    COPY_SINGLECOLOR        DECIMAL(16,0), " +
                    "    COPY_MONOCOLOR          DECIMAL(16,0), " +
                    "    FAX_RECEIVE             DECIMAL(16,0), " +
                    "    SCAN_TOTAL              DECIMAL(16,0), " +
                    "    SCAN_COPY               DECIMAL(16,0), " +
                    "    SCAN_FAX                DECIMAL(16,0), " +
                    "    SCAN_OTHER              DECIMAL(16,0), " +
                    "    FAX_TRANSMISSION_PAGES  DECIMAL(16,0), " +
                    "    FAX_TRANSMISSION_TIME   DECIMAL(16,0), " +
                    "    DUPLEX_1_SIDED          DECIMAL(16,0), " +
                    "    DUPLEX_2_SIDED          DECIMAL(16,0), " +
                    "    COMBINE_NONE            DECIMAL(16,0), " +
                    "    COMBINE_2_IN_1          DECIMAL(16,0), " +
                    "    COMBINE_4_IN_1          DECIMAL(16,0), " +
                    "    PS_1                    DECIMAL(16,0), " +
                    "    PS_2                    DECIMAL(16,0), " +
                    "    PS_3                    DECIMAL(16,0), " +
                    "    PS_4                    DECIMAL(16,0), " +
                    "    PS_5                    DECIMAL(16,0), " +
                    "    PS_OTHER                DECIMAL(16,0), " +
                    "    UPDATED                 TIMESTAMP " +
                    ")"});

                // The primary key is added in a separate statement after CREATE TABLE, so it has
                // to stay after the create in the queue.
                migrateDatabase.PrepareSQL(new string[]{
                    "ALTER TABLE ACC_COUNTERS " +
                    "ADD CONSTRAINT PK_ACC_COUNTERS PRIMARY KEY (DEVICE_ID, ACCOUNT_ID); "
                });

                // ACC_DEVICE holds one settings row per device, and MANAGEMENT_TYPE is added
                // further down in this branch. MANAGE is the only NOT NULL setting; the other
                // settings are stored as VARCHAR(64) text. CreateAcc_View selects these exact
                // column names, including JOB_LIMMIT and PRINT_PERMITTION, so renaming a column
                // here also means changing it in the view.
                migrateDatabase.PrepareSQL(new string[]{
                "CREATE TABLE ACC_DEVICE ( " +
                "    DEVICE_ID           VARCHAR(64) NOT NULL, " +
                "    MANAGE              INTEGER NOT NULL, " +
                "    NUMBER_ACCOUNTS     VARCHAR(64), " +
                "    LIMIT_COUNTER_UNIT  VARCHAR(64), " +
                "    LIMITCOUNTER_MAX    VARCHAR(64), " +
                "    ACCOUNT_MODE_MAIN   VARCHAR(64), " +
                "    ACCOUNT_MODE        VARCHAR(64), " +
                "    ERROR_REPORT        VARCHAR(64), " +
                "    LIMIT_REPORT        VARCHAR(64), " +
                "    JOB_ERROR           VARCHAR(64), " +
                "    JOB_LIMMIT          VARCHAR(64), " +
                "    PRINT_PERMITTION    VARCHAR(64), " +
                "    COPY_COUNTER        VARCHAR(64) " +
                ")"
                });

                // The foreign key on ACC_MEDIA_LIST references DEVICE_ID, and SQL requires a
                // referenced column to be a primary or unique key, so this key has to be in place
                // before that constraint is added.
                migrateDatabase.PrepareSQL(new string[]{
                "ALTER TABLE ACC_DEVICE " +
                "ADD CONSTRAINT PK_ACC_DEVICE PRIMARY KEY (DEVICE_ID)"
                });

                // The first two columns match the key columns of ACC_COUNTERS, and the last join
                // in CreateAcc_View pairs the two tables on both DEVICE_ID and ACCOUNT_ID. Limit
                // values are kept as VARCHAR(64) text rather than as numbers.
                migrateDatabase.PrepareSQL(new string[] {
					"CREATE TABLE ACC_RESTRICTIONS ( " +
                    "    DEVICE_ID                VARCHAR(64) NOT NULL, " +
                    "    ACCOUNT_ID               VARCHAR(16) NOT NULL, " +
                    "    PRINT_TOTAL_R            VARCHAR(64), " +
                    "    PRINT_FULLCOLOR_R        VARCHAR(64), " +
                    "    PRINT_SINGLECOLOR_R      VARCHAR(64), " +
                    "    COPY_TOTAL_R             VARCHAR(64), " +
                    "    COPY_FULLCOLOR_R         VARCHAR(64), " +
                    "    COPY_SINGLECOLOR_R       VARCHAR(64), " +
                    "    SCAN_TOTAL_R             VARCHAR(64), " +
                    "    SCAN_OTHER_R             VARCHAR(64), " +
                    "    FAX_TRANSMISSION_R       VARCHAR(64), " +
                    "    FAX_TRANSMISSION_PORT_R  VARCHAR(64), " +
                    "    TOTAL_COUNTER            VARCHAR(64) " +
                    ")"
				});

                // Because of this key, a device and account pair has at most one restriction row,
                // so the left join in the view adds no extra rows for each counter row.
                migrateDatabase.PrepareSQL(new string[] {
					"ALTER TABLE ACC_RESTRICTIONS " +
                    "ADD CONSTRAINT PK_ACC_RESTRICTIONS PRIMARY KEY (DEVICE_ID, ACCOUNT_ID)"
				});

                // No foreign key to ACC_DEVICE is declared on this table, unlike ACC_MEDIA_LIST,
                // so deleting a device row leaves its ACC_MEDIA rows in place.
                migrateDatabase.PrepareSQL(new string[] {
                    "CREATE TABLE ACC_MEDIA ( " +
                    "    DEVICE_ID   VARCHAR(64) NOT NULL, " +
                    "    MEDIA_ID    VARCHAR(32) NOT NULL, " +
                    "    PAPER_SIZE  VARCHAR(64), " +
                    "    MEDIA_TYPE  VARCHAR(64) " +
                    ")"
				});

                // A device can have many media rows, but each MEDIA_ID appears only once per
                // device.
                migrateDatabase.PrepareSQL(new string[] {
                    "ALTER TABLE ACC_MEDIA " +
                    "ADD CONSTRAINT PK_ACC_MEDIA PRIMARY KEY (DEVICE_ID, MEDIA_ID)"
				});

                // All three columns are NOT NULL because all three form the primary key. In this
                // table MEDIA_TYPE is an INTEGER, while ACC_MEDIA stores a column of the same name
                // as VARCHAR(64).
                migrateDatabase.PrepareSQL(new string[] {
					 "CREATE TABLE ACC_MEDIA_LIST ( " +
                     "   DEVICE_ID   VARCHAR(64) NOT NULL, " +
                     "   MEDIA_TYPE  INTEGER NOT NULL, " +
                     "   MEDIA_NAME  VARCHAR(64) NOT NULL " +
                     ")"
                 });

                // The key covers every column, so a device can list a given name once for each
                // media type; inserting the same triple a second time fails.
                migrateDatabase.PrepareSQL(new string[] {
					"ALTER TABLE ACC_MEDIA_LIST " +
                    "ADD CONSTRAINT PK_ACC_MEDIA_LIST PRIMARY KEY (DEVICE_ID, MEDIA_TYPE, MEDIA_NAME)"
				});

                // ACC_DEVICE is created before this point, so the reference can resolve. With ON
                // DELETE CASCADE, deleting a device removes its media-list rows.
                migrateDatabase.PrepareSQL(new string[] {
					"ALTER TABLE ACC_MEDIA_LIST " +
                    "ADD CONSTRAINT FK_ACC_MEDIA_LIST FOREIGN KEY (DEVICE_ID) REFERENCES ACC_DEVICE (DEVICE_ID) ON DELETE CASCADE"
				});


                // MANAGEMENT_TYPE, the fullcolor level columns and ACC_VIEW of the later versions
                // follow, so the tables end as the 1.4 to 1.7 branches leave them.
                migrateDatabase.PrepareSQL(new string[]{"ALTER TABLE ACC_DEVICE " + 
                                                       "ADD MANAGEMENT_TYPE VARCHAR(64);"});
                // The loop queues the same six statements as the 1.4 branch, one PrepareSQL call
                // per column and in the same order. For example, the first pass queues "ALTER
                // TABLE ACC_COUNTERS ADD COPY_FULLCOLOR_LEVEL1 DECIMAL(16,0);". These columns must
                // exist before CreateAcc_View runs, because the view selects all six.
                foreach (string level in new string[] { "COPY_FULLCOLOR_LEVEL1", "COPY_FULLCOLOR_LEVEL2", "COPY_FULLCOLOR_LEVEL3",
                                                        "PRINT_FULLCOLOR_LEVEL1", "PRINT_FULLCOLOR_LEVEL2", "PRINT_FULLCOLOR_LEVEL3" })
                    migrateDatabase.PrepareSQL(new string[] { "ALTER TABLE ACC_COUNTERS ADD " + level + " DECIMAL(16,0);" });
                // Unlike the 1.4 to 1.7 branches, no DROP VIEW comes first, so this statement
                // expects ACC_VIEW to be absent. It also reads DEV_DEVICE_INFO, which must already
                // exist when the statement runs.
                migrateDatabase.PrepareSQL(new string[]{ CreateAcc_View() });
            }
            else if (oldVersion == "1.4")
            {
                // Unlike the 1.5 to 1.7 branch, 1.4 still needs MANAGEMENT_TYPE as well as the
                // level counters.
                migrateDatabase.PrepareSQL(new string[] { "ALTER TABLE ACC_DEVICE " + 
                                                          "ADD MANAGEMENT_TYPE VARCHAR(64);"});

                // Each new counter column gets its own ALTER statement. The names must match what
                // CreateAcc_View selects, otherwise the CREATE VIEW at the end of this branch
                // fails.
                migrateDatabase.PrepareSQL(new string[] { "ALTER TABLE ACC_COUNTERS " +
                                                          "ADD COPY_FULLCOLOR_LEVEL1 DECIMAL(16,0);"});

                migrateDatabase.PrepareSQL(new string[] { "ALTER TABLE ACC_COUNTERS " + 
                                                          "ADD COPY_FULLCOLOR_LEVEL2 DECIMAL(16,0);"});

                // DECIMAL(16,0) is the same type as the existing counter columns, and the new
                // columns start as null in existing rows, since no default is given.
                migrateDatabase.PrepareSQL(new string[] { "ALTER TABLE ACC_COUNTERS " +
                                                          "ADD COPY_FULLCOLOR_LEVEL3 DECIMAL(16,0);"});

                // The view lists the PRINT levels before the COPY levels. That does not conflict
                // with the order of these ALTERs, because the view names every column explicitly.
                migrateDatabase.PrepareSQL(new string[] { "ALTER TABLE ACC_COUNTERS " +
                                                          "ADD PRINT_FULLCOLOR_LEVEL1 DECIMAL(16,0);"});

                migrateDatabase.PrepareSQL(new string[] { "ALTER TABLE ACC_COUNTERS " +
                                                          "ADD PRINT_FULLCOLOR_LEVEL2 DECIMAL(16,0);"});

                migrateDatabase.PrepareSQL(new string[] { "ALTER TABLE ACC_COUNTERS " +
                                                          "ADD PRINT_FULLCOLOR_LEVEL3 DECIMAL(16,0);"});


                // The view is dropped and recreated so that it includes the new level columns. The
                // drop must come after the six ALTERs and before CREATE VIEW, because the new view
                // selects those columns. This assumes ACC_VIEW already exists.
                migrateDatabase.PrepareSQL(new string[]{ "DROP VIEW ACC_VIEW"});

                // The rebuilt view has 70 columns: 11 from DEV_DEVICE_INFO, 12 from ACC_DEVICE, 36
                // from ACC_COUNTERS and 11 from ACC_RESTRICTIONS. Both lists inside CreateAcc_View
                // have to keep that count.
                migrateDatabase.PrepareSQL(new string[]{ CreateAcc_View() });
            }

            //
            // ??37.10?????????????
            // 
            else if (oldVersion == "1.5" || oldVersion == "1.6" || oldVersion == "1.7")
            {
                // These are the same six level columns as in the 1.4 branch; MANAGEMENT_TYPE is
                // not added because these versions already have it.
                migrateDatabase.PrepareSQL(new string[] { "ALTER TABLE ACC_COUNTERS " +
                                                          "ADD COPY_FULLCOLOR_LEVEL1 DECIMAL(16,0);"});

                // Each ALTER expects the column to be absent, so only versions whose ACC_COUNTERS
                // still lacks the level columns can be listed in this condition; adding a version
                // that already has them would make these statements fail.
                migrateDatabase.PrepareSQL(new string[] { "ALTER TABLE ACC_COUNTERS " +
                                                          "ADD COPY_FULLCOLOR_LEVEL2 DECIMAL(16,0);"});

                migrateDatabase.PrepareSQL(new string[] { "ALTER TABLE ACC_COUNTERS " +
                                                          "ADD COPY_FULLCOLOR_LEVEL3 DECIMAL(16,0);"});

                // The three PRINT level columns follow the three COPY level columns, in the same
                // order as the other two branches.
                migrateDatabase.PrepareSQL(new string[] { "ALTER TABLE ACC_COUNTERS " +
                                                          "ADD PRINT_FULLCOLOR_LEVEL1 DECIMAL(16,0);"});

                migrateDatabase.PrepareSQL(new string[] { "ALTER TABLE ACC_COUNTERS " +
                                                          "ADD PRINT_FULLCOLOR_LEVEL2 DECIMAL(16,0);"});

                migrateDatabase.PrepareSQL(new string[] { "ALTER TABLE ACC_COUNTERS " +
                                                          "ADD PRINT_FULLCOLOR_LEVEL3 DECIMAL(16,0);"});


                // The view is dropped rather than altered because its column list grows by six
                // level columns. The drop must come before CREATE VIEW, which would fail while a
                // view of the same name still exists.
                migrateDatabase.PrepareSQL(new string[]{ "DROP VIEW ACC_VIEW"});

                // The counters join matches on DEVICE_ID alone, so each account yields one row.
                // For example, a device present in DEV_DEVICE_INFO and ACC_DEVICE with three
                // ACC_COUNTERS rows appears three times in ACC_VIEW, once per account. With no
                // counter rows it appears once, with the account, counter and restriction columns
                // null.
                migrateDatabase.PrepareSQL(new string[]{ CreateAcc_View() });
            }


        }

        /// <summary>
        /// Builds the CREATE VIEW statement. The column list and the select list must stay the same
        /// length and in the same order, because the view names map to the selected columns by
        /// position.
        /// </summary>
        private string CreateAcc_View()
        {
            // The inner join keeps only devices present in both DEV_DEVICE_INFO and ACC_DEVICE.
            // The left joins keep devices that have no counters, and counters that have no
            // restrictions, with nulls in the missing columns.
            return " CREATE VIEW ACC_VIEW(" +

                "DEVICE_ID," +
                "DEVICE_STATUS," +
                "DISPLAY_NAME," +
                "IP_ADDRESS," +
                "IP_ADDRESS_FOR_SORTING," +
                "HOST_NAME," +
                "MODEL_NAME," +
                "BASE_MODEL_NAME," +
                "COLOR_MONO," +
                "PRINTED_PAGE_TOTAL," +
                "SCANNED_PAGE_TOTAL," +
                "MANAGE," +
                "NUMBER_ACCOUNTS," +
                "LIMIT_COUNTER_UNIT," +
                "LIMITCOUNTER_MAX," +
                "ACCOUNT_MODE_MAIN," +
                "ACCOUNT_MODE," +
                "ERROR_REPORT," +
                "LIMIT_REPORT," +
                "JOB_ERROR," +
                "JOB_LIMMIT," +
                "PRINT_PERMITTION," +
                "COPY_COUNTER," +
                "ACCOUNT_ID," +
                "ACCOUNT_STATUS," +
                "ACCOUNT_STATUS_INT," +
                "ACCOUNT_NAME," +
                "ACCOUNT_SUBNAME," +
                "PRINT_TOTAL," +
                "PRINT_FULLCOLOR," +
                "PRINT_FULLCOLOR_LEVEL1," +
                "PRINT_FULLCOLOR_LEVEL2," +
                "PRINT_FULLCOLOR_LEVEL3," +
                "PRINT_SINGLECOLOR," +
                "PRINT_MONOCOLOR," +
                "COPY_TOTAL," +
                "COPY_FULLCOLOR," +
                "COPY_FULLCOLOR_LEVEL1," +
                "COPY_FULLCOLOR_LEVEL2," +
                "COPY_FULLCOLOR_LEVEL3," +
                "COPY_SINGLECOLOR," +
                "COPY_MONOCOLOR," +
                "FAX_RECEIVE," +
                "SCAN_TOTAL," +
                "SCAN_COPY," +
                "SCAN_FAX," +
                "FAX_TRANSMISSION_PAGES," +
                "FAX_TRANSMISSION_TIME," +
                "DUPLEX_1_SIDED," +
                "DUPLEX_2_SIDED," +
                "COMBINE_NONE," +
                "COMBINE_2_IN_1," +
                "COMBINE_4_IN_1," +
                "PS_1," +
                "PS_2," +
                "PS_3," +
                "PS_4," +
                "PS_5," +
                "PS_OTHER," +
                "PRINT_TOTAL_R," +
                "PRINT_FULLCOLOR_R," +
                "PRINT_SINGLECOLOR_R," +
                "COPY_TOTAL_R," +
                "COPY_FULLCOLOR_R," +
                "COPY_SINGLECOLOR_R," +
                "SCAN_TOTAL_R," +
                "SCAN_OTHER_R," +
                "FAX_TRANSMISSION_R," +
                "FAX_TRANSMISSION_PORT_R," +
                "TOTAL_COUNTER) " +

                "AS select " +
                "DEV_DEVICE_INFO.DEVICE_ID, " +
                "DEV_DEVICE_INFO.DEVICE_STATUS, " +
                "DEV_DEVICE_INFO.DISPLAY_NAME, " +
                "DEV_DEVICE_INFO.IP_ADDRESS, " +
                "DEV_DEVICE_INFO.IP_ADDRESS_FOR_SORTING, " +
                "DEV_DEVICE_INFO.HOST_NAME, " +
                "DEV_DEVICE_INFO.MODEL_NAME, " +
                "DEV_DEVICE_INFO.BASE_MODEL_NAME," +
                "DEV_DEVICE_INFO.COLOR_MONO, " +
                "DEV_DEVICE_INFO.PRINTED_PAGE_TOTAL, " +
                "DEV_DEVICE_INFO.SCANNED_PAGE_TOTAL," +

                "ACC_DEVICE.manage,  " +
                "ACC_DEVICE.number_accounts, " +
                "ACC_DEVICE.limit_counter_unit, " +
                "ACC_DEVICE.limitcounter_max, " +
                "ACC_DEVICE.account_mode_main, " +
                "ACC_DEVICE.account_mode, " +
                "ACC_DEVICE.error_report, " +
                "ACC_DEVICE.limit_report, " +
                "ACC_DEVICE.job_error, " +
                "ACC_DEVICE.job_limmit," +
                "ACC_DEVICE.print_permittion, " +
                "ACC_DEVICE.copy_counter," +

                "ACC_COUNTERS.account_id," +
                "ACC_COUNTERS.account_status," +
                "ACC_COUNTERS.account_status_int," +
                "ACC_COUNTERS.account_name," +
                "ACC_COUNTERS.account_subname," +
                "ACC_COUNTERS.PRINT_TOTAL," +
                "ACC_COUNTERS.PRINT_FULLCOLOR," +
                "ACC_COUNTERS.print_fullcolor_level1," +
                "ACC_COUNTERS.print_fullcolor_level2," +
                "ACC_COUNTERS.print_fullcolor_level3," +
                "ACC_COUNTERS.PRINT_SINGLECOLOR," +
                "ACC_COUNTERS.PRINT_MONOCOLOR," +
                "ACC_COUNTERS.COPY_TOTAL," +
                "ACC_COUNTERS.COPY_FULLCOLOR," +
                "ACC_COUNTERS.copy_fullcolor_level1," +
                "ACC_COUNTERS.copy_fullcolor_level2," +
                "ACC_COUNTERS.copy_fullcolor_level3," +
                "ACC_COUNTERS.COPY_SINGLECOLOR," +
                "ACC_COUNTERS.COPY_MONOCOLOR," +
                "ACC_COUNTERS.FAX_RECEIVE," +
                "ACC_COUNTERS.SCAN_TOTAL," +
                "ACC_COUNTERS.SCAN_COPY," +
                "ACC_COUNTERS.SCAN_FAX," +
                "ACC_COUNTERS.FAX_TRANSMISSION_PAGES," +
                "ACC_COUNTERS.FAX_TRANSMISSION_TIME," +
                "ACC_COUNTERS.DUPLEX_1_SIDED," +
                "ACC_COUNTERS.DUPLEX_2_SIDED," +
                "ACC_COUNTERS.COMBINE_NONE," +
                "ACC_COUNTERS.COMBINE_2_IN_1," +
                "ACC_COUNTERS.COMBINE_4_IN_1," +
                "ACC_COUNTERS.PS_1," +
                "ACC_COUNTERS.PS_2," +
                "ACC_COUNTERS.PS_3," +
                "ACC_COUNTERS.PS_4," +
                "ACC_COUNTERS.PS_5," +
                "ACC_COUNTERS.PS_OTHER," +

                "ACC_RESTRICTIONS.PRINT_TOTAL_R," +
                "ACC_RESTRICTIONS.PRINT_FULLCOLOR_R," +
                "ACC_RESTRICTIONS.PRINT_SINGLECOLOR_R," +
                "ACC_RESTRICTIONS.COPY_TOTAL_R," +
                "ACC_RESTRICTIONS.COPY_FULLCOLOR_R," +
                "ACC_RESTRICTIONS.COPY_SINGLECOLOR_R," +
                "ACC_RESTRICTIONS.SCAN_TOTAL_R," +
                "ACC_RESTRICTIONS.SCAN_OTHER_R," +
                "ACC_RESTRICTIONS.FAX_TRANSMISSION_R," +
                "ACC_RESTRICTIONS.FAX_TRANSMISSION_PORT_R," +
                "ACC_RESTRICTIONS.TOTAL_COUNTER " +



                "from DEV_DEVICE_INFO " +

                "INNER JOIN ACC_DEVICE " +
                "ON " +
                 " DEV_DEVICE_INFO.DEVICE_ID=ACC_DEVICE.DEVICE_ID " +

                 "LEFT OUTER JOIN acc_counters " +
                 "ON " +
                 " ACC_DEVICE.DEVICE_ID=acc_counters.DEVICE_ID " +

                 "LEFT OUTER JOIN acc_restrictions " +
                 "ON " +
                 " (acc_counters.DEVICE_ID=acc_restrictions.device_id AND acc_counters.account_id=acc_restrictions.account_id)";
                 
        }


        /// <summary>
        /// This module has no XML data to move.
        /// </summary>
        public void MigrateXmlData(string oldVersion)
        {

        }

        #endregion
    }
}
