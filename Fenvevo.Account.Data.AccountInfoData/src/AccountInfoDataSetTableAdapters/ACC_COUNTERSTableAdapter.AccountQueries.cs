using FirebirdSql.Data.FirebirdClient;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Data.Common;
using System.Diagnostics;

namespace Fenvevo.Account.Data.AccountInfoData.AccountInfoDataSetTableAdapters
{
    public partial class ACC_COUNTERSTableAdapter : Component
    {
        /// <summary>
        /// Update an existing row in the ACC_COUNTERS table.
        /// </summary>
        [DebuggerNonUserCode]
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [HelpKeyword("vs.data.TableAdapter")]
        [DataObjectMethod(DataObjectMethodType.Update, true)]
        public virtual int Update(string ACCOUNT_STATUS, decimal? ACCOUNT_STATUS_INT, string ACCOUNT_NAME, string ACCOUNT_SUBNAME, decimal? PRINT_TOTAL, decimal? PRINT_FULLCOLOR, decimal? PRINT_FULLCOLOR_LEVEL1, decimal? PRINT_FULLCOLOR_LEVEL2, decimal? PRINT_FULLCOLOR_LEVEL3, decimal? PRINT_SINGLECOLOR, decimal? PRINT_MONOCOLOR, decimal? COPY_TOTAL, decimal? COPY_FULLCOLOR, decimal? COPY_FULLCOLOR_LEVEL1, decimal? COPY_FULLCOLOR_LEVEL2, decimal? COPY_FULLCOLOR_LEVEL3, decimal? COPY_SINGLECOLOR, decimal? COPY_MONOCOLOR, decimal? FAX_RECEIVE, decimal? SCAN_TOTAL, decimal? SCAN_COPY, decimal? SCAN_FAX, decimal? SCAN_OTHER, decimal? FAX_TRANSMISSION_PAGES, decimal? FAX_TRANSMISSION_TIME, decimal? DUPLEX_1_SIDED, decimal? DUPLEX_2_SIDED, decimal? COMBINE_NONE, decimal? COMBINE_2_IN_1, decimal? COMBINE_4_IN_1, decimal? PS_1, decimal? PS_2, decimal? PS_3, decimal? PS_4, decimal? PS_5, decimal? PS_OTHER, DateTime? UPDATED, string Original_DEVICE_ID, string Original_ACCOUNT_ID, string Original_ACCOUNT_STATUS, decimal? Original_ACCOUNT_STATUS_INT, string Original_ACCOUNT_NAME, string Original_ACCOUNT_SUBNAME, decimal? Original_PRINT_TOTAL, decimal? Original_PRINT_FULLCOLOR, decimal? Original_PRINT_FULLCOLOR_LEVEL1, decimal? Original_PRINT_FULLCOLOR_LEVEL2, decimal? Original_PRINT_FULLCOLOR_LEVEL3, decimal? Original_PRINT_SINGLECOLOR, decimal? Original_PRINT_MONOCOLOR, decimal? Original_COPY_TOTAL, decimal? Original_COPY_FULLCOLOR, decimal? Original_COPY_FULLCOLOR_LEVEL1, decimal? Original_COPY_FULLCOLOR_LEVEL2, decimal? Original_COPY_FULLCOLOR_LEVEL3, decimal? Original_COPY_SINGLECOLOR, decimal? Original_COPY_MONOCOLOR, decimal? Original_FAX_RECEIVE, decimal? Original_SCAN_TOTAL, decimal? Original_SCAN_COPY, decimal? Original_SCAN_FAX, decimal? Original_SCAN_OTHER, decimal? Original_FAX_TRANSMISSION_PAGES, decimal? Original_FAX_TRANSMISSION_TIME, decimal? Original_DUPLEX_1_SIDED, decimal? Original_DUPLEX_2_SIDED, decimal? Original_COMBINE_NONE, decimal? Original_COMBINE_2_IN_1, decimal? Original_COMBINE_4_IN_1, decimal? Original_PS_1, decimal? Original_PS_2, decimal? Original_PS_3, decimal? Original_PS_4, decimal? Original_PS_5, decimal? Original_PS_OTHER, DateTime? Original_UPDATED)
        {
            return Update(Original_DEVICE_ID, Original_ACCOUNT_ID, ACCOUNT_STATUS, ACCOUNT_STATUS_INT, ACCOUNT_NAME, ACCOUNT_SUBNAME, PRINT_TOTAL, PRINT_FULLCOLOR, PRINT_FULLCOLOR_LEVEL1, PRINT_FULLCOLOR_LEVEL2, PRINT_FULLCOLOR_LEVEL3, PRINT_SINGLECOLOR, PRINT_MONOCOLOR, COPY_TOTAL, COPY_FULLCOLOR, COPY_FULLCOLOR_LEVEL1, COPY_FULLCOLOR_LEVEL2, COPY_FULLCOLOR_LEVEL3, COPY_SINGLECOLOR, COPY_MONOCOLOR, FAX_RECEIVE, SCAN_TOTAL, SCAN_COPY, SCAN_FAX, SCAN_OTHER, FAX_TRANSMISSION_PAGES, FAX_TRANSMISSION_TIME, DUPLEX_1_SIDED, DUPLEX_2_SIDED, COMBINE_NONE, COMBINE_2_IN_1, COMBINE_4_IN_1, PS_1, PS_2, PS_3, PS_4, PS_5, PS_OTHER, UPDATED, Original_DEVICE_ID, Original_ACCOUNT_ID, Original_ACCOUNT_STATUS, Original_ACCOUNT_STATUS_INT, Original_ACCOUNT_NAME, Original_ACCOUNT_SUBNAME, Original_PRINT_TOTAL, Original_PRINT_FULLCOLOR, Original_PRINT_FULLCOLOR_LEVEL1, Original_PRINT_FULLCOLOR_LEVEL2, Original_PRINT_FULLCOLOR_LEVEL3, Original_PRINT_SINGLECOLOR, Original_PRINT_MONOCOLOR, Original_COPY_TOTAL, Original_COPY_FULLCOLOR, Original_COPY_FULLCOLOR_LEVEL1, Original_COPY_FULLCOLOR_LEVEL2, Original_COPY_FULLCOLOR_LEVEL3, Original_COPY_SINGLECOLOR, Original_COPY_MONOCOLOR, Original_FAX_RECEIVE, Original_SCAN_TOTAL, Original_SCAN_COPY, Original_SCAN_FAX, Original_SCAN_OTHER, Original_FAX_TRANSMISSION_PAGES, Original_FAX_TRANSMISSION_TIME, Original_DUPLEX_1_SIDED, Original_DUPLEX_2_SIDED, Original_COMBINE_NONE, Original_COMBINE_2_IN_1, Original_COMBINE_4_IN_1, Original_PS_1, Original_PS_2, Original_PS_3, Original_PS_4, Original_PS_5, Original_PS_OTHER, Original_UPDATED);
        }

        /// <summary>
        /// Delete the row in the ACC_COUNTERS table for a specific device and account.
        /// </summary>
        [DebuggerNonUserCode]
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [HelpKeyword("vs.data.TableAdapter")]
        [DataObjectMethod(DataObjectMethodType.Delete, false)]
        public virtual int DeleteAccount(string Original_DEVICE_ID, string Original_ACCOUNT_ID)
        {
            FbCommand command = CommandCollection[1];
            if (Original_DEVICE_ID == null)
            {
                throw new ArgumentNullException("Original_DEVICE_ID");
            }
            command.Parameters[0].Value = Original_DEVICE_ID;
            if (Original_ACCOUNT_ID == null)
            {
                throw new ArgumentNullException("Original_ACCOUNT_ID");
            }
            command.Parameters[1].Value = Original_ACCOUNT_ID;
            ConnectionState state = command.Connection.State;
            if ((command.Connection.State & ConnectionState.Open) != ConnectionState.Open)
            {
                command.Connection.Open();
            }
            try
            {
                return command.ExecuteNonQuery();
            }
            finally
            {
                if (state == ConnectionState.Closed)
                {
                    command.Connection.Close();
                }
            }
        }

        /// <summary>
        /// Delete all rows in the ACC_COUNTERS table for a specific device.
        /// </summary>
        [DebuggerNonUserCode]
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [HelpKeyword("vs.data.TableAdapter")]
        [DataObjectMethod(DataObjectMethodType.Delete, false)]
        public virtual int DeleteByDeviceID(string Original_DEVICE_ID)
        {
            FbCommand command = CommandCollection[2];
            if (Original_DEVICE_ID == null)
            {
                throw new ArgumentNullException("Original_DEVICE_ID");
            }
            command.Parameters[0].Value = Original_DEVICE_ID;
            ConnectionState state = command.Connection.State;
            if ((command.Connection.State & ConnectionState.Open) != ConnectionState.Open)
            {
                command.Connection.Open();
            }
            try
            {
                return command.ExecuteNonQuery();
            }
            finally
            {
                if (state == ConnectionState.Closed)
                {
                    command.Connection.Close();
                }
            }
        }

        /// <summary>
        /// Insert a new row in the ACC_COUNTERS table.
        /// </summary>
        [DebuggerNonUserCode]
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [HelpKeyword("vs.data.TableAdapter")]
        [DataObjectMethod(DataObjectMethodType.Insert, false)]
        public virtual int InsertAccount(string DEVICE_ID, string ACCOUNT_ID, string ACCOUNT_STATUS, decimal? ACCOUNT_STATUS_INT, string ACCOUNT_NAME, string ACCOUNT_SUBNAME, decimal? PRINT_TOTAL, decimal? PRINT_FULLCOLOR, decimal? PRINT_SINGLECOLOR, decimal? PRINT_MONOCOLOR, decimal? COPY_TOTAL, decimal? COPY_FULLCOLOR, decimal? COPY_SINGLECOLOR, decimal? COPY_MONOCOLOR, decimal? FAX_RECEIVE, decimal? SCAN_TOTAL, decimal? SCAN_COPY, decimal? SCAN_FAX, decimal? SCAN_OTHER, decimal? FAX_TRANSMISSION_PAGES, decimal? FAX_TRANSMISSION_TIME, decimal? DUPLEX_1_SIDED, decimal? DUPLEX_2_SIDED, decimal? COMBINE_NONE, decimal? COMBINE_2_IN_1, decimal? COMBINE_4_IN_1, decimal? PS_1, decimal? PS_2, decimal? PS_3, decimal? PS_4, decimal? PS_5, decimal? PS_OTHER, DateTime? UPDATED, decimal? COPY_FULLCOLOR_LEVEL1, decimal? COPY_FULLCOLOR_LEVEL2, decimal? COPY_FULLCOLOR_LEVEL3, decimal? PRINT_FULLCOLOR_LEVEL1, decimal? PRINT_FULLCOLOR_LEVEL2, decimal? PRINT_FULLCOLOR_LEVEL3)
        {
            FbCommand command = CommandCollection[8];
            if (DEVICE_ID == null)
            {
                throw new ArgumentNullException("DEVICE_ID");
            }
            command.Parameters[0].Value = DEVICE_ID;
            if (ACCOUNT_ID == null)
            {
                throw new ArgumentNullException("ACCOUNT_ID");
            }
            command.Parameters[1].Value = ACCOUNT_ID;
            if (ACCOUNT_STATUS == null)
            {
                command.Parameters[2].Value = DBNull.Value;
            }
            else
            {
                command.Parameters[2].Value = ACCOUNT_STATUS;
            }
            if (ACCOUNT_STATUS_INT.HasValue)
            {
                command.Parameters[3].Value = ACCOUNT_STATUS_INT.Value;
            }
            else
            {
                command.Parameters[3].Value = DBNull.Value;
            }
            if (ACCOUNT_NAME == null)
            {
                command.Parameters[4].Value = DBNull.Value;
            }
            else
            {
                command.Parameters[4].Value = ACCOUNT_NAME;
            }
            if (ACCOUNT_SUBNAME == null)
            {
                command.Parameters[5].Value = DBNull.Value;
            }
            else
            {
                command.Parameters[5].Value = ACCOUNT_SUBNAME;
            }
            if (PRINT_TOTAL.HasValue)
            {
                command.Parameters[6].Value = PRINT_TOTAL.Value;
            }
            else
            {
                command.Parameters[6].Value = DBNull.Value;
            }
            if (PRINT_FULLCOLOR.HasValue)
            {
                command.Parameters[7].Value = PRINT_FULLCOLOR.Value;
            }
            else
            {
                command.Parameters[7].Value = DBNull.Value;
            }
            if (PRINT_SINGLECOLOR.HasValue)
            {
                command.Parameters[8].Value = PRINT_SINGLECOLOR.Value;
            }
            else
            {
                command.Parameters[8].Value = DBNull.Value;
            }
            if (PRINT_MONOCOLOR.HasValue)
            {
                command.Parameters[9].Value = PRINT_MONOCOLOR.Value;
            }
            else
            {
                command.Parameters[9].Value = DBNull.Value;
            }
            if (COPY_TOTAL.HasValue)
            {
                command.Parameters[10].Value = COPY_TOTAL.Value;
            }
            else
            {
                command.Parameters[10].Value = DBNull.Value;
            }
            if (COPY_FULLCOLOR.HasValue)
            {
                command.Parameters[11].Value = COPY_FULLCOLOR.Value;
            }
            else
            {
                command.Parameters[11].Value = DBNull.Value;
            }
            if (COPY_SINGLECOLOR.HasValue)
            {
                command.Parameters[12].Value = COPY_SINGLECOLOR.Value;
            }
            else
            {
                command.Parameters[12].Value = DBNull.Value;
            }
            if (COPY_MONOCOLOR.HasValue)
            {
                command.Parameters[13].Value = COPY_MONOCOLOR.Value;
            }
            else
            {
                command.Parameters[13].Value = DBNull.Value;
            }
            if (FAX_RECEIVE.HasValue)
            {
                command.Parameters[14].Value = FAX_RECEIVE.Value;
            }
            else
            {
                command.Parameters[14].Value = DBNull.Value;
            }
            if (SCAN_TOTAL.HasValue)
            {
                command.Parameters[15].Value = SCAN_TOTAL.Value;
            }
            else
            {
                command.Parameters[15].Value = DBNull.Value;
            }
            if (SCAN_COPY.HasValue)
            {
                command.Parameters[16].Value = SCAN_COPY.Value;
            }
            else
            {
                command.Parameters[16].Value = DBNull.Value;
            }
            if (SCAN_FAX.HasValue)
            {
                command.Parameters[17].Value = SCAN_FAX.Value;
            }
            else
            {
                command.Parameters[17].Value = DBNull.Value;
            }
            if (SCAN_OTHER.HasValue)
            {
                command.Parameters[18].Value = SCAN_OTHER.Value;
            }
            else
            {
                command.Parameters[18].Value = DBNull.Value;
            }
            if (FAX_TRANSMISSION_PAGES.HasValue)
            {
                command.Parameters[19].Value = FAX_TRANSMISSION_PAGES.Value;
            }
            else
            {
                command.Parameters[19].Value = DBNull.Value;
            }
            if (FAX_TRANSMISSION_TIME.HasValue)
            {
                command.Parameters[20].Value = FAX_TRANSMISSION_TIME.Value;
            }
            else
            {
                command.Parameters[20].Value = DBNull.Value;
            }
            if (DUPLEX_1_SIDED.HasValue)
            {
                command.Parameters[21].Value = DUPLEX_1_SIDED.Value;
            }
            else
            {
                command.Parameters[21].Value = DBNull.Value;
            }
            if (DUPLEX_2_SIDED.HasValue)
            {
                command.Parameters[22].Value = DUPLEX_2_SIDED.Value;
            }
            else
            {
                command.Parameters[22].Value = DBNull.Value;
            }
            if (COMBINE_NONE.HasValue)
            {
                command.Parameters[23].Value = COMBINE_NONE.Value;
            }
            else
            {
                command.Parameters[23].Value = DBNull.Value;
            }
            if (COMBINE_2_IN_1.HasValue)
            {
                command.Parameters[24].Value = COMBINE_2_IN_1.Value;
            }
            else
            {
                command.Parameters[24].Value = DBNull.Value;
            }
            if (COMBINE_4_IN_1.HasValue)
            {
                command.Parameters[25].Value = COMBINE_4_IN_1.Value;
            }
            else
            {
                command.Parameters[25].Value = DBNull.Value;
            }
            if (PS_1.HasValue)
            {
                command.Parameters[26].Value = PS_1.Value;
            }
            else
            {
                command.Parameters[26].Value = DBNull.Value;
            }
            if (PS_2.HasValue)
            {
                command.Parameters[27].Value = PS_2.Value;
            }
            else
            {
                command.Parameters[27].Value = DBNull.Value;
            }
            if (PS_3.HasValue)
            {
                command.Parameters[28].Value = PS_3.Value;
            }
            else
            {
                command.Parameters[28].Value = DBNull.Value;
            }
            if (PS_4.HasValue)
            {
                command.Parameters[29].Value = PS_4.Value;
            }
            else
            {
                command.Parameters[29].Value = DBNull.Value;
            }
            if (PS_5.HasValue)
            {
                command.Parameters[30].Value = PS_5.Value;
            }
            else
            {
                command.Parameters[30].Value = DBNull.Value;
            }
            if (PS_OTHER.HasValue)
            {
                command.Parameters[31].Value = PS_OTHER.Value;
            }
            else
            {
                command.Parameters[31].Value = DBNull.Value;
            }
            if (UPDATED.HasValue)
            {
                command.Parameters[32].Value = UPDATED.Value;
            }
            else
            {
                command.Parameters[32].Value = DBNull.Value;
            }
            if (COPY_FULLCOLOR_LEVEL1.HasValue)
            {
                command.Parameters[33].Value = COPY_FULLCOLOR_LEVEL1.Value;
            }
            else
            {
                command.Parameters[33].Value = DBNull.Value;
            }
            if (COPY_FULLCOLOR_LEVEL2.HasValue)
            {
                command.Parameters[34].Value = COPY_FULLCOLOR_LEVEL2.Value;
            }
            else
            {
                command.Parameters[34].Value = DBNull.Value;
            }
            if (COPY_FULLCOLOR_LEVEL3.HasValue)
            {
                command.Parameters[35].Value = COPY_FULLCOLOR_LEVEL3.Value;
            }
            else
            {
                command.Parameters[35].Value = DBNull.Value;
            }
            if (PRINT_FULLCOLOR_LEVEL1.HasValue)
            {
                command.Parameters[36].Value = PRINT_FULLCOLOR_LEVEL1.Value;
            }
            else
            {
                command.Parameters[36].Value = DBNull.Value;
            }
            if (PRINT_FULLCOLOR_LEVEL2.HasValue)
            {
                command.Parameters[37].Value = PRINT_FULLCOLOR_LEVEL2.Value;
            }
            else
            {
                command.Parameters[37].Value = DBNull.Value;
            }
            if (PRINT_FULLCOLOR_LEVEL3.HasValue)
            {
                command.Parameters[38].Value = PRINT_FULLCOLOR_LEVEL3.Value;
            }
            else
            {
                command.Parameters[38].Value = DBNull.Value;
            }
            ConnectionState state = command.Connection.State;
            if ((command.Connection.State & ConnectionState.Open) != ConnectionState.Open)
            {
                command.Connection.Open();
            }
            try
            {
                return command.ExecuteNonQuery();
            }
            finally
            {
                if (state == ConnectionState.Closed)
                {
                    command.Connection.Close();
                }
            }
        }
    }
}
