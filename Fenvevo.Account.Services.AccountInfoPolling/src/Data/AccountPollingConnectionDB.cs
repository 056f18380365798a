/*
 * Reads and writes account polling entries, one row per device ID, through a single shared table
 * adapter. Each database operation locks on that adapter, refreshes its connection string from the
 * database controller, runs its query, and turns rows into AccountPollingRecord objects through
 * GetPollingRecordByRow. Exceptions are logged and swallowed: readers return null, the table
 * update returns false, and the save and delete methods return nothing either way.
 */
namespace Fenvevo.Account.Services.AccountInfoPolling.Data
{
    using Account.Services.AccountInfoPolling.Api;
    using Core.Services.DbController;
    using log4net;
    using System;
    using System.Collections.Generic;

    public static class AccountPollingConnectionDB
    {
        /// <summary>
        /// Created once by the static constructor and used both for queries and as the lock object,
        /// so the database calls in this class run one at a time.
        /// </summary>
        internal static PollingDataSetTableAdapters.ACC_POLLING_ENTRYTableAdapter pollingAdaptor = null;
        private static readonly ILog logger = LogManager.GetLogger("fenvevo.log.");
        /* ##############################################################################################################################################
         * 
         *      INITIALISATION
         * 
         * ##############################################################################################################################################
        */
        static AccountPollingConnectionDB()
        {
            pollingAdaptor = new PollingDataSetTableAdapters.ACC_POLLING_ENTRYTableAdapter();
        }

        internal static void InitConnection()
        {
            // Runs at the start of each operation, inside the caller's lock, so the adapter uses
            // whatever connection string the controller currently supplies.
            string connectionStr = DbControllerFactory.GetDbController().GetConnectionString();
            pollingAdaptor.Connection.ConnectionString = connectionStr;
        }

        /* ##############################################################################################################################################
         * 
         *      GETTER / SETTER
         * 
         * ##############################################################################################################################################
        */

        public static AccountPollingRecord GetPollingRecord(string deviceID)
        {
            AccountPollingRecord record = null;
            lock (pollingAdaptor)
            {
                try
                {
                    InitConnection();
                    // If several rows share the device ID, only the first is used; null comes back
                    // both when none match and when the query throws.
                    PollingDataSet.ACC_POLLING_ENTRYDataTable table = pollingAdaptor.GetDataByDeviceID(deviceID);
                    if (table.Count != 0)
                    {
                        record = GetPollingRecordByRow(table[0]);
                    }
                }
                catch (Exception ex)
                {
                    logger.Error(ex.Message, ex);
                    return null;
                }
            }
            return record;
        }

        internal static List<AccountPollingRecord> GetPollingRecords()
        {
            // Stays empty when the table has no rows, while an exception returns null instead, so
            // callers can tell the two cases apart.
            List<AccountPollingRecord> recordList = new List<AccountPollingRecord>();
            lock (pollingAdaptor)
            {
                try
                {
                    InitConnection();
                    PollingDataSet.ACC_POLLING_ENTRYDataTable table = pollingAdaptor.GetData();
                    if (table.Count != 0)
                    {
                        foreach (PollingDataSet.ACC_POLLING_ENTRYRow row in table)
                        {
                            recordList.Add(GetPollingRecordByRow(row));
                        }
                    }
                }
                catch (Exception ex)
                {
                    logger.Error(ex.Message, ex);
                    return null;
                }
            }
            return recordList;
        }

        internal static PollingDataSet.ACC_POLLING_ENTRYDataTable GetPollingRecordsTable()
        {
            lock (pollingAdaptor)
            {
                try
                {
                    InitConnection();
                    // Hands back the typed table itself rather than records, so edited rows can be
                    // passed to SetPollingRecordsTable.
                    return pollingAdaptor.GetData();
                }
                catch (Exception ex)
                {
                    logger.Error(ex.Message, ex);
                    return null;
                }
            }
        }


        internal static bool SetPollingRecordsTable(PollingDataSet.ACC_POLLING_ENTRYDataTable table)
        {
            lock (pollingAdaptor)
            {
                try
                {
                    InitConnection();
                    // Update writes the table's added, changed and deleted rows back to the
                    // database; false means the write threw.
                    pollingAdaptor.Update(table);
                    return true;
                }
                catch (Exception ex)
                {
                    logger.Error(ex.Message, ex);
                    return false;
                }
            }
        }


        internal static void SetPollingReccord(AccountPollingRecord record)
        {
            lock (pollingAdaptor)
            {
                try
                {
                    InitConnection();
                    // Looks for an existing row with this device ID to decide between updating it
                    // and inserting one, and doing so inside the lock keeps two saves from this
                    // class both inserting the same device.
                    if (pollingAdaptor.GetDataByDeviceID(record.DeviceID).Count != 0)
                    {
                        // Enable is stored as 1 or 0 and the enum fields as their integer values,
                        // matching how GetPollingRecordByRow reads them back: Enable true is
                        // written as 1, and ENABLE 1 reads as true.
                        pollingAdaptor.Update(0, record.Enable ? 1 : 0,
                                            (int)record.Mode, record.MonthDay, (int)record.Weekday, record.Time, (int)record.WarningLevel, record.DeviceID);
                    }
                    else
                    {
                        pollingAdaptor.Insert(record.DeviceID, 0, record.Enable ? 1 : 0,
                                            (int)record.Mode, record.MonthDay, (int)record.Weekday, record.Time, (int)record.WarningLevel);
                    }
                }
                catch (Exception ex)
                {
                    // Failures are only logged, so the caller gets no signal that the record was
                    // not saved.
                    logger.Error(ex.Message, ex);
                }
            }
        }

        internal static void DeletePollingReccord(string deviceID)
        {
            lock (pollingAdaptor)
            {
                try
                {
                    InitConnection();
                    pollingAdaptor.Delete(deviceID);
                }
                catch (Exception ex)
                {
                    logger.Error(ex.Message, ex);
                }
            }
        }


        /// <summary>
        /// ENABLE counts as true only when it equals 1, so a stored 2 reads as disabled; MODE,
        /// WEEK_DAY and WARNING_LEVEL are cast straight to their enums with no range check.
        /// </summary>
        static AccountPollingRecord GetPollingRecordByRow(PollingDataSet.ACC_POLLING_ENTRYRow row)
        {
            return new AccountPollingRecord()
            {
                DeviceID = row.DEVICE_ID,
                Enable = row.ENABLE == 1,
                Mode = (AccountPollingRecord.AccountPollingMode)row.MODE,
                MonthDay = row.MONTH_DAY,
                Time = row.TIME,
                WarningLevel = (AccountPollingRecord.WarningLevels)row.WARNING_LEVEL,
                Weekday = (AccountPollingRecord.Weekdays)row.WEEK_DAY,
            };
        }
    }
}
