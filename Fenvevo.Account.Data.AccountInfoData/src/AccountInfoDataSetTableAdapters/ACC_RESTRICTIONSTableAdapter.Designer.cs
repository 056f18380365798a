#pragma warning disable 1591

namespace Fenvevo.Account.Data.AccountInfoData.AccountInfoDataSetTableAdapters {
    
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.ComponentModel.DesignerAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterDesigner, Microsoft.VSDesigner" +
        ", Version=10.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
    public class ACC_RESTRICTIONSTableAdapter : global::System.ComponentModel.Component {
        
        private global::FirebirdSql.Data.FirebirdClient.FbDataAdapter _adapter;
        
        private global::FirebirdSql.Data.FirebirdClient.FbConnection _connection;
        
        private global::FirebirdSql.Data.FirebirdClient.FbCommand[] _commandCollection;

        private bool _clearBeforeFill;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public ACC_RESTRICTIONSTableAdapter() {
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
            tableMapping.DataSetTable = "ACC_RESTRICTIONS";
            tableMapping.ColumnMappings.Add("DEVICE_ID", "DEVICE_ID");
            tableMapping.ColumnMappings.Add("ACCOUNT_ID", "ACCOUNT_ID");
            tableMapping.ColumnMappings.Add("PRINT_TOTAL_R", "PRINT_TOTAL_R");
            tableMapping.ColumnMappings.Add("PRINT_FULLCOLOR_R", "PRINT_FULLCOLOR_R");
            tableMapping.ColumnMappings.Add("PRINT_SINGLECOLOR_R", "PRINT_SINGLECOLOR_R");
            tableMapping.ColumnMappings.Add("COPY_TOTAL_R", "COPY_TOTAL_R");
            tableMapping.ColumnMappings.Add("COPY_FULLCOLOR_R", "COPY_FULLCOLOR_R");
            tableMapping.ColumnMappings.Add("COPY_SINGLECOLOR_R", "COPY_SINGLECOLOR_R");
            tableMapping.ColumnMappings.Add("SCAN_TOTAL_R", "SCAN_TOTAL_R");
            tableMapping.ColumnMappings.Add("SCAN_OTHER_R", "SCAN_OTHER_R");
            tableMapping.ColumnMappings.Add("FAX_TRANSMISSION_R", "FAX_TRANSMISSION_R");
            tableMapping.ColumnMappings.Add("FAX_TRANSMISSION_PORT_R", "FAX_TRANSMISSION_PORT_R");
            tableMapping.ColumnMappings.Add("TOTAL_COUNTER", "TOTAL_COUNTER");
            this._adapter.TableMappings.Add(tableMapping);
            this._adapter.DeleteCommand = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._adapter.DeleteCommand.Connection = this.Connection;
            this._adapter.DeleteCommand.CommandText = @"DELETE FROM ""ACC_RESTRICTIONS"" WHERE ((""DEVICE_ID"" = @Original_DEVICE_ID) AND (""ACCOUNT_ID"" = @Original_ACCOUNT_ID) AND ((@IsNull_PRINT_TOTAL_R = 1 AND ""PRINT_TOTAL_R"" IS NULL) OR (""PRINT_TOTAL_R"" = @Original_PRINT_TOTAL_R)) AND ((@IsNull_PRINT_FULLCOLOR_R = 1 AND ""PRINT_FULLCOLOR_R"" IS NULL) OR (""PRINT_FULLCOLOR_R"" = @Original_PRINT_FULLCOLOR_R)) AND ((@IsNull_PRINT_SINGLECOLOR_R = 1 AND ""PRINT_SINGLECOLOR_R"" IS NULL) OR (""PRINT_SINGLECOLOR_R"" = @Original_PRINT_SINGLECOLOR_R)) AND ((@IsNull_COPY_TOTAL_R = 1 AND ""COPY_TOTAL_R"" IS NULL) OR (""COPY_TOTAL_R"" = @Original_COPY_TOTAL_R)) AND ((@IsNull_COPY_FULLCOLOR_R = 1 AND ""COPY_FULLCOLOR_R"" IS NULL) OR (""COPY_FULLCOLOR_R"" = @Original_COPY_FULLCOLOR_R)) AND ((@IsNull_COPY_SINGLECOLOR_R = 1 AND ""COPY_SINGLECOLOR_R"" IS NULL) OR (""COPY_SINGLECOLOR_R"" = @Original_COPY_SINGLECOLOR_R)) AND ((@IsNull_SCAN_TOTAL_R = 1 AND ""SCAN_TOTAL_R"" IS NULL) OR (""SCAN_TOTAL_R"" = @Original_SCAN_TOTAL_R)) AND ((@IsNull_SCAN_OTHER_R = 1 AND ""SCAN_OTHER_R"" IS NULL) OR (""SCAN_OTHER_R"" = @Original_SCAN_OTHER_R)) AND ((@IsNull_FAX_TRANSMISSION_R = 1 AND ""FAX_TRANSMISSION_R"" IS NULL) OR (""FAX_TRANSMISSION_R"" = @Original_FAX_TRANSMISSION_R)) AND ((@IsNull_FAX_TRANSMISSION_PORT_R = 1 AND ""FAX_TRANSMISSION_PORT_R"" IS NULL) OR (""FAX_TRANSMISSION_PORT_R"" = @Original_FAX_TRANSMISSION_PORT_R)) AND ((@IsNull_TOTAL_COUNTER = 1 AND ""TOTAL_COUNTER"" IS NULL) OR (""TOTAL_COUNTER"" = @Original_TOTAL_COUNTER)))";
            this._adapter.DeleteCommand.CommandType = global::System.Data.CommandType.Text;
            global::FirebirdSql.Data.FirebirdClient.FbParameter parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@Original_DEVICE_ID";
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "DEVICE_ID";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@Original_ACCOUNT_ID";
            parameter.Size = 16;
            parameter.IsNullable = true;
            parameter.SourceColumn = "ACCOUNT_ID";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@IsNull_PRINT_TOTAL_R";
            parameter.DbType = System.Data.DbType.Int32;
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "PRINT_TOTAL_R";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            parameter.SourceColumnNullMapping = true;
            this._adapter.DeleteCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@Original_PRINT_TOTAL_R";
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "PRINT_TOTAL_R";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@IsNull_PRINT_FULLCOLOR_R";
            parameter.DbType = System.Data.DbType.Int32;
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "PRINT_FULLCOLOR_R";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            parameter.SourceColumnNullMapping = true;
            this._adapter.DeleteCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@Original_PRINT_FULLCOLOR_R";
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "PRINT_FULLCOLOR_R";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@IsNull_PRINT_SINGLECOLOR_R";
            parameter.DbType = System.Data.DbType.Int32;
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "PRINT_SINGLECOLOR_R";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            parameter.SourceColumnNullMapping = true;
            this._adapter.DeleteCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@Original_PRINT_SINGLECOLOR_R";
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "PRINT_SINGLECOLOR_R";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@IsNull_COPY_TOTAL_R";
            parameter.DbType = System.Data.DbType.Int32;
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "COPY_TOTAL_R";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            parameter.SourceColumnNullMapping = true;
            this._adapter.DeleteCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@Original_COPY_TOTAL_R";
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "COPY_TOTAL_R";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@IsNull_COPY_FULLCOLOR_R";
            parameter.DbType = System.Data.DbType.Int32;
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "COPY_FULLCOLOR_R";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            parameter.SourceColumnNullMapping = true;
            this._adapter.DeleteCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@Original_COPY_FULLCOLOR_R";
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "COPY_FULLCOLOR_R";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@IsNull_COPY_SINGLECOLOR_R";
            parameter.DbType = System.Data.DbType.Int32;
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "COPY_SINGLECOLOR_R";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            parameter.SourceColumnNullMapping = true;
            this._adapter.DeleteCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@Original_COPY_SINGLECOLOR_R";
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "COPY_SINGLECOLOR_R";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@IsNull_SCAN_TOTAL_R";
            parameter.DbType = System.Data.DbType.Int32;
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "SCAN_TOTAL_R";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            parameter.SourceColumnNullMapping = true;
            this._adapter.DeleteCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@Original_SCAN_TOTAL_R";
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "SCAN_TOTAL_R";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@IsNull_SCAN_OTHER_R";
            parameter.DbType = System.Data.DbType.Int32;
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "SCAN_OTHER_R";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            parameter.SourceColumnNullMapping = true;
            this._adapter.DeleteCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@Original_SCAN_OTHER_R";
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "SCAN_OTHER_R";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@IsNull_FAX_TRANSMISSION_R";
            parameter.DbType = System.Data.DbType.Int32;
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "FAX_TRANSMISSION_R";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            parameter.SourceColumnNullMapping = true;
            this._adapter.DeleteCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@Original_FAX_TRANSMISSION_R";
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "FAX_TRANSMISSION_R";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@IsNull_FAX_TRANSMISSION_PORT_R";
            parameter.DbType = System.Data.DbType.Int32;
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "FAX_TRANSMISSION_PORT_R";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            parameter.SourceColumnNullMapping = true;
            this._adapter.DeleteCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@Original_FAX_TRANSMISSION_PORT_R";
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "FAX_TRANSMISSION_PORT_R";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@IsNull_TOTAL_COUNTER";
            parameter.DbType = System.Data.DbType.Int32;
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "TOTAL_COUNTER";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            parameter.SourceColumnNullMapping = true;
            this._adapter.DeleteCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@Original_TOTAL_COUNTER";
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "TOTAL_COUNTER";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(parameter);
            this._adapter.InsertCommand = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._adapter.InsertCommand.Connection = this.Connection;
            this._adapter.InsertCommand.CommandText = @"INSERT INTO ""ACC_RESTRICTIONS"" (""DEVICE_ID"", ""ACCOUNT_ID"", ""PRINT_TOTAL_R"", ""PRINT_FULLCOLOR_R"", ""PRINT_SINGLECOLOR_R"", ""COPY_TOTAL_R"", ""COPY_FULLCOLOR_R"", ""COPY_SINGLECOLOR_R"", ""SCAN_TOTAL_R"", ""SCAN_OTHER_R"", ""FAX_TRANSMISSION_R"", ""FAX_TRANSMISSION_PORT_R"", ""TOTAL_COUNTER"") VALUES (@DEVICE_ID, @ACCOUNT_ID, @PRINT_TOTAL_R, @PRINT_FULLCOLOR_R, @PRINT_SINGLECOLOR_R, @COPY_TOTAL_R, @COPY_FULLCOLOR_R, @COPY_SINGLECOLOR_R, @SCAN_TOTAL_R, @SCAN_OTHER_R, @FAX_TRANSMISSION_R, @FAX_TRANSMISSION_PORT_R, @TOTAL_COUNTER)";
            this._adapter.InsertCommand.CommandType = global::System.Data.CommandType.Text;
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@DEVICE_ID";
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "DEVICE_ID";
            this._adapter.InsertCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@ACCOUNT_ID";
            parameter.Size = 16;
            parameter.IsNullable = true;
            parameter.SourceColumn = "ACCOUNT_ID";
            this._adapter.InsertCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@PRINT_TOTAL_R";
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "PRINT_TOTAL_R";
            this._adapter.InsertCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@PRINT_FULLCOLOR_R";
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "PRINT_FULLCOLOR_R";
            this._adapter.InsertCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@PRINT_SINGLECOLOR_R";
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "PRINT_SINGLECOLOR_R";
            this._adapter.InsertCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@COPY_TOTAL_R";
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "COPY_TOTAL_R";
            this._adapter.InsertCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@COPY_FULLCOLOR_R";
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "COPY_FULLCOLOR_R";
            this._adapter.InsertCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@COPY_SINGLECOLOR_R";
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "COPY_SINGLECOLOR_R";
            this._adapter.InsertCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@SCAN_TOTAL_R";
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "SCAN_TOTAL_R";
            this._adapter.InsertCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@SCAN_OTHER_R";
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "SCAN_OTHER_R";
            this._adapter.InsertCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@FAX_TRANSMISSION_R";
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "FAX_TRANSMISSION_R";
            this._adapter.InsertCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@FAX_TRANSMISSION_PORT_R";
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "FAX_TRANSMISSION_PORT_R";
            this._adapter.InsertCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@TOTAL_COUNTER";
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "TOTAL_COUNTER";
            this._adapter.InsertCommand.Parameters.Add(parameter);
            this._adapter.UpdateCommand = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._adapter.UpdateCommand.Connection = this.Connection;
            this._adapter.UpdateCommand.CommandText = @"UPDATE ""ACC_RESTRICTIONS"" SET ""DEVICE_ID"" = @DEVICE_ID, ""ACCOUNT_ID"" = @ACCOUNT_ID, ""PRINT_TOTAL_R"" = @PRINT_TOTAL_R, ""PRINT_FULLCOLOR_R"" = @PRINT_FULLCOLOR_R, ""PRINT_SINGLECOLOR_R"" = @PRINT_SINGLECOLOR_R, ""COPY_TOTAL_R"" = @COPY_TOTAL_R, ""COPY_FULLCOLOR_R"" = @COPY_FULLCOLOR_R, ""COPY_SINGLECOLOR_R"" = @COPY_SINGLECOLOR_R, ""SCAN_TOTAL_R"" = @SCAN_TOTAL_R, ""SCAN_OTHER_R"" = @SCAN_OTHER_R, ""FAX_TRANSMISSION_R"" = @FAX_TRANSMISSION_R, ""FAX_TRANSMISSION_PORT_R"" = @FAX_TRANSMISSION_PORT_R, ""TOTAL_COUNTER"" = @TOTAL_COUNTER WHERE ((""DEVICE_ID"" = @Original_DEVICE_ID) AND (""ACCOUNT_ID"" = @Original_ACCOUNT_ID) AND ((@IsNull_PRINT_TOTAL_R = 1 AND ""PRINT_TOTAL_R"" IS NULL) OR (""PRINT_TOTAL_R"" = @Original_PRINT_TOTAL_R)) AND ((@IsNull_PRINT_FULLCOLOR_R = 1 AND ""PRINT_FULLCOLOR_R"" IS NULL) OR (""PRINT_FULLCOLOR_R"" = @Original_PRINT_FULLCOLOR_R)) AND ((@IsNull_PRINT_SINGLECOLOR_R = 1 AND ""PRINT_SINGLECOLOR_R"" IS NULL) OR (""PRINT_SINGLECOLOR_R"" = @Original_PRINT_SINGLECOLOR_R)) AND ((@IsNull_COPY_TOTAL_R = 1 AND ""COPY_TOTAL_R"" IS NULL) OR (""COPY_TOTAL_R"" = @Original_COPY_TOTAL_R)) AND ((@IsNull_COPY_FULLCOLOR_R = 1 AND ""COPY_FULLCOLOR_R"" IS NULL) OR (""COPY_FULLCOLOR_R"" = @Original_COPY_FULLCOLOR_R)) AND ((@IsNull_COPY_SINGLECOLOR_R = 1 AND ""COPY_SINGLECOLOR_R"" IS NULL) OR (""COPY_SINGLECOLOR_R"" = @Original_COPY_SINGLECOLOR_R)) AND ((@IsNull_SCAN_TOTAL_R = 1 AND ""SCAN_TOTAL_R"" IS NULL) OR (""SCAN_TOTAL_R"" = @Original_SCAN_TOTAL_R)) AND ((@IsNull_SCAN_OTHER_R = 1 AND ""SCAN_OTHER_R"" IS NULL) OR (""SCAN_OTHER_R"" = @Original_SCAN_OTHER_R)) AND ((@IsNull_FAX_TRANSMISSION_R = 1 AND ""FAX_TRANSMISSION_R"" IS NULL) OR (""FAX_TRANSMISSION_R"" = @Original_FAX_TRANSMISSION_R)) AND ((@IsNull_FAX_TRANSMISSION_PORT_R = 1 AND ""FAX_TRANSMISSION_PORT_R"" IS NULL) OR (""FAX_TRANSMISSION_PORT_R"" = @Original_FAX_TRANSMISSION_PORT_R)) AND ((@IsNull_TOTAL_COUNTER = 1 AND ""TOTAL_COUNTER"" IS NULL) OR (""TOTAL_COUNTER"" = @Original_TOTAL_COUNTER)))";
            this._adapter.UpdateCommand.CommandType = global::System.Data.CommandType.Text;
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@DEVICE_ID";
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "DEVICE_ID";
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@ACCOUNT_ID";
            parameter.Size = 16;
            parameter.IsNullable = true;
            parameter.SourceColumn = "ACCOUNT_ID";
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@PRINT_TOTAL_R";
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "PRINT_TOTAL_R";
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@PRINT_FULLCOLOR_R";
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "PRINT_FULLCOLOR_R";
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@PRINT_SINGLECOLOR_R";
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "PRINT_SINGLECOLOR_R";
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@COPY_TOTAL_R";
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "COPY_TOTAL_R";
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@COPY_FULLCOLOR_R";
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "COPY_FULLCOLOR_R";
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@COPY_SINGLECOLOR_R";
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "COPY_SINGLECOLOR_R";
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@SCAN_TOTAL_R";
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "SCAN_TOTAL_R";
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@SCAN_OTHER_R";
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "SCAN_OTHER_R";
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@FAX_TRANSMISSION_R";
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "FAX_TRANSMISSION_R";
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@FAX_TRANSMISSION_PORT_R";
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "FAX_TRANSMISSION_PORT_R";
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@TOTAL_COUNTER";
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "TOTAL_COUNTER";
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@Original_DEVICE_ID";
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "DEVICE_ID";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@Original_ACCOUNT_ID";
            parameter.Size = 16;
            parameter.IsNullable = true;
            parameter.SourceColumn = "ACCOUNT_ID";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@IsNull_PRINT_TOTAL_R";
            parameter.DbType = System.Data.DbType.Int32;
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "PRINT_TOTAL_R";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            parameter.SourceColumnNullMapping = true;
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@Original_PRINT_TOTAL_R";
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "PRINT_TOTAL_R";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@IsNull_PRINT_FULLCOLOR_R";
            parameter.DbType = System.Data.DbType.Int32;
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "PRINT_FULLCOLOR_R";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            parameter.SourceColumnNullMapping = true;
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@Original_PRINT_FULLCOLOR_R";
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "PRINT_FULLCOLOR_R";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@IsNull_PRINT_SINGLECOLOR_R";
            parameter.DbType = System.Data.DbType.Int32;
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "PRINT_SINGLECOLOR_R";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            parameter.SourceColumnNullMapping = true;
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@Original_PRINT_SINGLECOLOR_R";
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "PRINT_SINGLECOLOR_R";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@IsNull_COPY_TOTAL_R";
            parameter.DbType = System.Data.DbType.Int32;
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "COPY_TOTAL_R";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            parameter.SourceColumnNullMapping = true;
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@Original_COPY_TOTAL_R";
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "COPY_TOTAL_R";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@IsNull_COPY_FULLCOLOR_R";
            parameter.DbType = System.Data.DbType.Int32;
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "COPY_FULLCOLOR_R";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            parameter.SourceColumnNullMapping = true;
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@Original_COPY_FULLCOLOR_R";
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "COPY_FULLCOLOR_R";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@IsNull_COPY_SINGLECOLOR_R";
            parameter.DbType = System.Data.DbType.Int32;
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "COPY_SINGLECOLOR_R";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            parameter.SourceColumnNullMapping = true;
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@Original_COPY_SINGLECOLOR_R";
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "COPY_SINGLECOLOR_R";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@IsNull_SCAN_TOTAL_R";
            parameter.DbType = System.Data.DbType.Int32;
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "SCAN_TOTAL_R";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            parameter.SourceColumnNullMapping = true;
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@Original_SCAN_TOTAL_R";
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "SCAN_TOTAL_R";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@IsNull_SCAN_OTHER_R";
            parameter.DbType = System.Data.DbType.Int32;
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "SCAN_OTHER_R";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            parameter.SourceColumnNullMapping = true;
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@Original_SCAN_OTHER_R";
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "SCAN_OTHER_R";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@IsNull_FAX_TRANSMISSION_R";
            parameter.DbType = System.Data.DbType.Int32;
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "FAX_TRANSMISSION_R";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            parameter.SourceColumnNullMapping = true;
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@Original_FAX_TRANSMISSION_R";
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "FAX_TRANSMISSION_R";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@IsNull_FAX_TRANSMISSION_PORT_R";
            parameter.DbType = System.Data.DbType.Int32;
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "FAX_TRANSMISSION_PORT_R";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            parameter.SourceColumnNullMapping = true;
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@Original_FAX_TRANSMISSION_PORT_R";
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "FAX_TRANSMISSION_PORT_R";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@IsNull_TOTAL_COUNTER";
            parameter.DbType = System.Data.DbType.Int32;
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "TOTAL_COUNTER";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            parameter.SourceColumnNullMapping = true;
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@Original_TOTAL_COUNTER";
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "TOTAL_COUNTER";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(parameter);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private void InitConnection() {
            this._connection = new global::FirebirdSql.Data.FirebirdClient.FbConnection();
            this._connection.ConnectionString = "character set=ASCII;initial catalog=D:\\Projects\\r5.4.PRIVEVEL3TierTonerLevel\\Build\\template" +
                "\\garvezo.gdb;user id=sysdba;password=PASSWORD_PLACEHOLDER;data source=127.0.0.1;server type=0";
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private void InitCommandCollection() {
            this._commandCollection = new global::FirebirdSql.Data.FirebirdClient.FbCommand[7];
            this._commandCollection[0] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[0].Connection = this.Connection;
            this._commandCollection[0].CommandText = @"SELECT     ACC_RESTRICTIONS.*
FROM         ACC_RESTRICTIONS";
            this._commandCollection[0].CommandType = global::System.Data.CommandType.Text;
            this._commandCollection[1] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[1].Connection = new global::FirebirdSql.Data.FirebirdClient.FbConnection(global::Fenvevo.Account.Data.AccountInfoData.Properties.Settings.Default.D__Projects_Windows_TorvoDex_main_Build_template_fenvevo_gdbConnectionString1);
            this._commandCollection[1].CommandText = @"DELETE FROM ACC_RESTRICTIONS
WHERE     (DEVICE_ID = @Original_DEVICE_ID) AND (ACCOUNT_ID = @Original_ACCOUNT_ID)";
            this._commandCollection[1].CommandType = global::System.Data.CommandType.Text;
            global::FirebirdSql.Data.FirebirdClient.FbParameter parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@Original_DEVICE_ID";
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "DEVICE_ID";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._commandCollection[1].Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@Original_ACCOUNT_ID";
            parameter.Size = 16;
            parameter.IsNullable = true;
            parameter.SourceColumn = "ACCOUNT_ID";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._commandCollection[1].Parameters.Add(parameter);
            this._commandCollection[2] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[2].Connection = new global::FirebirdSql.Data.FirebirdClient.FbConnection(global::Fenvevo.Account.Data.AccountInfoData.Properties.Settings.Default.D__Projects_Windows_TorvoDex_main_Build_template_fenvevo_gdbConnectionString1);
            this._commandCollection[2].CommandText = "DELETE FROM ACC_RESTRICTIONS\r\nWHERE     (DEVICE_ID = @Original_DEVICE_ID)";
            this._commandCollection[2].CommandType = global::System.Data.CommandType.Text;
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@Original_DEVICE_ID";
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "DEVICE_ID";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._commandCollection[2].Parameters.Add(parameter);
            this._commandCollection[3] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[3].Connection = new global::FirebirdSql.Data.FirebirdClient.FbConnection(global::Fenvevo.Account.Data.AccountInfoData.Properties.Settings.Default.D__Projects_Windows_TorvoDex_main_Build_template_fenvevo_gdbConnectionString1);
            this._commandCollection[3].CommandText = @"SELECT     DEVICE_ID, ACCOUNT_ID, PRINT_TOTAL_R, PRINT_FULLCOLOR_R, PRINT_SINGLECOLOR_R, COPY_TOTAL_R, COPY_FULLCOLOR_R, 
                      COPY_SINGLECOLOR_R, SCAN_TOTAL_R, SCAN_OTHER_R, FAX_TRANSMISSION_R, FAX_TRANSMISSION_PORT_R, TOTAL_COUNTER
FROM         ACC_RESTRICTIONS
WHERE     (DEVICE_ID = @DEVICE_ID) AND (ACCOUNT_ID = @ACCOUNT_ID)";
            this._commandCollection[3].CommandType = global::System.Data.CommandType.Text;
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@DEVICE_ID";
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "DEVICE_ID";
            this._commandCollection[3].Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@ACCOUNT_ID";
            parameter.Size = 16;
            parameter.IsNullable = true;
            parameter.SourceColumn = "ACCOUNT_ID";
            this._commandCollection[3].Parameters.Add(parameter);
            this._commandCollection[4] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[4].Connection = new global::FirebirdSql.Data.FirebirdClient.FbConnection(global::Fenvevo.Account.Data.AccountInfoData.Properties.Settings.Default.D__Projects_Windows_TorvoDex_main_Build_template_fenvevo_gdbConnectionString1);
            this._commandCollection[4].CommandText = @"SELECT     DEVICE_ID, ACCOUNT_ID, PRINT_TOTAL_R, PRINT_FULLCOLOR_R, PRINT_SINGLECOLOR_R, COPY_TOTAL_R, COPY_FULLCOLOR_R, 
                      COPY_SINGLECOLOR_R, SCAN_TOTAL_R, SCAN_OTHER_R, FAX_TRANSMISSION_R, FAX_TRANSMISSION_PORT_R, TOTAL_COUNTER
FROM         ACC_RESTRICTIONS
WHERE     (DEVICE_ID = @DEVICE_ID)";
            this._commandCollection[4].CommandType = global::System.Data.CommandType.Text;
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@DEVICE_ID";
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "DEVICE_ID";
            this._commandCollection[4].Parameters.Add(parameter);
            this._commandCollection[5] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[5].Connection = new global::FirebirdSql.Data.FirebirdClient.FbConnection(global::Fenvevo.Account.Data.AccountInfoData.Properties.Settings.Default.D__Projects_Windows_TorvoDex_main_Build_template_fenvevo_gdbConnectionString1);
            this._commandCollection[5].CommandText = @"INSERT INTO ACC_RESTRICTIONS
                      (DEVICE_ID, ACCOUNT_ID, PRINT_TOTAL_R, PRINT_FULLCOLOR_R, PRINT_SINGLECOLOR_R, COPY_TOTAL_R, COPY_FULLCOLOR_R, 
                      COPY_SINGLECOLOR_R, SCAN_TOTAL_R, SCAN_OTHER_R, FAX_TRANSMISSION_R, FAX_TRANSMISSION_PORT_R, TOTAL_COUNTER)
VALUES     (@DEVICE_ID, @ACCOUNT_ID, @PRINT_TOTAL_R, @PRINT_FULLCOLOR_R, @PRINT_SINGLECOLOR_R, @COPY_TOTAL_R, 
                      @COPY_FULLCOLOR_R, @COPY_SINGLECOLOR_R, @SCAN_TOTAL_R, @SCAN_OTHER_R, @FAX_TRANSMISSION_R, 
                      @FAX_TRANSMISSION_PORT_R, @TOTAL_COUNTER)";
            this._commandCollection[5].CommandType = global::System.Data.CommandType.Text;
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@DEVICE_ID";
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "DEVICE_ID";
            this._commandCollection[5].Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@ACCOUNT_ID";
            parameter.Size = 16;
            parameter.IsNullable = true;
            parameter.SourceColumn = "ACCOUNT_ID";
            this._commandCollection[5].Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@PRINT_TOTAL_R";
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "PRINT_TOTAL_R";
            this._commandCollection[5].Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@PRINT_FULLCOLOR_R";
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "PRINT_FULLCOLOR_R";
            this._commandCollection[5].Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@PRINT_SINGLECOLOR_R";
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "PRINT_SINGLECOLOR_R";
            this._commandCollection[5].Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@COPY_TOTAL_R";
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "COPY_TOTAL_R";
            this._commandCollection[5].Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@COPY_FULLCOLOR_R";
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "COPY_FULLCOLOR_R";
            this._commandCollection[5].Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@COPY_SINGLECOLOR_R";
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "COPY_SINGLECOLOR_R";
            this._commandCollection[5].Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@SCAN_TOTAL_R";
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "SCAN_TOTAL_R";
            this._commandCollection[5].Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@SCAN_OTHER_R";
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "SCAN_OTHER_R";
            this._commandCollection[5].Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@FAX_TRANSMISSION_R";
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "FAX_TRANSMISSION_R";
            this._commandCollection[5].Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@FAX_TRANSMISSION_PORT_R";
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "FAX_TRANSMISSION_PORT_R";
            this._commandCollection[5].Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@TOTAL_COUNTER";
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "TOTAL_COUNTER";
            this._commandCollection[5].Parameters.Add(parameter);
            this._commandCollection[6] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[6].Connection = new global::FirebirdSql.Data.FirebirdClient.FbConnection(global::Fenvevo.Account.Data.AccountInfoData.Properties.Settings.Default.D__Projects_Windows_TorvoDex_main_Build_template_fenvevo_gdbConnectionString1);
            this._commandCollection[6].CommandText = @"UPDATE    ACC_RESTRICTIONS
SET              PRINT_TOTAL_R = @PRINT_TOTAL_R, PRINT_FULLCOLOR_R = @PRINT_FULLCOLOR_R, PRINT_SINGLECOLOR_R = @PRINT_SINGLECOLOR_R, 
                      COPY_TOTAL_R = @COPY_TOTAL_R, COPY_FULLCOLOR_R = @COPY_FULLCOLOR_R, COPY_SINGLECOLOR_R = @COPY_SINGLECOLOR_R, 
                      SCAN_TOTAL_R = @SCAN_TOTAL_R, SCAN_OTHER_R = @SCAN_OTHER_R, FAX_TRANSMISSION_R = @FAX_TRANSMISSION_R, 
                      FAX_TRANSMISSION_PORT_R = @FAX_TRANSMISSION_PORT_R, TOTAL_COUNTER = @TOTAL_COUNTER
WHERE     (DEVICE_ID = @Original_DEVICE_ID) AND (ACCOUNT_ID = @Original_ACCOUNT_ID)";
            this._commandCollection[6].CommandType = global::System.Data.CommandType.Text;
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@PRINT_TOTAL_R";
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "PRINT_TOTAL_R";
            this._commandCollection[6].Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@PRINT_FULLCOLOR_R";
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "PRINT_FULLCOLOR_R";
            this._commandCollection[6].Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@PRINT_SINGLECOLOR_R";
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "PRINT_SINGLECOLOR_R";
            this._commandCollection[6].Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@COPY_TOTAL_R";
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "COPY_TOTAL_R";
            this._commandCollection[6].Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@COPY_FULLCOLOR_R";
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "COPY_FULLCOLOR_R";
            this._commandCollection[6].Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@COPY_SINGLECOLOR_R";
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "COPY_SINGLECOLOR_R";
            this._commandCollection[6].Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@SCAN_TOTAL_R";
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "SCAN_TOTAL_R";
            this._commandCollection[6].Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@SCAN_OTHER_R";
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "SCAN_OTHER_R";
            this._commandCollection[6].Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@FAX_TRANSMISSION_R";
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "FAX_TRANSMISSION_R";
            this._commandCollection[6].Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@FAX_TRANSMISSION_PORT_R";
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "FAX_TRANSMISSION_PORT_R";
            this._commandCollection[6].Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@TOTAL_COUNTER";
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "TOTAL_COUNTER";
            this._commandCollection[6].Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@Original_DEVICE_ID";
            parameter.Size = 64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "DEVICE_ID";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._commandCollection[6].Parameters.Add(parameter);
            parameter = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            parameter.ParameterName = "@Original_ACCOUNT_ID";
            parameter.Size = 16;
            parameter.IsNullable = true;
            parameter.SourceColumn = "ACCOUNT_ID";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._commandCollection[6].Parameters.Add(parameter);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(AccountInfoDataSet.ACC_RESTRICTIONSDataTable dataTable) {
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
        public virtual AccountInfoDataSet.ACC_RESTRICTIONSDataTable GetData() {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            AccountInfoDataSet.ACC_RESTRICTIONSDataTable dataTable = new AccountInfoDataSet.ACC_RESTRICTIONSDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, false)]
        public virtual int FillAccount(AccountInfoDataSet.ACC_RESTRICTIONSDataTable dataTable, string DEVICE_ID, string ACCOUNT_ID) {
            this.Adapter.SelectCommand = this.CommandCollection[3];
            if ((DEVICE_ID == null)) {
                throw new global::System.ArgumentNullException("DEVICE_ID");
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.SelectCommand.Parameters[0])).Value = ((string)(DEVICE_ID));
            }
            if ((ACCOUNT_ID == null)) {
                throw new global::System.ArgumentNullException("ACCOUNT_ID");
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.SelectCommand.Parameters[1])).Value = ((string)(ACCOUNT_ID));
            }
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual AccountInfoDataSet.ACC_RESTRICTIONSDataTable GetAccount(string DEVICE_ID, string ACCOUNT_ID) {
            this.Adapter.SelectCommand = this.CommandCollection[3];
            if ((DEVICE_ID == null)) {
                throw new global::System.ArgumentNullException("DEVICE_ID");
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.SelectCommand.Parameters[0])).Value = ((string)(DEVICE_ID));
            }
            if ((ACCOUNT_ID == null)) {
                throw new global::System.ArgumentNullException("ACCOUNT_ID");
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.SelectCommand.Parameters[1])).Value = ((string)(ACCOUNT_ID));
            }
            AccountInfoDataSet.ACC_RESTRICTIONSDataTable dataTable = new AccountInfoDataSet.ACC_RESTRICTIONSDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, false)]
        public virtual int FillByDeviceID(AccountInfoDataSet.ACC_RESTRICTIONSDataTable dataTable, string DEVICE_ID) {
            this.Adapter.SelectCommand = this.CommandCollection[4];
            if ((DEVICE_ID == null)) {
                throw new global::System.ArgumentNullException("DEVICE_ID");
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.SelectCommand.Parameters[0])).Value = ((string)(DEVICE_ID));
            }
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual AccountInfoDataSet.ACC_RESTRICTIONSDataTable GetDataByDeviceID(string DEVICE_ID) {
            this.Adapter.SelectCommand = this.CommandCollection[4];
            if ((DEVICE_ID == null)) {
                throw new global::System.ArgumentNullException("DEVICE_ID");
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.SelectCommand.Parameters[0])).Value = ((string)(DEVICE_ID));
            }
            AccountInfoDataSet.ACC_RESTRICTIONSDataTable dataTable = new AccountInfoDataSet.ACC_RESTRICTIONSDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(AccountInfoDataSet.ACC_RESTRICTIONSDataTable dataTable) {
            return this.Adapter.Update(dataTable);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(AccountInfoDataSet dataSet) {
            return this.Adapter.Update(dataSet, "ACC_RESTRICTIONS");
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(global::System.Data.DataRow dataRow) {
            return this.Adapter.Update(new global::System.Data.DataRow[] {
                        dataRow});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            return this.Adapter.Update(dataRows);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Delete, true)]
        public virtual int Delete(string Original_DEVICE_ID, string Original_ACCOUNT_ID, string Original_PRINT_TOTAL_R, string Original_PRINT_FULLCOLOR_R, string Original_PRINT_SINGLECOLOR_R, string Original_COPY_TOTAL_R, string Original_COPY_FULLCOLOR_R, string Original_COPY_SINGLECOLOR_R, string Original_SCAN_TOTAL_R, string Original_SCAN_OTHER_R, string Original_FAX_TRANSMISSION_R, string Original_FAX_TRANSMISSION_PORT_R, string Original_TOTAL_COUNTER) {
            if ((Original_DEVICE_ID == null)) {
                throw new global::System.ArgumentNullException("Original_DEVICE_ID");
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[0])).Value = ((string)(Original_DEVICE_ID));
            }
            if ((Original_ACCOUNT_ID == null)) {
                throw new global::System.ArgumentNullException("Original_ACCOUNT_ID");
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[1])).Value = ((string)(Original_ACCOUNT_ID));
            }
            if ((Original_PRINT_TOTAL_R == null)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[2])).Value = ((object)(1));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[3])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[2])).Value = ((object)(0));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[3])).Value = ((string)(Original_PRINT_TOTAL_R));
            }
            if ((Original_PRINT_FULLCOLOR_R == null)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[4])).Value = ((object)(1));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[5])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[4])).Value = ((object)(0));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[5])).Value = ((string)(Original_PRINT_FULLCOLOR_R));
            }
            if ((Original_PRINT_SINGLECOLOR_R == null)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[6])).Value = ((object)(1));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[7])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[6])).Value = ((object)(0));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[7])).Value = ((string)(Original_PRINT_SINGLECOLOR_R));
            }
            if ((Original_COPY_TOTAL_R == null)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[8])).Value = ((object)(1));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[9])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[8])).Value = ((object)(0));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[9])).Value = ((string)(Original_COPY_TOTAL_R));
            }
            if ((Original_COPY_FULLCOLOR_R == null)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[10])).Value = ((object)(1));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[11])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[10])).Value = ((object)(0));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[11])).Value = ((string)(Original_COPY_FULLCOLOR_R));
            }
            if ((Original_COPY_SINGLECOLOR_R == null)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[12])).Value = ((object)(1));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[13])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[12])).Value = ((object)(0));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[13])).Value = ((string)(Original_COPY_SINGLECOLOR_R));
            }
            if ((Original_SCAN_TOTAL_R == null)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[14])).Value = ((object)(1));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[15])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[14])).Value = ((object)(0));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[15])).Value = ((string)(Original_SCAN_TOTAL_R));
            }
            if ((Original_SCAN_OTHER_R == null)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[16])).Value = ((object)(1));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[17])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[16])).Value = ((object)(0));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[17])).Value = ((string)(Original_SCAN_OTHER_R));
            }
            if ((Original_FAX_TRANSMISSION_R == null)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[18])).Value = ((object)(1));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[19])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[18])).Value = ((object)(0));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[19])).Value = ((string)(Original_FAX_TRANSMISSION_R));
            }
            if ((Original_FAX_TRANSMISSION_PORT_R == null)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[20])).Value = ((object)(1));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[21])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[20])).Value = ((object)(0));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[21])).Value = ((string)(Original_FAX_TRANSMISSION_PORT_R));
            }
            if ((Original_TOTAL_COUNTER == null)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[22])).Value = ((object)(1));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[23])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[22])).Value = ((object)(0));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.DeleteCommand.Parameters[23])).Value = ((string)(Original_TOTAL_COUNTER));
            }
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.DeleteCommand.Connection.State;
            if (((this.Adapter.DeleteCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                this.Adapter.DeleteCommand.Connection.Open();
            }
            int returnValue;
            try {
                returnValue = this.Adapter.DeleteCommand.ExecuteNonQuery();
            }
            finally {
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    this.Adapter.DeleteCommand.Connection.Close();
                }
            }
            return returnValue;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Insert, true)]
        public virtual int Insert(string DEVICE_ID, string ACCOUNT_ID, string PRINT_TOTAL_R, string PRINT_FULLCOLOR_R, string PRINT_SINGLECOLOR_R, string COPY_TOTAL_R, string COPY_FULLCOLOR_R, string COPY_SINGLECOLOR_R, string SCAN_TOTAL_R, string SCAN_OTHER_R, string FAX_TRANSMISSION_R, string FAX_TRANSMISSION_PORT_R, string TOTAL_COUNTER) {
            if ((DEVICE_ID == null)) {
                throw new global::System.ArgumentNullException("DEVICE_ID");
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.InsertCommand.Parameters[0])).Value = ((string)(DEVICE_ID));
            }
            if ((ACCOUNT_ID == null)) {
                throw new global::System.ArgumentNullException("ACCOUNT_ID");
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.InsertCommand.Parameters[1])).Value = ((string)(ACCOUNT_ID));
            }
            if ((PRINT_TOTAL_R == null)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.InsertCommand.Parameters[2])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.InsertCommand.Parameters[2])).Value = ((string)(PRINT_TOTAL_R));
            }
            if ((PRINT_FULLCOLOR_R == null)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.InsertCommand.Parameters[3])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.InsertCommand.Parameters[3])).Value = ((string)(PRINT_FULLCOLOR_R));
            }
            if ((PRINT_SINGLECOLOR_R == null)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.InsertCommand.Parameters[4])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.InsertCommand.Parameters[4])).Value = ((string)(PRINT_SINGLECOLOR_R));
            }
            if ((COPY_TOTAL_R == null)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.InsertCommand.Parameters[5])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.InsertCommand.Parameters[5])).Value = ((string)(COPY_TOTAL_R));
            }
            if ((COPY_FULLCOLOR_R == null)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.InsertCommand.Parameters[6])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.InsertCommand.Parameters[6])).Value = ((string)(COPY_FULLCOLOR_R));
            }
            if ((COPY_SINGLECOLOR_R == null)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.InsertCommand.Parameters[7])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.InsertCommand.Parameters[7])).Value = ((string)(COPY_SINGLECOLOR_R));
            }
            if ((SCAN_TOTAL_R == null)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.InsertCommand.Parameters[8])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.InsertCommand.Parameters[8])).Value = ((string)(SCAN_TOTAL_R));
            }
            if ((SCAN_OTHER_R == null)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.InsertCommand.Parameters[9])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.InsertCommand.Parameters[9])).Value = ((string)(SCAN_OTHER_R));
            }
            if ((FAX_TRANSMISSION_R == null)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.InsertCommand.Parameters[10])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.InsertCommand.Parameters[10])).Value = ((string)(FAX_TRANSMISSION_R));
            }
            if ((FAX_TRANSMISSION_PORT_R == null)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.InsertCommand.Parameters[11])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.InsertCommand.Parameters[11])).Value = ((string)(FAX_TRANSMISSION_PORT_R));
            }
            if ((TOTAL_COUNTER == null)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.InsertCommand.Parameters[12])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.InsertCommand.Parameters[12])).Value = ((string)(TOTAL_COUNTER));
            }
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.InsertCommand.Connection.State;
            if (((this.Adapter.InsertCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                this.Adapter.InsertCommand.Connection.Open();
            }
            int returnValue;
            try {
                returnValue = this.Adapter.InsertCommand.ExecuteNonQuery();
            }
            finally {
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    this.Adapter.InsertCommand.Connection.Close();
                }
            }
            return returnValue;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Update, true)]
        public virtual int Update(string DEVICE_ID, string ACCOUNT_ID, string PRINT_TOTAL_R, string PRINT_FULLCOLOR_R, string PRINT_SINGLECOLOR_R, string COPY_TOTAL_R, string COPY_FULLCOLOR_R, string COPY_SINGLECOLOR_R, string SCAN_TOTAL_R, string SCAN_OTHER_R, string FAX_TRANSMISSION_R, string FAX_TRANSMISSION_PORT_R, string TOTAL_COUNTER, string Original_DEVICE_ID, string Original_ACCOUNT_ID, string Original_PRINT_TOTAL_R, string Original_PRINT_FULLCOLOR_R, string Original_PRINT_SINGLECOLOR_R, string Original_COPY_TOTAL_R, string Original_COPY_FULLCOLOR_R, string Original_COPY_SINGLECOLOR_R, string Original_SCAN_TOTAL_R, string Original_SCAN_OTHER_R, string Original_FAX_TRANSMISSION_R, string Original_FAX_TRANSMISSION_PORT_R, string Original_TOTAL_COUNTER) {
            if ((DEVICE_ID == null)) {
                throw new global::System.ArgumentNullException("DEVICE_ID");
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[0])).Value = ((string)(DEVICE_ID));
            }
            if ((ACCOUNT_ID == null)) {
                throw new global::System.ArgumentNullException("ACCOUNT_ID");
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[1])).Value = ((string)(ACCOUNT_ID));
            }
            if ((PRINT_TOTAL_R == null)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[2])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[2])).Value = ((string)(PRINT_TOTAL_R));
            }
            if ((PRINT_FULLCOLOR_R == null)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[3])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[3])).Value = ((string)(PRINT_FULLCOLOR_R));
            }
            if ((PRINT_SINGLECOLOR_R == null)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[4])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[4])).Value = ((string)(PRINT_SINGLECOLOR_R));
            }
            if ((COPY_TOTAL_R == null)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[5])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[5])).Value = ((string)(COPY_TOTAL_R));
            }
            if ((COPY_FULLCOLOR_R == null)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[6])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[6])).Value = ((string)(COPY_FULLCOLOR_R));
            }
            if ((COPY_SINGLECOLOR_R == null)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[7])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[7])).Value = ((string)(COPY_SINGLECOLOR_R));
            }
            if ((SCAN_TOTAL_R == null)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[8])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[8])).Value = ((string)(SCAN_TOTAL_R));
            }
            if ((SCAN_OTHER_R == null)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[9])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[9])).Value = ((string)(SCAN_OTHER_R));
            }
            if ((FAX_TRANSMISSION_R == null)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[10])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[10])).Value = ((string)(FAX_TRANSMISSION_R));
            }
            if ((FAX_TRANSMISSION_PORT_R == null)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[11])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[11])).Value = ((string)(FAX_TRANSMISSION_PORT_R));
            }
            if ((TOTAL_COUNTER == null)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[12])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[12])).Value = ((string)(TOTAL_COUNTER));
            }
            if ((Original_DEVICE_ID == null)) {
                throw new global::System.ArgumentNullException("Original_DEVICE_ID");
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[13])).Value = ((string)(Original_DEVICE_ID));
            }
            if ((Original_ACCOUNT_ID == null)) {
                throw new global::System.ArgumentNullException("Original_ACCOUNT_ID");
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[14])).Value = ((string)(Original_ACCOUNT_ID));
            }
            if ((Original_PRINT_TOTAL_R == null)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[15])).Value = ((object)(1));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[16])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[15])).Value = ((object)(0));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[16])).Value = ((string)(Original_PRINT_TOTAL_R));
            }
            if ((Original_PRINT_FULLCOLOR_R == null)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[17])).Value = ((object)(1));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[18])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[17])).Value = ((object)(0));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[18])).Value = ((string)(Original_PRINT_FULLCOLOR_R));
            }
            if ((Original_PRINT_SINGLECOLOR_R == null)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[19])).Value = ((object)(1));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[20])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[19])).Value = ((object)(0));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[20])).Value = ((string)(Original_PRINT_SINGLECOLOR_R));
            }
            if ((Original_COPY_TOTAL_R == null)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[21])).Value = ((object)(1));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[22])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[21])).Value = ((object)(0));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[22])).Value = ((string)(Original_COPY_TOTAL_R));
            }
            if ((Original_COPY_FULLCOLOR_R == null)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[23])).Value = ((object)(1));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[24])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[23])).Value = ((object)(0));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[24])).Value = ((string)(Original_COPY_FULLCOLOR_R));
            }
            if ((Original_COPY_SINGLECOLOR_R == null)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[25])).Value = ((object)(1));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[26])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[25])).Value = ((object)(0));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[26])).Value = ((string)(Original_COPY_SINGLECOLOR_R));
            }
            if ((Original_SCAN_TOTAL_R == null)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[27])).Value = ((object)(1));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[28])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[27])).Value = ((object)(0));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[28])).Value = ((string)(Original_SCAN_TOTAL_R));
            }
            if ((Original_SCAN_OTHER_R == null)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[29])).Value = ((object)(1));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[30])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[29])).Value = ((object)(0));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[30])).Value = ((string)(Original_SCAN_OTHER_R));
            }
            if ((Original_FAX_TRANSMISSION_R == null)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[31])).Value = ((object)(1));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[32])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[31])).Value = ((object)(0));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[32])).Value = ((string)(Original_FAX_TRANSMISSION_R));
            }
            if ((Original_FAX_TRANSMISSION_PORT_R == null)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[33])).Value = ((object)(1));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[34])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[33])).Value = ((object)(0));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[34])).Value = ((string)(Original_FAX_TRANSMISSION_PORT_R));
            }
            if ((Original_TOTAL_COUNTER == null)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[35])).Value = ((object)(1));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[36])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[35])).Value = ((object)(0));
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(this.Adapter.UpdateCommand.Parameters[36])).Value = ((string)(Original_TOTAL_COUNTER));
            }
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.UpdateCommand.Connection.State;
            if (((this.Adapter.UpdateCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                this.Adapter.UpdateCommand.Connection.Open();
            }
            int returnValue;
            try {
                returnValue = this.Adapter.UpdateCommand.ExecuteNonQuery();
            }
            finally {
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    this.Adapter.UpdateCommand.Connection.Close();
                }
            }
            return returnValue;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Update, true)]
        public virtual int Update(string PRINT_TOTAL_R, string PRINT_FULLCOLOR_R, string PRINT_SINGLECOLOR_R, string COPY_TOTAL_R, string COPY_FULLCOLOR_R, string COPY_SINGLECOLOR_R, string SCAN_TOTAL_R, string SCAN_OTHER_R, string FAX_TRANSMISSION_R, string FAX_TRANSMISSION_PORT_R, string TOTAL_COUNTER, string Original_DEVICE_ID, string Original_ACCOUNT_ID, string Original_PRINT_TOTAL_R, string Original_PRINT_FULLCOLOR_R, string Original_PRINT_SINGLECOLOR_R, string Original_COPY_TOTAL_R, string Original_COPY_FULLCOLOR_R, string Original_COPY_SINGLECOLOR_R, string Original_SCAN_TOTAL_R, string Original_SCAN_OTHER_R, string Original_FAX_TRANSMISSION_R, string Original_FAX_TRANSMISSION_PORT_R, string Original_TOTAL_COUNTER) {
            return this.Update(Original_DEVICE_ID, Original_ACCOUNT_ID, PRINT_TOTAL_R, PRINT_FULLCOLOR_R, PRINT_SINGLECOLOR_R, COPY_TOTAL_R, COPY_FULLCOLOR_R, COPY_SINGLECOLOR_R, SCAN_TOTAL_R, SCAN_OTHER_R, FAX_TRANSMISSION_R, FAX_TRANSMISSION_PORT_R, TOTAL_COUNTER, Original_DEVICE_ID, Original_ACCOUNT_ID, Original_PRINT_TOTAL_R, Original_PRINT_FULLCOLOR_R, Original_PRINT_SINGLECOLOR_R, Original_COPY_TOTAL_R, Original_COPY_FULLCOLOR_R, Original_COPY_SINGLECOLOR_R, Original_SCAN_TOTAL_R, Original_SCAN_OTHER_R, Original_FAX_TRANSMISSION_R, Original_FAX_TRANSMISSION_PORT_R, Original_TOTAL_COUNTER);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Delete, false)]
        public virtual int DeleteAccount(string Original_DEVICE_ID, string Original_ACCOUNT_ID) {
            global::FirebirdSql.Data.FirebirdClient.FbCommand command = this.CommandCollection[1];
            if ((Original_DEVICE_ID == null)) {
                throw new global::System.ArgumentNullException("Original_DEVICE_ID");
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(command.Parameters[0])).Value = ((string)(Original_DEVICE_ID));
            }
            if ((Original_ACCOUNT_ID == null)) {
                throw new global::System.ArgumentNullException("Original_ACCOUNT_ID");
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(command.Parameters[1])).Value = ((string)(Original_ACCOUNT_ID));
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
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Delete, false)]
        public virtual int DeleteByDeviceID(string Original_DEVICE_ID) {
            global::FirebirdSql.Data.FirebirdClient.FbCommand command = this.CommandCollection[2];
            if ((Original_DEVICE_ID == null)) {
                throw new global::System.ArgumentNullException("Original_DEVICE_ID");
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(command.Parameters[0])).Value = ((string)(Original_DEVICE_ID));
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
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Insert, false)]
        public virtual int InsertAccount(string DEVICE_ID, string ACCOUNT_ID, string PRINT_TOTAL_R, string PRINT_FULLCOLOR_R, string PRINT_SINGLECOLOR_R, string COPY_TOTAL_R, string COPY_FULLCOLOR_R, string COPY_SINGLECOLOR_R, string SCAN_TOTAL_R, string SCAN_OTHER_R, string FAX_TRANSMISSION_R, string FAX_TRANSMISSION_PORT_R, string TOTAL_COUNTER) {
            global::FirebirdSql.Data.FirebirdClient.FbCommand command = this.CommandCollection[5];
            if ((DEVICE_ID == null)) {
                throw new global::System.ArgumentNullException("DEVICE_ID");
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(command.Parameters[0])).Value = ((string)(DEVICE_ID));
            }
            if ((ACCOUNT_ID == null)) {
                throw new global::System.ArgumentNullException("ACCOUNT_ID");
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(command.Parameters[1])).Value = ((string)(ACCOUNT_ID));
            }
            if ((PRINT_TOTAL_R == null)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(command.Parameters[2])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(command.Parameters[2])).Value = ((string)(PRINT_TOTAL_R));
            }
            if ((PRINT_FULLCOLOR_R == null)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(command.Parameters[3])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(command.Parameters[3])).Value = ((string)(PRINT_FULLCOLOR_R));
            }
            if ((PRINT_SINGLECOLOR_R == null)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(command.Parameters[4])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(command.Parameters[4])).Value = ((string)(PRINT_SINGLECOLOR_R));
            }
            if ((COPY_TOTAL_R == null)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(command.Parameters[5])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(command.Parameters[5])).Value = ((string)(COPY_TOTAL_R));
            }
            if ((COPY_FULLCOLOR_R == null)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(command.Parameters[6])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(command.Parameters[6])).Value = ((string)(COPY_FULLCOLOR_R));
            }
            if ((COPY_SINGLECOLOR_R == null)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(command.Parameters[7])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(command.Parameters[7])).Value = ((string)(COPY_SINGLECOLOR_R));
            }
            if ((SCAN_TOTAL_R == null)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(command.Parameters[8])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(command.Parameters[8])).Value = ((string)(SCAN_TOTAL_R));
            }
            if ((SCAN_OTHER_R == null)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(command.Parameters[9])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(command.Parameters[9])).Value = ((string)(SCAN_OTHER_R));
            }
            if ((FAX_TRANSMISSION_R == null)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(command.Parameters[10])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(command.Parameters[10])).Value = ((string)(FAX_TRANSMISSION_R));
            }
            if ((FAX_TRANSMISSION_PORT_R == null)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(command.Parameters[11])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(command.Parameters[11])).Value = ((string)(FAX_TRANSMISSION_PORT_R));
            }
            if ((TOTAL_COUNTER == null)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(command.Parameters[12])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(command.Parameters[12])).Value = ((string)(TOTAL_COUNTER));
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
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Update, false)]
        public virtual int UpdateAccount(string PRINT_TOTAL_R, string PRINT_FULLCOLOR_R, string PRINT_SINGLECOLOR_R, string COPY_TOTAL_R, string COPY_FULLCOLOR_R, string COPY_SINGLECOLOR_R, string SCAN_TOTAL_R, string SCAN_OTHER_R, string FAX_TRANSMISSION_R, string FAX_TRANSMISSION_PORT_R, string TOTAL_COUNTER, string Original_DEVICE_ID, string Original_ACCOUNT_ID) {
            global::FirebirdSql.Data.FirebirdClient.FbCommand command = this.CommandCollection[6];
            if ((PRINT_TOTAL_R == null)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(command.Parameters[0])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(command.Parameters[0])).Value = ((string)(PRINT_TOTAL_R));
            }
            if ((PRINT_FULLCOLOR_R == null)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(command.Parameters[1])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(command.Parameters[1])).Value = ((string)(PRINT_FULLCOLOR_R));
            }
            if ((PRINT_SINGLECOLOR_R == null)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(command.Parameters[2])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(command.Parameters[2])).Value = ((string)(PRINT_SINGLECOLOR_R));
            }
            if ((COPY_TOTAL_R == null)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(command.Parameters[3])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(command.Parameters[3])).Value = ((string)(COPY_TOTAL_R));
            }
            if ((COPY_FULLCOLOR_R == null)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(command.Parameters[4])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(command.Parameters[4])).Value = ((string)(COPY_FULLCOLOR_R));
            }
            if ((COPY_SINGLECOLOR_R == null)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(command.Parameters[5])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(command.Parameters[5])).Value = ((string)(COPY_SINGLECOLOR_R));
            }
            if ((SCAN_TOTAL_R == null)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(command.Parameters[6])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(command.Parameters[6])).Value = ((string)(SCAN_TOTAL_R));
            }
            if ((SCAN_OTHER_R == null)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(command.Parameters[7])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(command.Parameters[7])).Value = ((string)(SCAN_OTHER_R));
            }
            if ((FAX_TRANSMISSION_R == null)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(command.Parameters[8])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(command.Parameters[8])).Value = ((string)(FAX_TRANSMISSION_R));
            }
            if ((FAX_TRANSMISSION_PORT_R == null)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(command.Parameters[9])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(command.Parameters[9])).Value = ((string)(FAX_TRANSMISSION_PORT_R));
            }
            if ((TOTAL_COUNTER == null)) {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(command.Parameters[10])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(command.Parameters[10])).Value = ((string)(TOTAL_COUNTER));
            }
            if ((Original_DEVICE_ID == null)) {
                throw new global::System.ArgumentNullException("Original_DEVICE_ID");
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(command.Parameters[11])).Value = ((string)(Original_DEVICE_ID));
            }
            if ((Original_ACCOUNT_ID == null)) {
                throw new global::System.ArgumentNullException("Original_ACCOUNT_ID");
            }
            else {
                ((global::FirebirdSql.Data.FirebirdClient.FbParameter)(command.Parameters[12])).Value = ((string)(Original_ACCOUNT_ID));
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
}

#pragma warning restore 1591
