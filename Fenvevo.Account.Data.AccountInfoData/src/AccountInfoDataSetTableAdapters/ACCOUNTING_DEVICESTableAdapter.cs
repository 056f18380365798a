/*
 * Loads device rows from a Firebird database into the ACCOUNTING_DEVICES table of
 * AccountInfoDataSet. Each row joins device details with per-device sums of usage counters. The
 * adapter, the connection and the command array are each built lazily the first time their
 * property is read, so any entry point can be called first without setup. FillAccountingDevices
 * and GetAccountingDevicesData both put the single stored SELECT on the adapter as its select
 * command and let FbDataAdapter.Fill run it and copy results through the table mapping. Assigning
 * Connection rebinds every command already built, so later fills run against the new connection.
 */
namespace Fenvevo.Account.Data.AccountInfoData.AccountInfoDataSetTableAdapters {
    /// <summary>
    ///Represents the connection and commands used to retrieve data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.ComponentModel.DesignerAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterDesigner, Microsoft.VSDesigner" +
        ", Version=10.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
    public class ACCOUNTING_DEVICESTableAdapter : global::System.ComponentModel.Component {
        
        /// <summary>
        /// Built by InitAdapter on the first read of Adapter. It holds only the table mapping; its
        /// SelectCommand is set by each fill method just before filling.
        /// </summary>
        private global::FirebirdSql.Data.FirebirdClient.FbDataAdapter _adapter;

        /// <summary>
        /// Created by InitConnection with a compiled-in connection string, unless the internal
        /// Connection setter assigns one first.
        /// </summary>
        private global::FirebirdSql.Data.FirebirdClient.FbConnection _connection;

        /// <summary>
        /// Holds exactly one command, the SELECT at index 0, which both fill methods read.
        /// </summary>
        private global::FirebirdSql.Data.FirebirdClient.FbCommand[] _commandCollection;

        /// <summary>
        /// When true, FillAccountingDevices empties the target table before loading.
        /// GetAccountingDevicesData never reads it because its table is always new.
        /// </summary>
        private bool _clearBeforeFill;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public ACCOUNTING_DEVICESTableAdapter() {
            // By default a fill replaces the rows already in the table rather than adding to them.
            this.ClearBeforeFill = true;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public global::FirebirdSql.Data.FirebirdClient.FbDataAdapter Adapter {
            get {
                // Both fill methods reach the adapter through this property, so the column mapping
                // is always registered before the first fill runs.
                if ((this._adapter == null)) {
                    this.InitAdapter();
                }
                return this._adapter;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        internal global::FirebirdSql.Data.FirebirdClient.FbConnection Connection {
            get {
                // The first read without an earlier assignment builds the default connection.
                // Later reads return that same object.
                if ((this._connection == null)) {
                    this.InitConnection();
                }
                return this._connection;
            }
            set {
                // The field is assigned before CommandCollection is read, so if the commands are
                // being built for the first time here, InitCommandCollection picks up this new
                // connection through the getter. If value is null, that first build instead
                // creates the default connection, and the loop below then sets the command's
                // connection to null.
                this._connection = value;
                // Reading Adapter here builds the adapter if needed. The insert, delete and update
                // commands are rebound only when present, and InitAdapter sets none of them.
                if ((this.Adapter.InsertCommand != null)) {
                    this.Adapter.InsertCommand.Connection = value;
                }
                if ((this.Adapter.DeleteCommand != null)) {
                    this.Adapter.DeleteCommand.Connection = value;
                }
                if ((this.Adapter.UpdateCommand != null)) {
                    this.Adapter.UpdateCommand.Connection = value;
                }
                // Each non-null command in the array is pointed at the new connection, so the next
                // fill uses it rather than the previous one.
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    if ((this.CommandCollection[i] != null)) {
                        ((global::FirebirdSql.Data.FirebirdClient.FbCommand)(this.CommandCollection[i])).Connection = value;
                    }
                }
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public global::FirebirdSql.Data.FirebirdClient.FbCommand[] CommandCollection {
            get {
                // The live array is returned, not a copy, so a caller's change to a command's text
                // or connection stays in effect for every later fill.
                if ((this._commandCollection == null)) {
                    this.InitCommandCollection();
                }
                return this._commandCollection;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public bool ClearBeforeFill {
            get {
                return this._clearBeforeFill;
            }
            set {
                this._clearBeforeFill = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private void InitAdapter() {
            // The adapter gets no insert, update or delete commands here; only reading is set up.
            this._adapter = new global::FirebirdSql.Data.FirebirdClient.FbDataAdapter();
            global::System.Data.Common.DataTableMapping tableMapping = new global::System.Data.Common.DataTableMapping();
            // Maps the result set source name "Table" to the ACCOUNTING_DEVICES table, with the
            // column pairs below applied while filling.
            tableMapping.SourceTable = "Table";
            tableMapping.DataSetTable = "ACCOUNTING_DEVICES";
            // Each pair maps a result column to the table column of the same name. The
            // PRINT_FULLCOLOR_LEVEL1 to LEVEL3 and COPY_FULLCOLOR_LEVEL1 to LEVEL3 columns that
            // the query returns have no pair in this mapping.
            tableMapping.ColumnMappings.Add("DEVICE_ID", "DEVICE_ID");
            tableMapping.ColumnMappings.Add("DEVICE_STATUS", "DEVICE_STATUS");
            tableMapping.ColumnMappings.Add("DISPLAY_NAME", "DISPLAY_NAME");
            tableMapping.ColumnMappings.Add("IP_ADDRESS", "IP_ADDRESS");
            tableMapping.ColumnMappings.Add("IP_ADDRESS_FOR_SORTING", "IP_ADDRESS_FOR_SORTING");
            tableMapping.ColumnMappings.Add("HOST_NAME", "HOST_NAME");
            tableMapping.ColumnMappings.Add("MODEL_NAME", "MODEL_NAME");
            tableMapping.ColumnMappings.Add("BASE_MODEL_NAME", "BASE_MODEL_NAME");
            tableMapping.ColumnMappings.Add("MANAGE", "MANAGE");
            tableMapping.ColumnMappings.Add("COLOR_MONO", "COLOR_MONO");
            tableMapping.ColumnMappings.Add("PRINTED_PAGE_TOTAL", "PRINTED_PAGE_TOTAL");
            tableMapping.ColumnMappings.Add("SCANNED_PAGE_TOTAL", "SCANNED_PAGE_TOTAL");
            tableMapping.ColumnMappings.Add("PRINT_TOTAL", "PRINT_TOTAL");
            tableMapping.ColumnMappings.Add("PRINT_FULLCOLOR", "PRINT_FULLCOLOR");
            tableMapping.ColumnMappings.Add("PRINT_SINGLECOLOR", "PRINT_SINGLECOLOR");
            tableMapping.ColumnMappings.Add("PRINT_MONOCOLOR", "PRINT_MONOCOLOR");
            tableMapping.ColumnMappings.Add("COPY_TOTAL", "COPY_TOTAL");
            tableMapping.ColumnMappings.Add("COPY_FULLCOLOR", "COPY_FULLCOLOR");
            tableMapping.ColumnMappings.Add("COPY_SINGLECOLOR", "COPY_SINGLECOLOR");
            tableMapping.ColumnMappings.Add("COPY_MONOCOLOR", "COPY_MONOCOLOR");
            tableMapping.ColumnMappings.Add("FAX_RECEIVE", "FAX_RECEIVE");
            tableMapping.ColumnMappings.Add("SCAN_TOTAL", "SCAN_TOTAL");
            tableMapping.ColumnMappings.Add("SCAN_COPY", "SCAN_COPY");
            tableMapping.ColumnMappings.Add("SCAN_FAX", "SCAN_FAX");
            tableMapping.ColumnMappings.Add("SCAN_OTHER", "SCAN_OTHER");
            tableMapping.ColumnMappings.Add("FAX_TRANSMISSION_PAGES", "FAX_TRANSMISSION_PAGES");
            tableMapping.ColumnMappings.Add("FAX_TRANSMISSION_TIME", "FAX_TRANSMISSION_TIME");
            tableMapping.ColumnMappings.Add("DUPLEX_1_SIDED", "DUPLEX_1_SIDED");
            tableMapping.ColumnMappings.Add("DUPLEX_2_SIDED", "DUPLEX_2_SIDED");
            tableMapping.ColumnMappings.Add("COMBINE_NONE", "COMBINE_NONE");
            tableMapping.ColumnMappings.Add("COMBINE_2_IN_1", "COMBINE_2_IN_1");
            tableMapping.ColumnMappings.Add("COMBINE_4_IN_1", "COMBINE_4_IN_1");
            tableMapping.ColumnMappings.Add("PS_1", "PS_1");
            tableMapping.ColumnMappings.Add("PS_2", "PS_2");
            tableMapping.ColumnMappings.Add("PS_3", "PS_3");
            tableMapping.ColumnMappings.Add("PS_4", "PS_4");
            tableMapping.ColumnMappings.Add("PS_5", "PS_5");
            tableMapping.ColumnMappings.Add("PS_OTHER", "PS_OTHER");
            // Fill only uses this mapping after it is registered on the adapter's TableMappings.
            this._adapter.TableMappings.Add(tableMapping);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private void InitConnection() {
            // Reached only through the Connection getter when nothing has been assigned to the
            // field yet.
            this._connection = new global::FirebirdSql.Data.FirebirdClient.FbConnection();
            // The target database is fixed in code, so pointing the adapter elsewhere requires
            // code in this assembly to assign Connection before filling.
            this._connection.ConnectionString = "character set=ASCII;initial catalog=D:\\Projects\\r5.4.KDJ3TierTonerLevel\\Build\\t" +
                "emplate\\knv.gdb;user id=sysdba;password=<password>;data source=127.0.0.1;server " +
                "type=0";
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private void InitCommandCollection() {
            // The array length is one, so index 0 is the only valid slot.
            this._commandCollection = new global::FirebirdSql.Data.FirebirdClient.FbCommand[1];
            this._commandCollection[0] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            // Reading Connection here builds the default connection if none was assigned, so the
            // command always starts with a connection object.
            this._commandCollection[0].Connection = this.Connection;
            // The inner join keeps a device only if its DEVICE_ID has rows in both DEV_DEVICE_INFO
            // and ACC_DEVICE. MANAGE comes from a scalar subquery on ACC_DEVICE for that device.
            // Each counter column is a correlated subquery that sums its column over every
            // ACC_COUNTERS row with the device's DEVICE_ID. For example, two counter rows with
            // PRINT_TOTAL 100 and 50 give PRINT_TOTAL 150. A device with no counter rows gets NULL
            // in every summed column, because SQL SUM over no rows is NULL, not 0.
            this._commandCollection[0].CommandText = "SELECT     DEV_DEVICE_INFO.DEVICE_ID, DEV_DEVICE_INFO.DEVICE_STATUS, DEV_DEVICE_INFO.DISPLAY_NAME, DEV_DEVICE_INFO.IP_ADDRESS, \r\n          " +
                "            DEV_DEVICE_INFO.IP_ADDRESS_FOR_SORTING, DEV_DEVICE_INFO.HOST_NAME, DEV_DEVICE_INFO.MODEL_NAME, \r\n      " +
                "                DEV_DEVICE_INFO.BASE_MODEL_NAME,\r\n                          (SELECT     ACC" +
                "_DEVICE.MANAGE\r\n                            FROM          ACC_DEVICE\r\n                     " +
                "       WHERE      ACC_DEVICE.DEVICE_ID = DEV_DEVICE_INFO.DEVICE_ID) AS MANAGE, DEV_DEVICE_INFO.COLOR_MONO, \r\n " +
                "                     DEV_DEVICE_INFO.PRINTED_PAGE_TOTAL, DEV_DEVICE_INFO.SCANNED_PAGE_TOTAL,\r\n          " +
                "                (SELECT     SUM(ACC_COUNTERS.PRINT_TOTAL)\r\n                            FROM    " +
                "      ACC_COUNTERS\r\n                            WHERE      ACC_COUNTERS.DEVICE_ID = ACC_D" +
                "EVICE.DEVICE_ID) AS PRINT_TOTAL,\r\n                          (SELECT     SUM(ACC_COUNTERS.PRIN" +
                "T_FULLCOLOR)\r\n                            FROM          ACC_COUNTERS\r\n                   " +
                "         WHERE      ACC_COUNTERS.DEVICE_ID = ACC_DEVICE.DEVICE_ID) AS PRINT_FULLCOLOR,\r\n      " +
                "                       (SELECT        SUM(ACC_COUNTERS.print_fullcolor_level1)\r\n          " +
                "                     FROM            ACC_COUNTERS\r\n                               WHERE        " +
                "ACC_COUNTERS.DEVICE_ID = ACC_DEVICE.DEVICE_ID) AS PRINT_FULLCOLOR_LEVEL1,\r\n                  " +
                "           (SELECT        SUM(ACC_COUNTERS.print_fullcolor_level2)\r\n                          " +
                "     FROM            ACC_COUNTERS\r\n                               WHERE        ACC_COUNTERS.DE" +
                "VICE_ID = ACC_DEVICE.DEVICE_ID) AS PRINT_FULLCOLOR_LEVEL2,\r\n                             (SEL" +
                "ECT        SUM(ACC_COUNTERS.print_fullcolor_level3)\r\n                               FROM    " +
                "        ACC_COUNTERS\r\n                               WHERE        ACC_COUNTERS.DEVICE_ID =" +
                " ACC_DEVICE.DEVICE_ID) AS PRINT_FULLCOLOR_LEVEL3,\r\n                          (SELECT     SUM" +
                "(ACC_COUNTERS.PRINT_SINGLECOLOR)\r\n                            FROM          ACC_COUNTERS\r\n     " +
                "                       WHERE      ACC_COUNTERS.DEVICE_ID = ACC_DEVICE.DEVICE_ID) AS PRINT_" +
                "SINGLECOLOR,\r\n                          (SELECT     SUM(ACC_COUNTERS.PRINT_MONOCOLOR)\r\n     " +
                "                       FROM          ACC_COUNTERS\r\n                            WHERE      AC" +
                "C_COUNTERS.DEVICE_ID = ACC_DEVICE.DEVICE_ID) AS PRINT_MONOCOLOR,\r\n                          (SE" +
                "LECT     SUM(ACC_COUNTERS.COPY_TOTAL)\r\n                            FROM          ACC_COUNTER" +
                "S\r\n                            WHERE      ACC_COUNTERS.DEVICE_ID = ACC_DEVICE.DEVICE_ID) AS" +
                " COPY_TOTAL,\r\n                          (SELECT     SUM(ACC_COUNTERS.COPY_FULLCOLOR)\r\n       " +
                "                     FROM          ACC_COUNTERS\r\n                            WHERE      ACC_" +
                "COUNTERS.DEVICE_ID = ACC_DEVICE.DEVICE_ID) AS COPY_FULLCOLOR,\r\n                             (S" +
                "ELECT        SUM(ACC_COUNTERS.copy_fullcolor_level1)\r\n                               FROM   " +
                "         ACC_COUNTERS\r\n                               WHERE        ACC_COUNTERS.DEVICE_ID " +
                "= ACC_DEVICE.DEVICE_ID) AS COPY_FULLCOLOR_LEVEL1,\r\n                             (SELECT      " +
                "  SUM(ACC_COUNTERS.copy_fullcolor_level2)\r\n                               FROM            ACC_CO" +
                "UNTERS\r\n                               WHERE        ACC_COUNTERS.DEVICE_ID = ACC_DEVICE.DEVI" +
                "CE_ID) AS COPY_FULLCOLOR_LEVEL2,\r\n                             (SELECT        SUM(ACC_COUNTERS" +
                ".copy_fullcolor_level3)\r\n                               FROM            ACC_COUNTERS\r\n             " +
                "                  WHERE        ACC_COUNTERS.DEVICE_ID = ACC_DEVICE.DEVICE_ID) AS COPY_FULLCOLOR" +
                "_LEVEL3,\r\n                          (SELECT     SUM(ACC_COUNTERS.COPY_SINGLECOLOR)\r\n       " +
                "                     FROM          ACC_COUNTERS\r\n                            WHERE      ACC_" +
                "COUNTERS.DEVICE_ID = ACC_DEVICE.DEVICE_ID) AS COPY_SINGLECOLOR,\r\n                          (S" +
                "ELECT     SUM(ACC_COUNTERS.COPY_MONOCOLOR)\r\n                            FROM          ACC_COUNT" +
                "ERS\r\n                            WHERE      ACC_COUNTERS.DEVICE_ID = ACC_DEVICE.DEVICE_ID) AS" +
                " COPY_MONOCOLOR,\r\n                          (SELECT     SUM(ACC_COUNTERS.FAX_RECEIVE)\r\n      " +
                "                      FROM          ACC_COUNTERS\r\n                            WHERE      AC" +
                "C_COUNTERS.DEVICE_ID = ACC_DEVICE.DEVICE_ID) AS FAX_RECEIVE,\r\n                          (SELE" +
                "CT     SUM(ACC_COUNTERS.SCAN_TOTAL)\r\n                            FROM          ACC_COUNTERS\r\n " +
                "                           WHERE      ACC_COUNTERS.DEVICE_ID = ACC_DEVICE.DEVICE_ID) AS SCAN_T" +
                "OTAL,\r\n                          (SELECT     SUM(ACC_COUNTERS.SCAN_COPY)\r\n                 " +
                "           FROM          ACC_COUNTERS\r\n                            WHERE      ACC_COUNTERS.DE" +
                "VICE_ID = ACC_DEVICE.DEVICE_ID) AS SCAN_COPY,\r\n                          (SELECT     SUM(ACC" +
                "_COUNTERS.SCAN_FAX)\r\n                            FROM          ACC_COUNTERS\r\n                 " +
                "           WHERE      ACC_COUNTERS.DEVICE_ID = ACC_DEVICE.DEVICE_ID) AS SCAN_FAX,\r\n           " +
                "               (SELECT     SUM(ACC_COUNTERS.SCAN_OTHER)\r\n                            FROM    " +
                "      ACC_COUNTERS\r\n                            WHERE      ACC_COUNTERS.DEVICE_ID = ACC_D" +
                "EVICE.DEVICE_ID) AS SCAN_OTHER,\r\n                          (SELECT     SUM(ACC_COUNTERS.FAX_" +
                "TRANSMISSION_PAGES)\r\n                            FROM          ACC_COUNTERS\r\n              " +
                "              WHERE      ACC_COUNTERS.DEVICE_ID = ACC_DEVICE.DEVICE_ID) AS FAX_TRANSMISSION" +
                "_PAGES,\r\n                          (SELECT     SUM(ACC_COUNTERS.FAX_TRANSMISSION_TIME)\r\n  " +
                "                          FROM          ACC_COUNTERS\r\n                            WHERE     " +
                " ACC_COUNTERS.DEVICE_ID = ACC_DEVICE.DEVICE_ID) AS FAX_TRANSMISSION_TIME,\r\n                  " +
                "        (SELECT     SUM(ACC_COUNTERS.DUPLEX_1_SIDED)\r\n                            FROM          " +
                "ACC_COUNTERS\r\n                            WHERE      ACC_COUNTERS.DEVICE_ID = ACC_DEVICE.DEV" +
                "ICE_ID) AS DUPLEX_1_SIDED,\r\n                          (SELECT     SUM(ACC_COUNTERS.DUPLEX_2_SI" +
                "DED)\r\n                            FROM          ACC_COUNTERS\r\n                            WHER" +
                "E      ACC_COUNTERS.DEVICE_ID = ACC_DEVICE.DEVICE_ID) AS DUPLEX_2_SIDED,\r\n                " +
                "          (SELECT     SUM(ACC_COUNTERS.COMBINE_NONE)\r\n                            FROM       " +
                "   ACC_COUNTERS\r\n                            WHERE      ACC_COUNTERS.DEVICE_ID = ACC_DEVICE." +
                "DEVICE_ID) AS COMBINE_NONE,\r\n                          (SELECT     SUM(ACC_COUNTERS.COMBINE_2_" +
                "IN_1)\r\n                            FROM          ACC_COUNTERS\r\n                            WHERE " +
                "     ACC_COUNTERS.DEVICE_ID = ACC_DEVICE.DEVICE_ID) AS COMBINE_2_IN_1,\r\n                   " +
                "       (SELECT     SUM(ACC_COUNTERS.COMBINE_4_IN_1)\r\n                            FROM          " +
                "ACC_COUNTERS\r\n                            WHERE      ACC_COUNTERS.DEVICE_ID = ACC_DEVICE.DEV" +
                "ICE_ID) AS COMBINE_4_IN_1,\r\n                          (SELECT     SUM(ACC_COUNTERS.PS_1)\r\n   " +
                "                         FROM          ACC_COUNTERS\r\n                            WHERE      AC" +
                "C_COUNTERS.DEVICE_ID = ACC_DEVICE.DEVICE_ID) AS PS_1,\r\n                          (SELECT     S" +
                "UM(ACC_COUNTERS.PS_2)\r\n                            FROM          ACC_COUNTERS\r\n              " +
                "              WHERE      ACC_COUNTERS.DEVICE_ID = ACC_DEVICE.DEVICE_ID) AS PS_2,\r\n            " +
                "              (SELECT     SUM(ACC_COUNTERS.PS_3)\r\n                            FROM          ACC_" +
                "COUNTERS\r\n                            WHERE      ACC_COUNTERS.DEVICE_ID = ACC_DEVICE.DEVI" +
                "CE_ID) AS PS_3,\r\n                          (SELECT     SUM(ACC_COUNTERS.PS_4)\r\n             " +
                "               FROM          ACC_COUNTERS\r\n                            WHERE      ACC_COUNTERS.DEVI" +
                "CE_ID = ACC_DEVICE.DEVICE_ID) AS PS_4,\r\n                          (SELECT     SUM(ACC_COUNTERS.PS" +
                "_5)\r\n                            FROM          ACC_COUNTERS\r\n                            WHERE   " +
                "   ACC_COUNTERS.DEVICE_ID = ACC_DEVICE.DEVICE_ID) AS PS_5,\r\n                          (SELEC" +
                "T     SUM(ACC_COUNTERS.PS_OTHER)\r\n                            FROM          ACC_COUNTERS\r\n  " +
                "                          WHERE      ACC_COUNTERS.DEVICE_ID = ACC_DEVICE.DEVICE_ID) AS PS_OTHE" +
                "R\r\nFROM         DEV_DEVICE_INFO INNER JOIN\r\n                      ACC_DEVICE ON DEV_DEVICE_" +
                "INFO.DEVICE_ID = ACC_DEVICE.DEVICE_ID";
            // Text means the string is sent to the server as SQL, not treated as a stored
            // procedure name.
            this._commandCollection[0].CommandType = global::System.Data.CommandType.Text;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int FillAccountingDevices(AccountInfoDataSet.ACCOUNTING_DEVICESDataTable dataTable) {
            // The stored SELECT is installed on every call, so any select command that other code
            // put on Adapter is replaced before filling.
            this.Adapter.SelectCommand = this.CommandCollection[0];
            // With ClearBeforeFill false, the fetched rows are added to those already in
            // dataTable. If the table defines a primary key, rows with a matching key are
            // refreshed instead of duplicated.
            if ((this.ClearBeforeFill == true)) {
                // Clear is called on dataTable directly, so a null argument fails here with a
                // NullReferenceException when clearing is on.
                dataTable.Clear();
            }
            // Fill opens the connection if it is closed and closes it again afterwards. It returns
            // the number of rows added or refreshed, which is 0 when no device matches the join,
            // leaving a cleared table empty.
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual AccountInfoDataSet.ACCOUNTING_DEVICESDataTable GetAccountingDevicesData() {
            // Uses the same command as FillAccountingDevices, so both methods yield the same rows
            // for the same database state.
            this.Adapter.SelectCommand = this.CommandCollection[0];
            // Because the table is new, ClearBeforeFill has no effect here, and each call returns
            // an independent table that later fills do not touch.
            AccountInfoDataSet.ACCOUNTING_DEVICESDataTable dataTable = new AccountInfoDataSet.ACCOUNTING_DEVICESDataTable();
            // The row count from Fill is dropped. Callers check the returned table's Rows.Count,
            // which is 0 when no device matches.
            this.Adapter.Fill(dataTable);
            return dataTable;
        }
    }
}
#pragma warning restore 1591
