using System.Data;

namespace Fenvevo.Account.Data.AccountInfoData.AccountInfoDataSetTableAdapters
{
    /// <summary>
    /// The devices one account is on: each managed device holding the account, with the device's
    /// name, address, model and status and the account's status and counters on that device.
    /// </summary>
    public class DEVICE_ACCOUNTS_LINKTableAdapter : AccountTableAdapter
    {
        protected override string TableName
        {
            get { return "DEVICE_ACCOUNTS_LINK"; }
        }

        protected override string[] Queries
        {
            get
            {
                return new string[] {
                    "SELECT ACC_COUNTERS.ACCOUNT_ID, DEV_DEVICE_INFO.DEVICE_ID, DEV_DEVICE_INFO.DEVICE_STATUS, DEV_DEVICE_INFO.DISPLAY_NAME, " +
                    "DEV_DEVICE_INFO.IP_ADDRESS, DEV_DEVICE_INFO.IP_ADDRESS_FOR_SORTING, DEV_DEVICE_INFO.HOST_NAME, DEV_DEVICE_INFO.MODEL_NAME, " +
                    "DEV_DEVICE_INFO.BASE_MODEL_NAME, ACC_DEVICE.MANAGE, ACC_COUNTERS.ACCOUNT_STATUS_INT, " +
                    "ACC_COUNTERS.PRINT_TOTAL, ACC_COUNTERS.PRINT_FULLCOLOR, ACC_COUNTERS.PRINT_FULLCOLOR_LEVEL1, ACC_COUNTERS.PRINT_FULLCOLOR_LEVEL2, " +
                    "ACC_COUNTERS.PRINT_FULLCOLOR_LEVEL3, ACC_COUNTERS.PRINT_SINGLECOLOR, ACC_COUNTERS.PRINT_MONOCOLOR, ACC_COUNTERS.COPY_TOTAL, " +
                    "ACC_COUNTERS.COPY_FULLCOLOR, ACC_COUNTERS.COPY_FULLCOLOR_LEVEL1, ACC_COUNTERS.COPY_FULLCOLOR_LEVEL2, ACC_COUNTERS.COPY_FULLCOLOR_LEVEL3, " +
                    "ACC_COUNTERS.COPY_SINGLECOLOR, ACC_COUNTERS.COPY_MONOCOLOR, ACC_COUNTERS.FAX_RECEIVE, ACC_COUNTERS.SCAN_TOTAL, ACC_COUNTERS.SCAN_COPY, " +
                    "ACC_COUNTERS.SCAN_FAX, ACC_COUNTERS.SCAN_OTHER, ACC_COUNTERS.FAX_TRANSMISSION_PAGES, ACC_COUNTERS.FAX_TRANSMISSION_TIME, " +
                    "ACC_COUNTERS.DUPLEX_1_SIDED, ACC_COUNTERS.DUPLEX_2_SIDED, ACC_COUNTERS.COMBINE_NONE, ACC_COUNTERS.COMBINE_2_IN_1, " +
                    "ACC_COUNTERS.COMBINE_4_IN_1, ACC_COUNTERS.PS_1, ACC_COUNTERS.PS_2, ACC_COUNTERS.PS_3, ACC_COUNTERS.PS_4, ACC_COUNTERS.PS_5, " +
                    "ACC_COUNTERS.PS_OTHER " +
                    "FROM ACC_COUNTERS INNER JOIN ACC_DEVICE ON ACC_DEVICE.DEVICE_ID = ACC_COUNTERS.DEVICE_ID " +
                    "INNER JOIN DEV_DEVICE_INFO ON DEV_DEVICE_INFO.DEVICE_ID = ACC_COUNTERS.DEVICE_ID " +
                    "WHERE ACC_COUNTERS.ACCOUNT_ID = @ACCOUNT_ID" };
            }
        }

        public virtual DataTable GetDataByAccountID(string ACCOUNT_ID)
        {
            DataTable dataTable = new DataTable(TableName);
            FillBy(0, dataTable, "ACCOUNT_ID", ACCOUNT_ID);
            return dataTable;
        }
    }
}
