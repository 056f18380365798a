/*
 * Keeps an in-memory copy of the ACC_NOTIF_SETTINGS table, one row per device, and writes changes
 * back through a single shared data adapter. The table is filled once, lazily, by the first public
 * call. After that, lookups read only the cached rows, while writes change rows and push them to
 * the database inside one transaction. Every public method locks the DataSet, binds a fresh
 * connection and transaction to the adapter's commands, and unbinds them in its finally block.
 * Errors are logged rather than thrown, and a failed write rolls back and rejects the row changes
 * so cache and database stay in step.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Fenvevo.Core.Services.DbController;
using log4net;

#endregion

namespace Fenvevo.Account.Applications.Notification;

public class NotifSettingsDataSet
{
    private readonly ILog logger = LogManager.GetLogger("fenvevo.log");

    /// <summary>
    /// Shared by every method; between calls its commands hold no connection or transaction, since
    /// each method binds its own under the lock and clears them afterwards.
    /// </summary>
    private DbDataAdapter dAdapter;
    /// <summary>
    /// Set only after a successful Fill, so a failed load is tried again, with freshly built
    /// commands, on the next public call.
    /// </summary>
    private bool dataInitialized;
    private DataSet settingsDataSet;

    private DataTable settingsTable;

    public NotifSettingsDataSet()
    {
        InitDataSet();
    }

    /// <summary>
    /// Defines the schema by hand so column names match the SQL table and the parameters'
    /// SourceColumn values; Fill maps result columns onto these by name.
    /// </summary>
    private void InitDataSet()
    {
        settingsDataSet = new DataSet("Notif Settings");

        settingsTable = new DataTable("ACC_NOTIF_SETTINGS");
        settingsDataSet.Tables.Add(settingsTable);

        DataColumn c1 = new("DEVICE_ID", typeof(string));
        c1.AllowDBNull = false;
        // Uniqueness lets every lookup treat the first row from Select as the only one, and makes
        // adding a second row with the same id throw.
        c1.Unique = true;
        DataColumn c2 = new("TYPE", typeof(int));
        DataColumn c3 = new("EMAIL_1", typeof(string));
        DataColumn c4 = new("EMAIL_2", typeof(string));
        DataColumn c5 = new("EMAIL_3", typeof(string));
        DataColumn c6 = new("MONITORED_STATUS", typeof(int));

        settingsTable.Columns.AddRange(new[] { c1, c2, c3, c4, c5, c6 });
    }

    /// <summary>
    /// Builds the four commands; the INSERT, UPDATE and DELETE parameters take their values from
    /// the row columns named in SourceColumn when the adapter runs them.
    /// </summary>
    private void InitCommand()
    {
        dAdapter = DbControllerFactory.GetDbController().CreateDataApdaper();
        // With this off, Update leaves each row in its Added, Modified or Deleted state; callers
        // call AcceptChanges only after Commit, so on failure RejectChanges can still restore the
        // rows as they were before the call.
        dAdapter.AcceptChangesDuringUpdate = false;

        DbCommand c = DbControllerFactory.GetDbController().CreateCommand();
        c.CommandText = "SELECT * FROM ACC_NOTIF_SETTINGS";
        dAdapter.SelectCommand = c;

        DbCommand c2 = DbControllerFactory.GetDbController().CreateCommand();
        // The parameters are added below in the same order as this column list, because the
        // markers are positional.
        c2.CommandText
            = "INSERT INTO ACC_NOTIF_SETTINGS(DEVICE_ID, TYPE, EMAIL_1, EMAIL_2, EMAIL_3, MONITORED_STATUS) VALUES(?, ?, ?, ?, ?, ?)";

        DbParameter p1 = DbControllerFactory.GetDbController().CreateParameter();
        p1.DbType = DbType.String;
        p1.ParameterName = "DEVICE_ID";
        p1.SourceColumn = "DEVICE_ID";

        DbParameter p2 = DbControllerFactory.GetDbController().CreateParameter();
        p2.DbType = DbType.Int32;
        p2.ParameterName = "TYPE";
        p2.SourceColumn = "TYPE";

        DbParameter p3 = DbControllerFactory.GetDbController().CreateParameter();
        p3.DbType = DbType.String;
        p3.ParameterName = "EMAIL_1";
        p3.SourceColumn = "EMAIL_1";

        DbParameter p4 = DbControllerFactory.GetDbController().CreateParameter();
        p4.DbType = DbType.String;
        p4.ParameterName = "EMAIL_2";
        p4.SourceColumn = "EMAIL_2";

        DbParameter p5 = DbControllerFactory.GetDbController().CreateParameter();
        p5.DbType = DbType.String;
        p5.ParameterName = "EMAIL_3";
        p5.SourceColumn = "EMAIL_3";

        DbParameter p6 = DbControllerFactory.GetDbController().CreateParameter();
        p6.DbType = DbType.Int32;
        p6.ParameterName = "MONITORED_STATUS";
        p6.SourceColumn = "MONITORED_STATUS";

        c2.Parameters.Add(p1);
        c2.Parameters.Add(p2);
        c2.Parameters.Add(p3);
        c2.Parameters.Add(p4);
        c2.Parameters.Add(p5);
        c2.Parameters.Add(p6);
        dAdapter.InsertCommand = c2;

        DbCommand c3 = DbControllerFactory.GetDbController().CreateCommand();
        c3.CommandText
            = "UPDATE ACC_NOTIF_SETTINGS SET TYPE = ?, EMAIL_1 = ?, EMAIL_2 = ?, EMAIL_3 = ?, MONITORED_STATUS = ? WHERE DEVICE_ID = ?";

        // The UPDATE and DELETE commands take copies of the INSERT command's parameters (a
        // parameter belongs to one command only), so name, type and source column stay identical
        // across all three.
        c3.Parameters.Add(((ICloneable)p2).Clone());
        c3.Parameters.Add(((ICloneable)p3).Clone());
        c3.Parameters.Add(((ICloneable)p4).Clone());
        c3.Parameters.Add(((ICloneable)p5).Clone());
        c3.Parameters.Add(((ICloneable)p6).Clone());
        // The UPDATE text puts DEVICE_ID last, so the copy of p1 is added after the five
        // value parameters; the "?" markers are filled by position, not by name.
        c3.Parameters.Add(((ICloneable)p1).Clone());
        dAdapter.UpdateCommand = c3;

        DbCommand c4 = DbControllerFactory.GetDbController().CreateCommand();
        c4.CommandText = "DELETE FROM ACC_NOTIF_SETTINGS WHERE DEVICE_ID = ?";
        c4.Parameters.Add(((ICloneable)p1).Clone());
        dAdapter.DeleteCommand = c4;
    }

    /// <summary>
    /// Runs under the lock so two first callers cannot both fill the table; the connection is open
    /// only for Fill and closed in finally whether or not Fill succeeds.
    /// </summary>
    private void InitData()
    {
        lock (settingsDataSet)
        {
            if (!dataInitialized)
            {
                DbConnection conn = DbControllerFactory.GetDbController().CreateConnection();
                InitCommand();
                dAdapter.SelectCommand.Connection = conn;
                try
                {
                    conn.Open();
                    dAdapter.Fill(settingsTable);
                    dataInitialized = true;
                }
                catch (Exception e)
                {
                    logger.Error("NotifSettingsDataSet failed to fill settings table..." + e);
                    logger.Error(e.StackTrace);
                }
                finally
                {
                    dAdapter.SelectCommand.Connection = null;
                    conn.Close();
                }
            }
        }
    }

    /// <summary>
    /// Writes the cached rows rather than a new query, so the file shows the state after the last
    /// load or committed write in this instance.
    /// </summary>
    public void WriteXml(string xmlName)
    {
        InitData();
        settingsDataSet.WriteXml(xmlName);
    }

    /// <summary>
    /// Replaces every stored setting with the contents of the file, all in one transaction.
    /// </summary>
    public void ReadXml(string xmlName)
    {
        InitData();
        DbConnection conn = DbControllerFactory.GetDbController().CreateConnection();
        lock (settingsDataSet)
        {
            dAdapter.SelectCommand.Connection = conn;
            dAdapter.InsertCommand.Connection = conn;
            dAdapter.UpdateCommand.Connection = conn;
            dAdapter.DeleteCommand.Connection = conn;

            DbTransaction t = null;
            try
            {
                conn.Open();

                // All four commands join the transaction because Update may issue DELETE, INSERT
                // and UPDATE statements in one call.
                t = conn.BeginTransaction();
                dAdapter.SelectCommand.Transaction = t;
                dAdapter.InsertCommand.Transaction = t;
                dAdapter.UpdateCommand.Transaction = t;
                dAdapter.DeleteCommand.Transaction = t;

                // The rows are marked deleted (not removed), so Update sends a DELETE for each
                // before the INSERTs of the rows read from the file.
                foreach (DataRow row in settingsTable.Select())
                {
                    row.Delete();
                }
                settingsDataSet.ReadXml(xmlName);

                dAdapter.Update(settingsTable);

                t.Commit();
                // Called only after Commit; this drops the rows marked deleted and marks the rows
                // from the file unchanged.
                settingsDataSet.AcceptChanges();
            }
            catch (Exception e)
            {
                // t is still null when Open or BeginTransaction threw, so there is nothing to roll
                // back.
                t?.Rollback();
                // Restores the rows marked deleted and drops those read from the file, leaving the
                // cache as it was before the call.
                settingsDataSet.RejectChanges();
                logger.Error("NotifSettingsDataSet failed to read xml..." + e);
                logger.Error(e.StackTrace);
            }
            finally
            {
                // Unbinding the per-call connection and transaction keeps the shared commands from
                // carrying a closed connection into the next call.
                dAdapter.SelectCommand.Connection = null;
                dAdapter.InsertCommand.Connection = null;
                dAdapter.UpdateCommand.Connection = null;
                dAdapter.DeleteCommand.Connection = null;

                conn.Close();
                dAdapter.SelectCommand.Transaction = null;
                dAdapter.InsertCommand.Transaction = null;
                dAdapter.UpdateCommand.Transaction = null;
                dAdapter.DeleteCommand.Transaction = null;
            }
        }
    }

    /// <summary>
    /// The lookup reads the cached table that InitData filled. Null is returned only when an
    /// exception is caught; an unknown device still gets a detail object from FindSettingOp.
    /// </summary>
    public NotifSettingsDetail FindSetting(string deviceId)
    {
        InitData();

        DbConnection conn = DbControllerFactory.GetDbController().CreateConnection();
        lock (settingsDataSet)
        {
            dAdapter.SelectCommand.Connection = conn;
            try
            {
                conn.Open();
                return FindSettingOp(deviceId);
            }
            catch (Exception e)
            {
                logger.Error("NotifSettingsDataSet failed to find setting..." + e);
                logger.Error(e.StackTrace);
            }
            finally
            {
                dAdapter.SelectCommand.Connection = null;
                conn.Close();
            }
        }

        return null;
    }

    /// <summary>
    /// For a device with no row, returns a detail holding just the requested id, with other fields
    /// at their defaults. NULL email columns come back as empty strings, since DBNull.ToString() is
    /// empty, but the int casts throw on NULL and the caller's catch logs it.
    /// </summary>
    private NotifSettingsDetail FindSettingOp(string deviceId)
    {
        NotifSettingsDetail n = new();

        DataRow[] rows = settingsTable.Select(string.Format("DEVICE_ID = '{0}'", EscapeFilterValue(deviceId)));
        if (rows.Length < 1)
        {
            n.DeviceId = deviceId;
        }
        else
        {
            n.DeviceId = rows[0]["DEVICE_ID"].ToString();
            n.NotificationType = (int)rows[0]["TYPE"];
            n.Email1 = rows[0]["EMAIL_1"].ToString();
            n.Email2 = rows[0]["EMAIL_2"].ToString();
            n.Email3 = rows[0]["EMAIL_3"].ToString();
            n.MonitoredErrors = (int)rows[0]["MONITORED_STATUS"];
        }

        return n;
    }

    /// <summary>
    /// Doubles single quotes so the value stays inside the quoted filter literal: an id of a'b
    /// becomes a''b, and the filter reads DEVICE_ID = 'a''b'.
    /// </summary>
    private static string EscapeFilterValue(string value)
    {
        return value?.Replace("'", "''");
    }

    /// <summary>
    /// Removes the device's row, if there is one, from both the table and the database in one
    /// transaction; an unknown id commits an empty transaction and changes nothing.
    /// </summary>
    public void deleteSettings(string deviceId)
    {
        InitData();

        DbConnection conn = DbControllerFactory.GetDbController().CreateConnection();
        lock (settingsDataSet)
        {
            dAdapter.SelectCommand.Connection = conn;
            dAdapter.DeleteCommand.Connection = conn;

            DbTransaction t = null;
            try
            {
                conn.Open();

                t = conn.BeginTransaction();
                dAdapter.SelectCommand.Transaction = t;
                dAdapter.DeleteCommand.Transaction = t;

                DataRow[] rows = settingsTable.Select(string.Format("DEVICE_ID = '{0}'", EscapeFilterValue(deviceId)));

                if (rows.Length != 0)
                {
                    rows[0].Delete();
                    // Every earlier write ends with AcceptChanges or RejectChanges, so the only
                    // pending change here is this deletion and Update sends one DELETE.
                    dAdapter.Update(settingsTable);
                }

                t.Commit();
                settingsDataSet.AcceptChanges();
            }

            catch (Exception e)
            {
                t?.Rollback();
                settingsDataSet.RejectChanges();
                logger.Error("NotifSettingsDataSet failed to delete setting..." + e);
                logger.Error(e.StackTrace);
            }
            finally
            {
                dAdapter.SelectCommand.Connection = null;
                dAdapter.DeleteCommand.Connection = null;

                conn.Close();

                dAdapter.SelectCommand.Transaction = null;
                dAdapter.DeleteCommand.Transaction = null;
            }
        }
    }

    /// <summary>
    /// Looks up each id in order and returns one detail per id. If an exception stops the loop, the
    /// details found so far are returned; a null array fails at Length and yields an empty array.
    /// </summary>
    public NotifSettingsDetail[] FindSettings(string[] deviceIds)
    {
        List<NotifSettingsDetail> details = new();

        InitData();

        DbConnection conn = DbControllerFactory.GetDbController().CreateConnection();
        lock (settingsDataSet)
        {
            dAdapter.SelectCommand.Connection = conn;

            try
            {
                conn.Open();
                for (int i = 0; i < deviceIds.Length; i++)
                {
                    NotifSettingsDetail n = FindSettingOp(deviceIds[i]);
                    if (n != null)
                    {
                        details.Add(n);
                    }
                }
            }
            catch (Exception e)
            {
                logger.Error("NotifSettingsDataSet failed to find settings..." + e);
                logger.Error(e.StackTrace);
            }
            finally
            {
                dAdapter.SelectCommand.Connection = null;
                conn.Close();
            }
        }

        return details.ToArray();
    }

    /// <summary>
    /// Inserts or updates one row per entry, then sends all changes with a single Update inside one
    /// transaction, which issues an INSERT for each added row and an UPDATE for each modified one.
    /// </summary>
    public void SetSettings(NotifSettingsDetail[] settings)
    {
        InitData();

        DbConnection conn = DbControllerFactory.GetDbController().CreateConnection();
        lock (settingsDataSet)
        {
            dAdapter.SelectCommand.Connection = conn;
            dAdapter.InsertCommand.Connection = conn;
            dAdapter.UpdateCommand.Connection = conn;

            DbTransaction t = null;
            try
            {
                conn.Open();

                t = conn.BeginTransaction();
                dAdapter.SelectCommand.Transaction = t;
                dAdapter.InsertCommand.Transaction = t;
                dAdapter.UpdateCommand.Transaction = t;

                for (int i = 0; i < settings.Length; i++)
                {
                    // Select also sees rows added earlier in this loop, so two entries with the
                    // same DeviceId produce one new row holding the later entry's values and a
                    // single INSERT.
                    DataRow[] rows = settingsTable.Select(string.Format("DEVICE_ID = '{0}'", EscapeFilterValue(settings[i].DeviceId)));
                    DataRow row = null;
                    if (rows != null && rows.Length != 0)
                    {
                        row = rows[0];
                    }

                    bool isNew = false;

                    if (row == null)
                    {
                        isNew = true;
                        row = settingsTable.NewRow();
                        row["DEVICE_ID"] = settings[i].DeviceId;
                    }

                    row["TYPE"] = settings[i].NotificationType;
                    row["EMAIL_1"] = settings[i].Email1;
                    row["EMAIL_2"] = settings[i].Email2;
                    row["EMAIL_3"] = settings[i].Email3;
                    row["MONITORED_STATUS"] = settings[i].MonitoredErrors;

                    if (isNew)
                    {
                        // Rows.Add checks DEVICE_ID against the non-null and unique rules; a null
                        // id throws here, which rolls back the transaction and rejects every
                        // change made so far in this call.
                        settingsTable.Rows.Add(row);
                    }
                }

                dAdapter.Update(settingsTable);

                t.Commit();
                // Accepting only after Commit means a failed Update or Commit leaves the rows
                // pending, and the catch below can reject them.
                settingsDataSet.AcceptChanges();
            }
            catch (Exception e)
            {
                t?.Rollback();
                settingsDataSet.RejectChanges();
                logger.Error("NotifSettingsDataSet failed to set setting..." + e);
                logger.Error(e.StackTrace);
            }
            finally
            {
                dAdapter.SelectCommand.Connection = null;
                dAdapter.InsertCommand.Connection = null;
                dAdapter.UpdateCommand.Connection = null;
                conn.Close();
                dAdapter.SelectCommand.Transaction = null;
                dAdapter.InsertCommand.Transaction = null;
                dAdapter.UpdateCommand.Transaction = null;
            }
        }
    }
}
