/*
 * Keeps an in-memory data set of hosts, their drivers and queues, and excluded hosts, and writes
 * changes from it through to the database. Readers filter the in-memory tables with
 * DataTable.Select and copy matching rows into HostValue, DriverValue or QueueValue objects.
 * Writers such as SetHost and DeleteHost first change rows in the tables. They then push those
 * changes through the data set's adapters inside one transaction, accept or reject the row
 * changes, and raise update events so listeners can reload. The read and write methods lock the
 * shared data set, attach a fresh connection to the adapter commands they need, and detach it
 * again in their finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Net.NetworkInformation;
using System.Text;
using log4net;
using Fenvevo.Core.Services;
using Fenvevo.Core.Services.DbController;
using Fenvevo.Core.Services.Messaging;

namespace Fenvevo.Host.Data.HostInfoData
{
    /// <summary>
    ///
    /// singleton class
    ///
    /// </summary>
    public class HostDataManager
    {
        /// <summary>
        /// Backs Instance; it stays null until the first read of that property.
        /// </summary>
        private static HostDataManager instance;
        public static HostDataManager Instance
        {
            get
            {
                // The first caller builds the manager, which creates the data set and data source;
                // later callers get the same object.
                if (instance == null)
                {
                    instance = new HostDataManager();
                }
                return instance;
            }
        }
        /// <summary>
        /// Counter appended to generated queue ids by CreateQueueId. It is static, so every
        /// HostDataManager shares it, and it only grows while the process runs.
        /// </summary>
        private static long autoIncreNum = 0;

        /// <summary>
        /// Event names raised after changes. SetHost raises the host, queue and driver events.
        /// DeleteHost raises those three plus the excluded-host event. DeleteExcludedHost raises
        /// only the excluded-host event.
        /// </summary>
        public const string EVENT_HOST_UPDATE_HOST = "HOST_UPDATE_HOST";
        public const string EVENT_HOST_UPDATE_DRIVER = "HOST_UPDATE_DRIVER";
        public const string EVENT_HOST_UPDATE_QUEUE = "HOST_UPDATE_QUEUE";
        public const string EVENT_HOST_UPDATE_EXCLUDED_HOST = "HOST_UPDATE_EXCLUDED_HOST";

        private ILog logger = LogManager.GetLogger("fenvevo.log");

        /// <summary>
        /// Holds the host, driver, queue and excluded-host tables and their adapters. It is also
        /// the lock object for every method below that reads or writes those tables, so only one
        /// connection is attached to the shared adapters at a time.
        /// </summary>
        private HostInfoDataSet hostDataSet;
        /// <summary>
        /// Wraps the same data set instance that this manager locks and reads; the Refresh methods
        /// hand their work to it.
        /// </summary>
        private HostInfoDataSource hostDataSource;
        public HostInfoDataSource HostDataSource
        {
            get { return hostDataSource; }
        }

        /// <summary>
        ///
        /// constructor
        ///
        /// </summary>
        public HostDataManager()
        {
            // The data source is built after the data set because it is handed that instance.
            hostDataSet = new HostInfoDataSet();
            hostDataSource = new HostInfoDataSource(hostDataSet);
        }

        /// <summary>
        /// Passes the argument through unchanged; unlike the readers below, it does not take the
        /// data set lock here.
        /// </summary>
        public void RefreshHostData(string s)
        {
            hostDataSource.RefreshHostData(s);
        }

        public void RefreshDriverData()
        {
            hostDataSource.RefreshDriverData();
        }

        public void RefreshQueueData()
        {
            hostDataSource.RefreshQueueData();
        }

        /// <summary>
        /// Reports whether the name has a row in the in-memory excluded-host table.
        /// DataTable.Select filters rows already loaded and does not run the adapter's select
        /// command. If anything in the try throws, the empty catch falls through to the final
        /// return true, so the host is then treated as excluded and SetHost skips it.
        /// </summary>
        public bool IsHostExcluded(string hostName)
        {
            // A new connection is made per call; it is attached to the shared adapter only while
            // the lock is held.
            DbConnection con = DbControllerFactory.GetDbController().CreateConnection();
            lock (hostDataSet)
            {
                hostDataSet.ExcludedHostAdapter.SelectCommand.Connection = con;
                try
                {
                    con.Open();
                    // AddEscape doubles single quotes so the name stays one string literal in the
                    // filter: ab'c becomes ab''c.
                    return hostDataSet.ExcludedHostTable.Select(string.Format("HOST_NAME = '{0}'", AddEscape(hostName))).Length != 0;
                }
                catch (Exception)
                {
                }
                finally
                {
                    // Detaching before closing leaves the shared adapter with no connection
                    // between calls, whichever path left the try; this also runs before the return
                    // inside the try completes.
                    hostDataSet.ExcludedHostAdapter.SelectCommand.Connection = null;
                    con.Close();
                }
            }
            return true;
        }

        /// <summary>
        /// Copies every driver row of one host into new DriverValue objects, taking HostName from
        /// the argument rather than from the row. A row whose CATEGORY is empty or DBNull makes
        /// int.Parse throw; the empty catch swallows it, and the values copied before that row are
        /// returned.
        /// </summary>
        public List<DriverValue> GetDriversByHost(string hostName)
        {
            List<DriverValue> list = new List<DriverValue>();
            DbConnection con = DbControllerFactory.GetDbController().CreateConnection();

            lock (hostDataSet)
            {
                hostDataSet.DriverAdapter.SelectCommand.Connection = con;
                try
                {
                    con.Open();

                    DataRow[] selectedRows = hostDataSet.DriverTable.Select(string.Format("HOST_NAME = '{0}'", AddEscape(hostName)));
                    if (selectedRows.Length != 0)
                    {
                        foreach (DataRow row in selectedRows)
                        {
                            DriverValue value = new DriverValue();
                            value.HostName = hostName;
                            value.DriverName = row["DRIVER_NAME"].ToString();
                            value.DriverVersion = row["DRIVER_VERSION"].ToString();
                            value.Category = int.Parse(row["CATEGORY"].ToString());

                            list.Add(value);
                        }
                    }
                    // The finally block below still runs before this return hands the list back.
                    return list;
                }
                catch (Exception)
                {
                }
                finally
                {
                    hostDataSet.DriverAdapter.SelectCommand.Connection = null;
                    con.Close();
                }
            }
            return list;
        }

        /// <summary>
        /// Follows the same pattern as GetDriversByHost, but for queues: matching rows are copied
        /// with PLUGIN parsed as an int. A failure while opening or parsing returns whatever was
        /// copied before it.
        /// </summary>
        public List<QueueValue> GetQueuesByHost(string hostName)
        {
            List<QueueValue> list = new List<QueueValue>();
            DbConnection con = DbControllerFactory.GetDbController().CreateConnection();

            lock (hostDataSet)
            {
                hostDataSet.QueueAdapter.SelectCommand.Connection = con;
                try
                {
                    con.Open();

                    DataRow[] selectedRows = hostDataSet.QueueTable.Select(string.Format("HOST_NAME = '{0}'", AddEscape(hostName)));
                    if (selectedRows.Length != 0)
                    {
                        foreach (DataRow row in selectedRows)
                        {
                            QueueValue value = new QueueValue();
                            value.QueueId = row["QUEUE_ID"].ToString();
                            value.HostName = hostName;
                            value.QueueName = row["QUEUE_NAME"].ToString();
                            value.DriverName = row["DRIVER_NAME"].ToString();
                            value.ShareName = row["SHARE_NAME"].ToString();
                            value.Plugin = int.Parse(row["PLUGIN"].ToString());

                            list.Add(value);
                        }
                    }
                    return list;
                }
                catch (Exception)
                {
                }
                finally
                {
                    hostDataSet.QueueAdapter.SelectCommand.Connection = null;
                    con.Close();
                }
            }
            return list;
        }

        /// <summary>
        ///
        /// get all host values from host data table
        ///
        /// </summary>
        /// <returns></returns>
        public List<HostValue> GetAllHosts()
        {
            // Select() with no filter returns all rows of the in-memory host table. Each row's
            // MEMORY is parsed with int.Parse, so one value that cannot be parsed ends the loop,
            // and the hosts copied before it are returned.
            DbConnection con = DbControllerFactory.GetDbController().CreateConnection();
            List<HostValue> list = new List<HostValue>();
            lock (hostDataSet)
            {
                hostDataSet.HostAdapter.SelectCommand.Connection = con;
                try
                {
                    con.Open();

                    DataRow[] selectedRows = hostDataSet.HostTable.Select();
                    if (selectedRows.Length != 0)
                    {
                        foreach (DataRow row in selectedRows)
                        {
                            HostValue value = new HostValue();
                            value.HostName = row["HOST_NAME"].ToString();
                            value.IpAddress = row["IP_ADDRESS"].ToString();
                            value.IpAddressForSort = row["IP_ADDRESS_FOR_SORT"].ToString();
                            value.OsInfo = row["OS_INFO"].ToString();
                            value.BitType = row["BIT_TYPE"].ToString();
                            value.MacAddress = row["MAC_ADDRESS"].ToString();
                            value.Status = row["STATUS"].ToString();
                            value.Memory = int.Parse(row["MEMORY"].ToString());
                            list.Add(value);
                        }
                    }
                    return list;
                }
                catch (Exception)
                {
                }
                finally
                {
                    hostDataSet.HostAdapter.SelectCommand.Connection = null;
                    con.Close();
                }
            }
            return list;
        }

        /// <summary>
        /// Looks a host up by name and copies only the first matching row. It returns null when
        /// nothing matches, or when opening the connection or parsing MEMORY throws.
        /// </summary>
        public HostValue GetHostById(string hostName)
        {
            DbConnection con = DbControllerFactory.GetDbController().CreateConnection();
            lock (hostDataSet)
            {
                hostDataSet.HostAdapter.SelectCommand.Connection = con;

                try
                {
                    con.Open();

                    DataRow[] selectedRows = hostDataSet.HostTable.Select(string.Format("HOST_NAME = '{0}'", AddEscape(hostName)));
                    if (selectedRows.Length != 0)
                    {
                        HostValue value = new HostValue();

                        value.HostName = hostName;
                        value.IpAddress = selectedRows[0]["IP_ADDRESS"].ToString();
                        value.IpAddressForSort = selectedRows[0]["IP_ADDRESS_FOR_SORT"].ToString();
                        value.OsInfo = selectedRows[0]["OS_INFO"].ToString();
                        value.BitType = selectedRows[0]["BIT_TYPE"].ToString();
                        value.MacAddress = selectedRows[0]["MAC_ADDRESS"].ToString();
                        value.Status = selectedRows[0]["STATUS"].ToString();
                        value.Memory = int.Parse(selectedRows[0]["MEMORY"].ToString());

                        return value;
                    }
                    return null;
                }
                catch (Exception)
                {
                }
                finally
                {
                    hostDataSet.HostAdapter.SelectCommand.Connection = null;
                    con.Close();
                }
            }
            return null;
        }

        /// <summary>
        ///
        /// get driverValue from driver_data_source by given driverName and hostname
        ///
        /// </summary>
        /// <param name="driverName"></param>
        /// <param name="hostName"></param>
        /// <returns></returns>
        public DriverValue GetDriverById(string driverName, string hostName)
        {
            // Matches on both driver name and host name, so the same driver on two hosts lives in
            // separate rows; only the first match is copied. Null is returned for no match and for
            // any exception.
            DbConnection con = DbControllerFactory.GetDbController().CreateConnection();
            lock (hostDataSet)
            {
                hostDataSet.DriverAdapter.SelectCommand.Connection = con;

                try
                {
                    con.Open();

                    DataRow[] selectedRows = hostDataSet.DriverTable.Select(string.Format("DRIVER_NAME = '{0}' AND HOST_NAME = '{1}'", AddEscape(driverName), AddEscape(hostName)));
                    if (selectedRows.Length != 0)
                    {
                        DriverValue value = new DriverValue();

                        value.HostName = hostName;
                        value.DriverName = driverName;
                        value.DriverVersion = selectedRows[0]["DRIVER_VERSION"].ToString();
                        value.Category = int.Parse(selectedRows[0]["CATEGORY"].ToString());

                        return value;
                    }
                    return null;
                }
                catch (Exception)
                {
                }
                finally
                {
                    hostDataSet.DriverAdapter.SelectCommand.Connection = null;
                    con.Close();
                }
            }
            return null;
        }

        /// <summary>
        ///
        /// get queue values from queue_data_source table by queue name and hostname
        ///
        /// </summary>
        /// <param name="queueName"></param>
        /// <param name="hostName"></param>
        /// <returns></returns>
        public QueueValue GetQueueById(string queueName, string hostName)
        {
            // QUEUE_ID, DRIVER_NAME, SHARE_NAME and PLUGIN come from the first matching row, while
            // name and host come from the arguments. Null is returned for no match and for any
            // exception.
            DbConnection con = DbControllerFactory.GetDbController().CreateConnection();
            lock (hostDataSet)
            {
                hostDataSet.QueueAdapter.SelectCommand.Connection = con;

                try
                {
                    con.Open();

                    DataRow[] selectedRows = hostDataSet.QueueTable.Select(string.Format("QUEUE_NAME = '{0}' AND HOST_NAME = '{1}'", AddEscape(queueName), AddEscape(hostName)));
                    if (selectedRows.Length != 0)
                    {
                        QueueValue value = new QueueValue();
                        value.QueueId = selectedRows[0]["QUEUE_ID"].ToString();
                        value.HostName = hostName;
                        value.QueueName = queueName;
                        value.DriverName = selectedRows[0]["DRIVER_NAME"].ToString();
                        value.ShareName = selectedRows[0]["SHARE_NAME"].ToString();
                        value.Plugin = int.Parse(selectedRows[0]["PLUGIN"].ToString());

                        return value;
                    }
                    return null;
                }
                catch (Exception)
                {
                }
                finally
                {
                    hostDataSet.QueueAdapter.SelectCommand.Connection = null;
                    con.Close();
                }
            }
            return null;
        }

        /// <summary>
        ///
        /// get driverValues from driver_data_source
        ///
        /// </summary>
        /// <returns></returns>
        public List<DriverValue> GetAllDrivers()
        {
            // Copies the driver rows of every host; unlike GetDriversByHost, HostName is read from
            // each row.
            List<DriverValue> list = new List<DriverValue>();

            DbConnection con = DbControllerFactory.GetDbController().CreateConnection();

            lock (hostDataSet)
            {
                hostDataSet.DriverAdapter.SelectCommand.Connection = con;
                try
                {
                    con.Open();

                    DataRow[] selectedRows = hostDataSet.DriverTable.Select();
                    if (selectedRows.Length != 0)
                    {
                        foreach (DataRow row in selectedRows)
                        {
                            DriverValue value = new DriverValue();
                            value.HostName = row["HOST_NAME"].ToString();
                            value.DriverName = row["DRIVER_NAME"].ToString();
                            value.DriverVersion = row["DRIVER_VERSION"].ToString();
                            value.Category = int.Parse(row["CATEGORY"].ToString());

                            list.Add(value);
                        }
                    }
                    return list;
                }
                catch (Exception)
                {
                }
                finally
                {
                    hostDataSet.DriverAdapter.SelectCommand.Connection = null;
                    con.Close();
                }
            }
            return list;
        }

        /// <summary>
        ///
        /// get queue values from queue_data_source table
        ///
        /// </summary>
        /// <returns></returns>
        public List<QueueValue> GetAllQueues()
        {
            // Copies the queue rows of every host, reading HostName from each row.
            List<QueueValue> list = new List<QueueValue>();
            DbConnection con = DbControllerFactory.GetDbController().CreateConnection();
            lock (hostDataSet)
            {
                hostDataSet.QueueAdapter.SelectCommand.Connection = con;
                try
                {
                    con.Open();
                    DataRow[] selectedRows = hostDataSet.QueueTable.Select();
                    if (selectedRows.Length != 0)
                    {
                        foreach (DataRow row in selectedRows)
                        {
                            QueueValue value = new QueueValue();
                            value.QueueId = row["QUEUE_ID"].ToString();
                            value.HostName = row["HOST_NAME"].ToString();
                            value.DriverName = row["DRIVER_NAME"].ToString();
                            value.QueueName = row["QUEUE_NAME"].ToString();
                            value.ShareName = row["SHARE_NAME"].ToString();
                            value.Plugin = int.Parse(row["PLUGIN"].ToString());

                            list.Add(value);
                        }
                    }
                    return list;
                }
                catch (Exception)
                {
                }
                finally
                {
                    hostDataSet.QueueAdapter.SelectCommand.Connection = null;
                    con.Close();
                }
            }
            return list;
        }

        /// <summary>
        ///
        /// set host and insert new host info or update an exist host info into host data table
        /// or set whole driver list (including driver info)
        /// or set whole queue list (including queue info)
        ///
        /// </summary>
        /// <param name="hostValue"></param>
        /// <param name="driverList"></param>
        /// <param name="queueList"></param>
        public void SetHost(HostValue hostValue, List<DriverValue> driverList, List<QueueValue> queueList)
        {
            // hostValue must not be null, since its HostName is read here before any check.
            logger.Debug("HostDataManager.SetHost() start to set host: " + hostValue.HostName);
            logger.Debug("HostDataManager.SetHost() is [driverList] NULL = " + (driverList == null));
            logger.Debug("HostDataManager.SetHost() is [queueList] NULL = " + (queueList == null));
            // Excluded hosts are ignored entirely: nothing is written and no event fires.
            // IsHostExcluded also returns true when its own lookup throws, which likewise ends the
            // call here.
            if (IsHostExcluded(hostValue.HostName))
            {
                return;
            }

            DbConnection con = DbControllerFactory.GetDbController().CreateConnection();
            logger.Debug("HostDataManager.SetHost() is [con] NULL = " + (con == null));

            // Set inside the lock and read after it, to decide which events to raise once the
            // connection is closed.
            bool hostChanged = false;
            bool driverChanged = false;
            bool queueChanged = false;

            lock (hostDataSet)
            {
                // All twelve adapter commands share one connection so that the Update calls below
                // can run in the one transaction.
                hostDataSet.HostAdapter.SelectCommand.Connection = con;
                hostDataSet.HostAdapter.InsertCommand.Connection = con;
                hostDataSet.HostAdapter.UpdateCommand.Connection = con;
                hostDataSet.HostAdapter.DeleteCommand.Connection = con;
                hostDataSet.QueueAdapter.SelectCommand.Connection = con;
                hostDataSet.QueueAdapter.InsertCommand.Connection = con;
                hostDataSet.QueueAdapter.UpdateCommand.Connection = con;
                hostDataSet.QueueAdapter.DeleteCommand.Connection = con;
                hostDataSet.DriverAdapter.SelectCommand.Connection = con;
                hostDataSet.DriverAdapter.InsertCommand.Connection = con;
                hostDataSet.DriverAdapter.UpdateCommand.Connection = con;
                hostDataSet.DriverAdapter.DeleteCommand.Connection = con;

                DbTransaction transaction = null;
                // The tables this method writes.
                DataTable[] written = { hostDataSet.HostTable, hostDataSet.DriverTable, hostDataSet.QueueTable };
                try
                {
                    logger.Debug("HostDataManager.SetHost() openning connection...  ");
                    con.Open();
                    logger.Debug("HostDataManager.SetHost() BeginTransaction...  ");
                    // One transaction covers the host, driver and queue writes, so a failure in
                    // any of them undoes all three in the database.
                    transaction = con.BeginTransaction();
                    logger.Debug("HostDataManager.SetHost() is [transaction] NULL = " + (transaction == null));
                    // Each command is bound to the transaction so the adapter's Update runs its
                    // statements inside it.
                    hostDataSet.HostAdapter.SelectCommand.Transaction = transaction;
                    hostDataSet.HostAdapter.InsertCommand.Transaction = transaction;
                    hostDataSet.HostAdapter.UpdateCommand.Transaction = transaction;
                    hostDataSet.HostAdapter.DeleteCommand.Transaction = transaction;
                    hostDataSet.QueueAdapter.SelectCommand.Transaction = transaction;
                    hostDataSet.QueueAdapter.InsertCommand.Transaction = transaction;
                    hostDataSet.QueueAdapter.UpdateCommand.Transaction = transaction;
                    hostDataSet.QueueAdapter.DeleteCommand.Transaction = transaction;
                    hostDataSet.DriverAdapter.SelectCommand.Transaction = transaction;
                    hostDataSet.DriverAdapter.InsertCommand.Transaction = transaction;
                    hostDataSet.DriverAdapter.UpdateCommand.Transaction = transaction;
                    hostDataSet.DriverAdapter.DeleteCommand.Transaction = transaction;

                    // SetHostRow changes only the in-memory row; Update then writes an Added or
                    // Modified host row with the adapter's insert or update command.
                    hostChanged = SetHostRow(hostValue);
                    if (hostChanged)
                    {
                        hostDataSet.HostAdapter.Update(hostDataSet.HostTable);
                    }

                    // driverList and queueList must not be null. The helpers iterate over them,
                    // and a null throws inside the try, which rolls back the transaction and
                    // rejects the pending row changes.
                    driverChanged = SetDriverRows(hostValue.HostName, driverList);
                    if (driverChanged)
                    {
                        hostDataSet.DriverAdapter.Update(hostDataSet.DriverTable);
                    }

                    queueChanged = SetQueueRows(hostValue.HostName, queueList);
                    // Queue rows are pushed whenever drivers or queues changed, not only when
                    // queues did.
                    if (driverChanged | queueChanged)
                    {
                        hostDataSet.QueueAdapter.Update(hostDataSet.QueueTable);
                    }

                    logger.Debug("HostDataManager.SetHost() transaction.Commit... ");
                    transaction.Commit();

                    // The rows are marked unchanged only after commit. Doing it earlier would
                    // leave the in-memory tables out of step with the database if the commit
                    // failed. Only the three tables written here: the data set also holds the
                    // join tables the views are bound to, which this polling thread must not touch.
                    foreach (DataTable table in written)
                        table.AcceptChanges();
                }
                catch (Exception e)
                {
                    // Covers failures from opening the connection, beginning the transaction, the
                    // row helpers, any Update and the commit; the error is logged before the
                    // rollback.
                    logger.Error("HostDataManager.SetHost() failed to set host...", e);
                    if (transaction != null)
                    {
                        transaction.Rollback();
                    }
                    // Restores the three tables to their last accepted state, so the in-memory
                    // rows match what the rollback left in the database.
                    foreach (DataTable table in written)
                        table.RejectChanges();
                }
                finally
                {
                    // Detaches every command so the shared adapters keep no reference to this
                    // call's connection or transaction; this runs on success and on failure.
                    hostDataSet.HostAdapter.SelectCommand.Connection = null;
                    hostDataSet.HostAdapter.InsertCommand.Connection = null;
                    hostDataSet.HostAdapter.UpdateCommand.Connection = null;
                    hostDataSet.HostAdapter.DeleteCommand.Connection = null;
                    hostDataSet.QueueAdapter.SelectCommand.Connection = null;
                    hostDataSet.QueueAdapter.InsertCommand.Connection = null;
                    hostDataSet.QueueAdapter.UpdateCommand.Connection = null;
                    hostDataSet.QueueAdapter.DeleteCommand.Connection = null;
                    hostDataSet.DriverAdapter.SelectCommand.Connection = null;
                    hostDataSet.DriverAdapter.InsertCommand.Connection = null;
                    hostDataSet.DriverAdapter.UpdateCommand.Connection = null;
                    hostDataSet.DriverAdapter.DeleteCommand.Connection = null;
                    if (con != null)
                    {
                        con.Close();
                    }
                    hostDataSet.HostAdapter.SelectCommand.Transaction = null;
                    hostDataSet.HostAdapter.InsertCommand.Transaction = null;
                    hostDataSet.HostAdapter.UpdateCommand.Transaction = null;
                    hostDataSet.HostAdapter.DeleteCommand.Transaction = null;
                    hostDataSet.QueueAdapter.SelectCommand.Transaction = null;
                    hostDataSet.QueueAdapter.InsertCommand.Transaction = null;
                    hostDataSet.QueueAdapter.UpdateCommand.Transaction = null;
                    hostDataSet.QueueAdapter.DeleteCommand.Transaction = null;
                    hostDataSet.DriverAdapter.SelectCommand.Transaction = null;
                    hostDataSet.DriverAdapter.InsertCommand.Transaction = null;
                    hostDataSet.DriverAdapter.UpdateCommand.Transaction = null;
                    hostDataSet.DriverAdapter.DeleteCommand.Transaction = null;
                }
            }

            // Events are raised outside the lock and after the connection is closed. A failure
            // while raising them is only logged.
            try
            {
                // Raised in the order host, queue, driver. The queue event also fires when only
                // drivers changed, matching the queue write above.
                if (hostChanged)
                {
                    EventManagerFactory.GetEventManager().FireAsynchronizedEvent(EVENT_HOST_UPDATE_HOST, this,
                            new GlobalEventArgs(EVENT_HOST_UPDATE_HOST));
                }

                if (driverChanged | queueChanged)
                {
                    EventManagerFactory.GetEventManager().FireAsynchronizedEvent(EVENT_HOST_UPDATE_QUEUE, this,
                            new GlobalEventArgs(EVENT_HOST_UPDATE_QUEUE));
                }

                if (driverChanged)
                {
                    EventManagerFactory.GetEventManager().FireAsynchronizedEvent(EVENT_HOST_UPDATE_DRIVER, this,
                            new GlobalEventArgs(EVENT_HOST_UPDATE_DRIVER));
                }
            }
            catch (Exception e)
            {
                logger.Error("HostDataManager.SetHost() failed to fire events", e);
            }
            logger.Debug("HostDataManager.SetHost() ended.");
        }

        /// <summary>
        /// set (update or create) a host row in host data table
        /// </summary>
        /// <param name="hostValue"></param>
        private bool SetHostRow(HostValue hostValue)
        {
            // Looks the host up both by name and by normalized IP address, then picks one of four
            // cases. No match on either adds a row. An IP match under another name updates only
            // STATUS. A named row equal in every compared column reports no change. Otherwise the
            // named row is overwritten. The result is true whenever a row was added or touched.
            DataRow[] selectedByHostRows;
            DataRow[] selectedByIpRows;

            selectedByHostRows = hostDataSet.HostTable.Select(string.Format("HOST_NAME = '{0}'", AddEscape(hostValue.HostName)));
            // GetUniformedIp strips an IPv6 zone suffix, so fe80::1%4 and fe80::1%7 both match a
            // stored IP_ADDRESS of fe80::1.
            selectedByIpRows = hostDataSet.HostTable.Select(string.Format("IP_ADDRESS = '{0}'", AddEscape(GetUniformedIp(hostValue.IpAddress))));
            if (selectedByHostRows.Length < 1 && selectedByIpRows.Length < 1)
            {
                DataRow newRow = hostDataSet.HostTable.NewRow();

                newRow["HOST_NAME"] = hostValue.HostName;
                newRow["IP_ADDRESS"] = GetUniformedIp(hostValue.IpAddress);
                newRow["IP_ADDRESS_FOR_SORT"] = GetUniformedIpAddress(hostValue.IpAddress);
                newRow["OS_INFO"] = hostValue.OsInfo;
                newRow["BIT_TYPE"] = hostValue.BitType;
                newRow["MAC_ADDRESS"] = hostValue.MacAddress;
                newRow["STATUS"] = hostValue.Status;
                newRow["MEMORY"] = hostValue.Memory;

                hostDataSet.HostTable.Rows.Add(newRow);
                return true;
            }
            else if (selectedByHostRows.Length < 1 && selectedByIpRows.Length != 0)
            {
                // Example: a host reported as pc-b whose IP is stored under pc-a matches only by
                // IP. pc-a's STATUS is overwritten, and its name and other columns stay as they
                // were. True is returned even when STATUS was already equal.
                foreach (DataRow row in selectedByIpRows)
                {
                    // Handle update for offline=>online
                    row["STATUS"] = hostValue.Status;
                }
                return true;
            }
            else if (GetUniformedIp(hostValue.IpAddress).Equals(selectedByHostRows[0]["IP_ADDRESS"])
                && hostValue.OsInfo.Equals(selectedByHostRows[0]["OS_INFO"])
                && hostValue.BitType.Equals(selectedByHostRows[0]["BIT_TYPE"])
                && hostValue.MacAddress.Equals(selectedByHostRows[0]["MAC_ADDRESS"])
                && hostValue.Status.Equals(selectedByHostRows[0]["STATUS"])
                && hostValue.Memory.Equals(selectedByHostRows[0]["MEMORY"]))
            {
                // no changes
                return false;
            }
            else
            {
                // Reached when the name matched and at least one compared column differs. Every
                // column except HOST_NAME is rewritten, on the first named row only.
                selectedByHostRows[0]["IP_ADDRESS"] = GetUniformedIp(hostValue.IpAddress);
                selectedByHostRows[0]["IP_ADDRESS_FOR_SORT"] = GetUniformedIpAddress(hostValue.IpAddress);
                selectedByHostRows[0]["OS_INFO"] = hostValue.OsInfo;
                selectedByHostRows[0]["BIT_TYPE"] = hostValue.BitType;
                selectedByHostRows[0]["MAC_ADDRESS"] = hostValue.MacAddress;
                selectedByHostRows[0]["STATUS"] = hostValue.Status;
                selectedByHostRows[0]["MEMORY"] = hostValue.Memory;
                return true;
            }
        }

        /// <summary>
        /// set (update or create) the queues of a host in host data table
        /// </summary>
        /// <param name="hostName"></param>
        /// <param name="queueList"></param>

        private bool SetQueueRows(string hostName, List<QueueValue> queueList)
        {
            // Brings the host's queue rows in line with queueList. Each listed queue is updated or
            // added by SetQueueRow, then each existing row whose name is missing from the list is
            // marked deleted. queueRows is a snapshot taken before any additions, so rows added in
            // the first loop are never checked for deletion. An empty list deletes all of the
            // host's queues.
            DataRow[] queueRows = hostDataSet.QueueTable.Select(string.Format("HOST_NAME = '{0}'", AddEscape(hostName)));

            bool queueSetted = false;

            foreach (QueueValue value in queueList)
            {
                // SetQueueRow is called for every value; it does not stop at the first change.
                bool setted = SetQueueRow(queueRows, value);
                if (setted)
                {
                    queueSetted = true;
                }
            }
            foreach (DataRow row in queueRows)
            {
                if (!ContainsQueueName(row["QUEUE_NAME"].ToString(), queueList))
                {
                    // Delete marks an unchanged row as Deleted, so the next QueueAdapter.Update
                    // issues a delete for it.
                    row.Delete();
                    queueSetted = true;
                }
            }
            return queueSetted;
        }
        /// <summary>
        /// Linear search using string.Equals, which is ordinal and case-sensitive, so names that
        /// differ only in case count as absent.
        /// </summary>
        private bool ContainsQueueName(string queueName, List<QueueValue> queueList)
        {
            foreach (QueueValue queueValue in queueList)
            {
                if (queueName.Equals(queueValue.QueueName))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        ///
        /// set (update or create) a queue row in host data table
        ///
        /// </summary>
        /// <param name="rows"></param>
        /// <param name="queueValue"></param>
        private bool SetQueueRow(DataRow[] rows, QueueValue queueValue)
        {
            // Looks for the row with the same QUEUE_NAME among the host's rows. If DRIVER_NAME,
            // SHARE_NAME or PLUGIN differ, it overwrites all three and returns true; if all match,
            // it returns false. If no row has the name, it adds a row with a generated QUEUE_ID
            // and returns true.
            bool exists = false;

            foreach (DataRow row in rows)
            {
                if (row["QUEUE_NAME"].Equals(queueValue.QueueName))
                {
                    if (!row["DRIVER_NAME"].Equals(queueValue.DriverName)
                        || !row["SHARE_NAME"].Equals(queueValue.ShareName)
                        || !row["PLUGIN"].Equals(queueValue.Plugin))
                    {
                        row["DRIVER_NAME"] = queueValue.DriverName;
                        row["SHARE_NAME"] = queueValue.ShareName;
                        row["PLUGIN"] = queueValue.Plugin;
                        return true;
                    }
                    else
                    {
                        // Only the first row with the name is examined; the break ends the search.
                        exists = true;
                        break;
                    }
                }
            }
            if (!exists)
            {
                DataRow newRow = hostDataSet.QueueTable.NewRow();

                newRow["QUEUE_ID"] = CreateQueueId(queueValue);
                newRow["QUEUE_NAME"] = queueValue.QueueName;
                newRow["DRIVER_NAME"] = queueValue.DriverName;
                // HOST_NAME is taken from queueValue itself, not from the hostName argument of
                // SetQueueRows.
                newRow["HOST_NAME"] = queueValue.HostName;
                newRow["SHARE_NAME"] = queueValue.ShareName;
                newRow["PLUGIN"] = queueValue.Plugin;
                hostDataSet.QueueTable.Rows.Add(newRow);
                return true;
            }
            return false;
        }

        private bool SetDriverRows(string hostName, List<DriverValue> driverList)
        {
            // Runs the same add, update and delete pass as SetQueueRows, keyed by DRIVER_NAME.
            // Example: stored drivers A and B, and a list of A with the same version plus C. A
            // returns false, C is added, B is marked deleted, and the result is true.
            DataRow[] driverRows = hostDataSet.DriverTable.Select(string.Format("HOST_NAME = '{0}'", AddEscape(hostName)));

            bool driverSetted = false;

            foreach (DriverValue value in driverList)
            {
                bool setted = SetDriverRow(driverRows, value);
                if (setted)
                {
                    driverSetted = true;
                }
            }

            foreach (DataRow row in driverRows)
            {
                if (!ContainsDriverName(row["DRIVER_NAME"].ToString(), driverList))
                {
                    row.Delete();
                    driverSetted = true;
                }
            }
            return driverSetted;
        }
        /// <summary>
        /// Ordinal, case-sensitive match on DriverName, as in ContainsQueueName.
        /// </summary>
        private bool ContainsDriverName(string driverName, List<DriverValue> driverList)
        {
            foreach (DriverValue driverValue in driverList)
            {
                if (driverName.Equals(driverValue.DriverName))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        ///
        /// set (update or create) a driver row in host data table
        ///
        /// </summary>
        /// <param name="rows"></param>
        /// <param name="driverValue"></param>
        private bool SetDriverRow(DataRow[] rows, DriverValue driverValue)
        {
            // Only DRIVER_VERSION decides whether a stored driver changed. CATEGORY is rewritten
            // along with it, but a change in CATEGORY alone leaves the row as it is and returns
            // false.
            bool exists = false;

            foreach (DataRow row in rows)
            {
                if (row["DRIVER_NAME"].Equals(driverValue.DriverName))
                {
                    if (!row["DRIVER_VERSION"].Equals(driverValue.DriverVersion))
                    {
                        row["DRIVER_VERSION"] = driverValue.DriverVersion;
                        row["CATEGORY"] = driverValue.Category;
                        return true;
                    }
                    else
                    {
                        exists = true;
                        break;
                    }
                }
            }
            if (!exists)
            {
                DataRow newRow = hostDataSet.DriverTable.NewRow();

                newRow["DRIVER_NAME"] = driverValue.DriverName;
                // HOST_NAME is taken from driverValue, not from the hostName argument of
                // SetDriverRows.
                newRow["HOST_NAME"] = driverValue.HostName;
                newRow["DRIVER_VERSION"] = driverValue.DriverVersion;
                newRow["CATEGORY"] = driverValue.Category;

                hostDataSet.DriverTable.Rows.Add(newRow);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Removes a host's row and records the host as excluded, both in one transaction, so later
        /// SetHost calls for that name are skipped until DeleteExcludedHost removes it.
        /// </summary>
        public void DeleteHost(HostValue hostValue)
        {
            DbConnection con = DbControllerFactory.GetDbController().CreateConnection();
            lock (hostDataSet)
            {
                // Only the commands this method uses are attached: select and delete for the host,
                // queue and driver adapters, and select and insert for the excluded-host adapter.
                hostDataSet.HostAdapter.SelectCommand.Connection = con;
                hostDataSet.HostAdapter.DeleteCommand.Connection = con;
                hostDataSet.QueueAdapter.SelectCommand.Connection = con;
                hostDataSet.QueueAdapter.DeleteCommand.Connection = con;
                hostDataSet.DriverAdapter.SelectCommand.Connection = con;
                hostDataSet.DriverAdapter.DeleteCommand.Connection = con;
                hostDataSet.ExcludedHostAdapter.SelectCommand.Connection = con;
                hostDataSet.ExcludedHostAdapter.InsertCommand.Connection = con;

                DbTransaction transaction = null;
                try
                {
                    con.Open();
                    transaction = con.BeginTransaction();
                    hostDataSet.HostAdapter.SelectCommand.Transaction = transaction;
                    hostDataSet.HostAdapter.DeleteCommand.Transaction = transaction;
                    hostDataSet.QueueAdapter.SelectCommand.Transaction = transaction;
                    hostDataSet.QueueAdapter.DeleteCommand.Transaction = transaction;
                    hostDataSet.DriverAdapter.SelectCommand.Transaction = transaction;
                    hostDataSet.DriverAdapter.DeleteCommand.Transaction = transaction;
                    hostDataSet.ExcludedHostAdapter.SelectCommand.Transaction = transaction;
                    hostDataSet.ExcludedHostAdapter.InsertCommand.Transaction = transaction;

                    // DeleteHostRow marks only the first host row with that name as deleted.
                    bool hostDeleted = DeleteHostRow(hostValue.HostName);
                    if (hostDeleted)
                    {
                        hostDataSet.HostAdapter.Update(hostDataSet.HostTable);
                        // The queue and driver tables are pushed only when a host row was deleted,
                        // and their pending changes go out through commands bound to this
                        // transaction.
                        hostDataSet.QueueAdapter.Update(hostDataSet.QueueTable);
                        hostDataSet.DriverAdapter.Update(hostDataSet.DriverTable);
                    }

                    // The host is added to the excluded list even when it had no host row, as long
                    // as it is not listed already.
                    bool excludedHostAdded = AddExcludedHostRow(hostValue);
                    if (excludedHostAdded)
                    {
                        hostDataSet.ExcludedHostAdapter.Update(hostDataSet.ExcludedHostTable);
                    }

                    transaction.Commit();
                    // Accepts changes across the whole data set, unlike SetHost, which accepts
                    // only the three tables it writes.
                    hostDataSet.HostDataSet.AcceptChanges();

                    // These events are raised while the lock is still held and inside the try.
                    if (hostDeleted)
                    {
                        EventManagerFactory.GetEventManager().FireAsynchronizedEvent(EVENT_HOST_UPDATE_HOST, this,
                            new GlobalEventArgs(EVENT_HOST_UPDATE_HOST));

                        EventManagerFactory.GetEventManager().FireAsynchronizedEvent(EVENT_HOST_UPDATE_QUEUE, this,
                            new GlobalEventArgs(EVENT_HOST_UPDATE_QUEUE));

                        EventManagerFactory.GetEventManager().FireAsynchronizedEvent(EVENT_HOST_UPDATE_DRIVER, this,
                            new GlobalEventArgs(EVENT_HOST_UPDATE_DRIVER));
                    }

                    if (excludedHostAdded)
                    {
                        EventManagerFactory.GetEventManager().FireAsynchronizedEvent(EVENT_HOST_UPDATE_EXCLUDED_HOST, this,
                            new GlobalEventArgs(EVENT_HOST_UPDATE_EXCLUDED_HOST));
                    }
                }
                catch (Exception)
                {
                    if (transaction != null)
                    {
                        transaction.Rollback();
                    }
                    // Rejecting on the whole data set returns every table, not only the ones
                    // touched here, to its last accepted state.
                    hostDataSet.HostDataSet.RejectChanges();
                }
                finally
                {
                    hostDataSet.HostAdapter.SelectCommand.Connection = null;
                    hostDataSet.HostAdapter.DeleteCommand.Connection = null;
                    hostDataSet.QueueAdapter.SelectCommand.Connection = null;
                    hostDataSet.QueueAdapter.DeleteCommand.Connection = null;
                    hostDataSet.DriverAdapter.SelectCommand.Connection = null;
                    hostDataSet.DriverAdapter.DeleteCommand.Connection = null;
                    hostDataSet.ExcludedHostAdapter.SelectCommand.Connection = null;
                    hostDataSet.ExcludedHostAdapter.InsertCommand.Connection = null;
                    con.Close();

                    hostDataSet.HostAdapter.SelectCommand.Transaction = null;
                    hostDataSet.HostAdapter.DeleteCommand.Transaction = null;
                    hostDataSet.QueueAdapter.SelectCommand.Transaction = null;
                    hostDataSet.QueueAdapter.DeleteCommand.Transaction = null;
                    hostDataSet.DriverAdapter.SelectCommand.Transaction = null;
                    hostDataSet.DriverAdapter.DeleteCommand.Transaction = null;
                    hostDataSet.ExcludedHostAdapter.SelectCommand.Transaction = null;
                    hostDataSet.ExcludedHostAdapter.InsertCommand.Transaction = null;
                }
            }
        }

        /// <summary>
        /// Removes a host from the excluded list in its own transaction, so a later SetHost for
        /// that name writes it again. The excluded-host event fires only when a row was found and
        /// deleted.
        /// </summary>
        public void DeleteExcludedHost(string hostName)
        {
            DbConnection con = DbControllerFactory.GetDbController().CreateConnection();
            lock (hostDataSet)
            {
                hostDataSet.ExcludedHostAdapter.SelectCommand.Connection = con;
                hostDataSet.ExcludedHostAdapter.DeleteCommand.Connection = con;

                DbTransaction transaction = null;
                try
                {
                    con.Open();
                    transaction = con.BeginTransaction();
                    hostDataSet.ExcludedHostAdapter.SelectCommand.Transaction = transaction;
                    hostDataSet.ExcludedHostAdapter.DeleteCommand.Transaction = transaction;

                    bool deleted = DeleteExcludedHostRow(hostName);
                    if (deleted)
                    {
                        hostDataSet.ExcludedHostAdapter.Update(hostDataSet.ExcludedHostTable);
                    }

                    transaction.Commit();
                    hostDataSet.HostDataSet.AcceptChanges();

                    if (deleted)
                    {
                        EventManagerFactory.GetEventManager().FireAsynchronizedEvent(EVENT_HOST_UPDATE_EXCLUDED_HOST, this,
                            new GlobalEventArgs(EVENT_HOST_UPDATE_EXCLUDED_HOST));
                    }
                }
                catch (Exception)
                {
                    if (transaction != null)
                    {
                        transaction.Rollback();
                    }
                    hostDataSet.HostDataSet.RejectChanges();
                }
                finally
                {
                    hostDataSet.ExcludedHostAdapter.SelectCommand.Connection = null;
                    hostDataSet.ExcludedHostAdapter.DeleteCommand.Connection = null;
                    con.Close();

                    hostDataSet.ExcludedHostAdapter.SelectCommand.Transaction = null;
                    hostDataSet.ExcludedHostAdapter.DeleteCommand.Transaction = null;
                }
            }
        }

        /// <summary>
        /// Adds an excluded-host row holding the name, OS info, bit type and MAC address unless one
        /// with that name already exists; IP, status and memory are not copied.
        /// </summary>
        private bool AddExcludedHostRow(HostValue hostValue)
        {
            if (hostDataSet.ExcludedHostTable.Select(string.Format("HOST_NAME = '{0}'", AddEscape(hostValue.HostName))).Length < 1)
            {
                DataRow newRow = hostDataSet.ExcludedHostTable.NewRow();
                newRow["HOST_NAME"] = hostValue.HostName;
                newRow["OS_INFO"] = hostValue.OsInfo;
                newRow["BIT_TYPE"] = hostValue.BitType;
                newRow["MAC_ADDRESS"] = hostValue.MacAddress;
                hostDataSet.ExcludedHostTable.Rows.Add(newRow);
                return true;
            }
            return false;
        }

        private bool DeleteExcludedHostRow(string hostName)
        {
            // Marks only the first matching row deleted and returns false when the name is not
            // listed.
            DataRow[] rows = hostDataSet.ExcludedHostTable.Select(string.Format("HOST_NAME = '{0}'", AddEscape(hostName)));
            if (rows.Length != 0)
            {
                rows[0].Delete();
                return true;
            }
            return false;
        }

        private bool DeleteHostRow(string hostName)
        {
            // Marks only the first host row with the name deleted; its driver and queue rows are
            // left to the caller's updates.
            DataRow[] rows = hostDataSet.HostTable.Select(string.Format("HOST_NAME = '{0}'", AddEscape(hostName)));
            if (rows.Length != 0)
            {
                rows[0].Delete();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Escapes a value for a DataTable.Select string literal by doubling single quotes. A null
        /// passes through, and string.Format then renders it as an empty literal, so the filter
        /// searches for ''.
        /// </summary>
        private string AddEscape(string s)
        {
            if (s != null)
            {
                return s.Replace("'", "''");
            }
            return s;
        }

        /// <summary>
        /// Drops an IPv6 zone suffix: fe80::1%4 becomes fe80::1. Only strings with both a colon and
        /// a percent sign change, so IPv4 strings pass through. A null address throws on Contains.
        /// </summary>
        public string GetUniformedIp(string ipAddress)
        {
            if (ipAddress.Contains(":") && ipAddress.Contains("%"))
            {
                ipAddress = ipAddress.Remove(ipAddress.IndexOf("%"), ipAddress.Length - ipAddress.IndexOf("%"));
            }
            return ipAddress;
        }

        /// <summary>
        ///
        /// uniform the ip address
        ///
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <returns></returns>
        public string GetUniformedIpAddress(string ipAddress)
        {
            // Builds a string sort key with fixed-width groups. IPv4 octets are padded to three
            // digits. IPv6 groups are padded to four hex digits, :: is expanded to zero groups,
            // and an A is put in front. Digits order before A in ordinal comparison, so IPv4 keys
            // sort ahead of IPv6 keys. A string with neither a dot nor a colon gives null.
            if (ipAddress == null)
            {
                return null;
            }
            StringBuilder sb = new StringBuilder();
            if (ipAddress.Contains("."))
            {
                char[] delimiter = { '.' };
                String[] values = ipAddress.Split(delimiter);
                if (values.Length != 4)
                {
                    return null;
                }
                sb.AppendFormat("{0}.{1}.{2}.{3}", values[0].PadLeft(3, '0'), values[1].PadLeft(3, '0'), values[2].PadLeft(3, '0'), values[3].PadLeft(3, '0'));
                return sb.ToString();
            }
            else if (ipAddress.Contains(":"))
            {
                // remove the mark... with postfix such as %  e.g. fe80::3c64:5b2f:5be5:a605%4
                if (ipAddress.Contains("%"))
                {
                    // Same suffix removal as GetUniformedIp: everything from the percent sign to
                    // the end is removed.
                    ipAddress = ipAddress.Remove(ipAddress.IndexOf("%"), ipAddress.Length - ipAddress.IndexOf("%"));
                }

                char[] delimiter = { ':' };
                int doubleColonIndex = ipAddress.IndexOf("::");
                String[] values;
                if (doubleColonIndex == -1)
                {
                    // Without :: the address must have all eight groups: 2001:db8:0:0:0:0:0:1
                    // becomes A2001:0db8:0000:0000:0000:0000:0000:0001, and any other count yields
                    // null.
                    values = ipAddress.Split(delimiter);
                    if (values.Length != 8)
                    {
                        return null;
                    }
                    sb.AppendFormat("A{0}:{1}:{2}:{3}:{4}:{5}:{6}:{7}", values[0].PadLeft(4, '0'), values[1].PadLeft(4, '0'), values[2].PadLeft(4, '0'), values[3].PadLeft(4, '0'), values[4].PadLeft(4, '0'), values[5].PadLeft(4, '0'), values[6].PadLeft(4, '0'), values[7].PadLeft(4, '0'));
                    return sb.ToString();
                }
                else
                {
                    // Example: fe80::3c64:5b2f:5be5:a605 gives fe80 on the left and
                    // 3c64:5b2f:5be5:a605 on the right, so 8 - 1 - 4 = 3 zero groups are inserted:
                    // Afe80:0000:0000:0000:3c64:5b2f:5be5:a605.
                    string leftValue = ipAddress.Substring(0, doubleColonIndex);
                    string rightValue = ipAddress.Substring(doubleColonIndex + 2);
                    // An empty side, such as the left of ::1, splits into one empty string that
                    // pads to 0000. So ::1 becomes A0000:0000:0000:0000:0000:0000:0000:0001: six
                    // filler groups plus the two padded sides make eight.
                    string[] leftValues = leftValue.Split(delimiter);
                    string[] rightValues = rightValue.Split(delimiter);

                    sb.Append("A");
                    for (int j = 0; j < leftValues.Length; j++)
                    {
                        sb.AppendFormat("{0}:", leftValues[j].PadLeft(4, '0'));
                    }
                    // If the two sides already hold eight or more groups, the count is zero or
                    // negative and no filler is added; the group count is not checked on this
                    // path.
                    for (int j = 0; j < 8 - leftValues.Length - rightValues.Length; j++)
                    {
                        sb.Append("0000:");
                    }
                    for (int j = 0; j < rightValues.Length; j++)
                    {
                        sb.AppendFormat("{0}:", rightValues[j].PadLeft(4, '0'));
                    }
                    // Each group was written with a trailing colon; this drops the last one.
                    sb.Remove(sb.Length - 1, 1);
                    return sb.ToString();
                }
            }
            return null;
        }

        /// <summary>
        /// Builds a queue id from at most the first 64 characters of the queue name, then the
        /// current tick count, a comma and the counter. The counter keeps ids apart when two queues
        /// share a name prefix within one tick. A null QueueName throws on Length.
        /// </summary>
        private string CreateQueueId(QueueValue value)
        {
            string id = value.QueueName;
            if (id.Length > 64)
            {
                id = id.Substring(0, 64);
            }
            // Incremented only from SetQueueRow, which runs under the data set lock inside
            // SetHost.
            autoIncreNum++;
            id = id + DateTime.Now.Ticks + "," + autoIncreNum;
            logger.Debug("HostDataManager generated queue id " + (id));
            return id;
        }
    }
}
