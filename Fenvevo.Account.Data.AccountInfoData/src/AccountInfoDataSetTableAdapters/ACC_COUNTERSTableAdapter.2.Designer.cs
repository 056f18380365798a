namespace Fenvevo.Account.Data.AccountInfoData.AccountInfoDataSetTableAdapters {
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    public partial class ACC_COUNTERSTableAdapter : global::System.ComponentModel.Component {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private void InitCommandCollection() {
            this._commandCollection = new global::FirebirdSql.Data.FirebirdClient.FbCommand[10];
            this._commandCollection[0] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[0].Connection = this.Connection;
            this._commandCollection[0].CommandText = "SELECT     ACC_COUNTERS.*\r\nFROM         ACC_COUNTERS";
            this._commandCollection[0].CommandType = global::System.Data.CommandType.Text;
            this._commandCollection[1] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[1].Connection = this.Connection;
            this._commandCollection[1].CommandText = @"DELETE FROM ACC_COUNTERS
WHERE     (DEVICE_ID = @Original_DEVICE_ID) AND (ACCOUNT_ID = @Original_ACCOUNT_ID)";
            this._commandCollection[1].CommandType = global::System.Data.CommandType.Text;
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter1 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter1.ParameterName = "@Original_DEVICE_ID";
            fbParameter1.Size = 64;
            fbParameter1.IsNullable = true;
            fbParameter1.SourceColumn = "DEVICE_ID";
            fbParameter1.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._commandCollection[1].Parameters.Add(fbParameter1);
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter2 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter2.ParameterName = "@Original_ACCOUNT_ID";
            fbParameter2.Size = 16;
            fbParameter2.IsNullable = true;
            fbParameter2.SourceColumn = "ACCOUNT_ID";
            fbParameter2.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._commandCollection[1].Parameters.Add(fbParameter2);
            this._commandCollection[2] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[2].Connection = this.Connection;
            this._commandCollection[2].CommandText = @"DELETE FROM ACC_COUNTERS
WHERE     (DEVICE_ID = @Original_DEVICE_ID)";
            this._commandCollection[2].CommandType = global::System.Data.CommandType.Text;
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter3 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter3.ParameterName = "@Original_DEVICE_ID";
            fbParameter3.Size = 64;
            fbParameter3.IsNullable = true;
            fbParameter3.SourceColumn = "DEVICE_ID";
            fbParameter3.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._commandCollection[2].Parameters.Add(fbParameter3);
            this._commandCollection[3] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[3].Connection = this.Connection;
            this._commandCollection[3].CommandText = "SELECT     DEVICE_ID, ACCOUNT_ID, ACCOUNT_STATUS, ACCOUNT_STATUS_INT, ACCOUNT_NAME" +
                ", ACCOUNT_SUBNAME, PRINT_TOTAL, PRINT_FULLCOLOR, PRINT_FULLCOLOR_LEVEL1, PRINT_F" +
                @"ULLCOLOR_LEVEL2, PRINT_FULLCOLOR_LEVEL3,
                      PRINT_MONOCOLOR, COPY_TOTAL, COPY_FULLCOLOR, COPY_FULLCOLOR_LEVEL1,  COPY_FULLCOLOR_LEVEL2, COPY_FULLCOLOR_LEVEL3, COPY_SINGLECOLOR, COPY_MONOCOLOR, FAX_RECEIVE, SCAN_TOTAL, SCAN_COPY, 
                      SCAN_FAX, SCAN_OTHER, FAX_TRANSMISSION_PAGES, FAX_TRANSMISSION_TIME, DUPLEX_1_SIDED, DUPLEX_2_SIDED, COMBINE_NONE, 
                      COMBINE_2_IN_1, COMBINE_4_IN_1, PS_1, PS_2, PS_3, PS_4, PS_5, PS_OTHER, PRINT_SINGLECOLOR, UPDATED
FROM         ACC_COUNTERS
WHERE     (DEVICE_ID = @DEVICE_ID) AND (ACCOUNT_ID = @ACCOUNT_ID)";
            this._commandCollection[3].CommandType = global::System.Data.CommandType.Text;
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter4 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter4.ParameterName = "@DEVICE_ID";
            fbParameter4.Size = 64;
            fbParameter4.IsNullable = true;
            fbParameter4.SourceColumn = "DEVICE_ID";
            this._commandCollection[3].Parameters.Add(fbParameter4);
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter5 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter5.ParameterName = "@ACCOUNT_ID";
            fbParameter5.Size = 16;
            fbParameter5.IsNullable = true;
            fbParameter5.SourceColumn = "ACCOUNT_ID";
            this._commandCollection[3].Parameters.Add(fbParameter5);
            this._commandCollection[4] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[4].Connection = this.Connection;
            this._commandCollection[4].CommandText = @"SELECT     ACCOUNT_ID, MAX(DEVICE_ID) AS DEVICE_ID, MAX(ACCOUNT_NAME) AS ACCOUNT_NAME, MAX(ACCOUNT_SUBNAME) AS ACCOUNT_SUBNAME
FROM         ACC_COUNTERS ACC1
GROUP BY ACCOUNT_ID
HAVING      (NOT EXISTS
                          (SELECT     1 AS Expr1
                            FROM          ACC_COUNTERS ACC
                            WHERE      (DEVICE_ID = 'Not exist device ID') AND (ACCOUNT_ID = ACC1.ACCOUNT_ID)))";
            this._commandCollection[4].CommandType = global::System.Data.CommandType.Text;
            this._commandCollection[5] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[5].Connection = this.Connection;
            this._commandCollection[5].CommandText = "SELECT     DEVICE_ID, ACCOUNT_ID, ACCOUNT_NAME, ACCOUNT_SUBNAME, ACCOUNT_STATUS, AC" +
                "COUNT_STATUS_INT, PRINT_TOTAL, PRINT_FULLCOLOR, PRINT_FULLCOLOR_LEVEL1, PRINT_FU" +
                @"LLCOLOR_LEVEL2, PRINT_FULLCOLOR_LEVEL3,
                      PRINT_MONOCOLOR, COPY_TOTAL, COPY_FULLCOLOR, COPY_FULLCOLOR_LEVEL1,  COPY_FULLCOLOR_LEVEL2, COPY_FULLCOLOR_LEVEL3, COPY_SINGLECOLOR, COPY_MONOCOLOR, FAX_RECEIVE, SCAN_TOTAL, SCAN_COPY, 
                      SCAN_FAX, SCAN_OTHER, FAX_TRANSMISSION_PAGES, FAX_TRANSMISSION_TIME, DUPLEX_1_SIDED, DUPLEX_2_SIDED, COMBINE_NONE, 
                      COMBINE_2_IN_1, COMBINE_4_IN_1, PS_1, PS_2, PS_3, PS_4, PS_5, PS_OTHER, PRINT_SINGLECOLOR, UPDATED
FROM         ACC_COUNTERS
WHERE     (ACCOUNT_ID = @ACCOUNT_ID)";
            this._commandCollection[5].CommandType = global::System.Data.CommandType.Text;
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter6 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter6.ParameterName = "@ACCOUNT_ID";
            fbParameter6.Size = 16;
            fbParameter6.IsNullable = true;
            fbParameter6.SourceColumn = "ACCOUNT_ID";
            this._commandCollection[5].Parameters.Add(fbParameter6);
            this._commandCollection[6] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[6].Connection = this.Connection;
            this._commandCollection[6].CommandText = "SELECT     DEVICE_ID, ACCOUNT_ID, ACCOUNT_STATUS, ACCOUNT_STATUS_INT, ACCOUNT_NAME" +
                ", ACCOUNT_SUBNAME, PRINT_TOTAL, PRINT_FULLCOLOR, PRINT_FULLCOLOR_LEVEL1, PRINT_F" +
                @"ULLCOLOR_LEVEL2, PRINT_FULLCOLOR_LEVEL3,  
                      PRINT_MONOCOLOR, COPY_TOTAL, COPY_FULLCOLOR, COPY_FULLCOLOR_LEVEL1,  COPY_FULLCOLOR_LEVEL2, COPY_FULLCOLOR_LEVEL3, COPY_SINGLECOLOR, COPY_MONOCOLOR, FAX_RECEIVE, SCAN_TOTAL, SCAN_COPY, 
                      SCAN_FAX, SCAN_OTHER, FAX_TRANSMISSION_PAGES, FAX_TRANSMISSION_TIME, DUPLEX_1_SIDED, DUPLEX_2_SIDED, COMBINE_NONE, 
                      COMBINE_2_IN_1, COMBINE_4_IN_1, PS_1, PS_2, PS_3, PS_4, PS_5, PS_OTHER, PRINT_SINGLECOLOR, UPDATED
FROM         ACC_COUNTERS
WHERE     (DEVICE_ID = @DEVICE_ID)";
            this._commandCollection[6].CommandType = global::System.Data.CommandType.Text;
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter7 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter7.ParameterName = "@DEVICE_ID";
            fbParameter7.Size = 64;
            fbParameter7.IsNullable = true;
            fbParameter7.SourceColumn = "DEVICE_ID";
            this._commandCollection[6].Parameters.Add(fbParameter7);
            this._commandCollection[7] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[7].Connection = this.Connection;
            this._commandCollection[7].CommandText = @"SELECT     ACCOUNT_ID, MAX(DEVICE_ID) AS DEVICE_ID, MAX(ACCOUNT_NAME) AS ACCOUNT_NAME, MAX(ACCOUNT_SUBNAME) AS ACCOUNT_SUBNAME
FROM         ACC_COUNTERS ACC1
GROUP BY ACCOUNT_ID
HAVING      (NOT EXISTS
                          (SELECT     1 AS Expr1
                            FROM          ACC_COUNTERS ACC
                            WHERE      (DEVICE_ID = @DEVICE_ID) AND (ACCOUNT_ID = ACC1.ACCOUNT_ID)))";
            this._commandCollection[7].CommandType = global::System.Data.CommandType.Text;
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter8 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter8.ParameterName = "@DEVICE_ID";
            fbParameter8.Size = 64;
            fbParameter8.IsNullable = true;
            fbParameter8.SourceColumn = "DEVICE_ID";
            this._commandCollection[7].Parameters.Add(fbParameter8);
            this._commandCollection[8] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[8].Connection = this.Connection;
            this._commandCollection[8].CommandText = "INSERT INTO \"ACC_COUNTERS\" (\"DEVICE_ID\", \"ACCOUNT_ID\", \"ACCOUNT_STATUS\", \"A" +
                "CCOUNT_STATUS_INT\", \"ACCOUNT_NAME\", \"ACCOUNT_SUBNAME\", \"PRINT_TOTAL\", \"PRINT_FU" +
                "LLCOLOR\", \"PRINT_SINGLECOLOR\", \"PRINT_MONOCOLOR\", \"COPY_TOTAL\", \"COPY_FULLCOL" +
                "OR\", \"COPY_SINGLECOLOR\", \"COPY_MONOCOLOR\", \"FAX_RECEIVE\", \"SCAN_TOTAL\", \"SCAN_C" +
                "OPY\", \"SCAN_FAX\", \"SCAN_OTHER\", \"FAX_TRANSMISSION_PAGES\", \"FAX_TRANSMISSION_T" +
                "IME\", \"DUPLEX_1_SIDED\", \"DUPLEX_2_SIDED\", \"COMBINE_NONE\", \"COMBINE_2_IN_1\", \"CO" +
                "MBINE_4_IN_1\", \"PS_1\", \"PS_2\", \"PS_3\", \"PS_4\", \"PS_5\", \"PS_OTHER\", \"UPDATED\", " +
                "\"COPY_FULLCOLOR_LEVEL1\", \"COPY_FULLCOLOR_LEVEL2\", \"COPY_FULLCOLOR_LEVEL3\", \"PR" +
                "INT_FULLCOLOR_LEVEL1\", \"PRINT_FULLCOLOR_LEVEL2\", \"PRINT_FULLCOLOR_LEVEL3\") VALU" +
                "ES (@DEVICE_ID, @ACCOUNT_ID, @ACCOUNT_STATUS, @ACCOUNT_STATUS_INT, @ACCOUNT_NAM" +
                "E, @ACCOUNT_SUBNAME, @PRINT_TOTAL, @PRINT_FULLCOLOR, @PRINT_SINGLECOLOR, @PRINT" +
                "_MONOCOLOR, @COPY_TOTAL, @COPY_FULLCOLOR, @COPY_SINGLECOLOR, @COPY_MONOCOLOR, @F" +
                "AX_RECEIVE, @SCAN_TOTAL, @SCAN_COPY, @SCAN_FAX, @SCAN_OTHER, @FAX_TRANSMISSION_P" +
                "AGES, @FAX_TRANSMISSION_TIME, @DUPLEX_1_SIDED, @DUPLEX_2_SIDED, @COMBINE_NONE, @" +
                "COMBINE_2_IN_1, @COMBINE_4_IN_1, @PS_1, @PS_2, @PS_3, @PS_4, @PS_5, @PS_OTHER, @" +
                "UPDATED, @COPY_FULLCOLOR_LEVEL1, @COPY_FULLCOLOR_LEVEL2, @COPY_FULLCOLOR_LEVEL3," +
                " @PRINT_FULLCOLOR_LEVEL1, @PRINT_FULLCOLOR_LEVEL2, @PRINT_FULLCOLOR_LEVEL3)";
            this._commandCollection[8].CommandType = global::System.Data.CommandType.Text;
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter9 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter9.ParameterName = "@DEVICE_ID";
            fbParameter9.Size = 64;
            fbParameter9.IsNullable = true;
            fbParameter9.SourceColumn = "DEVICE_ID";
            this._commandCollection[8].Parameters.Add(fbParameter9);
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter10 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter10.ParameterName = "@ACCOUNT_ID";
            fbParameter10.Size = 16;
            fbParameter10.IsNullable = true;
            fbParameter10.SourceColumn = "ACCOUNT_ID";
            this._commandCollection[8].Parameters.Add(fbParameter10);
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter11 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter11.ParameterName = "@ACCOUNT_STATUS";
            fbParameter11.Size = 32;
            fbParameter11.IsNullable = true;
            fbParameter11.SourceColumn = "ACCOUNT_STATUS";
            this._commandCollection[8].Parameters.Add(fbParameter11);
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter12 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter12.ParameterName = "@ACCOUNT_STATUS_INT";
            fbParameter12.DbType = global::System.Data.DbType.Decimal;
            fbParameter12.Size = 8;
            fbParameter12.IsNullable = true;
            fbParameter12.SourceColumn = "ACCOUNT_STATUS_INT";
            this._commandCollection[8].Parameters.Add(fbParameter12);
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter13 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter13.ParameterName = "@ACCOUNT_NAME";
            fbParameter13.Size = 32;
            fbParameter13.IsNullable = true;
            fbParameter13.SourceColumn = "ACCOUNT_NAME";
            this._commandCollection[8].Parameters.Add(fbParameter13);
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter14 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter14.ParameterName = "@ACCOUNT_SUBNAME";
            fbParameter14.Size = 64;
            fbParameter14.IsNullable = true;
            fbParameter14.SourceColumn = "ACCOUNT_SUBNAME";
            this._commandCollection[8].Parameters.Add(fbParameter14);
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter15 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter15.ParameterName = "@PRINT_TOTAL";
            fbParameter15.DbType = global::System.Data.DbType.Decimal;
            fbParameter15.Size = 8;
            fbParameter15.IsNullable = true;
            fbParameter15.SourceColumn = "PRINT_TOTAL";
            this._commandCollection[8].Parameters.Add(fbParameter15);
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter16 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter16.ParameterName = "@PRINT_FULLCOLOR";
            fbParameter16.DbType = global::System.Data.DbType.Decimal;
            fbParameter16.Size = 8;
            fbParameter16.IsNullable = true;
            fbParameter16.SourceColumn = "PRINT_FULLCOLOR";
            this._commandCollection[8].Parameters.Add(fbParameter16);
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter17 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter17.ParameterName = "@PRINT_SINGLECOLOR";
            fbParameter17.DbType = global::System.Data.DbType.Decimal;
            fbParameter17.Size = 8;
            fbParameter17.IsNullable = true;
            fbParameter17.SourceColumn = "PRINT_SINGLECOLOR";
            this._commandCollection[8].Parameters.Add(fbParameter17);
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter18 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter18.ParameterName = "@PRINT_MONOCOLOR";
            fbParameter18.DbType = global::System.Data.DbType.Decimal;
            fbParameter18.Size = 8;
            fbParameter18.IsNullable = true;
            fbParameter18.SourceColumn = "PRINT_MONOCOLOR";
            this._commandCollection[8].Parameters.Add(fbParameter18);
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter19 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter19.ParameterName = "@COPY_TOTAL";
            fbParameter19.DbType = global::System.Data.DbType.Decimal;
            fbParameter19.Size = 8;
            fbParameter19.IsNullable = true;
            fbParameter19.SourceColumn = "COPY_TOTAL";
            this._commandCollection[8].Parameters.Add(fbParameter19);
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter20 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter20.ParameterName = "@COPY_FULLCOLOR";
            fbParameter20.DbType = global::System.Data.DbType.Decimal;
            fbParameter20.Size = 8;
            fbParameter20.IsNullable = true;
            fbParameter20.SourceColumn = "COPY_FULLCOLOR";
            this._commandCollection[8].Parameters.Add(fbParameter20);
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter21 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter21.ParameterName = "@COPY_SINGLECOLOR";
            fbParameter21.DbType = global::System.Data.DbType.Decimal;
            fbParameter21.Size = 8;
            fbParameter21.IsNullable = true;
            fbParameter21.SourceColumn = "COPY_SINGLECOLOR";
            this._commandCollection[8].Parameters.Add(fbParameter21);
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter22 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter22.ParameterName = "@COPY_MONOCOLOR";
            fbParameter22.DbType = global::System.Data.DbType.Decimal;
            fbParameter22.Size = 8;
            fbParameter22.IsNullable = true;
            fbParameter22.SourceColumn = "COPY_MONOCOLOR";
            this._commandCollection[8].Parameters.Add(fbParameter22);
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter23 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter23.ParameterName = "@FAX_RECEIVE";
            fbParameter23.DbType = global::System.Data.DbType.Decimal;
            fbParameter23.Size = 8;
            fbParameter23.IsNullable = true;
            fbParameter23.SourceColumn = "FAX_RECEIVE";
            this._commandCollection[8].Parameters.Add(fbParameter23);
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter24 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter24.ParameterName = "@SCAN_TOTAL";
            fbParameter24.DbType = global::System.Data.DbType.Decimal;
            fbParameter24.Size = 8;
            fbParameter24.IsNullable = true;
            fbParameter24.SourceColumn = "SCAN_TOTAL";
            this._commandCollection[8].Parameters.Add(fbParameter24);
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter25 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter25.ParameterName = "@SCAN_COPY";
            fbParameter25.DbType = global::System.Data.DbType.Decimal;
            fbParameter25.Size = 8;
            fbParameter25.IsNullable = true;
            fbParameter25.SourceColumn = "SCAN_COPY";
            this._commandCollection[8].Parameters.Add(fbParameter25);
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter26 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter26.ParameterName = "@SCAN_FAX";
            fbParameter26.DbType = global::System.Data.DbType.Decimal;
            fbParameter26.Size = 8;
            fbParameter26.IsNullable = true;
            fbParameter26.SourceColumn = "SCAN_FAX";
            this._commandCollection[8].Parameters.Add(fbParameter26);
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter27 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter27.ParameterName = "@SCAN_OTHER";
            fbParameter27.DbType = global::System.Data.DbType.Decimal;
            fbParameter27.Size = 8;
            fbParameter27.IsNullable = true;
            fbParameter27.SourceColumn = "SCAN_OTHER";
            this._commandCollection[8].Parameters.Add(fbParameter27);
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter28 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter28.ParameterName = "@FAX_TRANSMISSION_PAGES";
            fbParameter28.DbType = global::System.Data.DbType.Decimal;
            fbParameter28.Size = 8;
            fbParameter28.IsNullable = true;
            fbParameter28.SourceColumn = "FAX_TRANSMISSION_PAGES";
            this._commandCollection[8].Parameters.Add(fbParameter28);
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter29 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter29.ParameterName = "@FAX_TRANSMISSION_TIME";
            fbParameter29.DbType = global::System.Data.DbType.Decimal;
            fbParameter29.Size = 8;
            fbParameter29.IsNullable = true;
            fbParameter29.SourceColumn = "FAX_TRANSMISSION_TIME";
            this._commandCollection[8].Parameters.Add(fbParameter29);
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter30 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter30.ParameterName = "@DUPLEX_1_SIDED";
            fbParameter30.DbType = global::System.Data.DbType.Decimal;
            fbParameter30.Size = 8;
            fbParameter30.IsNullable = true;
            fbParameter30.SourceColumn = "DUPLEX_1_SIDED";
            this._commandCollection[8].Parameters.Add(fbParameter30);
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter31 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter31.ParameterName = "@DUPLEX_2_SIDED";
            fbParameter31.DbType = global::System.Data.DbType.Decimal;
            fbParameter31.Size = 8;
            fbParameter31.IsNullable = true;
            fbParameter31.SourceColumn = "DUPLEX_2_SIDED";
            this._commandCollection[8].Parameters.Add(fbParameter31);
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter32 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter32.ParameterName = "@COMBINE_NONE";
            fbParameter32.DbType = global::System.Data.DbType.Decimal;
            fbParameter32.Size = 8;
            fbParameter32.IsNullable = true;
            fbParameter32.SourceColumn = "COMBINE_NONE";
            this._commandCollection[8].Parameters.Add(fbParameter32);
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter33 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter33.ParameterName = "@COMBINE_2_IN_1";
            fbParameter33.DbType = global::System.Data.DbType.Decimal;
            fbParameter33.Size = 8;
            fbParameter33.IsNullable = true;
            fbParameter33.SourceColumn = "COMBINE_2_IN_1";
            this._commandCollection[8].Parameters.Add(fbParameter33);
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter34 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter34.ParameterName = "@COMBINE_4_IN_1";
            fbParameter34.DbType = global::System.Data.DbType.Decimal;
            fbParameter34.Size = 8;
            fbParameter34.IsNullable = true;
            fbParameter34.SourceColumn = "COMBINE_4_IN_1";
            this._commandCollection[8].Parameters.Add(fbParameter34);
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter35 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter35.ParameterName = "@PS_1";
            fbParameter35.DbType = global::System.Data.DbType.Decimal;
            fbParameter35.Size = 8;
            fbParameter35.IsNullable = true;
            fbParameter35.SourceColumn = "PS_1";
            this._commandCollection[8].Parameters.Add(fbParameter35);
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter36 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter36.ParameterName = "@PS_2";
            fbParameter36.DbType = global::System.Data.DbType.Decimal;
            fbParameter36.Size = 8;
            fbParameter36.IsNullable = true;
            fbParameter36.SourceColumn = "PS_2";
            this._commandCollection[8].Parameters.Add(fbParameter36);
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter37 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter37.ParameterName = "@PS_3";
            fbParameter37.DbType = global::System.Data.DbType.Decimal;
            fbParameter37.Size = 8;
            fbParameter37.IsNullable = true;
            fbParameter37.SourceColumn = "PS_3";
            this._commandCollection[8].Parameters.Add(fbParameter37);
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter38 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter38.ParameterName = "@PS_4";
            fbParameter38.DbType = global::System.Data.DbType.Decimal;
            fbParameter38.Size = 8;
            fbParameter38.IsNullable = true;
            fbParameter38.SourceColumn = "PS_4";
            this._commandCollection[8].Parameters.Add(fbParameter38);
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter39 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter39.ParameterName = "@PS_5";
            fbParameter39.DbType = global::System.Data.DbType.Decimal;
            fbParameter39.Size = 8;
            fbParameter39.IsNullable = true;
            fbParameter39.SourceColumn = "PS_5";
            this._commandCollection[8].Parameters.Add(fbParameter39);
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter40 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter40.ParameterName = "@PS_OTHER";
            fbParameter40.DbType = global::System.Data.DbType.Decimal;
            fbParameter40.Size = 8;
            fbParameter40.IsNullable = true;
            fbParameter40.SourceColumn = "PS_OTHER";
            this._commandCollection[8].Parameters.Add(fbParameter40);
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter41 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter41.ParameterName = "@UPDATED";
            fbParameter41.DbType = global::System.Data.DbType.DateTime;
            fbParameter41.Size = 8;
            fbParameter41.IsNullable = true;
            fbParameter41.SourceColumn = "UPDATED";
            this._commandCollection[8].Parameters.Add(fbParameter41);
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter42 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter42.ParameterName = "@COPY_FULLCOLOR_LEVEL1";
            fbParameter42.DbType = global::System.Data.DbType.Decimal;
            fbParameter42.Size = 8;
            fbParameter42.IsNullable = true;
            fbParameter42.SourceColumn = "COPY_FULLCOLOR_LEVEL1";
            this._commandCollection[8].Parameters.Add(fbParameter42);
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter43 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter43.ParameterName = "@COPY_FULLCOLOR_LEVEL2";
            fbParameter43.DbType = global::System.Data.DbType.Decimal;
            fbParameter43.Size = 8;
            fbParameter43.IsNullable = true;
            fbParameter43.SourceColumn = "COPY_FULLCOLOR_LEVEL2";
            this._commandCollection[8].Parameters.Add(fbParameter43);
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter44 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter44.ParameterName = "@COPY_FULLCOLOR_LEVEL3";
            fbParameter44.DbType = global::System.Data.DbType.Decimal;
            fbParameter44.Size = 8;
            fbParameter44.IsNullable = true;
            fbParameter44.SourceColumn = "COPY_FULLCOLOR_LEVEL3";
            this._commandCollection[8].Parameters.Add(fbParameter44);
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter45 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter45.ParameterName = "@PRINT_FULLCOLOR_LEVEL1";
            fbParameter45.DbType = global::System.Data.DbType.Decimal;
            fbParameter45.Size = 8;
            fbParameter45.IsNullable = true;
            fbParameter45.SourceColumn = "PRINT_FULLCOLOR_LEVEL1";
            this._commandCollection[8].Parameters.Add(fbParameter45);
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter46 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter46.ParameterName = "@PRINT_FULLCOLOR_LEVEL2";
            fbParameter46.DbType = global::System.Data.DbType.Decimal;
            fbParameter46.Size = 8;
            fbParameter46.IsNullable = true;
            fbParameter46.SourceColumn = "PRINT_FULLCOLOR_LEVEL2";
            this._commandCollection[8].Parameters.Add(fbParameter46);
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter47 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter47.ParameterName = "@PRINT_FULLCOLOR_LEVEL3";
            fbParameter47.DbType = global::System.Data.DbType.Decimal;
            fbParameter47.Size = 8;
            fbParameter47.IsNullable = true;
            fbParameter47.SourceColumn = "PRINT_FULLCOLOR_LEVEL3";
            this._commandCollection[8].Parameters.Add(fbParameter47);
            this._commandCollection[9] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[9].Connection = this.Connection;
            this._commandCollection[9].CommandText = "UPDATE    ACC_COUNTERS\r\nSET              ACCOUNT_STATUS = @ACCOUNT_STATUS, ACCOU" +
                "NT_STATUS_INT = @ACCOUNT_STATUS_INT, ACCOUNT_NAME = @ACCOUNT_NAME, \r\n              " +
                "        ACCOUNT_SUBNAME = @ACCOUNT_SUBNAME, PRINT_TOTAL = @PRINT_TOTAL, PRINT_FULLCO" +
                "LOR = @PRINT_FULLCOLOR, \r\n                      PRINT_FULLCOLOR_LEVEL1 = @PRINT_FULLCO" +
                "LOR_LEVEL1, PRINT_FULLCOLOR_LEVEL2 = @PRINT_FULLCOLOR_LEVEL2,\r\n                      P" +
                "RINT_FULLCOLOR_LEVEL3 = @PRINT_FULLCOLOR_LEVEL3, PRINT_SINGLECOLOR = @PRINT_SINGL" +
                "ECOLOR, PRINT_MONOCOLOR = @PRINT_MONOCOLOR, COPY_TOTAL = @COPY_TOTAL, \r\n             " +
                "         COPY_FULLCOLOR = @COPY_FULLCOLOR, COPY_FULLCOLOR_LEVEL1 = @COPY_FULLCOLOR_LEV" +
                "EL1, COPY_FULLCOLOR_LEVEL2 = @COPY_FULLCOLOR_LEVEL2,\r\n\t\t\t\t\t  COPY_FULLCOLOR_LEVEL3" +
                " = @COPY_FULLCOLOR_LEVEL3, COPY_SINGLECOLOR = @COPY_SINGLECOLOR, COPY_MONOCOLOR =" +
                " @COPY_MONOCOLOR, \r\n                      FAX_RECEIVE = @FAX_RECEIVE, SCAN_TOTAL = @S" +
                "CAN_TOTAL, SCAN_COPY = @SCAN_COPY, SCAN_FAX = @SCAN_FAX, \r\n                      SCAN" +
                "_OTHER = @SCAN_OTHER, FAX_TRANSMISSION_PAGES = @FAX_TRANSMISSION_PAGES, \r\n         " +
                "             FAX_TRANSMISSION_TIME = @FAX_TRANSMISSION_TIME, DUPLEX_1_SIDED = @DUPL" +
                "EX_1_SIDED, DUPLEX_2_SIDED = @DUPLEX_2_SIDED, \r\n                      COMBINE_NONE =" +
                " @COMBINE_NONE, COMBINE_2_IN_1 = @COMBINE_2_IN_1, COMBINE_4_IN_1 = @COMBINE_4_IN_1" +
                ", PS_1 = @PS_1, \r\n                      PS_2 = @PS_2, PS_3 = @PS_3, PS_4 = @PS_4, PS" +
                "_5 = @PS_5, PS_OTHER = @PS_OTHER, UPDATED = @UPDATED\r\nWHERE     (DEVICE_ID = @Orig" +
                "inal_DEVICE_ID) AND (ACCOUNT_ID = @Original_ACCOUNT_ID)";
            this._commandCollection[9].CommandType = global::System.Data.CommandType.Text;
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter48 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter48.ParameterName = "@ACCOUNT_STATUS";
            fbParameter48.Size = 32;
            fbParameter48.IsNullable = true;
            fbParameter48.SourceColumn = "ACCOUNT_STATUS";
            this._commandCollection[9].Parameters.Add(fbParameter48);
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter49 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter49.ParameterName = "@ACCOUNT_STATUS_INT";
            fbParameter49.DbType = global::System.Data.DbType.Decimal;
            fbParameter49.Size = 8;
            fbParameter49.IsNullable = true;
            fbParameter49.SourceColumn = "ACCOUNT_STATUS_INT";
            this._commandCollection[9].Parameters.Add(fbParameter49);
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter50 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter50.ParameterName = "@ACCOUNT_NAME";
            fbParameter50.Size = 32;
            fbParameter50.IsNullable = true;
            fbParameter50.SourceColumn = "ACCOUNT_NAME";
            this._commandCollection[9].Parameters.Add(fbParameter50);
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter51 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter51.ParameterName = "@ACCOUNT_SUBNAME";
            fbParameter51.Size = 64;
            fbParameter51.IsNullable = true;
            fbParameter51.SourceColumn = "ACCOUNT_SUBNAME";
            this._commandCollection[9].Parameters.Add(fbParameter51);
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter52 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter52.ParameterName = "@PRINT_TOTAL";
            fbParameter52.DbType = global::System.Data.DbType.Decimal;
            fbParameter52.Size = 8;
            fbParameter52.IsNullable = true;
            fbParameter52.SourceColumn = "PRINT_TOTAL";
            this._commandCollection[9].Parameters.Add(fbParameter52);
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter53 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter53.ParameterName = "@PRINT_FULLCOLOR";
            fbParameter53.DbType = global::System.Data.DbType.Decimal;
            fbParameter53.Size = 8;
            fbParameter53.IsNullable = true;
            fbParameter53.SourceColumn = "PRINT_FULLCOLOR";
            this._commandCollection[9].Parameters.Add(fbParameter53);
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter54 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter54.ParameterName = "@PRINT_FULLCOLOR_LEVEL1";
            fbParameter54.DbType = global::System.Data.DbType.Decimal;
            fbParameter54.Size = 8;
            fbParameter54.IsNullable = true;
            fbParameter54.SourceColumn = "PRINT_FULLCOLOR_LEVEL1";
            this._commandCollection[9].Parameters.Add(fbParameter54);
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter55 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter55.ParameterName = "@PRINT_FULLCOLOR_LEVEL2";
            fbParameter55.DbType = global::System.Data.DbType.Decimal;
            fbParameter55.Size = 8;
            fbParameter55.IsNullable = true;
            fbParameter55.SourceColumn = "PRINT_FULLCOLOR_LEVEL2";
            this._commandCollection[9].Parameters.Add(fbParameter55);
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter56 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter56.ParameterName = "@PRINT_FULLCOLOR_LEVEL3";
            fbParameter56.DbType = global::System.Data.DbType.Decimal;
            fbParameter56.Size = 8;
            fbParameter56.IsNullable = true;
            fbParameter56.SourceColumn = "PRINT_FULLCOLOR_LEVEL3";
            this._commandCollection[9].Parameters.Add(fbParameter56);
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter57 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter57.ParameterName = "@PRINT_SINGLECOLOR";
            fbParameter57.DbType = global::System.Data.DbType.Decimal;
            fbParameter57.Size = 8;
            fbParameter57.IsNullable = true;
            fbParameter57.SourceColumn = "PRINT_SINGLECOLOR";
            this._commandCollection[9].Parameters.Add(fbParameter57);
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter58 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter58.ParameterName = "@PRINT_MONOCOLOR";
            fbParameter58.DbType = global::System.Data.DbType.Decimal;
            fbParameter58.Size = 8;
            fbParameter58.IsNullable = true;
            fbParameter58.SourceColumn = "PRINT_MONOCOLOR";
            this._commandCollection[9].Parameters.Add(fbParameter58);
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter59 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter59.ParameterName = "@COPY_TOTAL";
            fbParameter59.DbType = global::System.Data.DbType.Decimal;
            fbParameter59.Size = 8;
            fbParameter59.IsNullable = true;
            fbParameter59.SourceColumn = "COPY_TOTAL";
            this._commandCollection[9].Parameters.Add(fbParameter59);
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter60 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter60.ParameterName = "@COPY_FULLCOLOR";
            fbParameter60.DbType = global::System.Data.DbType.Decimal;
            fbParameter60.Size = 8;
            fbParameter60.IsNullable = true;
            fbParameter60.SourceColumn = "COPY_FULLCOLOR";
            this._commandCollection[9].Parameters.Add(fbParameter60);
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter61 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter61.ParameterName = "@COPY_FULLCOLOR_LEVEL1";
            fbParameter61.DbType = global::System.Data.DbType.Decimal;
            fbParameter61.Size = 8;
            fbParameter61.IsNullable = true;
            fbParameter61.SourceColumn = "COPY_FULLCOLOR_LEVEL1";
            this._commandCollection[9].Parameters.Add(fbParameter61);
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter62 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter62.ParameterName = "@COPY_FULLCOLOR_LEVEL2";
            fbParameter62.DbType = global::System.Data.DbType.Decimal;
            fbParameter62.Size = 8;
            fbParameter62.IsNullable = true;
            fbParameter62.SourceColumn = "COPY_FULLCOLOR_LEVEL2";
            this._commandCollection[9].Parameters.Add(fbParameter62);
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter63 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter63.ParameterName = "@COPY_FULLCOLOR_LEVEL3";
            fbParameter63.DbType = global::System.Data.DbType.Decimal;
            fbParameter63.Size = 8;
            fbParameter63.IsNullable = true;
            fbParameter63.SourceColumn = "COPY_FULLCOLOR_LEVEL3";
            this._commandCollection[9].Parameters.Add(fbParameter63);
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter64 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter64.ParameterName = "@COPY_SINGLECOLOR";
            fbParameter64.DbType = global::System.Data.DbType.Decimal;
            fbParameter64.Size = 8;
            fbParameter64.IsNullable = true;
            fbParameter64.SourceColumn = "COPY_SINGLECOLOR";
            this._commandCollection[9].Parameters.Add(fbParameter64);
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter65 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter65.ParameterName = "@COPY_MONOCOLOR";
            fbParameter65.DbType = global::System.Data.DbType.Decimal;
            fbParameter65.Size = 8;
            fbParameter65.IsNullable = true;
            fbParameter65.SourceColumn = "COPY_MONOCOLOR";
            this._commandCollection[9].Parameters.Add(fbParameter65);
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter66 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter66.ParameterName = "@FAX_RECEIVE";
            fbParameter66.DbType = global::System.Data.DbType.Decimal;
            fbParameter66.Size = 8;
            fbParameter66.IsNullable = true;
            fbParameter66.SourceColumn = "FAX_RECEIVE";
            this._commandCollection[9].Parameters.Add(fbParameter66);
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter67 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter67.ParameterName = "@SCAN_TOTAL";
            fbParameter67.DbType = global::System.Data.DbType.Decimal;
            fbParameter67.Size = 8;
            fbParameter67.IsNullable = true;
            fbParameter67.SourceColumn = "SCAN_TOTAL";
            this._commandCollection[9].Parameters.Add(fbParameter67);
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter68 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter68.ParameterName = "@SCAN_COPY";
            fbParameter68.DbType = global::System.Data.DbType.Decimal;
            fbParameter68.Size = 8;
            fbParameter68.IsNullable = true;
            fbParameter68.SourceColumn = "SCAN_COPY";
            this._commandCollection[9].Parameters.Add(fbParameter68);
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter69 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter69.ParameterName = "@SCAN_FAX";
            fbParameter69.DbType = global::System.Data.DbType.Decimal;
            fbParameter69.Size = 8;
            fbParameter69.IsNullable = true;
            fbParameter69.SourceColumn = "SCAN_FAX";
            this._commandCollection[9].Parameters.Add(fbParameter69);
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter70 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter70.ParameterName = "@SCAN_OTHER";
            fbParameter70.DbType = global::System.Data.DbType.Decimal;
            fbParameter70.Size = 8;
            fbParameter70.IsNullable = true;
            fbParameter70.SourceColumn = "SCAN_OTHER";
            this._commandCollection[9].Parameters.Add(fbParameter70);
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter71 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter71.ParameterName = "@FAX_TRANSMISSION_PAGES";
            fbParameter71.DbType = global::System.Data.DbType.Decimal;
            fbParameter71.Size = 8;
            fbParameter71.IsNullable = true;
            fbParameter71.SourceColumn = "FAX_TRANSMISSION_PAGES";
            this._commandCollection[9].Parameters.Add(fbParameter71);
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter72 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter72.ParameterName = "@FAX_TRANSMISSION_TIME";
            fbParameter72.DbType = global::System.Data.DbType.Decimal;
            fbParameter72.Size = 8;
            fbParameter72.IsNullable = true;
            fbParameter72.SourceColumn = "FAX_TRANSMISSION_TIME";
            this._commandCollection[9].Parameters.Add(fbParameter72);
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter73 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter73.ParameterName = "@DUPLEX_1_SIDED";
            fbParameter73.DbType = global::System.Data.DbType.Decimal;
            fbParameter73.Size = 8;
            fbParameter73.IsNullable = true;
            fbParameter73.SourceColumn = "DUPLEX_1_SIDED";
            this._commandCollection[9].Parameters.Add(fbParameter73);
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter74 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter74.ParameterName = "@DUPLEX_2_SIDED";
            fbParameter74.DbType = global::System.Data.DbType.Decimal;
            fbParameter74.Size = 8;
            fbParameter74.IsNullable = true;
            fbParameter74.SourceColumn = "DUPLEX_2_SIDED";
            this._commandCollection[9].Parameters.Add(fbParameter74);
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter75 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter75.ParameterName = "@COMBINE_NONE";
            fbParameter75.DbType = global::System.Data.DbType.Decimal;
            fbParameter75.Size = 8;
            fbParameter75.IsNullable = true;
            fbParameter75.SourceColumn = "COMBINE_NONE";
            this._commandCollection[9].Parameters.Add(fbParameter75);
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter76 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter76.ParameterName = "@COMBINE_2_IN_1";
            fbParameter76.DbType = global::System.Data.DbType.Decimal;
            fbParameter76.Size = 8;
            fbParameter76.IsNullable = true;
            fbParameter76.SourceColumn = "COMBINE_2_IN_1";
            this._commandCollection[9].Parameters.Add(fbParameter76);
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter77 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter77.ParameterName = "@COMBINE_4_IN_1";
            fbParameter77.DbType = global::System.Data.DbType.Decimal;
            fbParameter77.Size = 8;
            fbParameter77.IsNullable = true;
            fbParameter77.SourceColumn = "COMBINE_4_IN_1";
            this._commandCollection[9].Parameters.Add(fbParameter77);
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter78 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter78.ParameterName = "@PS_1";
            fbParameter78.DbType = global::System.Data.DbType.Decimal;
            fbParameter78.Size = 8;
            fbParameter78.IsNullable = true;
            fbParameter78.SourceColumn = "PS_1";
            this._commandCollection[9].Parameters.Add(fbParameter78);
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter79 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter79.ParameterName = "@PS_2";
            fbParameter79.DbType = global::System.Data.DbType.Decimal;
            fbParameter79.Size = 8;
            fbParameter79.IsNullable = true;
            fbParameter79.SourceColumn = "PS_2";
            this._commandCollection[9].Parameters.Add(fbParameter79);
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter80 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter80.ParameterName = "@PS_3";
            fbParameter80.DbType = global::System.Data.DbType.Decimal;
            fbParameter80.Size = 8;
            fbParameter80.IsNullable = true;
            fbParameter80.SourceColumn = "PS_3";
            this._commandCollection[9].Parameters.Add(fbParameter80);
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter81 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter81.ParameterName = "@PS_4";
            fbParameter81.DbType = global::System.Data.DbType.Decimal;
            fbParameter81.Size = 8;
            fbParameter81.IsNullable = true;
            fbParameter81.SourceColumn = "PS_4";
            this._commandCollection[9].Parameters.Add(fbParameter81);
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter82 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter82.ParameterName = "@PS_5";
            fbParameter82.DbType = global::System.Data.DbType.Decimal;
            fbParameter82.Size = 8;
            fbParameter82.IsNullable = true;
            fbParameter82.SourceColumn = "PS_5";
            this._commandCollection[9].Parameters.Add(fbParameter82);
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter83 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter83.ParameterName = "@PS_OTHER";
            fbParameter83.DbType = global::System.Data.DbType.Decimal;
            fbParameter83.Size = 8;
            fbParameter83.IsNullable = true;
            fbParameter83.SourceColumn = "PS_OTHER";
            this._commandCollection[9].Parameters.Add(fbParameter83);
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter84 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter84.ParameterName = "@UPDATED";
            fbParameter84.DbType = global::System.Data.DbType.DateTime;
            fbParameter84.Size = 8;
            fbParameter84.IsNullable = true;
            fbParameter84.SourceColumn = "UPDATED";
            this._commandCollection[9].Parameters.Add(fbParameter84);
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter85 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter85.ParameterName = "@Original_DEVICE_ID";
            fbParameter85.Size = 64;
            fbParameter85.IsNullable = true;
            fbParameter85.SourceColumn = "DEVICE_ID";
            fbParameter85.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._commandCollection[9].Parameters.Add(fbParameter85);
            global::FirebirdSql.Data.FirebirdClient.FbParameter fbParameter86 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter86.ParameterName = "@Original_ACCOUNT_ID";
            fbParameter86.Size = 16;
            fbParameter86.IsNullable = true;
            fbParameter86.SourceColumn = "ACCOUNT_ID";
            fbParameter86.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._commandCollection[9].Parameters.Add(fbParameter86);
        }
    }
}
