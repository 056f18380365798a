/*
 * Keeps an in-memory ADO.NET dataset of per-device accounting data over a Firebird database and
 * exposes static operations to read, write, reset and re-rate it. The data covers devices, media,
 * media lists, account counters and restrictions. Nearly every public operation takes datasetLock
 * and calls InitConnection, which opens one connection and one transaction shared by all table
 * adapters. It then loads or edits rows, calls SubmitToDB to write and commit when something
 * changed, and calls EndConnection in a finally block. InitConnection empties the dataset whenever
 * it opens a fresh connection, so cached rows only last until the next such operation; the
 * separately cached account and accounting-device tables are the exception. Saved changes are
 * announced through the global event manager, and account statuses are recomputed from counters
 * and restriction strings against warning levels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using log4net;
using System.Globalization;
using Fenvevo.Core.Services.DbController;
using System.Reflection;
using System.Collections;
using ICSharpCode.Core;
using Fenvevo.Account.Data.AccountInfoData.AccountInfoDataSetTableAdapters;
using System.Windows.Forms;

namespace Fenvevo.Account.Data.AccountInfoData
{
    /// <summary>
    /// All members are static, so the dataset, the adapters, the connection and the caches are
    /// shared process-wide by every caller. datasetLock is what serializes the operations that use
    /// them.
    /// </summary>
    public class AccountInfoMemoryDB
    {
        /// <summary>
        /// Typed dataset that the adapters fill and that SubmitToDB writes back from.
        /// InitConnection clears it each time a new connection is opened, so rows loaded here are
        /// only valid until the next top-level operation starts.
        /// </summary>
        private static Fenvevo.Account.Data.AccountInfoData.AccountInfoDataSet cacheDataSet = null;
        private static ILog logger = LogManager.GetLogger("fenvevo.log");
        /// <summary>
        /// All eight adapters get the same connection in InitConnection. The first five also have
        /// their insert, update and delete commands bound to the shared transaction. The link,
        /// accounts and accounting-device adapters only have their query commands bound, and this
        /// class only reads through them.
        /// </summary>
        private static ACC_DEVICETableAdapter adaptorDevices = new ACC_DEVICETableAdapter();
        private static ACC_MEDIATableAdapter adaptorMedia = new ACC_MEDIATableAdapter();
        private static ACC_MEDIA_LISTTableAdapter adaptorMediaList = new ACC_MEDIA_LISTTableAdapter();
        private static ACC_COUNTERSTableAdapter adaptorAccountCounters = new ACC_COUNTERSTableAdapter();
        private static ACC_RESTRICTIONSTableAdapter adaptorAccountRerstr = new ACC_RESTRICTIONSTableAdapter();
        private static DEVICE_ACCOUNTS_LINKTableAdapter adaptorLink = new DEVICE_ACCOUNTS_LINKTableAdapter();
        private static ACCOUNTSTableAdapter adaptorAccounts = new ACCOUNTSTableAdapter();
        private static ACCOUNTING_DEVICESTableAdapter adaptorAccountingDevices = new ACCOUNTING_DEVICESTableAdapter();
        /// <summary>
        /// InitConnection casts whatever CreateConnection returns to a Firebird connection, so this
        /// controller must produce an FbConnection.
        /// </summary>
        private static IDbController controller = DbControllerFactory.GetDbController();
        /// <summary>
        /// Result tables kept across operations by GetAccountingDevices and GetAccounts. They are
        /// held here rather than in cacheDataSet, so the Clear in InitConnection does not empty
        /// them.
        /// </summary>
        private static DataTable accountingDevicesCache = null;
        private static DataTable accountsCache = null;
        /// <summary>
        /// True means the next GetAccountingDevices or GetAccounts call queries the database again.
        /// SubmitToDB and MarkCachesStale set both flags, and the device-change event sets only the
        /// device flag. A flag is cleared only after its query returned at least one row.
        /// </summary>
        private static bool isNeedRefreshAccountingDevices = true;
        private static bool isNeedRefreshAccounts = true;

        /// <summary>
        /// Counter columns that ResetAccountRow sets to zero. A counter column left out of this
        /// list keeps its value across a reset.
        /// </summary>
        private static readonly string[] resetCounterColumns = new string[]
        {
            "COMBINE_2_IN_1", "COMBINE_4_IN_1", "COMBINE_NONE",
            "COPY_FULLCOLOR", "COPY_MONOCOLOR", "COPY_SINGLECOLOR", "COPY_TOTAL",
            "DUPLEX_1_SIDED", "DUPLEX_2_SIDED",
            "FAX_RECEIVE", "FAX_TRANSMISSION_PAGES", "FAX_TRANSMISSION_TIME",
            "PRINT_FULLCOLOR", "PRINT_MONOCOLOR", "PRINT_SINGLECOLOR", "PRINT_TOTAL",
            "PS_1", "PS_2", "PS_3", "PS_4", "PS_5", "PS_OTHER",
            "SCAN_COPY", "SCAN_FAX", "SCAN_OTHER", "SCAN_TOTAL",
            "COPY_FULLCOLOR_LEVEL1", "COPY_FULLCOLOR_LEVEL2", "COPY_FULLCOLOR_LEVEL3",
            "PRINT_FULLCOLOR_LEVEL1", "PRINT_FULLCOLOR_LEVEL2", "PRINT_FULLCOLOR_LEVEL3"
        };

        /// <summary>
        /// Runs once before the class is first used. It subscribes to device-management changes so
        /// the accounting-device cache becomes stale when a device is edited elsewhere. The dataset
        /// is created before InitConnection because InitConnection calls cacheDataSet.Clear and
        /// would fail on null. The Init/End pair opens and then closes a connection without loading
        /// any table. If that fails, the exception escapes the static constructor and the type
        /// cannot be initialized.
        /// </summary>
        static AccountInfoMemoryDB()
        {
            // Refresh the accounting devices cache when a device is changed in the device management
            Core.Services.Messaging.EventManager evnet_manager = Core.Services.Messaging.EventManagerFactory.GetEventManager();
            evnet_manager.AddHandler("EVENT_DEVICE_INFO_DATA_UPDATE_DEVICE", new Core.Services.Messaging.GlobalEventHandler(HandleDeviceManagmentChangedEvent));

            if (cacheDataSet == null)
            {
                if (logger.IsDebugEnabled) logger.Debug("DeviceAccountingMemoryDB Initializer: CacheDataSet is created.");
                cacheDataSet = new Fenvevo.Account.Data.AccountInfoData.AccountInfoDataSet();
                if (logger.IsDebugEnabled) logger.Debug("DeviceAccountingMemoryDB Initializer: Before filling tables");

                try
                {
                    InitConnection();
                }
                finally
                {
                    EndConnection();
                }

                // With AcceptChangesDuringFill on, filled rows arrive as Unchanged. A later Update
                // therefore sends only the rows edited after loading, instead of trying to insert
                // every loaded row.
                adaptorDevices.Adapter.AcceptChangesDuringFill = true;
                adaptorMedia.Adapter.AcceptChangesDuringFill = true;
                adaptorAccountCounters.Adapter.AcceptChangesDuringFill = true;
                adaptorAccountRerstr.Adapter.AcceptChangesDuringFill = true;
                adaptorMediaList.Adapter.AcceptChangesDuringFill = true;

                if (logger.IsDebugEnabled) logger.Debug("DeviceAccountingMemoryDB Initializer: After filling tables");
            }
        }

        /// <summary>
        /// The static constructor already assigns cacheDataSet, so this normally returns that
        /// instance. The lazy branch would only create an empty dataset and loads no table.
        /// </summary>
        internal static DataSet CacheDataSet
        {
            get
            {
                if (cacheDataSet == null)
                {
                    if (logger.IsDebugEnabled) logger.Debug("DeviceAccountingMemoryDB Prop: CacheDataSet is created.");
                    cacheDataSet = new Fenvevo.Account.Data.AccountInfoData.AccountInfoDataSet();
                    if (logger.IsDebugEnabled) logger.Debug("DeviceAccountingMemoryDB Prop: Before filling tables");

                    if (logger.IsDebugEnabled) logger.Debug("DeviceAccountingMemoryDB Prop: After filling tables");
                }

                return cacheDataSet;
            }
        }

        /// <summary>
        /// The early return makes this reentrant. A call made while another operation's connection
        /// is open reuses that connection and transaction instead of replacing them, which lets
        /// nested helpers and SubmitToDB work inside the caller's transaction. Only adaptorDevices
        /// is checked, which is enough because every adapter is given the same connection below.
        /// </summary>
        internal static void InitConnection()
        {
            if (adaptorDevices.Connection != null && adaptorDevices.Connection.State == System.Data.ConnectionState.Open)
                return;

            // Runs only when a fresh connection is about to be opened. It empties every cached
            // table, including any table object a previous call returned to its caller by
            // reference, such as the one from GetDevicesCounters.
            cacheDataSet.Clear();
            // The cast requires the controller's connection to be a Firebird connection; any other
            // provider type would throw InvalidCastException here.
            FirebirdSql.Data.FirebirdClient.FbConnection connection = (FirebirdSql.Data.FirebirdClient.FbConnection)controller.CreateConnection();
            connection.Open();            

            adaptorDevices.Connection = connection;
            adaptorMedia.Connection = connection;
            adaptorMediaList.Connection = connection;
            adaptorAccountCounters.Connection = connection;
            adaptorAccountRerstr.Connection = connection;
            adaptorLink.Connection = connection;
            adaptorAccounts.Connection = connection;
            adaptorAccountingDevices.Connection = connection;

            // A single transaction is opened per connection and bound to every write command and
            // every query command below. SubmitToDB can then commit all of them together through
            // adaptorDevices' InsertCommand.
            FirebirdSql.Data.FirebirdClient.FbTransaction transaction = null;
            transaction = connection.BeginTransaction();

            adaptorDevices.Adapter.DeleteCommand.Transaction = transaction;
            adaptorDevices.Adapter.UpdateCommand.Transaction = transaction;
            adaptorDevices.Adapter.InsertCommand.Transaction = transaction;
            adaptorMedia.Adapter.DeleteCommand.Transaction = transaction;
            adaptorMedia.Adapter.UpdateCommand.Transaction = transaction;
            adaptorMedia.Adapter.InsertCommand.Transaction = transaction;
            adaptorMediaList.Adapter.DeleteCommand.Transaction = transaction;
            adaptorMediaList.Adapter.UpdateCommand.Transaction = transaction;
            adaptorMediaList.Adapter.InsertCommand.Transaction = transaction;
            adaptorAccountCounters.Adapter.DeleteCommand.Transaction = transaction;
            adaptorAccountCounters.Adapter.UpdateCommand.Transaction = transaction;
            adaptorAccountCounters.Adapter.InsertCommand.Transaction = transaction;
            adaptorAccountRerstr.Adapter.DeleteCommand.Transaction = transaction;
            adaptorAccountRerstr.Adapter.UpdateCommand.Transaction = transaction;
            adaptorAccountRerstr.Adapter.InsertCommand.Transaction = transaction;

            // CommandCollection holds each adapter's named queries, such as the FillBy, GetData
            // and DeleteBy methods. These loops put those queries, including the direct deletes
            // used by DeleteAccounts, ChangeManage and DeleteDevice, into the same transaction.
            foreach (FirebirdSql.Data.FirebirdClient.FbCommand cmd in adaptorDevices.CommandCollection)
                cmd.Transaction = transaction;
            foreach (FirebirdSql.Data.FirebirdClient.FbCommand cmd in adaptorMedia.CommandCollection)
                cmd.Transaction = transaction;
            foreach (FirebirdSql.Data.FirebirdClient.FbCommand cmd in adaptorMediaList.CommandCollection)
                cmd.Transaction = transaction;
            foreach (FirebirdSql.Data.FirebirdClient.FbCommand cmd in adaptorAccountCounters.CommandCollection)
                cmd.Transaction = transaction;
            foreach (FirebirdSql.Data.FirebirdClient.FbCommand cmd in adaptorAccountRerstr.CommandCollection)
                cmd.Transaction = transaction;

            // These three adapters have no insert, update or delete commands bound, because this
            // class only runs their reading queries.
            foreach (FirebirdSql.Data.FirebirdClient.FbCommand cmd in adaptorLink.CommandCollection)
                cmd.Transaction = transaction;
            foreach (FirebirdSql.Data.FirebirdClient.FbCommand cmd in adaptorAccounts.CommandCollection)
                cmd.Transaction = transaction;
            foreach (FirebirdSql.Data.FirebirdClient.FbCommand cmd in adaptorAccountingDevices.CommandCollection)
                cmd.Transaction = transaction;
        }

        /// <summary>
        /// Closes the shared connection and detaches the transaction from every command. It never
        /// commits; committing happens only in SubmitToDB. It closes the connection even when
        /// InitConnection had returned early because a caller already held it open. A nested
        /// Init/End pair would therefore end the outer operation's connection, which FillAccount's
        /// isOpenConnection flag and GetAccountObject's state check avoid.
        /// </summary>
        internal static void EndConnection()
        {
            adaptorDevices.Connection.Close();

            adaptorDevices.Adapter.DeleteCommand.Transaction = null;
            adaptorDevices.Adapter.UpdateCommand.Transaction = null;
            adaptorDevices.Adapter.InsertCommand.Transaction = null;
            adaptorMedia.Adapter.DeleteCommand.Transaction = null;
            adaptorMedia.Adapter.UpdateCommand.Transaction = null;
            adaptorMedia.Adapter.InsertCommand.Transaction = null;
            adaptorMediaList.Adapter.DeleteCommand.Transaction = null;
            adaptorMediaList.Adapter.UpdateCommand.Transaction = null;
            adaptorMediaList.Adapter.InsertCommand.Transaction = null;
            adaptorAccountCounters.Adapter.DeleteCommand.Transaction = null;
            adaptorAccountCounters.Adapter.UpdateCommand.Transaction = null;
            adaptorAccountCounters.Adapter.InsertCommand.Transaction = null;
            adaptorAccountRerstr.Adapter.DeleteCommand.Transaction = null;
            adaptorAccountRerstr.Adapter.UpdateCommand.Transaction = null;
            adaptorAccountRerstr.Adapter.InsertCommand.Transaction = null;

            foreach (FirebirdSql.Data.FirebirdClient.FbCommand cmd in adaptorDevices.CommandCollection)
                cmd.Transaction = null;
            foreach (FirebirdSql.Data.FirebirdClient.FbCommand cmd in adaptorMedia.CommandCollection)
                cmd.Transaction = null;
            foreach (FirebirdSql.Data.FirebirdClient.FbCommand cmd in adaptorMediaList.CommandCollection)
                cmd.Transaction = null;
            foreach (FirebirdSql.Data.FirebirdClient.FbCommand cmd in adaptorAccountCounters.CommandCollection)
                cmd.Transaction = null;
            foreach (FirebirdSql.Data.FirebirdClient.FbCommand cmd in adaptorAccountRerstr.CommandCollection)
                cmd.Transaction = null;
            foreach (FirebirdSql.Data.FirebirdClient.FbCommand cmd in adaptorLink.CommandCollection)
                cmd.Transaction = null;
            foreach (FirebirdSql.Data.FirebirdClient.FbCommand cmd in adaptorAccounts.CommandCollection)
                cmd.Transaction = null;
            foreach (FirebirdSql.Data.FirebirdClient.FbCommand cmd in adaptorAccountingDevices.CommandCollection)
                cmd.Transaction = null;
        }
        /// <summary>
        /// Guards cacheDataSet, the shared connection and the adapters' ClearBeforeFill settings.
        /// Monitor locks are reentrant for the owning thread, so nested calls take it again without
        /// deadlocking. Examples are GetDeviceAccountObject calling GetAccountObject,
        /// GetDeviceAccountObject calling GetDeviceMedia, and ResetCounters calling FillAccount.
        /// </summary>
        internal static object datasetLock = new object();

        /// <summary>
        /// Loads the five cached tables completely, under the lock and inside its own Init/End
        /// pair. A failure is logged and rethrown only after the finally block has closed the
        /// connection.
        /// </summary>
        internal static void FillDataSetFromDB()
        {
            if (logger.IsDebugEnabled) logger.Debug("AccountInfoMemoryDB: starting FillAccountingFromDB");

            try
            {
                lock (datasetLock)
                {
                    // Fill the adapters
                    try
                    {
                        InitConnection();

                        adaptorDevices.Adapter.AcceptChangesDuringFill = true;
                        adaptorMedia.Adapter.AcceptChangesDuringFill = true;
                        adaptorAccountCounters.Adapter.AcceptChangesDuringFill = true;
                        adaptorAccountRerstr.Adapter.AcceptChangesDuringFill = true;
                        adaptorMediaList.Adapter.AcceptChangesDuringFill = true;

                        logger.Debug("adaptorDevices.Fill");
                        adaptorDevices.Fill(cacheDataSet.ACC_DEVICE);

                        logger.Debug("adaptorMedia.Fill");
                        adaptorMedia.Fill(cacheDataSet.ACC_MEDIA);

                        logger.Debug("adaptorAccountCounters.Fill");
                        adaptorAccountCounters.Fill(cacheDataSet.ACC_COUNTERS);

                        logger.Debug("adaptorAccountRerstr.Fill");
                        adaptorAccountRerstr.Fill(cacheDataSet.ACC_RESTRICTIONS);

                        logger.Debug("adaptorMediaList.Fill");
                        adaptorMediaList.Fill(cacheDataSet.ACC_MEDIA_LIST);
                    }
                    finally
                    {
                        EndConnection();
                    }
                }
            }
            catch (Exception e)
            {
                if (logger.IsErrorEnabled)
                {
                    logger.Error("AccountInfoMemoryDB:FillDataSet from Table: " + e.Message);
                    logger.Error("AccountInfoMemoryDB:FillDataSet from Table: " + e.StackTrace);
                }
                throw e;
            }

            if (logger.IsDebugEnabled) logger.Debug("AccountInfoMemoryDB: End of FillDataSetFromDB");
        }

        /// <summary>
        /// Fill table for a device by device ID
        /// </summary>
        /// <param name="deviceID">Device ID - key field</param>
        internal static void FillDataSetFromDB(string deviceID)
        {
            // Unlike the parameterless overload, this one neither locks nor opens a connection.
            // Callers must already hold datasetLock and have called InitConnection, as
            // InsertUpdateAccountingEntry, GetDeviceAccountObject, SaveDeviceAccountObject and
            // ResetCounters do. A null ID loads nothing and returns without error.
            if (logger.IsDebugEnabled) logger.Debug("AccountInfoMemoryDB: starting FillAccountingFromDB");
            if (deviceID == null) return;

            try
            {
                adaptorDevices.Adapter.AcceptChangesDuringFill = true;
                adaptorMedia.Adapter.AcceptChangesDuringFill = true;
                adaptorAccountCounters.Adapter.AcceptChangesDuringFill = true;
                adaptorAccountRerstr.Adapter.AcceptChangesDuringFill = true;
                adaptorMediaList.Adapter.AcceptChangesDuringFill = true;

                // Turning ClearBeforeFill off keeps the rows already in the tables. Repeated calls
                // for several devices, as in ResetCounters, therefore accumulate every device's
                // rows. A fetched row whose primary key matches a cached row refreshes that row
                // instead of adding a duplicate.
                adaptorDevices.ClearBeforeFill = false;
                adaptorMedia.ClearBeforeFill = false;
                adaptorAccountCounters.ClearBeforeFill = false;
                adaptorAccountRerstr.ClearBeforeFill = false;
                adaptorMediaList.ClearBeforeFill = false;

                logger.Debug("adaptorDevices.Fill");
                adaptorDevices.FillByDeviceID(cacheDataSet.ACC_DEVICE, deviceID);

                logger.Debug("adaptorMedia.Fill");
                adaptorMedia.FillByDeviceID(cacheDataSet.ACC_MEDIA, deviceID);

                logger.Debug("adaptorAccountCounters.Fill");
                adaptorAccountCounters.FillByDeviceID(cacheDataSet.ACC_COUNTERS, deviceID);

                logger.Debug("adaptorAccountRerstr.Fill");
                adaptorAccountRerstr.FillByDeviceID(cacheDataSet.ACC_RESTRICTIONS, deviceID);

                logger.Debug("adaptorMediaList.Fill");
                adaptorMediaList.FillByDeviceID(cacheDataSet.ACC_MEDIA_LIST, deviceID);
            }
            catch (Exception e)
            {
                if (logger.IsErrorEnabled)
                {
                    logger.Error("AccountInfoMemoryDB:FillDataSet from Table: " + e.Message);
                    logger.Error("AccountInfoMemoryDB:FillDataSet from Table: " + e.StackTrace);
                }
                throw e;
            }

            if (logger.IsDebugEnabled) logger.Debug("AccountInfoMemoryDB: End of FillDataSetFromDB");
        }

        /// <summary>
        /// Get data from table ACC_DEVICE_ACC_COUNTERS by account ID and
        /// populate the camp of information about devices.
        /// </summary>
        /// <param name="accountID">Account ID</param>
        /// <returns></returns>
        public static DataTable GetDataByAccountID(string accountID)
        {
            if (logger.IsDebugEnabled) logger.Debug("AccountInfoMemoryDB: starting GetDataByAccountID");

            DataTable result = null;
            try
            {
                // A null or empty ID returns a new empty table without taking the lock or touching
                // the database.
                if (string.IsNullOrEmpty(accountID))
                    return new DataTable();

                lock (datasetLock)
                {
                    // Fill the adapters
                    try
                    {
                        InitConnection();

                        adaptorLink.Adapter.AcceptChangesDuringFill = true;
                        // The link table comes back as a table produced by the adapter, not from
                        // cacheDataSet. The Clear in InitConnection therefore does not affect it.
                        result = adaptorLink.GetDataByAccountID(accountID);
                    }
                    finally
                    {
                        EndConnection();
                    }
                }
            }
            catch (Exception e)
            {
                if (logger.IsErrorEnabled)
                {
                    logger.Error("AccountInfoMemoryDB:FillDataSet from Table by account ID: " + e.Message);
                    logger.Error("AccountInfoMemoryDB:FillDataSet from Table by account ID: " + e.StackTrace);
                }
                throw e;
            }

            if (logger.IsDebugEnabled) logger.Debug("AccountInfoMemoryDB: End of GetDataByAccountID");
            return result;
        }

        /// <summary>
        /// Gets data for all accounts present in database.
        /// </summary>
        /// <returns></returns>
        public static DataTable GetAccounts()
        {
            if (logger.IsDebugEnabled) logger.Debug("AccountInfoMemoryDB: starting GetAccounts");

            DataTable result = null;
            try
            {
                // The flag is checked before the lock is taken, and the query runs only when the
                // cache is stale. Because the flag clears only on a non-empty result, an empty
                // accounts table is queried again on every call. Every caller gets the same cached
                // table instance until a refresh replaces it.
                if (isNeedRefreshAccounts)
                {
                    lock (datasetLock)
                    {
                        // Fill the adapters
                        try
                        {
                            InitConnection();

                            accountsCache = adaptorAccounts.GetAccountsData();
                            if (accountsCache.Rows.Count > 0)
                                isNeedRefreshAccounts = false;
                        }
                        finally
                        {
                            EndConnection();
                        }
                    }
                }

                result = accountsCache;
            }
            catch (Exception e)
            {
                if (logger.IsErrorEnabled)
                {
                    logger.Error("AccountInfoMemoryDB:Group accounts by account ID: " + e.Message);
                    logger.Error("AccountInfoMemoryDB:Group accounts by account ID: " + e.StackTrace);
                }
                throw e;
            }

            if (logger.IsDebugEnabled) logger.Debug("AccountInfoMemoryDB: End of GetDataByAccountID");
            return result;
        }

        /// <summary>
        /// Returns the accounting devices.
        /// </summary>
        /// <returns></returns>
        public static DataTable GetAccountingDevices()
        {
            if (logger.IsDebugEnabled) logger.Debug("AccountInfoMemoryDB: starting GetAccountingDevices");
            
            DataTable result = null;

            try
            {
                // Works like GetAccounts. This cache is additionally marked stale by
                // HandleDeviceManagmentChangedEvent, so a device edited elsewhere is re-read on
                // the next call.
                if (isNeedRefreshAccountingDevices)
                {
                    lock (datasetLock)
                    {
                        // Fill the adapters
                        try
                        {
                            InitConnection();

                            accountingDevicesCache = adaptorAccountingDevices.GetAccountingDevicesData();
                            if (accountingDevicesCache.Rows.Count > 0)
                                isNeedRefreshAccountingDevices = false;
                        }
                        finally
                        {
                            EndConnection();
                        }
                    }
                }

                result = accountingDevicesCache;
            }
            catch (Exception e)
            {
                if (logger.IsErrorEnabled)
                {
                    logger.Error("AccountInfoMemoryDB:Group devices by device ID: " + e.Message);
                    logger.Error("AccountInfoMemoryDB:Group devices by device ID: " + e.StackTrace);
                }
                throw e;
            }

            if (logger.IsDebugEnabled) logger.Debug("AccountInfoMemoryDB: End of GetAccountingDevices");

            return result;
        }

        /// <summary>
        /// Translates the OTHER account names in a table.
        /// </summary>
        /// <param name="table">Input table.</param>
        /// <returns></returns>
        public static void TranslateOtherInTable(DataTable table)
        {
            // Acts only on tables that have both an ACCOUNT_ID and an ACCOUNT_NAME column;
            // otherwise it returns without changing anything. A row whose ACCOUNT_ID is exactly
            // the string "Other" gets the localized "Other" resource text as its name. The
            // comparison is case-sensitive and DBNull IDs never match. Each renamed row becomes
            // Modified in its table.
            int colAccountID = table.Columns.IndexOf("ACCOUNT_ID");
            if (colAccountID < 0)
                return;

            int colAccountName = table.Columns.IndexOf("ACCOUNT_NAME");
            if (colAccountName < 0)
                return;

            foreach (DataRow row in table.Rows)
            {
                if ("Other".Equals(row[colAccountID]))
                    row[colAccountName] = ResourceService.GetString("Other");
            }
        }

        /// <summary>
        /// Return counters by device ID
        /// </summary>
        /// <param name="deviceID"></param>
        /// <returns></returns>
        public static DataTable GetDeviceCounters(string deviceID)
        {
            // Queries one device's counter rows into a table returned by the adapter, then
            // translates the "Other" account names. A failure is logged and rethrown after the
            // connection has been closed.
            logger.DebugFormat("AccountInfoMemoryDB: starting GetDeviceCounters. DeviceID = {0}", deviceID);

            DataTable result = null;
            try
            {
                lock (datasetLock)
                {
                    try
                    {
                        InitConnection();

                        result = adaptorAccountCounters.GetDataByDeviceID(deviceID);
                    }
                    finally
                    {
                        EndConnection();
                    }
                }
            }
            catch (Exception e)
            {
                logger.Error("AccountInfoMemoryDB:GetDeviceCounters exception.Message: " + e.Message);
                logger.Error("AccountInfoMemoryDB:GetDeviceCounters exception.StackTrace: " + e.StackTrace);
                throw e;
            }

            TranslateOtherInTable(result);

            logger.DebugFormat("AccountInfoMemoryDB: End of GetDeviceCounters. DeviceID = {0}", deviceID);
            return result;
        }

        /// <summary>
        /// Return counters of the accounts by device IDs
        /// </summary>
        /// <param name="deviceIDs">List of device IDs</param>
        /// <returns>Result table contains columns:
        /// DEVICE_ID
        /// ACCOUNT_ID
        /// ACCOUNT_NAME
        /// + list of counters
        /// </returns>
        public static DataTable GetDevicesCounters(List<string> deviceIDs)
        {
            logger.Debug("AccountInfoMemoryDB: starting GetDevicesCounters");

            DataTable result = null;
            try
            {
                lock (datasetLock)
                {
                    try
                    {
                        InitConnection();

                        // ClearBeforeFill is turned off so each FillByDeviceID appends its rows to
                        // the same cached ACC_COUNTERS table. The finally block turns it back on
                        // even if a fill throws, so later single fills clear the table again as
                        // usual.
                        adaptorAccountCounters.ClearBeforeFill = false;
                        foreach (string deviceID in deviceIDs)
                            adaptorAccountCounters.FillByDeviceID(cacheDataSet.ACC_COUNTERS, deviceID);
                    }
                    finally
                    {
                        adaptorAccountCounters.ClearBeforeFill = true;
                        EndConnection();
                    }

                    // The result is the cached table itself, not a copy. When this call opened a
                    // fresh connection, InitConnection had emptied it first, so it holds only the
                    // requested devices' rows. The next operation that opens a connection will
                    // empty this same object.
                    result = cacheDataSet.Tables["ACC_COUNTERS"];
                }
            }
            catch (Exception e)
            {
                logger.Error("AccountInfoMemoryDB:GetDevicesCounters exception.Message: " + e.Message);
                logger.Error("AccountInfoMemoryDB:GetDevicesCounters exception.StackTrace: " + e.StackTrace);
                throw e;
            }

            // Here the renaming edits rows of the cached ACC_COUNTERS table directly, so those
            // rows become Modified in cacheDataSet.
            TranslateOtherInTable(result);

            logger.Debug("AccountInfoMemoryDB: End of GetDevicesCounters.");
            return result;
        }

        /// <summary>
        /// Return all accounts that not exist for device
        /// </summary>
        /// <param name="deviceID">Device ID</param>
        /// <returns>Result table contains columns ACCOUNT_ID and ACCOUNT_NAME</returns>
        public static DataTable GetAccountThatNotBelongToDevice(string deviceID)
        {
            logger.DebugFormat("AccountInfoMemoryDB: starting GetAccountThatNotBelongToDevice. DeviceID = {0}", deviceID);

            DataTable result = null;
            try
            {
                lock (datasetLock)
                {
                    try
                    {
                        InitConnection();

                        // The rows come straight from the adapter query; unlike the other account
                        // readers, no "Other" translation is applied.
                        result = adaptorAccountCounters.GetNotExistAccounts(deviceID);
                    }
                    finally
                    {
                        EndConnection();
                    }
                }
            }
            catch (Exception e)
            {
                logger.Error("AccountInfoMemoryDB:GetAccountThatNotBelongToDevice exception.Message: " + e.Message);
                logger.Error("AccountInfoMemoryDB:GetAccountThatNotBelongToDevice exception.StackTrace: " + e.StackTrace);
                throw e;
            }

            logger.DebugFormat("AccountInfoMemoryDB: End of GetAccountThatNotBelongToDevice. DeviceID = {0}", deviceID);
            return result;
        }


        /// <summary>
        /// Retrieve all unique accounts only information about account without any
        /// counter variables.
        /// </summary>
        /// <returns>table with all unique account</returns>
        public static DataTable GetAllUniqueAccounts()
        {
            logger.Debug("AccountInfoMemoryDB: starting GetAllUniqueAccounts");

            DataTable result = null;
            try
            {
                lock (datasetLock)
                {
                    try
                    {
                        InitConnection();

                        // The result is an adapter-produced table, and the "Other" names are
                        // translated below.
                        result = adaptorAccountCounters.GetAllUniqueAccounts();
                    }
                    finally
                    {
                        EndConnection();
                    }
                }
            }
            catch (Exception e)
            {
                logger.Error("AccountInfoMemoryDB:GetAllUniqueAccounts exception.Message: " + e.Message);
                logger.Error("AccountInfoMemoryDB:GetAllUniqueAccounts exception.StackTrace: " + e.StackTrace);
                throw e;
            }

            TranslateOtherInTable(result);

            logger.Debug("AccountInfoMemoryDB: End of GetAllUniqueAccounts");
            return result;
        }

        public static bool IsAccountExistOnDevice(string deviceID, string accountID)
        {
            logger.DebugFormat("AccountInfoMemoryDB: starting IsAccountExistOnDevice. DeviceID = {0}, AccountID = {1}", deviceID, accountID);
       
            bool isExist= false;
            try
            {
                lock (datasetLock)
                {
                    try
                    {
                        InitConnection();
                        // True only when exactly one row matches; no matching row and several
                        // matching rows both give false.
                        isExist = adaptorAccountCounters.GetAccount(deviceID, accountID).Rows.Count == 1;
                    }
                    finally
                    {
                        EndConnection();
                    }                    
                }
            }
            catch (Exception e)
            {
                logger.Error("AccountInfoMemoryDB:IsAccountExistOnDevice exception.Message: " + e.Message);
                logger.Error("AccountInfoMemoryDB:IsAccountExistOnDevice exception.StackTrace: " + e.StackTrace);
                throw e;
            }

            logger.DebugFormat("AccountInfoMemoryDB: End of IsAccountExistOnDevice. DeviceID = {0}, AccountID = {1}", deviceID, accountID);

            return isExist;
        }


        /// <summary>
        /// Unlike the other readers, this method swallows exceptions. It returns 0 and, unless
        /// displayMessage is false, shows an error box. It also returns 0 when the device has no
        /// row or several rows. NUMBER_ACCOUNTS is stored as text and parsed with int.Parse: "25"
        /// gives 25, and non-numeric text ends up in the catch.
        /// </summary>
        public static int GetAccountsCount(string deviceID, Boolean displayMessage = true)
        {
            logger.DebugFormat("AccountInfoMemoryDB: starting GetAccountsCount. DeviceID = {0}", deviceID);

            int count = 0;
            try
            {
                lock (datasetLock)
                {
                    try
                    {
                        InitConnection();
                        AccountInfoDataSet.ACC_DEVICEDataTable table = adaptorDevices.GetDataByDeviceID(deviceID);
                        if (table.Rows.Count == 1)
                        {
                            count = int.Parse(table[0].NUMBER_ACCOUNTS);
                        }
                    }
                    finally
                    {
                        EndConnection();
                    }
                }
            }
            catch (Exception e)
            {
                logger.Error("AccountInfoMemoryDB:GetAccountsCount exception.Message: " + e.Message);
                logger.Error("AccountInfoMemoryDB:GetAccountsCount exception.StackTrace: " + e.StackTrace);

                if (displayMessage)
                {
                    // Right-to-left UI cultures get a right-aligned message box with RTL reading
                    // order; all other cultures get the plain form. Both use the same localized
                    // caption and text.
                    if (System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                    {
                        MessageBox.Show(
                            Device.Applications.CommonDeviceProperties.LocalizeManager.GetLocalized("device_communication_error"),
                            Device.Applications.CommonDeviceProperties.LocalizeManager.GetLocalized("devices_new_account"),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error,
                            MessageBoxDefaultButton.Button1,
                            MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);

                    }
                    else
                    {
                        MessageBox.Show(
                            Device.Applications.CommonDeviceProperties.LocalizeManager.GetLocalized("device_communication_error"),
                            Device.Applications.CommonDeviceProperties.LocalizeManager.GetLocalized("devices_new_account"),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                    }
                }
            }

            logger.DebugFormat("AccountInfoMemoryDB: End of GetAccountsCount. DeviceID = {0}", deviceID);
            
            return count;
        }

        /// <summary>
        /// Returns table with counter values by the account identifier.
        /// </summary>
        /// <param name="accountID">Account identifier.</param>
        /// <returns>DataTbale that contains following columns: 
        /// ACCOUNT_ID (string), ACCOUNT_NAME (string), DEVICE_ID (string), 
        /// DEVICE_GROUP_NAME (string), COPY_FULLCOLOR (int).</returns>
        public static DataTable GetCountersByAccountID(string accountID)
        {
            logger.DebugFormat("AccountInfoMemoryDB: starting GetCountersByAccountID. accountID = {0}", accountID);

            DataTable result = null;
            try
            {
                lock (datasetLock)
                {
                    try
                    {
                        InitConnection();

                        // Queries the counter rows for one account across devices into an
                        // adapter-produced table. Failures are logged and rethrown after the
                        // connection is closed.
                        result = adaptorAccountCounters.GetByAccountID(accountID);
                    }
                    finally
                    {
                        EndConnection();
                    }
                }
            }
            catch (Exception e)
            {
                logger.Error("AccountInfoMemoryDB:GetCountersByAccountID exception.Message: " + e.Message);
                logger.Error("AccountInfoMemoryDB:GetCountersByAccountID exception.StackTrace: " + e.StackTrace);
                throw e;
            }

            TranslateOtherInTable(result);

            logger.DebugFormat("AccountInfoMemoryDB: End of GetCountersByAccountID. accountID = {0}", accountID);
            return result;
        }

        /// <summary>
        /// Return counters of the accounts by account identifiers
        /// </summary>
        /// <param name="accountIDs">List of account identifier</param>
        /// <returns></returns>
        public static DataTable GetCountersByAccountIDs(List<string> accountIDs)
        {
            logger.Debug("AccountInfoMemoryDB: starting GetCountersByAccountIDs");

            DataTable result = null;
            try
            {
                lock (datasetLock)
                {
                    try
                    {
                        InitConnection();

                        // Uses the same accumulate-then-restore pattern as GetDevicesCounters,
                        // keyed by account instead of device. It returns the cached ACC_COUNTERS
                        // table itself, with the same lifetime limit.
                        adaptorAccountCounters.ClearBeforeFill = false;
                        foreach (string accountID in accountIDs)
                            adaptorAccountCounters.FillByAccountID(cacheDataSet.ACC_COUNTERS, accountID);
                    }
                    finally
                    {
                        adaptorAccountCounters.ClearBeforeFill = true;
                        EndConnection();
                    }

                    result = cacheDataSet.Tables["ACC_COUNTERS"];
                }
            }
            catch (Exception e)
            {
                logger.Error("AccountInfoMemoryDB:GetCountersByAccountIDs exception.Message: " + e.Message);
                logger.Error("AccountInfoMemoryDB:GetCountersByAccountIDs exception.StackTrace: " + e.StackTrace);
                throw e;
            }

            TranslateOtherInTable(result);

            logger.Debug("AccountInfoMemoryDB: End of GetCountersByAccountIDs");
            return result;
        }

        /// <summary>
        /// Reads the whole device table into an adapter-produced table on every call; no cache is
        /// involved.
        /// </summary>
        public static DataTable GetDeviceTable()
        {
            logger.Debug("AccountInfoMemoryDB: starting GetDeviceTable");

            DataTable result = null;
            try
            {
                lock (datasetLock)
                {
                    try
                    {
                        InitConnection();

                        result = adaptorDevices.GetData();
                    }
                    finally
                    {
                        EndConnection();
                    }
                }
            }
            catch (Exception e)
            {
                logger.Error("AccountInfoMemoryDB:GetDeviceTable exception.Message: " + e.Message);
                logger.Error("AccountInfoMemoryDB:GetDeviceTable exception.StackTrace: " + e.StackTrace);
                throw e;
            }

            logger.Debug("AccountInfoMemoryDB: End of GetDeviceTable");
            return result;
        }

        #region Internal functions

        /// <summary>
        /// Appends the counters and restrictions rows of one device/account pair to the cache. Pass
        /// false for isOpenConnection only when the caller has already opened the connection.
        /// EndConnection always closes it, so passing true from inside an open operation would
        /// close the connection before that operation's SubmitToDB. ResetCounters(Dictionary)
        /// passes false for this reason.
        /// </summary>
        internal static void FillAccount(string deviceID, string accountID, bool isOpenConnection)
        {
            logger.DebugFormat("AccountInfoMemoryDB: starting FillAccount. DeviceID = {0}, AccountID = {1}", deviceID, accountID);

            try
            {
                lock (datasetLock)
                {
                    // Fill the adapters
                    try
                    {
                        if (isOpenConnection)
                            InitConnection();

                        adaptorAccountCounters.ClearBeforeFill = false;
                        adaptorAccountRerstr.ClearBeforeFill = false;
                        adaptorAccountCounters.FillAccount(cacheDataSet.ACC_COUNTERS, deviceID, accountID);
                        adaptorAccountRerstr.FillAccount(cacheDataSet.ACC_RESTRICTIONS, deviceID, accountID);
                    }
                    finally
                    {
                        // Restored in the finally block so a failed fill still leaves both
                        // adapters clearing before their next fill.
                        adaptorAccountCounters.ClearBeforeFill = true;
                        adaptorAccountRerstr.ClearBeforeFill = true;

                        if (isOpenConnection)
                            EndConnection();
                    }
                }
            }
            catch (Exception e)
            {
                logger.Error("AccountInfoMemoryDB:FillAccount exception.Message: " + e.Message);
                logger.Error("AccountInfoMemoryDB:FillAccount exception.StackTrace: " + e.StackTrace);
                throw e;
            }

            logger.DebugFormat("AccountInfoMemoryDB: End of FillAccount. DeviceID = {0}, AccountID = {1}", deviceID, accountID);
        }

        /// <summary>
        /// Opens and closes its own connection. GetAccountObject calls it only when no connection
        /// is open.
        /// </summary>
        internal static void FillAccount(string deviceID, string accountID)
        {
            FillAccount(deviceID, accountID, true);
        }

        /// <summary>
        /// Must run between InitConnection and EndConnection. It commits the transaction bound to
        /// adaptorDevices' InsertCommand, which is null outside that window. The refresh flags are
        /// set before writing, so both caches are re-queried even if the write fails. Tables are
        /// written in the order devices, media, media list, counters, restrictions, all inside one
        /// transaction.
        /// </summary>
        internal static void SubmitToDB()
        {
            if (logger.IsDebugEnabled) logger.Debug("AccountInfoMemoryDB: starting InsertUpdateToDB");

            // Clear self-caches
            isNeedRefreshAccountingDevices = true;
            isNeedRefreshAccounts = true;
            try
            {
                // Refresh info about DB from dataset
                adaptorDevices.Update(cacheDataSet.ACC_DEVICE);
                adaptorMedia.Update(cacheDataSet.ACC_MEDIA);
                adaptorMediaList.Update(cacheDataSet.ACC_MEDIA_LIST);
                adaptorAccountCounters.Update(cacheDataSet.ACC_COUNTERS);
                adaptorAccountRerstr.Update(cacheDataSet.ACC_RESTRICTIONS);

                // Commit all transaction
                adaptorDevices.Adapter.InsertCommand.Transaction.Commit();
                // Marks every cached row Unchanged after the commit. A second SubmitToDB on the
                // same connection then sends only rows edited after this point.
                CacheDataSet.AcceptChanges();
            }
            catch (Exception e)
            {
                // Rolls back the shared transaction and restores every cached row to its last
                // accepted values, so cache and database agree before the exception is rethrown.
                adaptorDevices.Adapter.InsertCommand.Transaction.Rollback();
                CacheDataSet.RejectChanges();
                if (logger.IsErrorEnabled)
                {
                    logger.Error("AccountInfoMemoryDB:SaveDataSet to Table: " + e.Message);
                    logger.Error("AccountInfoMemoryDB:SaveDataSet to Table: " + e.StackTrace);
                }
                throw e;
            }

            if (logger.IsDebugEnabled) logger.Debug("AccountInfoMemoryDB: End of InsertUpdateToDB");
        }


        /// <summary>
        /// Callback of MemoryDB to state changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void HandleDeviceManagmentChangedEvent(object sender, Core.Services.Messaging.GlobalEventArgs e)
        {
            // Registered in the static constructor for device-management updates. It marks only
            // the accounting-device cache stale and leaves the accounts cache as it is.
            isNeedRefreshAccountingDevices = true;
        }

        /// <summary>
        /// Marks the account and accounting device lists stale, so the next call reads them again
        /// from the database (after the workspace's account tables were emptied).
        /// </summary>
        public static void MarkCachesStale()
        {
            isNeedRefreshAccountingDevices = true;
            isNeedRefreshAccounts = true;
        }

        /// <summary>
        /// Reads only the cached ACC_COUNTERS rows, with no lock and no database access. It
        /// therefore sees only rows loaded by the most recent operation, since InitConnection
        /// clears the dataset on every new connection. It takes the first matching row across all
        /// devices. It returns null when no row matches, when ACCOUNT_STATUS is DBNull, or when the
        /// lookup throws; the throw is logged.
        /// </summary>
        public static string GetGroupStatusForAccount(string accountId)
        {
            if (accountId == null)
                return null;

            string retVal = null;
            string queryStr = null;
            DataRow[] rows = null;
            try
            {
                queryStr = "ACCOUNT_ID='" + accountId + "'";
                rows = cacheDataSet.Tables["ACC_COUNTERS"].Select(queryStr);
                
                if (rows == null || rows.Length < 1)
                    return null;
                
                retVal = Convert.IsDBNull(rows[0]["ACCOUNT_STATUS"]) ? null : (string)rows[0]["ACCOUNT_STATUS"];

                return retVal;
            }
            catch (Exception e)
            {
                if (logger.IsErrorEnabled)
                    logger.Error("AccountInfoMemoryDB.Dataset-Obj: GetStatusForAccount()", e);
            }

            return retVal;
        }


        #endregion

        #region Write accounting into DB operations

        /// <summary>
        /// Save the device with all accounts, media list.
        /// </summary>
        /// <param name="objForSave"></param>
        public static void InsertUpdateAccountingEntry(string deviceID, ObjectE account, bool useGlobalEvent)
        {
            // Writes an ObjectE tree for one device. Inside the lock it opens the connection,
            // loads the device's rows and applies the tree to the cache. It then commits with
            // SubmitToDB and sends account notifications built from the old and new values before
            // the connection is closed. With useGlobalEvent set, per-table events are not built;
            // one ALL_OPERATIONS event carrying the object is fired after the lock is released.
            // Write failures propagate once the finally block has closed the connection.
            lock (datasetLock)
            {
                // Fill the adapters
                try
                {
                    InitConnection();
                    // The load must come first, because SaveAccountingEntry decides between insert
                    // and update by finding the row in the cache. Without these rows, existing
                    // records would look new.
                    FillDataSetFromDB(deviceID);

                    List<Core.Services.Messaging.GlobalEventArgs> answers = SaveAccountingEntry(account, false, false, useGlobalEvent);

                    SubmitToDB();

                    foreach (Core.Services.Messaging.GlobalEventArgs entry in answers)
                    {
                        // Runs only after the commit succeeded. FireEventForNotification ignores
                        // every event except the device-level update ones.
                        FireEventForNotification(entry);
                    }
                }
                finally
                {
                    EndConnection();
                }
            }

            if (useGlobalEvent)
            {
                Core.Services.Messaging.GlobalEventArgs evnt = new Core.Services.Messaging.GlobalEventArgs("EVENT_ACCOUNTING_DATA_ALL_OPERATIONS");
                evnt["DeviceAccountingDataNewValue"] = account;

                Core.Services.Messaging.EventManager eventManager = Core.Services.Messaging.EventManagerFactory.GetEventManager();
                eventManager.FireAsynchronizedEvent(evnt.EventType, null, evnt);
            }
        }

        /// <summary>
        /// Save the device with all accounts, media list.
        /// </summary>
        /// <param name="devAcc"></param>
        internal static List<Core.Services.Messaging.GlobalEventArgs> SaveAccountingEntry(ObjectE parentObj, bool bRowRefresh, bool bUpdateOnly, bool useGlobalEvent)
        {
            // Recursively copies an ObjectE and its InnerObjects into the cached tables: one row
            // per object, in the table named by TableName and keyed by IDs. Nothing is committed
            // here. The returned list holds this object's update event (when one was built), then
            // each child's events, then gea last. An object lacking a TableName or IDs is logged
            // and skipped along with its children.
            List<Core.Services.Messaging.GlobalEventArgs> results =new List<Core.Services.Messaging.GlobalEventArgs>();
            Core.Services.Messaging.GlobalEventArgs gea=null;
            
            object[] ids;
            ids = parentObj.IDs.ToArray();
            if (string.IsNullOrEmpty(parentObj.TableName) || ids == null || ids.Length < 1)
            {
                if (logger.IsErrorEnabled)
                    logger.ErrorFormat("AccountInfoMemoryDB: SaveAccountingEntry: Keys is missing from the object for table {0}", parentObj.TableName);
                return results;
            }

            DataTable tbl = cacheDataSet.Tables[parentObj.TableName];
            // Rows.Find throws unless the number of IDs equals the number of key columns in the
            // table, so each object must carry its table's full key.
            DataRow row = tbl.Rows.Find(ids);

            // With bUpdateOnly set, a missing row is an error rather than an insert.
            // InsertUpdateAccountingEntry passes false, so in that path missing rows are inserted.
            if (bUpdateOnly)
            {
                if (row == null)
                {
                    if (logger.IsWarnEnabled)
                        logger.WarnFormat("AccountInfoMemoryDB: SaveDeviceAccountingEntry: Cannot find {0} from the database. Update request skipped.", ids);

                    throw new Exception(String.Format("Cannot find {0} from the database. ", ids));
                }
            }

            if (row == null)
            {
                row = tbl.NewRow();

                // Constraint checking is off while the key and property values are written.
                // Re-enabling it below validates the dataset and throws ConstraintException if any
                // constraint is broken.
                CacheDataSet.EnforceConstraints = false;
                // Insert primary keys first
                DataColumn[] primaryCols = tbl.PrimaryKey;
                int j = 0;
                // IDs are assigned to the primary-key columns by position. For a two-column key
                // and IDs {"D1", "A7"}, the first key column gets "D1" and the second gets "A7".
                foreach (DataColumn dc in primaryCols)
                {
                    row[dc] = ids[j];
                    j++;
                }

                EvaluateDeviceAccountRow(parentObj, row);
                CacheDataSet.EnforceConstraints = true;

                try
                {
                    // The insert event is built only when useGlobalEvent is false and the table
                    // has an insert event name. It is kept in gea, so it is appended after the
                    // children's events.
                    string insertEvent = AccountInfoDBConstant.GetEventName(tbl.TableName, EventType.Insert);
                    Core.Services.Messaging.GlobalEventArgs evnt = null;

                    if (!useGlobalEvent && !string.IsNullOrEmpty(insertEvent))
                    {
                        evnt = new Core.Services.Messaging.GlobalEventArgs(AccountInfoDBConstant.GetEventName(tbl.TableName, EventType.Insert));
                        evnt["DeviceAccountingDataNewValue"] = parentObj;
                    }

                    SaveAccountingToDB(row, evnt, ids);
                    gea = evnt;
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
            else
            {
                ObjectE origAcc = null;
                string updateEvent = AccountInfoDBConstant.GetEventName(tbl.TableName, EventType.Update);

                // The old value is snapshotted before the row is modified, so the update event
                // carries the stored state rather than the new one. The snapshot is taken only
                // when the table has an update event name.
                if (!string.IsNullOrEmpty(updateEvent))
                {
                    origAcc = GetAccountingEntry(ids);
                }

                CacheDataSet.EnforceConstraints = false;
                // With bRowRefresh, every column except DEVICE_ID and ACCOUNT_ID is set to null
                // before the object is applied. Columns missing from the object then end up null
                // instead of keeping their previous values.
                if (bRowRefresh)
                {
                    for (int j = 0; j < tbl.Columns.Count; j++)
                    {
                        DataColumn dc = tbl.Columns[j];
                        if (dc.ColumnName != "DEVICE_ID" && dc.ColumnName != "ACCOUNT_ID")
                        {
                            row[dc] = DBNull.Value;
                        }
                    }
                }

                EvaluateDeviceAccountRow(parentObj, row);
                CacheDataSet.EnforceConstraints = true;

                try
                {
                    Core.Services.Messaging.GlobalEventArgs evnt = null;

                    if (!useGlobalEvent && !string.IsNullOrEmpty(updateEvent))
                    {
                        evnt = new Core.Services.Messaging.GlobalEventArgs(AccountInfoDBConstant.GetEventName(tbl.TableName, EventType.Update));
                        evnt["DeviceAccountingDataOldValue"] = origAcc;
                        evnt["DeviceAccountingDataNewValue"] = parentObj;
                    }

                    // For the device-level update event, a separate args object is built whatever
                    // useGlobalEvent says and appended last. This is the event
                    // InsertUpdateAccountingEntry hands to FireEventForNotification.
                    if (updateEvent == "EVENT_ACCOUNTING_SETTINGS_DATA_UPDATE_DEVICE")
                    {
                        gea = new Core.Services.Messaging.GlobalEventArgs(AccountInfoDBConstant.GetEventName(tbl.TableName, EventType.Update));
                        gea["DeviceAccountingDataOldValue"] = origAcc;
                        gea["DeviceAccountingDataNewValue"] = parentObj;
                        
                    }

                    // On this path the row is already in its table, so SaveAccountingToDB adds
                    // nothing; the row was edited in place above.
                    SaveAccountingToDB(row, evnt, ids);
                    if (evnt != null)
                    {
                        results.Add(evnt);
                    }
                    
                }
                catch (Exception e)
                {
                    throw e;
                }
            }

            // now we need to reference the device in all the entries
            foreach (ObjectE o in parentObj.InnerObjects)
            {
                // Children are saved with the same flags. Their events are appended before this
                // object's gea, so the device-level event always comes last.
                List<Core.Services.Messaging.GlobalEventArgs> evts = SaveAccountingEntry(o, bRowRefresh, bUpdateOnly, useGlobalEvent);
                foreach (Core.Services.Messaging.GlobalEventArgs evt in evts)
                {
                    results.Add(evt);
                }
            }


            
            if (gea!=null)
                results.Add(gea);
            
            return results;
        }

        /// <summary>
        /// Delete row from table ACC_DEVICE_ACC_COUNTERS and  accounts
        /// </summary>
        /// <param name="deviceID">The identifier of the device to be deleted</param>
        /// <param name="accounts">The list of the accounts to be deleted relate with deviceID</param>
        public static void DeleteAccounts(string deviceID, IList<string> accounts)
        {
            // A null device or a null list returns without any database work or event. The list is
            // copied first so the event payload is independent of the caller's list.
            if (deviceID == null || accounts == null)
                return;

            List<string> listAccounts = new List<string>(accounts);

            lock (datasetLock)
            {
                // Fill the adapters
                try
                {
                    InitConnection();

                    foreach (string accountID in accounts)
                    {
                        try
                        {
                            // Each pair is removed from counters and restrictions by adapter
                            // queries that run in the shared transaction. A failure for one
                            // account is logged and the loop continues with the next one.
                            // SubmitToDB then commits every delete that succeeded.
                            adaptorAccountCounters.DeleteAccount(deviceID, accountID);
                            adaptorAccountRerstr.DeleteAccount(deviceID, accountID);
                        }
                        catch (Exception e)
                        {
                            if (logger.IsErrorEnabled)
                                logger.Error("AccountInfoMemoryDB.Dataset-Obj: DeleteAccounts()", e);
                        }
                    }
                    SubmitToDB();
                }
                finally
                {
                    EndConnection();
                }
            }

            // Fired after the lock is released, even if some accounts failed to delete. It is not
            // reached when SubmitToDB throws, because that exception propagates.
            Core.Services.Messaging.GlobalEventArgs evnt = new Core.Services.Messaging.GlobalEventArgs("EVENT_ACCOUNTING_DATA_ALL_OPERATIONS");
            evnt["DeviceAccountingDataNewValue"] = listAccounts;

            Core.Services.Messaging.EventManager eventManager = Core.Services.Messaging.EventManagerFactory.GetEventManager();
            eventManager.FireAsynchronizedEvent(evnt.EventType, null, evnt);
        }


        /// <summary>
        /// Find the FieldInfo object for the desired field. Search will be deep into inheritance hierarchy
        /// </summary>
        /// <param name="name">Name of the field to find.</param>
        /// <param name="type">Type to start with</param>
        /// <returns>FieldInfo object for the desired field, null if not found.</returns>
        internal static FieldInfo FindField(string name, Type type)
        {
            // Compares the name against public instance field names case-insensitively, using the
            // current culture. For a field whose name does not match, it searches that field's
            // type recursively. A null or empty name, or a null type, yields null.
            FieldInfo fi = null;

            if (string.IsNullOrEmpty(name) || type == null)
                return null;

            FieldInfo[] fields = type.GetFields(BindingFlags.Instance | BindingFlags.Public);

            foreach (FieldInfo info in fields)
            {
                if (info.Name.Equals(name, StringComparison.CurrentCultureIgnoreCase))
                {
                    fi = info;
                    break;
                }
                else
                {
                    fi = FindField(name, info.FieldType);
                }
            }

            return fi;
        }

        #endregion

        #region Read Accounting from DB operations
        /// <summary>
        /// Builds an Account from every two-key table row for the pair. It loads rows through
        /// FillAccount only when no connection is open. Inside GetDeviceAccountObject the rows are
        /// already loaded, and FillAccount would close the caller's connection. Each column maps to
        /// the field with the same name minus underscores, case ignored: ACCOUNT_STATUS matches a
        /// field named accountstatus in any case. The result is non-null even when no row is found;
        /// null is returned only for null IDs.
        /// </summary>
        public static Account GetAccountObject(string deviceId, string accountId)
        {
            if (deviceId == null || accountId == null)
                return null;
            
            Account retObj = new Account();
            lock (datasetLock)
            {
                // Fill the cache, only if in recursion
                if (adaptorAccountingDevices.Connection.State != System.Data.ConnectionState.Open)
                    FillAccount(deviceId, accountId);

                List<DataTable> tables = GetTables();
                foreach (DataTable tbl in tables)
                {
                    // Only tables keyed by device and account can hold per-account rows, and the
                    // key is searched in that order. A field name present in two such tables ends
                    // up with the value from the table processed last.
                    if (tbl.PrimaryKey.Length == 2)
                    {
                        DataRow account = tbl.Rows.Find(new object[2] { deviceId, accountId });
                        // fill memory data for its child
                        if (account != null)
                        {
                            for (int i = 0; i < tbl.Columns.Count; i++)
                            {
                                DataColumn col = tbl.Columns[i];
                                string fieldName = col.ColumnName;
                                
                                // String columns map to string fields, Decimal columns to nullable
                                // Int64, and DateTime columns to nullable DateTime. DBNull becomes
                                // null. Columns of any other type, and columns with no matching
                                // field, are ignored.
                                FieldInfo fi = retObj.GetType().GetField(fieldName.Replace("_", ""), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                                if (fi != null)
                                {
                                    if (col.DataType == typeof(string))
                                        fi.SetValue(retObj, Convert.IsDBNull(account[col]) ? null : (string)account[col]);
                                    else if (col.DataType == typeof(Decimal))
                                        fi.SetValue(retObj, Convert.IsDBNull(account[col]) ? (Int64?)null : Convert.ToInt64(account[col]));
                                    else if (col.DataType == typeof(DateTime))
                                        fi.SetValue(retObj, Convert.IsDBNull(account[col]) ? (DateTime?)null : Convert.ToDateTime(account[col]));
                                }
                            }
                        }
                    }
                }
            }

            return retObj;
        }

        /// <summary>
        /// Loads the device's rows into the cache and maps its ACC_DEVICE row onto an
        /// AccountingDevice. It returns null, after the finally block closes the connection, when
        /// the device has no row. With mediaInfo set, media come from the ACC_MEDIA rows loaded by
        /// the same fill. Unless onlyDeviceInformation is set, every child row of the
        /// ACC_DEVICE_ACC_COUNTERS relation becomes an Account. GetAccountObject builds it from the
        /// already loaded rows, since the connection is still open.
        /// </summary>
        public static AccountingDevice GetDeviceAccountObject(string deviceId, bool onlyDeviceInformation, bool mediaInfo)
        {            
            if (deviceId == null)
                return null;

            AccountingDevice retObj = new AccountingDevice();
            DataRow device = null;

            lock (datasetLock)
            {
                // Fill the adapters
                try
                {
                    InitConnection();
                    FillDataSetFromDB(deviceId);

                    // Finding the row by a single value requires the device table's key to be the
                    // single column DEVICE_ID.
                    device = cacheDataSet.Tables["ACC_DEVICE"].Rows.Find(deviceId);

                    if (device == null)
                        return null;  // No result was found for the given deviceID

                    for (int i = 0; i < cacheDataSet.Tables["ACC_DEVICE"].Columns.Count; i++)
                    {
                        DataColumn col = cacheDataSet.Tables["ACC_DEVICE"].Columns[i];
                        string fieldName = col.ColumnName;  // The DB field name should equal the FieldInfo name.
                        FieldInfo fi = retObj.GetType().GetField(fieldName.Replace("_", ""), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                        if (fi != null)
                        {
                            // Set the AccountingDevice field with the value from the DB, if DB has a non-null value.
                            if (col.DataType == typeof(string))
                                fi.SetValue(retObj, Convert.IsDBNull(device[col]) ? null : (string)device[col]);
                            else if (col.DataType == typeof(int))
                            {
                                // Null int and bool columns are skipped, so the matching fields
                                // keep their defaults instead of being overwritten.
                                if (!Convert.IsDBNull(device[col]))
                                    fi.SetValue(retObj, (int)device[col]);
                            }
                            else if (col.DataType == typeof(bool))
                            {
                                if (!Convert.IsDBNull(device[col]))
                                    fi.SetValue(retObj, (bool)device[col]);
                            }
                        }
                    }
                    // Get the media information from the DB.
                    if (mediaInfo)
                        retObj.Medias.AddRange(GetDeviceMedia(deviceId));

                    if (!onlyDeviceInformation)
                    {
                        DataRow[] childRows = device.GetChildRows("ACC_DEVICE_ACC_COUNTERS");

                        Account account = null;
                        foreach (DataRow dr in childRows)
                        {
                            account = GetAccountObject(dr["DEVICE_ID"].ToString(), dr["ACCOUNT_ID"].ToString());
                            retObj.AccountsCounters.Add(account);
                        }
                    }

                }
                finally
                {
                    EndConnection();
                }
            }

            return retObj;
        }

        /// <summary>
        /// This function will populate a List<DeviceMedia> based on the device ID parameter.
        /// </summary>
        /// <param name="deviceId">The ID of the device</param>
        /// <returns>A List<DeviceMedia> with the media parameters from the accounting DB</returns>
        private static List<DeviceMedia> GetDeviceMedia(string deviceId)
        {
            // Reads only cached ACC_MEDIA rows, so the caller must already have loaded the
            // device's media, as GetDeviceAccountObject does. A null ID returns null. Each
            // matching row becomes a DeviceMedia, with DBNull values turned into null strings.
            if (deviceId == null)
                return null;
            List<DeviceMedia> retVal = new List<DeviceMedia>();

            lock (datasetLock)
            {
                string queryStr = "DEVICE_ID='" + deviceId + "'";
                DataRow[] rows = cacheDataSet.Tables["ACC_MEDIA"].Select(queryStr);
                DeviceMedia d = null;
                foreach (DataRow dr in rows)
                {
                    d = new DeviceMedia();
                    d.MediaID = Convert.IsDBNull(dr["MEDIA_ID"]) ? null : (String)dr["MEDIA_ID"];
                    d.PaperSize = Convert.IsDBNull(dr["PAPER_SIZE"]) ? null : (String)dr["PAPER_SIZE"];
                    d.MediaType = Convert.IsDBNull(dr["MEDIA_TYPE"]) ? null : (String)dr["MEDIA_TYPE"];
                    retVal.Add(d);
                }
            }

            return retVal;
        }

        
        /// <summary>
        /// This function will return the DeviceMediaList object. This object contains info
        /// about the accepted MID selections for a specific device.
        /// </summary>
        /// <param name="deviceID">The unique ID of the device to report on.</param>
        /// <returns>The DeviceMediaList object.</returns>
        public static DeviceMediaList GetDeviceMediaList(string deviceID)
        {
            // Loads the device, media and media-list rows, then sorts each media-list row into one
            // of two lists by MEDIA_TYPE. A value of 200 or more goes to MediaTypes at position
            // value−200; any lower value goes to PaperSizes at position value−100. For example,
            // 203 becomes MediaTypes[3] and 101 becomes PaperSizes[1]. Rows with a null type or
            // name are skipped.
            if (deviceID == null)
                return null;
            DeviceMediaList retVal = new DeviceMediaList();
            lock (datasetLock)
            {
                // Fill the adapters
                try
                {
                    InitConnection();

                    adaptorDevices.FillByDeviceID(cacheDataSet.ACC_DEVICE, deviceID);
              
                    adaptorMedia.FillByDeviceID(cacheDataSet.ACC_MEDIA, deviceID);
                    adaptorMediaList.FillByDeviceID(cacheDataSet.ACC_MEDIA_LIST, deviceID);

                    string queryStr = "DEVICE_ID='" + deviceID + "'";
                    DataRow[] rows = cacheDataSet.Tables["ACC_MEDIA_LIST"].Select(queryStr);

                    // For the device matching the incoming ID, fill up the paper list.

                    foreach (DataRow m in rows)
                    {
                        if (!Convert.IsDBNull(m["MEDIA_TYPE"]) && !Convert.IsDBNull(m["MEDIA_NAME"]))
                        {
                            int index = (int)m["MEDIA_TYPE"];
                            if (index >= 200)
                            {
                                index -= 200;
                                // List.Insert throws when the position exceeds the list's current
                                // count, so for each list the positions must be reachable in row
                                // order. Inserting 102 into an empty PaperSizes throws, because 2
                                // is greater than 0. Such an exception propagates after the
                                // connection has been closed.
                                retVal.MediaTypes.Insert(index,(string) m["MEDIA_NAME"]);
                            }
                            else
                            {
                                index -= 100;
                                retVal.PaperSizes.Insert(index,(string) m["MEDIA_NAME"]);
                            }
                        }
                    }            
                }
                finally
                {
                    EndConnection();
                }
            }
            return retVal;
        }


        /// <summary>
        /// This function will delete the device media list for a specific device. The media list on the printer
        /// may have changed and the MID does not allow removing media types once they have been added (it will
        /// ack, but not really remove). Thus the media list is deleated, and then added from the printer again.
        /// </summary>
        /// <param name="deviceID"></param>
        public static void DeleteDeviceMediaList(string deviceID)
        {
            if (deviceID == null)
                return;

            lock (datasetLock)
            {
                // Fill the adapters
                try
                {
                    InitConnection();
                    // The delete runs as an adapter query in the shared transaction, and
                    // SubmitToDB commits it.
                    adaptorMediaList.DeleteByDeviceID(deviceID);
                    SubmitToDB();
                }
                finally
                {
                    EndConnection();
                }
            }
        }

        /// <summary>
        /// Write the AccountingDevice object to the ACC_DEVICE table.
        /// </summary>
        /// <param name="devAcc">The device object</param>
        public static void SaveDeviceAccountObject(AccountingDevice devAcc)
        {
            // Loads the device's rows, then finds or creates its ACC_DEVICE row and copies
            // matching fields into it. SubmitToDB runs only if any cached table has changes. The
            // NEW_DEVICE event fires after the lock is released, carrying the DataRow. It fires
            // for existing devices too, and even when nothing was written.
            if (devAcc == null)
                return;

            DataRow device = null;
            lock (datasetLock)
            {
                try
                {
                    InitConnection();

                    string deviceID = devAcc.DeviceID;
                    FillDataSetFromDB(deviceID);

                    bool isNew = false;

                    device = cacheDataSet.Tables["ACC_DEVICE"].Rows.Find(devAcc.DeviceID);

                    if (device == null)
                    {
                        isNew = true;
                        device = CacheDataSet.Tables["ACC_DEVICE"].NewRow();
                        // A new row starts with MANAGE set to 0 before the field copy runs.
                        device["MANAGE"] = 0;
                    }

                    // Copy each field of the same name as the column into the row when it differs.
                    CacheDataSet.EnforceConstraints = false;
                    for (int j = 0; j < cacheDataSet.Tables["ACC_DEVICE"].Columns.Count; j++)
                    {
                        DataColumn col = cacheDataSet.Tables["ACC_DEVICE"].Columns[j];
                        string fieldName = col.ColumnName;
                        // Columns are matched to fields by removing underscores and ignoring case,
                        // as on the read side. Only string and int columns are copied.
                        FieldInfo fi = devAcc.GetType().GetField(fieldName.Replace("_", ""), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                        if (fi != null)
                        {
                            if (col.DataType == typeof(string))
                            {
                                // A value is assigned only when the column is null or the value
                                // differs. The string inequality compares values, not references.
                                // Unchanged columns therefore leave the row Unchanged and keep
                                // HasChanges false.
                                if (Convert.IsDBNull(device[col]) || (string)fi.GetValue(devAcc) != (string)device[col])
                                    device[col] = (string)fi.GetValue(devAcc);
                            }
                            else if (col.DataType == typeof(int))
                            {
                                if (Convert.IsDBNull(device[col]) || (int)fi.GetValue(devAcc) != (int)device[col])
                                    device[col] = (int)fi.GetValue(devAcc);
                            }
                        }
                    }

                    // The row is added only after its key and fields are set. Constraints are
                    // re-enabled once it is in the table, so it is validated at that point.
                    if (isNew)
                        CacheDataSet.Tables["ACC_DEVICE"].Rows.Add(device);

                    CacheDataSet.EnforceConstraints = true;

                    if (CacheDataSet.HasChanges())
                        SubmitToDB();
                }
                finally
                {
                    EndConnection();
                }
            }

            Core.Services.Messaging.GlobalEventArgs evnt = new Core.Services.Messaging.GlobalEventArgs("EVENT_ACCOUNTING_SETTINGS_DATA_NEW_DEVICE");
            evnt["DeviceAccountingDataNewValue"] = device;

            Core.Services.Messaging.EventManager eventManager = Core.Services.Messaging.EventManagerFactory.GetEventManager();
            eventManager.FireAsynchronizedEvent("EVENT_ACCOUNTING_SETTINGS_DATA_NEW_DEVICE", null, evnt);
        }

        /// <summary>
        /// Marks the device as managed or not managed. An unmanaged device loses its counters,
        /// restrictions and media.
        /// </summary>
        /// <param name="deviceID">Device ID</param>
        /// <param name="manage">True to manage the device</param>
        public static void ChangeManage(string deviceID, bool manage)
        {
            // An empty ID returns with no event. Otherwise the method loads the device row and
            // sets MANAGE to 1 or 0. Unmanaging also deletes the device's counters, media, media
            // list and restrictions through adapter queries, but keeps the device row itself. With
            // no device row, nothing changes, yet SubmitToDB still runs and the event still fires.
            // The event carries the ID under the key EVENT_DEVICE_MANAGE and the flag as "True" or
            // "False".
            if (string.IsNullOrEmpty(deviceID))
                return;

            string queryStr = "DEVICE_ID='" + deviceID + "'";

            lock (datasetLock)
            {
                try
                {
                    InitConnection();

                    adaptorDevices.FillByDeviceID(cacheDataSet.ACC_DEVICE, deviceID);
                    DataRow[] rows = cacheDataSet.Tables["ACC_DEVICE"].Select(queryStr);

                    // Select returns an empty array rather than null. Because DEVICE_ID is the
                    // key, it returns at most one row.
                    if (rows != null)
                    {
                        foreach (DataRow row in rows)
                        {
                            if (manage)
                            {
                                row["MANAGE"] = 1;
                            }
                            else
                            {
                                row["MANAGE"] = 0;
                                adaptorAccountCounters.DeleteByDeviceID(deviceID);
                                adaptorMedia.DeleteByDeviceID(deviceID);
                                adaptorMediaList.DeleteByDeviceID(deviceID);
                                adaptorAccountRerstr.DeleteByDeviceID(deviceID);
                            }
                        }
                    }

                    SubmitToDB();
                }
                finally
                {
                    EndConnection();
                }
            }

            Core.Services.Messaging.GlobalEventArgs evnt = new Core.Services.Messaging.GlobalEventArgs("EVENT_DEVICE_MANAGE");
            evnt["EVENT_DEVICE_MANAGE"] = deviceID;
            evnt["Manage"] = manage.ToString();

            Core.Services.Messaging.EventManager eventManager = Core.Services.Messaging.EventManagerFactory.GetEventManager();
            eventManager.FireAsynchronizedEvent("EVENT_DEVICE_MANAGE", null, evnt);
        }

        /// <summary>
        /// Deletes the device with its counters, restrictions and media.
        /// </summary>
        /// <param name="deviceID">Device ID</param>
        public static void DeleteDevice(string deviceID)
        {
            if (string.IsNullOrEmpty(deviceID))
                return;

            lock (datasetLock)
            {
                try
                {
                    InitConnection();

                    // Child rows are deleted before the device row, and all the deletes sit in one
                    // transaction that SubmitToDB commits.
                    adaptorAccountCounters.DeleteByDeviceID(deviceID);
                    adaptorMedia.DeleteByDeviceID(deviceID);
                    adaptorMediaList.DeleteByDeviceID(deviceID);
                    adaptorAccountRerstr.DeleteByDeviceID(deviceID);
                    adaptorDevices.DeleteByDeviceID(deviceID);

                    SubmitToDB();

                    // The args carry the name GetEventName gives for an ACC_DEVICE delete, but the
                    // event is dispatched under the fixed name passed as the first argument. It
                    // fires inside the lock, before the connection is closed.
                    Core.Services.Messaging.GlobalEventArgs evnt = new Core.Services.Messaging.GlobalEventArgs(AccountInfoDBConstant.GetEventName("ACC_DEVICE", EventType.Delete));
                    evnt["DeviceAccountingDataOldValue"] = new ObjectE(deviceID);

                    Core.Services.Messaging.EventManager eventManager = Core.Services.Messaging.EventManagerFactory.GetEventManager();
                    eventManager.FireAsynchronizedEvent("EVENT_ACCOUNTING_SETTINGS_DATA_DELETE_ACCOUNT", null, evnt);
                }
                finally
                {
                    EndConnection();
                }
            }
        }

        /// <summary>
        /// Returns whether the device is marked as managed.
        /// </summary>
        /// <param name="deviceID">Device ID</param>
        /// <returns>True if the device is managed</returns>
        public static bool IsDeviceManaged(string deviceID)
        {
            // Any failure, including a connection error, returns false, the same answer as for an
            // unknown or unmanaged device. Only a MANAGE value of exactly 1 counts as managed.
            if (string.IsNullOrEmpty(deviceID))
                return false;

            lock (datasetLock)
            {
                try
                {
                    InitConnection();

                    AccountInfoDataSet.ACC_DEVICEDataTable table = adaptorDevices.GetDataByDeviceID(deviceID);
                    if (table.Rows.Count == 0)
                        return false;

                    return table[0].MANAGE == 1;
                }
                catch (Exception)
                {
                    return false;
                }
                finally
                {
                    EndConnection();
                }
            }
        }

        /// <summary>
        /// Resets the counters of all accounts on the given devices.
        /// </summary>
        /// <param name="deviceIDs">List of device IDs</param>
        public static void ResetCounters(List<string> deviceIDs)
        {
            // Loads each device's rows into the cache; they accumulate, since
            // FillDataSetFromDB(deviceID) disables ClearBeforeFill. It then resets every cached
            // ACC_COUNTERS row. When the connection was freshly opened the dataset was cleared
            // first, so those rows belong only to these devices. Errors are logged and swallowed,
            // so the caller cannot tell whether the reset happened.
            lock (datasetLock)
            {
                try
                {
                    InitConnection();

                    foreach (string deviceID in deviceIDs)
                        FillDataSetFromDB(deviceID);

                    DateTime now = DateTime.Now;
                    // Every row gets the same timestamp, taken once before the loop.
                    foreach (AccountInfoDataSet.ACC_COUNTERSRow row in cacheDataSet.ACC_COUNTERS)
                        ResetAccountRow(row, now);

                    SubmitToDB();
                }
                catch (Exception e)
                {
                    logger.Error("AccountInfoMemoryDB:ResetCounters by device IDs: " + e.Message);
                    logger.Error("AccountInfoMemoryDB:ResetCounters by device IDs: " + e.StackTrace);
                }
                finally
                {
                    EndConnection();

                    // Runs in the finally block, so one ALL_OPERATIONS event per device is fired
                    // whether or not the reset succeeded.
                    foreach (string deviceID in deviceIDs)
                    {
                        Core.Services.Messaging.GlobalEventArgs evnt = new Core.Services.Messaging.GlobalEventArgs("EVENT_ACCOUNTING_DATA_ALL_OPERATIONS");
                        evnt["DeviceAccountingDataNewValue"] = new ObjectE(deviceID);

                        Core.Services.Messaging.EventManager eventManager = Core.Services.Messaging.EventManagerFactory.GetEventManager();
                        eventManager.FireAsynchronizedEvent(evnt.EventType, null, evnt);
                    }
                }
            }
        }

        /// <summary>
        /// Resets the counters of the given accounts.
        /// </summary>
        /// <param name="accountsToReset">Account IDs to reset, grouped by device ID</param>
        public static void ResetCounters(Dictionary<string, List<string>> accountsToReset)
        {
            // Keys are device IDs and values are the account IDs to reset on each device. For
            // example, {"D1": ["A1", "A2"]} loads and resets two counter rows. Events are fired
            // once per device key, not once per account, and they fire even if the reset failed.
            lock (datasetLock)
            {
                try
                {
                    InitConnection();

                    foreach (KeyValuePair<string, List<string>> entry in accountsToReset)
                    {
                        // False keeps the connection open. With true, FillAccount's EndConnection
                        // would close it before SubmitToDB could commit.
                        foreach (string accountID in entry.Value)
                            FillAccount(entry.Key, accountID, false);
                    }

                    DateTime now = DateTime.Now;
                    foreach (AccountInfoDataSet.ACC_COUNTERSRow row in cacheDataSet.ACC_COUNTERS)
                        ResetAccountRow(row, now);

                    SubmitToDB();
                }
                catch (Exception e)
                {
                    logger.Error("AccountInfoMemoryDB:ResetCounters by accounts: " + e.Message);
                    logger.Error("AccountInfoMemoryDB:ResetCounters by accounts: " + e.StackTrace);
                }
                finally
                {
                    EndConnection();

                    foreach (KeyValuePair<string, List<string>> entry in accountsToReset)
                    {
                        Core.Services.Messaging.GlobalEventArgs evnt = new Core.Services.Messaging.GlobalEventArgs("EVENT_ACCOUNTING_DATA_ALL_OPERATIONS");
                        evnt["DeviceAccountingDataNewValue"] = new ObjectE(entry.Key);

                        Core.Services.Messaging.EventManager eventManager = Core.Services.Messaging.EventManagerFactory.GetEventManager();
                        eventManager.FireAsynchronizedEvent(evnt.EventType, null, evnt);
                    }
                }
            }
        }

        /// <summary>
        /// Sets the account status to normal and every non-empty counter to zero.
        /// </summary>
        /// <param name="row">Counters row of the account</param>
        /// <param name="now">Time of the reset</param>
        private static void ResetAccountRow(AccountInfoDataSet.ACC_COUNTERSRow row, DateTime now)
        {
            // Sets the textual status to "Normal" and keeps only the lowest bit of
            // ACCOUNT_STATUS_INT: 3 becomes 1, 5 becomes 1, and 6 becomes 0. A null status int
            // becomes 0.
            row.ACCOUNT_STATUS = "Normal";

            if (!row.IsACCOUNT_STATUS_INTNull())
                row.ACCOUNT_STATUS_INT = (int)row.ACCOUNT_STATUS_INT & 1;
            else
                row.ACCOUNT_STATUS_INT = Decimal.Zero;

            foreach (string column in resetCounterColumns)
            {
                // Only counters that already hold a value are zeroed; a null counter stays null.
                if (!row.IsNull(column))
                    row[column] = Decimal.Zero;
            }

            row.UPDATED = now;
        }

        #endregion // Read Accounting
         
        /// <summary>
        /// This function will write the given object information to the database. 
        /// It will gracefully handle null or wrong data types.
        /// inputObj is the abstract data from the device, this update will be rejected if this does not match
        /// the new object type. PrimaryKeys is also mandatory (and must be filled with data) since there may
        /// be more than one record returned for a single object type (i.e. there may be multiple devices in the table).
        /// If item is not found and this object defines any primary keys then a new record will be created in the DB,
        /// otherwise if no primary keys are defined then this function will abort and return null.     
        /// </summary>
        private static void SaveAccountingToDB(DataRow accountingRow, Core.Services.Messaging.GlobalEventArgs gea, params object[] Ids)
        {
            if (Ids == null || Ids.Length < 1)
            {
                if (logger.IsErrorEnabled)
                {
                    logger.Error("DeviceAccountingMemoryDB: SaveAccountingToDB: IDs is null or empty");
                }
                return;
            }

            try
            {
                DataTable dbTable = accountingRow.Table;

                // A row from NewRow stays detached until it is added. Find therefore returns a row
                // only on the update path, where the edited row is already in its table, and only
                // new rows are added.
                if (dbTable.Rows.Find(Ids) == null)
                {
                    dbTable.Rows.Add(accountingRow);
                }
            }
            catch (Exception e)
            {
                if (logger.IsErrorEnabled)
                {
                    logger.Error(String.Format("AccountInfoMemoryDB: SaveAccountingToDB: IDs- {0}", Ids));

                }
                // A failed Add, such as a duplicate key or a broken constraint, is logged with the
                // key and rethrown to SaveAccountingEntry.
                throw e;
            }
        }

        /// <summary>
        /// This function will write the data within obj to the given device accounting row.
        /// This data could be of any type, values will only be copied from matching knowns fields, so
        /// unknown fields are discarded.
        /// This function will gracefully handle NULL values, and non-matching data types (some casting is permitted - like what ADO does, i.e. integer to string)
        /// </summary>
        /// <param name="device"></param>
        /// <param name="accountingRow"></param>
        private static void EvaluateDeviceAccountRow(ObjectE device, DataRow accountingRow)
        {
            // Property names must equal column names. Each property has its own try block, so a
            // name with no column makes the row indexer throw; that is logged and the next
            // property is still applied. A null TableName makes the method return at the first
            // property and leave the row unchanged. Values are written only when they differ,
            // which keeps untouched rows Unchanged.
            foreach (string propName in device.Properties.PropertyNames)
            {
                try
                {
                    object value = device.Properties[propName];
                    if (device.TableName == null || propName == null)
                        return;

                    if (value == null)
                    {
                        if (!Convert.IsDBNull(accountingRow[propName]))
                            accountingRow[propName] = DBNull.Value;
                    }
                    else if (value is string)
                    {
                        if (Convert.IsDBNull(accountingRow[propName]) || (string)accountingRow[propName] != (string)value)
                        {
                            accountingRow[propName] = value;
                        }
                    }
                    // It is assumed that integers are used to hold plain counter values.
                    // Currently, these counters range form an Int64 but use of this type is
                    // cumbersome to make a cast to.  Changing the types of everything will
                    // be an extensive change which is currently not neccesary.
                    else if (value is Int32)
                    {
                        if (Convert.IsDBNull(accountingRow[propName]) || Convert.ToInt32(accountingRow[propName]) != (Int32)value)
                        {
                            // Negative Int32 values are stored as null: -1 becomes DBNull, while 0
                            // is stored as 0.
                            accountingRow[propName] = ((Int32)value > -1) ? (Int32)value : Convert.DBNull;
                        }
                    }
                    else if (value is DateTime)
                    {
                        if (Convert.IsDBNull(accountingRow[propName]) || Convert.ToDateTime(accountingRow[propName]) != (DateTime)value)
                        {
                            // DateTime.MinValue is stored as null; any later time is stored as
                            // given.
                            accountingRow[propName] = ((DateTime)value > DateTime.MinValue) ? (DateTime)value : Convert.DBNull;
                        }
                    }
                    else if (logger.IsWarnEnabled)
                    {
                        // Values of other types, such as Int64, Decimal or bool, are not written;
                        // they are only logged.
                        logger.WarnFormat("DeviceAccountingMemoryDB: EvaluateDeviceAccountingRow: wrong data type: {0} PropName: {1} PropValue: {2}", device.IDs, propName, value);
                    }
                }
                catch (Exception e)
                {
                    if (logger.IsErrorEnabled)
                        logger.Error("DeviceAccountingMemoryDB: EvaluateDeviceAccountingRow:", e);
                }
            }
        }


        /// <summary>
        /// Acts only on UPDATE_DEVICE args for an ACC_DEVICE object that has both old and new
        /// values and at least two inner objects. For each distinct account ID among the two-key
        /// inner objects, it collects that account's ACC_RESTRICTIONS and ACC_COUNTERS parts from
        /// both trees. Accounts lacking either part on either side are skipped. Every exception is
        /// logged at debug level, so this never throws to the caller.
        /// </summary>
        private  static void FireEventForNotification(Core.Services.Messaging.GlobalEventArgs gea )
        {
            try
            {
                if (gea.EventType != "EVENT_ACCOUNTING_SETTINGS_DATA_UPDATE_DEVICE")
                    return;

                ObjectE oldAccount = (ObjectE)gea["DeviceAccountingDataOldValue"];
                ObjectE newAccount = (ObjectE)gea["DeviceAccountingDataNewValue"];

                // In case we don't have full information.. we don't need fire even at all
                if ((oldAccount == null) || (newAccount == null))
                    return;

                // It is device - Good
                if ((newAccount.TableName != "ACC_DEVICE"))
                    return;

                // There are some changes in accounts
                if (newAccount.InnerObjects.Count < 2)
                    return;

                // Accounts are de-duplicated by account ID alone, since every inner object of one
                // device tree shares the device ID.
                List<object> checkedKeys = new List<object>();

                foreach (ObjectE accountCounterChanges in newAccount.InnerObjects)
                {

                    if ((accountCounterChanges.IDs.Count == 2) && (accountCounterChanges.IDs[0] != null) && (accountCounterChanges.IDs[1] != null)
                        && (!checkedKeys.Contains(accountCounterChanges.IDs[1])))
                    {
                        object accountID = accountCounterChanges.IDs[1];

                        checkedKeys.Add(accountID);

                        try
                        {


                            // The variable named oldAccountData collects the parts taken from
                            // newAccount, and newAccountData collects those from oldAccount.
                            ObjectE oldAccountData = new ObjectE(newAccount.IDs[0]);
                            oldAccountData.TableName = newAccount.TableName;

                            ObjectE newAccountData = new ObjectE(oldAccount.IDs[0]);
                            newAccountData.TableName = oldAccount.TableName;


                            ObjectE tmpMemberPart = null;
                            ObjectE tmpCounterPart = null;


                            foreach (ObjectE acc in newAccount.InnerObjects)
                            {
                                if ((acc.IDs[0].Equals(accountCounterChanges.IDs[0])) && (acc.IDs[1].Equals(accountCounterChanges.IDs[1])))
                                {
                                    if (acc.TableName == "ACC_RESTRICTIONS")
                                        tmpMemberPart = acc;
                                    else
                                        if (acc.TableName == "ACC_COUNTERS")
                                            tmpCounterPart = acc;
                                }
                            }
                            if ((tmpMemberPart == null) || (tmpCounterPart == null))
                                continue;

                            oldAccountData.InnerObjects.Add(tmpMemberPart);
                            oldAccountData.InnerObjects.Add(tmpCounterPart);
                            tmpMemberPart = null;
                            tmpCounterPart = null;





                            foreach (ObjectE acc in oldAccount.InnerObjects)
                            {
                                if ((acc.IDs[0].Equals(accountCounterChanges.IDs[0])) && (acc.IDs[1].Equals(accountCounterChanges.IDs[1])))
                                {
                                    if (acc.TableName == "ACC_RESTRICTIONS")
                                        tmpMemberPart = acc;
                                    else
                                        if (acc.TableName == "ACC_COUNTERS")
                                            tmpCounterPart = acc;
                                }
                            }
                            if ((tmpMemberPart == null) || (tmpCounterPart == null))
                                continue;

                            newAccountData.InnerObjects.Add(tmpMemberPart);
                            newAccountData.InnerObjects.Add(tmpCounterPart);

                            // Arguments are passed in swapped order. Combined with the swapped
                            // names above, the callee's oldObj receives the old parts and its
                            // newObj the new parts.
                            FireEventForNotificationForOneAccount(newAccountData, oldAccountData);
                        }
                        catch (Exception e)
                        {
                            logger.Debug("AccountInfoMemoryDB->FireEventForNotification (2) Exception catch :", e);
                        }
                    }
                }

            }
            catch (Exception e)
            {
                logger.Debug("AccountInfoMemoryDB->FireEventForNotification Exception catch :", e);
            }

        }

        /// <summary>
        /// Builds flat old and new property maps for one device/account pair and fires
        /// UPDATE_ACCOUNT_NOTIFICATION unless the new status is "Normal". The restriction and
        /// counter parts of newObj must both exist, each with two non-null IDs that agree. Both
        /// maps start with DEVICE_ID and ACCOUNT_ID. The properties of each inner object are then
        /// overlaid in order, so a later part wins for a repeated name.
        /// </summary>
        private static void FireEventForNotificationForOneAccount(ObjectE oldObj, ObjectE newObj)
        {  

            try
            {
                Core.Services.Messaging.GlobalEventArgs gea = null;

               ObjectE newMemberPart = null;
               ObjectE newCounterPart = null;

                // need process changes
                foreach (ObjectE acc in newObj.InnerObjects)
                {
                    if (acc.TableName == "ACC_RESTRICTIONS")
                        newMemberPart = acc;
                    else if (acc.TableName == "ACC_COUNTERS")
                        newCounterPart = acc;


                }

                if ((newMemberPart == null) || (newCounterPart == null))
                    return;

                if((newMemberPart.IDs.Count != 2) || (newCounterPart.IDs.Count != 2) )
                    return;

                if ((newMemberPart.IDs[0]==null) || (newMemberPart.IDs[1]==null))
                    return;


                if ((newCounterPart.IDs[0]==null) || (newCounterPart.IDs[1]==null))
                    return;



                if ((!newMemberPart.IDs[0].Equals(newCounterPart.IDs[0])) || (!newMemberPart.IDs[1].Equals(newCounterPart.IDs[1])))
                    return;

                

                Hashtable accountNewValuesHashTable = new Hashtable();
                accountNewValuesHashTable.Add("DEVICE_ID", newMemberPart.IDs[0]);
                accountNewValuesHashTable.Add("ACCOUNT_ID", newMemberPart.IDs[1]);

                foreach (ObjectE acc in newObj.InnerObjects)
                {
                    foreach (DictionaryEntry property in acc.Properties)
                    {
                        accountNewValuesHashTable[property.Key] = property.Value;
                    }
                }

                Hashtable accountOldValuesHashtTable = new Hashtable();
                accountOldValuesHashtTable.Add("DEVICE_ID", newMemberPart.IDs[0]);
                accountOldValuesHashtTable.Add("ACCOUNT_ID", newMemberPart.IDs[1]);

                foreach (ObjectE acc in oldObj.InnerObjects)
                {
                    // The old map only takes oldObj parts whose two IDs match the pair being
                    // reported.
                    if ((acc.IDs.Count != 2) || !(newMemberPart.IDs[0].Equals(acc.IDs[0])) || !(newMemberPart.IDs[1].Equals(acc.IDs[1])))
                        continue;

                    foreach (DictionaryEntry property in acc.Properties)
                    {
                        accountOldValuesHashtTable[property.Key] = property.Value;
                    }
                }

                

                gea = new Core.Services.Messaging.GlobalEventArgs("EVENT_ACCOUNTING_SETTINGS_DATA_UPDATE_ACCOUNT_NOTIFICATION");
                gea["DeviceAccountingDataOldValue"] = accountOldValuesHashtTable;
                gea["DeviceAccountingDataNewValue"] = accountNewValuesHashTable;


                // A "Normal" status fires nothing. A missing ACCOUNT_STATUS makes the ToString
                // call throw, which the catch below logs at debug level, so no event fires in that
                // case either.
                if (accountNewValuesHashTable["ACCOUNT_STATUS"].ToString() == "Normal")
                {
                    return;
                }

                Core.Services.Messaging.EventManager eventManager = Core.Services.Messaging.EventManagerFactory.GetEventManager();
                eventManager.FireAsynchronizedEvent(gea.EventType, null, gea);

            }
            catch (Exception e)
            {
                logger.Debug("AccountInfoMemoryDB->FireEventForNotificationForOneAccount Exception catch :", e);
            }

        }

        /// <summary>
        /// Returns null for null or empty keys. Otherwise it fetches the entry and removes the
        /// named properties from it and all its children. Errors are logged and whatever was built
        /// so far is returned.
        /// </summary>
        private static ObjectE GetAccountingEntry(object[] keys, params string[] propNames)
        {
            if (keys == null || keys.Length < 1)
            {
                return null;
            }
            ObjectE account = null;
            try
            {
                // keys is an object[], so this call binds to the params object[] overload in its
                // normal form. C# prefers that over this method's expanded form, so the call does
                // not recurse.
                account = GetAccountingEntry(keys);
                ExcludeProperties(account, propNames);
            }
            catch (Exception e)
            {
                if (logger.IsErrorEnabled)
                    logger.Error("AccountInfoMemoryDB.Dataset-Obj: GetAccountCounters()", e);
            }
            return account;
        }

        /// <summary>
        /// This function will return a ObjectE object containing properties from a matching database record.
        /// The input is the IDSearch object, which is used to match records in the database. 
        /// If non of the properties within matches then this function will return a ObjectE object with no properties set.
        /// Note that if a record is found, all the properties of that record are returned.
        /// Only the ObjectE.Properties in the returned values are populated, other members are discarded (i.e. not populated).
        /// </summary>
        /// <param name="idSearch">The ObjectE object containing which is used to identify and search for records in the Accounting DB</param>
        /// <returns>The populated ObjectE object containing values from matching record found in the Accounting DB</returns>
        private static ObjectE GetAccountingEntry(params object[] idsForSearch)
        {
            // Searches every table from GetTables whose key width equals the number of IDs: one ID
            // matches device-keyed tables and two match device/account tables. Each hit sets
            // TableName, so the last hit wins, and adds that row's non-key, non-null columns and
            // child rows. If nothing matches, the ObjectE holds only the IDs. Per-table errors are
            // logged and the search continues.
            if (idsForSearch.Length < 1)
                return null;            
            
            ObjectE account = new ObjectE(idsForSearch);

            foreach (DataTable tbl in GetTables())
            {
                try
                {
                    if (tbl.PrimaryKey.Length != idsForSearch.Length)
                        continue;

                    DataRow row = tbl.Rows.Find(idsForSearch);
                    if (row == null)
                        continue;

                    account.TableName = tbl.TableName;
                    PopulateObject(row, account.Properties);

                    // This row was found, so populate all childe(ren) rows too.
                    PopulateByChilds(row, account);
                }
                catch (MissingPrimaryKeyException)
                {
                    // Find throws MissingPrimaryKeyException for a table without a key. The IDs
                    // are joined into a comma-separated list for the debug log and the next table
                    // is tried.
                    string errMsg = null;

                    for (int i = 0; i < idsForSearch.Length; i++)
                        errMsg += ((i == 0) ? " " : ", ") + idsForSearch[i];

                    if (logger.IsDebugEnabled)
                        logger.DebugFormat("AccountInfoMemoryDB: GetAccountingEntries: Can't find row for keys {0} in table{1}", errMsg, tbl.TableName);
                    continue;
                }
                catch (Exception e)
                {
                    if (logger.IsErrorEnabled)
                        logger.Error("AccountInfoMemoryDB.Dataset-Obj: GetAccountingEntries()", e);
                    continue;
                }

            }

            return account;
        }
        
        /// <summary>
        /// This function will remove selected properties from an account, if the name is 
        /// found within "propNames". This function will also remove the child object (i.e. nested
        /// ObjectE) properties if they match recursively.
        /// Non-matching properties will be discarded.
        /// If account or the propNames is null, then this function will return immediatelly.
        /// </summary>
        /// <param name="account">The input ObjectE object containing the accounting properties</param>
        /// <param name="propNames">List of property names to remove from the account</param>
        private static void ExcludeProperties(ObjectE account, string[] propNames)
        {
            if (account == null || propNames == null || propNames.Length == 0)
                return;

            foreach (string name in propNames)
            {
                if(account.Properties.Contains(name))
                    account.Properties.Remove(name);
            }
            foreach (ObjectE child in account.InnerObjects)
            {
                ExcludeProperties(child, propNames);
            }
        }




        #region Private Helper functions

        /// <summary>
        /// Member filter used by GetTables. It accepts members whose name starts with the given
        /// text, using a case-sensitive, culture-sensitive comparison.
        /// </summary>
        private static bool DelegateToSearchCriteria(MemberInfo objMemberInfo, Object objSearch)
        {
            return objMemberInfo.Name.StartsWith(objSearch.ToString());
        }

        /// <summary>
        /// This function will return the list of tables defined in the DB static Data definition.
        /// Only the tables originally defined type at design time are returned, tables created
        /// during runtime are not returned.
        /// </summary>
        /// <returns></returns>
        private static List<DataTable> GetTables()
        {
            // Collects dataset tables named by the public static fields of AccountInfoDBConstant
            // whose names start with "TBL_ACC". Each field's value is the table name. GetValue on
            // a static field ignores its instance argument, so the new constant object only
            // satisfies the call. A table becomes visible to GetAccountingEntry and
            // GetAccountObject only through such a field.
            List<DataTable> retVal = new List<DataTable>();

            MemberInfo[] objMemberInfos = typeof(AccountInfoDBConstant).FindMembers(
                MemberTypes.Field, BindingFlags.Public | BindingFlags.Static,
                new MemberFilter(DelegateToSearchCriteria), "TBL_ACC");

            string tableName = null;
            foreach (MemberInfo mi in objMemberInfos)
            {
                try
                {
                    tableName = String.Format("{0}", ((FieldInfo)mi).GetValue(new AccountInfoDBConstant()));
                    retVal.Add(CacheDataSet.Tables[tableName]);
                }
                catch (Exception)
                {
                    //Tables does not exist in the table (This is fine, as the tables are added dynamically).
                    if (logger.IsDebugEnabled)
                        logger.DebugFormat("AccountInfoMemoryDB: GetTables: The table with name {} does not exist. ", tableName);
                }
            }

            return retVal;
        }


        /// <summary>
        /// This function will populate a ObjectE object with the properties stored in the myrow DataRow object
        /// a property is added to the ObjectE.Properties for each non-null value in the database row.
        /// Only the PropertyCollection object is populated (inner object nested remains empty).
        /// This function will return immediatelly if either row or propCollection is null
        /// </summary>
        /// <param name="row">DataRow object containing the values and field names used to populate the ObjectE PropertyCollection</param>
        /// <param name="propCollection">The ObjectE object to be populated with the values from DataRow</param>
        private static void PopulateObject(DataRow row, PropertyCollection propCollection)
        {
            if (row == null || propCollection == null)
                return;

            for (int j = 0; j < row.Table.Columns.Count; j++)
            {
                DataColumn col = row.Table.Columns[j];
                string propName = col.ColumnName;
                // Key columns are skipped because the keys travel in the ObjectE IDs. Null columns
                // are skipped too, so a missing property means null.
                if ((propName == "DEVICE_ID") || (propName == "ACCOUNT_ID") || (propName == "MEDIA_ID"))
                    continue;

                if (!Convert.IsDBNull(row[col]))
                    propCollection.Add(propName, row[col]);
            }
        }


        /// <summary>
        /// This function will recursively populate the child ObjectE residing within the given parentObj object.
        /// The parentObj.Properties is populated with the approriate values from the given row.
        /// </summary>
        /// <param name="row">The accounting DB row containing values to populate the ObjectE</param>
        /// <param name="parentObj">The target object to be populated</param>
        private static void PopulateByChilds(DataRow row, ObjectE parentObj)
        {
            // Walks the row's child relations depth-first, turning each child row into an ObjectE
            // keyed by its primary-key values. Those values are cast to string, so every key
            // column of a child table must be string-typed or the cast throws. The recursion goes
            // as deep as the relations chain.
            if (row == null || parentObj == null)
                return;

            // Query and populate all my Childs
            // Tell me all my childs
            foreach (DataRelation rel in row.Table.ChildRelations)
            {
                DataRow[] row_s = row.GetChildRows(rel);
                ObjectE child = null;


                List<string> idsFromKeys = null;
                foreach (DataRow r in row_s)
                {
                    // Initialize me
                    idsFromKeys = new List<string>();
                    foreach (DataColumn col in r.Table.PrimaryKey)
                    {
                        // create IDSrearch object
                        idsFromKeys.Add((string)r[col]);
                    }

                    object[] idsSearch = idsFromKeys.ToArray();
                    // populate Child in a recursive way
                    child = new ObjectE(idsSearch);
                    child.TableName = r.Table.TableName;

                    PopulateObject(r, child.Properties);

                    // Add ChildInfo
                    parentObj.InnerObjects.Add(child);

                    // Populate
                    PopulateByChilds(r, child);
                }
            }
        }


        #endregion

        #region Account status helper methods

        /// <summary>
        /// Recomputes every account's status on every device for a new warning level. It writes
        /// status only for accounts whose status differs between the new and previous level. Full
        /// device, counters and restrictions tables are loaded, and each counters row is paired
        /// with the restrictions row of the same key. Changes are committed in one SubmitToDB. All
        /// exceptions are logged at debug level and swallowed.
        /// </summary>
        public static void UpdateAccountStatus(Decimal warningLevel, Decimal previousWarningLevel)
        {
            try
            {
                Core.Services.Messaging.GlobalEventArgs gea = null;
                List<Core.Services.Messaging.GlobalEventArgs> results = new List<Core.Services.Messaging.GlobalEventArgs>();

                lock (datasetLock)
                {
                    // Fill the adapters
                    try
                    {
                        InitConnection();

                        logger.Debug("adaptorDevices.Fill");
                        adaptorDevices.Fill(cacheDataSet.ACC_DEVICE);

                        logger.Debug("adaptorAccountCounters.Fill");
                        adaptorAccountCounters.Fill(cacheDataSet.ACC_COUNTERS);

                        logger.Debug("adaptorAccountRerstr.Fill");
                        adaptorAccountRerstr.Fill(cacheDataSet.ACC_RESTRICTIONS);

                        logger.Debug("AccountInfoMemoryDB->UpdateAccountStatus() (0)  warningLevel = " + warningLevel.ToString());

                        // Fetch all accounts counters
                        DataTable accountCountersTable = CacheDataSet.Tables["ACC_COUNTERS"];
                        // Fetch all accounts restrictions
                        DataTable accountRestrictionsTable = CacheDataSet.Tables["ACC_RESTRICTIONS"];

                        int colDeviceId = accountCountersTable.Columns.IndexOf("DEVICE_ID");
                        int colAccountId = accountCountersTable.Columns.IndexOf("ACCOUNT_ID");
                        int colAccountStatusInt = accountCountersTable.Columns.IndexOf("ACCOUNT_STATUS_INT");
                        int colAccountStatus = accountCountersTable.Columns.IndexOf("ACCOUNT_STATUS");

                        foreach (DataRow accountCounters in accountCountersTable.Rows)
                        {
                            string deviceId = (string)accountCounters[colDeviceId];
                            string accountId = (string)accountCounters[colAccountId];

                            // Counters rows without a matching restrictions row are skipped and
                            // only logged at debug level.
                            DataRow accountRestrictions = accountRestrictionsTable.Rows.Find(new object[] { deviceId, accountId });

                            if (accountRestrictions != null)
                            {
                                bool isChangedStatus = false;

                                int statusInt = GetAccountStatus(accountCounters, accountRestrictions, warningLevel, previousWarningLevel, ref isChangedStatus);
                                if (isChangedStatus)
                                {
                                    gea = new Core.Services.Messaging.GlobalEventArgs("EVENT_ACCOUNTING_SETTINGS_DATA_UPDATE_ACCOUNT_NOTIFICATION");
                                    gea["PreviousWarningLevel"] = previousWarningLevel;

                                    // The old snapshot is taken before the status columns are
                                    // overwritten. The restrictions columns are then overlaid onto
                                    // the same hashtable, so same-named columns take the
                                    // restrictions row's values.
                                    Hashtable oldValuesHashTable = FillHashtableFromRow(accountCounters, null);
                                    oldValuesHashTable = FillHashtableFromRow(accountRestrictions, oldValuesHashTable);

                                    gea["DeviceAccountingDataOldValue"] = oldValuesHashTable;

                                    // Both the numeric status and its text form, obtained from
                                    // GetAccountStatusByInt, are written. The new snapshot below
                                    // therefore reflects the recomputed status.
                                    accountCounters[colAccountStatusInt] = statusInt;
                                    accountCounters[colAccountStatus] = AccountInfoDBConstant.GetAccountStatusByInt(statusInt);

                                    Hashtable newValuesHashTable = FillHashtableFromRow(accountCounters, null);
                                    newValuesHashTable = FillHashtableFromRow(accountRestrictions, newValuesHashTable);

                                    gea["DeviceAccountingDataNewValue"] = newValuesHashTable;

                                    results.Add(gea);
                                }
                            }
                            else
                            {
                                logger.Debug("AccountInfoMemoryDB->UpdateAccountStatus() Cannot find restriction for deviceID = " + deviceId + " accountID = " + accountId);
                            }
                        }

                        if (CacheDataSet.HasChanges())
                        {
                            SubmitToDB();

                            // When anything was written, gea is replaced by an ALL_OPERATIONS
                            // event. Otherwise gea still holds the last per-account args built in
                            // the loop, or null. Either way, at most one event is fired below.
                            gea = new Core.Services.Messaging.GlobalEventArgs("EVENT_ACCOUNTING_DATA_ALL_OPERATIONS");
                        }
                    }
                    finally
                    {
                        EndConnection();
                    }
                }

                if (gea != null)
                {
                    Core.Services.Messaging.EventManager eventManager = Core.Services.Messaging.EventManagerFactory.GetEventManager();
                    eventManager.FireAsynchronizedEvent(gea.EventType, null, gea);
                }
            }
            catch (Exception e)
            {
                logger.Debug("AccountInfoMemoryDB->UpdateAccountStatus() (2) Exception catch : ", e);
            }
        }

        /// <summary>
        /// Combines the statuses of nine counter/restriction pairs with bitwise OR. A warning (2)
        /// on PRINT_TOTAL plus a normal (1) on COPY_TOTAL gives 3; a stopped counter (4) plus a
        /// normal one gives 5. Fax pages are checked against FAX_TRANSMISSION_R. A pair with no
        /// valid restriction contributes 0.
        /// </summary>
        private static int GetAccountStatus(DataRow rowCounters, DataRow rowRestictions, Decimal warningLevel, Decimal prevWarningLevel, ref Boolean isChangeAnyCounterStatus)
        {
            int retVal = 0;

            retVal |= GetCounterStatus(rowCounters, "PRINT_TOTAL", rowRestictions, "PRINT_TOTAL_R", warningLevel, prevWarningLevel, ref isChangeAnyCounterStatus);
            retVal |= GetCounterStatus(rowCounters, "PRINT_FULLCOLOR", rowRestictions, "PRINT_FULLCOLOR_R", warningLevel, prevWarningLevel, ref isChangeAnyCounterStatus);
            retVal |= GetCounterStatus(rowCounters, "PRINT_SINGLECOLOR", rowRestictions, "PRINT_SINGLECOLOR_R", warningLevel, prevWarningLevel, ref isChangeAnyCounterStatus);
            retVal |= GetCounterStatus(rowCounters, "COPY_TOTAL", rowRestictions, "COPY_TOTAL_R", warningLevel, prevWarningLevel, ref isChangeAnyCounterStatus);
            retVal |= GetCounterStatus(rowCounters, "COPY_FULLCOLOR", rowRestictions, "COPY_FULLCOLOR_R", warningLevel, prevWarningLevel, ref isChangeAnyCounterStatus);
            retVal |= GetCounterStatus(rowCounters, "COPY_SINGLECOLOR", rowRestictions, "COPY_SINGLECOLOR_R", warningLevel, prevWarningLevel, ref isChangeAnyCounterStatus);
            retVal |= GetCounterStatus(rowCounters, "SCAN_TOTAL", rowRestictions, "SCAN_TOTAL_R", warningLevel, prevWarningLevel, ref isChangeAnyCounterStatus);
            retVal |= GetCounterStatus(rowCounters, "SCAN_OTHER", rowRestictions, "SCAN_OTHER_R", warningLevel, prevWarningLevel, ref isChangeAnyCounterStatus);
            retVal |= GetCounterStatus(rowCounters, "FAX_TRANSMISSION_PAGES", rowRestictions, "FAX_TRANSMISSION_R", warningLevel, prevWarningLevel, ref isChangeAnyCounterStatus);
            // Other counters don't have restrictions

            return retVal;
        }

        private static int GetCounterStatus(DataRow rowCounters, String counterName, DataRow rowRestictions, String restrictionName, Decimal warningLevel, Decimal prevWarningLevel, ref Boolean isAnyCounterStatusChanged)
        {
            object objectCounterVal = rowCounters[counterName];
            Decimal counter;

            // The counter must be a boxed Decimal; DBNull or any other type makes this pair
            // contribute 0.
            if (objectCounterVal is Decimal)
            {
                counter = (Decimal)objectCounterVal;
            }
            else
            {
                return 0;
            }

            object objectRestriction = rowRestictions[restrictionName];
            string restriction = null;

            if (objectRestriction is string)
            {
                restriction = (string)objectRestriction;
            }
            else
            {
                return 0;
            }

            int type = -1;
            Int64 limit = -1;

            try
            {
                restriction = restriction.Trim();
                // The restriction text has the form "type(limit)". For "1(500)", the "(" is at
                // index 1, the type is "1", the rest is "500)", and dropping its last character
                // gives limit 500. Text without "(" makes Substring throw, and the catch returns
                // 0.
                int openBr = restriction.IndexOf("(");
                type = int.Parse(restriction.Substring(0, openBr));
                String postRestriction = restriction.Substring(openBr + 1);
                limit = Int64.Parse(postRestriction.Substring(0, postRestriction.Length - 1));
            }
            catch (Exception e)
            {
                logger.Debug("AccountInfoMemoryDB->GetCounterStatus() (1) Exception catch : ", e);
                return 0;
            }

            int res = CalculateStatus(type, counter, limit, warningLevel);

            // The same counter is also rated against the previous warning level. With limit 500
            // and counter 420, the previous level 0.9 gives 1 because 420 is below 450, while the
            // new level 0.8 gives 2 because 420 is at least 400, so the change flag is set.
            int prevRes = CalculateStatus(type, counter, limit, prevWarningLevel);
            if (res != prevRes)
                isAnyCounterStatusChanged = true;

            return res;
        }

        /// <summary>
        /// Only restriction type 1 is rated; any other type yields 0. The limit times the warning
        /// level is computed in decimal. With limit 500 and level 0.8, a counter of 500 or more
        /// gives 4, 400 to 499 gives 2, and anything lower gives 1.
        /// </summary>
        private static int CalculateStatus(int type, Decimal counter, Int64 limit, Decimal warningLevel)
        {
            // Restriction by pages
            if (type == 1)
            {
                // Counter stop
                if (counter >= limit)
                    return 4;

                // Warning level
                if (counter >= limit * warningLevel)
                    return 2;

                // Normal
                return 1;
            }

            // Not active
            return 0;
        }


        #endregion // Account status helper methods
        /// <summary>
        /// Copies every column of the row into the hashtable, DBNull values included. A null
        /// hashtable starts a new one; passing an existing one overlays the row, replacing values
        /// with the same column name.
        /// </summary>
        private static Hashtable FillHashtableFromRow(DataRow rowCounters, Hashtable hashtable)
        {
            if (hashtable == null)
                hashtable = new Hashtable();

            foreach (DataColumn col in rowCounters.Table.Columns)
                hashtable[col.ColumnName] = rowCounters[col];

            return hashtable;
        }
    }
}
