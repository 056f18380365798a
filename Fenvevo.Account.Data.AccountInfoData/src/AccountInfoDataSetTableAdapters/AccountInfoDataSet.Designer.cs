namespace Fenvevo.Account.Data.AccountInfoData.AccountInfoDataSetTableAdapters {
    
    
    public partial class ACC_COUNTERSTableAdapter {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Update, false)]
        public virtual int UpdateAccount(string ACCOUNT_STATUS, System.Nullable<decimal> ACCOUNT_STATUS_INT, string ACCOUNT_NAME, string ACCOUNT_SUBNAME, System.Nullable<decimal> PRINT_TOTAL, System.Nullable<decimal> PRINT_FULLCOLOR, System.Nullable<decimal> PRINT_FULLCOLOR_LEVEL1, System.Nullable<decimal> PRINT_FULLCOLOR_LEVEL2, System.Nullable<decimal> PRINT_FULLCOLOR_LEVEL3, System.Nullable<decimal> PRINT_SINGLECOLOR, System.Nullable<decimal> PRINT_MONOCOLOR, System.Nullable<decimal> COPY_TOTAL, System.Nullable<decimal> COPY_FULLCOLOR, System.Nullable<decimal> COPY_FULLCOLOR_LEVEL1, System.Nullable<decimal> COPY_FULLCOLOR_LEVEL2, System.Nullable<decimal> COPY_FULLCOLOR_LEVEL3, System.Nullable<decimal> COPY_SINGLECOLOR, System.Nullable<decimal> COPY_MONOCOLOR, System.Nullable<decimal> FAX_RECEIVE, System.Nullable<decimal> SCAN_TOTAL, System.Nullable<decimal> SCAN_COPY, System.Nullable<decimal> SCAN_FAX, System.Nullable<decimal> SCAN_OTHER, System.Nullable<decimal> FAX_TRANSMISSION_PAGES, System.Nullable<decimal> FAX_TRANSMISSION_TIME, System.Nullable<decimal> DUPLEX_1_SIDED, System.Nullable<decimal> DUPLEX_2_SIDED, System.Nullable<decimal> COMBINE_NONE, System.Nullable<decimal> COMBINE_2_IN_1, System.Nullable<decimal> COMBINE_4_IN_1, System.Nullable<decimal> PS_1, System.Nullable<decimal> PS_2, System.Nullable<decimal> PS_3, System.Nullable<decimal> PS_4, System.Nullable<decimal> PS_5, System.Nullable<decimal> PS_OTHER, System.Nullable<System.DateTime> UPDATED, string Original_DEVICE_ID, string Original_ACCOUNT_ID) {
            global::FirebirdSql.Data.FirebirdClient.FbCommand command = this.CommandCollection[9];
            if ((ACCOUNT_STATUS == null)) {
                command.Parameters[0].Value = global::System.DBNull.Value;
            }
            else {
                command.Parameters[0].Value = ((string)(ACCOUNT_STATUS));
            }
            if ((ACCOUNT_STATUS_INT.HasValue == true)) {
                command.Parameters[1].Value = ((decimal)(ACCOUNT_STATUS_INT.Value));
            }
            else {
                command.Parameters[1].Value = global::System.DBNull.Value;
            }
            if ((ACCOUNT_NAME == null)) {
                command.Parameters[2].Value = global::System.DBNull.Value;
            }
            else {
                command.Parameters[2].Value = ((string)(ACCOUNT_NAME));
            }
            if ((ACCOUNT_SUBNAME == null)) {
                command.Parameters[3].Value = global::System.DBNull.Value;
            }
            else {
                command.Parameters[3].Value = ((string)(ACCOUNT_SUBNAME));
            }
            if ((PRINT_TOTAL.HasValue == true)) {
                command.Parameters[4].Value = ((decimal)(PRINT_TOTAL.Value));
            }
            else {
                command.Parameters[4].Value = global::System.DBNull.Value;
            }
            if ((PRINT_FULLCOLOR.HasValue == true)) {
                command.Parameters[5].Value = ((decimal)(PRINT_FULLCOLOR.Value));
            }
            else {
                command.Parameters[5].Value = global::System.DBNull.Value;
            }
            if ((PRINT_FULLCOLOR_LEVEL1.HasValue == true)) {
                command.Parameters[6].Value = ((decimal)(PRINT_FULLCOLOR_LEVEL1.Value));
            }
            else {
                command.Parameters[6].Value = global::System.DBNull.Value;
            }
            if ((PRINT_FULLCOLOR_LEVEL2.HasValue == true)) {
                command.Parameters[7].Value = ((decimal)(PRINT_FULLCOLOR_LEVEL2.Value));
            }
            else {
                command.Parameters[7].Value = global::System.DBNull.Value;
            }
            if ((PRINT_FULLCOLOR_LEVEL3.HasValue == true)) {
                command.Parameters[8].Value = ((decimal)(PRINT_FULLCOLOR_LEVEL3.Value));
            }
            else {
                command.Parameters[8].Value = global::System.DBNull.Value;
            }
            if ((PRINT_SINGLECOLOR.HasValue == true)) {
                command.Parameters[9].Value = ((decimal)(PRINT_SINGLECOLOR.Value));
            }
            else {
                command.Parameters[9].Value = global::System.DBNull.Value;
            }
            if ((PRINT_MONOCOLOR.HasValue == true)) {
                command.Parameters[10].Value = ((decimal)(PRINT_MONOCOLOR.Value));
            }
            else {
                command.Parameters[10].Value = global::System.DBNull.Value;
            }
            if ((COPY_TOTAL.HasValue == true)) {
                command.Parameters[11].Value = ((decimal)(COPY_TOTAL.Value));
            }
            else {
                command.Parameters[11].Value = global::System.DBNull.Value;
            }
            if ((COPY_FULLCOLOR.HasValue == true)) {
                command.Parameters[12].Value = ((decimal)(COPY_FULLCOLOR.Value));
            }
            else {
                command.Parameters[12].Value = global::System.DBNull.Value;
            }
            if ((COPY_FULLCOLOR_LEVEL1.HasValue == true)) {
                command.Parameters[13].Value = ((decimal)(COPY_FULLCOLOR_LEVEL1.Value));
            }
            else {
                command.Parameters[13].Value = global::System.DBNull.Value;
            }
            if ((COPY_FULLCOLOR_LEVEL2.HasValue == true)) {
                command.Parameters[14].Value = ((decimal)(COPY_FULLCOLOR_LEVEL2.Value));
            }
            else {
                command.Parameters[14].Value = global::System.DBNull.Value;
            }
            if ((COPY_FULLCOLOR_LEVEL3.HasValue == true)) {
                command.Parameters[15].Value = ((decimal)(COPY_FULLCOLOR_LEVEL3.Value));
            }
            else {
                command.Parameters[15].Value = global::System.DBNull.Value;
            }
            if ((COPY_SINGLECOLOR.HasValue == true)) {
                command.Parameters[16].Value = ((decimal)(COPY_SINGLECOLOR.Value));
            }
            else {
                command.Parameters[16].Value = global::System.DBNull.Value;
            }
            if ((COPY_MONOCOLOR.HasValue == true)) {
                command.Parameters[17].Value = ((decimal)(COPY_MONOCOLOR.Value));
            }
            else {
                command.Parameters[17].Value = global::System.DBNull.Value;
            }
            if ((FAX_RECEIVE.HasValue == true)) {
                command.Parameters[18].Value = ((decimal)(FAX_RECEIVE.Value));
            }
            else {
                command.Parameters[18].Value = global::System.DBNull.Value;
            }
            if ((SCAN_TOTAL.HasValue == true)) {
                command.Parameters[19].Value = ((decimal)(SCAN_TOTAL.Value));
            }
            else {
                command.Parameters[19].Value = global::System.DBNull.Value;
            }
            if ((SCAN_COPY.HasValue == true)) {
                command.Parameters[20].Value = ((decimal)(SCAN_COPY.Value));
            }
            else {
                command.Parameters[20].Value = global::System.DBNull.Value;
            }
            if ((SCAN_FAX.HasValue == true)) {
                command.Parameters[21].Value = ((decimal)(SCAN_FAX.Value));
            }
            else {
                command.Parameters[21].Value = global::System.DBNull.Value;
            }
            if ((SCAN_OTHER.HasValue == true)) {
                command.Parameters[22].Value = ((decimal)(SCAN_OTHER.Value));
            }
            else {
                command.Parameters[22].Value = global::System.DBNull.Value;
            }
            if ((FAX_TRANSMISSION_PAGES.HasValue == true)) {
                command.Parameters[23].Value = ((decimal)(FAX_TRANSMISSION_PAGES.Value));
            }
            else {
                command.Parameters[23].Value = global::System.DBNull.Value;
            }
            if ((FAX_TRANSMISSION_TIME.HasValue == true)) {
                command.Parameters[24].Value = ((decimal)(FAX_TRANSMISSION_TIME.Value));
            }
            else {
                command.Parameters[24].Value = global::System.DBNull.Value;
            }
            if ((DUPLEX_1_SIDED.HasValue == true)) {
                command.Parameters[25].Value = ((decimal)(DUPLEX_1_SIDED.Value));
            }
            else {
                command.Parameters[25].Value = global::System.DBNull.Value;
            }
            if ((DUPLEX_2_SIDED.HasValue == true)) {
                command.Parameters[26].Value = ((decimal)(DUPLEX_2_SIDED.Value));
            }
            else {
                command.Parameters[26].Value = global::System.DBNull.Value;
            }
            if ((COMBINE_NONE.HasValue == true)) {
                command.Parameters[27].Value = ((decimal)(COMBINE_NONE.Value));
            }
            else {
                command.Parameters[27].Value = global::System.DBNull.Value;
            }
            if ((COMBINE_2_IN_1.HasValue == true)) {
                command.Parameters[28].Value = ((decimal)(COMBINE_2_IN_1.Value));
            }
            else {
                command.Parameters[28].Value = global::System.DBNull.Value;
            }
            if ((COMBINE_4_IN_1.HasValue == true)) {
                command.Parameters[29].Value = ((decimal)(COMBINE_4_IN_1.Value));
            }
            else {
                command.Parameters[29].Value = global::System.DBNull.Value;
            }
            if ((PS_1.HasValue == true)) {
                command.Parameters[30].Value = ((decimal)(PS_1.Value));
            }
            else {
                command.Parameters[30].Value = global::System.DBNull.Value;
            }
            if ((PS_2.HasValue == true)) {
                command.Parameters[31].Value = ((decimal)(PS_2.Value));
            }
            else {
                command.Parameters[31].Value = global::System.DBNull.Value;
            }
            if ((PS_3.HasValue == true)) {
                command.Parameters[32].Value = ((decimal)(PS_3.Value));
            }
            else {
                command.Parameters[32].Value = global::System.DBNull.Value;
            }
            if ((PS_4.HasValue == true)) {
                command.Parameters[33].Value = ((decimal)(PS_4.Value));
            }
            else {
                command.Parameters[33].Value = global::System.DBNull.Value;
            }
            if ((PS_5.HasValue == true)) {
                command.Parameters[34].Value = ((decimal)(PS_5.Value));
            }
            else {
                command.Parameters[34].Value = global::System.DBNull.Value;
            }
            if ((PS_OTHER.HasValue == true)) {
                command.Parameters[35].Value = ((decimal)(PS_OTHER.Value));
            }
            else {
                command.Parameters[35].Value = global::System.DBNull.Value;
            }
            if ((UPDATED.HasValue == true)) {
                command.Parameters[36].Value = ((System.DateTime)(UPDATED.Value));
            }
            else {
                command.Parameters[36].Value = global::System.DBNull.Value;
            }
            if ((Original_DEVICE_ID == null)) {
                throw new global::System.ArgumentNullException("Original_DEVICE_ID");
            }
            else {
                command.Parameters[37].Value = ((string)(Original_DEVICE_ID));
            }
            if ((Original_ACCOUNT_ID == null)) {
                throw new global::System.ArgumentNullException("Original_ACCOUNT_ID");
            }
            else {
                command.Parameters[38].Value = ((string)(Original_ACCOUNT_ID));
            }
            global::System.Data.ConnectionState previousConnectionState = command.Connection.State;
            if (((command.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                command.Connection.Open();
            }
            int returnValue;
            try {
                returnValue = command.ExecuteNonQuery();
            }
            finally {
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    command.Connection.Close();
                }
            }
            return returnValue;
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.ComponentModel.DesignerAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterDesigner, Microsoft.VSDesigner" +
        ", Version=10.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
    public partial class ACCOUNTSTableAdapter : global::System.ComponentModel.Component {
        
        private global::FirebirdSql.Data.FirebirdClient.FbDataAdapter _adapter;
        
        private global::FirebirdSql.Data.FirebirdClient.FbConnection _connection;
        
        private global::FirebirdSql.Data.FirebirdClient.FbCommand[] _commandCollection;

        /// <summary>
        ///Used to specify if the TableAdapter should clear the DataTable before filling it.
        ///</summary>
        private bool _clearBeforeFill;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public ACCOUNTSTableAdapter() {
            this.ClearBeforeFill = true;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public global::FirebirdSql.Data.FirebirdClient.FbDataAdapter Adapter {
            get {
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
                if ((this._connection == null)) {
                    this.InitConnection();
                }
                return this._connection;
            }
            set {
                this._connection = value;
                if ((this.Adapter.InsertCommand != null)) {
                    this.Adapter.InsertCommand.Connection = value;
                }
                if ((this.Adapter.DeleteCommand != null)) {
                    this.Adapter.DeleteCommand.Connection = value;
                }
                if ((this.Adapter.UpdateCommand != null)) {
                    this.Adapter.UpdateCommand.Connection = value;
                }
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
            this._adapter = new global::FirebirdSql.Data.FirebirdClient.FbDataAdapter();
            global::System.Data.Common.DataTableMapping tableMapping = new global::System.Data.Common.DataTableMapping();
            tableMapping.SourceTable = "Table";
            tableMapping.DataSetTable = "ACCOUNTS";
            tableMapping.ColumnMappings.Add("ACCOUNT_ID", "ACCOUNT_ID");
            tableMapping.ColumnMappings.Add("ACCOUNT_STATUS_INT", "ACCOUNT_STATUS_INT");
            tableMapping.ColumnMappings.Add("PRINT_TOTAL", "PRINT_TOTAL");
            tableMapping.ColumnMappings.Add("PRINT_FULLCOLOR", "PRINT_FULLCOLOR");
            tableMapping.ColumnMappings.Add("PRINT_FULLCOLOR_LEVEL1", "PRINT_FULLCOLOR_LEVEL1");
            tableMapping.ColumnMappings.Add("PRINT_FULLCOLOR_LEVEL2", "PRINT_FULLCOLOR_LEVEL2");
            tableMapping.ColumnMappings.Add("PRINT_FULLCOLOR_LEVEL3", "PRINT_FULLCOLOR_LEVEL3");
            tableMapping.ColumnMappings.Add("PRINT_SINGLECOLOR", "PRINT_SINGLECOLOR");
            tableMapping.ColumnMappings.Add("PRINT_MONOCOLOR", "PRINT_MONOCOLOR");
            tableMapping.ColumnMappings.Add("COPY_TOTAL", "COPY_TOTAL");
            tableMapping.ColumnMappings.Add("COPY_FULLCOLOR", "COPY_FULLCOLOR");
            tableMapping.ColumnMappings.Add("COPY_FULLCOLOR_LEVEL1", "COPY_FULLCOLOR_LEVEL1");
            tableMapping.ColumnMappings.Add("COPY_FULLCOLOR_LEVEL2", "COPY_FULLCOLOR_LEVEL2");
            tableMapping.ColumnMappings.Add("COPY_FULLCOLOR_LEVEL3", "COPY_FULLCOLOR_LEVEL3");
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
            this._adapter.TableMappings.Add(tableMapping);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private void InitConnection() {
            this._connection = new global::FirebirdSql.Data.FirebirdClient.FbConnection();
            this._connection.ConnectionString = "data source=localhost;user id=sysdba;password=PASSWORD_PLACEHOLDER;initial catalog=D:\\Project" +
                "s\\r5.4.KDJ3TierTonerLevel\\Build\\template\\knv.gdb";
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private void InitCommandCollection() {
            this._commandCollection = new global::FirebirdSql.Data.FirebirdClient.FbCommand[1];
            this._commandCollection[0] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[0].Connection = this.Connection;
            this._commandCollection[0].CommandText = @"SELECT     ACCOUNT_ID, MAX(ACCOUNT_STATUS_INT) AS ACCOUNT_STATUS_INT, SUM(PRINT_TOTAL) AS PRINT_TOTAL, SUM(PRINT_FULLCOLOR) 
                      AS PRINT_FULLCOLOR, SUM(PRINT_FULLCOLOR_LEVEL1) AS PRINT_FULLCOLOR_LEVEL1, SUM(PRINT_FULLCOLOR_LEVEL2) AS PRINT_FULLCOLOR_LEVEL2,
                      SUM(PRINT_FULLCOLOR_LEVEL3) AS PRINT_FULLCOLOR_LEVEL3, SUM(PRINT_SINGLECOLOR) AS PRINT_SINGLECOLOR, SUM(PRINT_MONOCOLOR) AS PRINT_MONOCOLOR,
                      SUM(COPY_TOTAL) AS COPY_TOTAL, SUM(COPY_FULLCOLOR) AS COPY_FULLCOLOR, SUM(COPY_FULLCOLOR_LEVEL1) AS COPY_FULLCOLOR_LEVEL1,
                      SUM(COPY_FULLCOLOR_LEVEL2) AS COPY_FULLCOLOR_LEVEL2, SUM(COPY_FULLCOLOR_LEVEL3) AS COPY_FULLCOLOR_LEVEL3, SUM(COPY_SINGLECOLOR) AS COPY_SINGLECOLOR,
                      SUM(COPY_MONOCOLOR) AS COPY_MONOCOLOR, SUM(FAX_RECEIVE) AS FAX_RECEIVE, SUM(SCAN_TOTAL) AS SCAN_TOTAL, SUM(SCAN_COPY) 
                      AS SCAN_COPY, SUM(SCAN_FAX) AS SCAN_FAX, SUM(SCAN_OTHER) AS SCAN_OTHER, SUM(FAX_TRANSMISSION_PAGES) 
                      AS FAX_TRANSMISSION_PAGES, SUM(FAX_TRANSMISSION_TIME) AS FAX_TRANSMISSION_TIME, SUM(DUPLEX_1_SIDED) AS DUPLEX_1_SIDED, 
                      SUM(DUPLEX_2_SIDED) AS DUPLEX_2_SIDED, SUM(COMBINE_NONE) AS COMBINE_NONE, SUM(COMBINE_2_IN_1) AS COMBINE_2_IN_1, 
                      SUM(COMBINE_4_IN_1) AS COMBINE_4_IN_1, SUM(PS_1) AS PS_1, SUM(PS_2) AS PS_2, SUM(PS_3) AS PS_3, SUM(PS_4) AS PS_4, SUM(PS_5) 
                      AS PS_5, SUM(PS_OTHER) AS PS_OTHER
FROM         ACC_COUNTERS
GROUP BY ACCOUNT_ID";
            this._commandCollection[0].CommandType = global::System.Data.CommandType.Text;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int FillAccounts(AccountInfoDataSet.ACCOUNTSDataTable dataTable) {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual AccountInfoDataSet.ACCOUNTSDataTable GetAccountsData() {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            AccountInfoDataSet.ACCOUNTSDataTable dataTable = new AccountInfoDataSet.ACCOUNTSDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }
    }
}

#pragma warning restore 1591
