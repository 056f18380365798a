namespace Fenvevo.Account.Data.AccountInfoData.AccountInfoDataSetTableAdapters
{
    /// <summary>Reads and writes ACC_DEVICE, a managed device's accounting settings.</summary>
    public class ACC_DEVICETableAdapter : AccountTableAdapter
    {
        private const string Columns = "DEVICE_ID, MANAGE, NUMBER_ACCOUNTS, LIMIT_COUNTER_UNIT, LIMITCOUNTER_MAX, ACCOUNT_MODE_MAIN, " +
            "ACCOUNT_MODE, ERROR_REPORT, LIMIT_REPORT, JOB_ERROR, JOB_LIMMIT, PRINT_PERMITTION, COPY_COUNTER, MANAGEMENT_TYPE";

        protected override string TableName
        {
            get { return "ACC_DEVICE"; }
        }

        protected override string[] Queries
        {
            get
            {
                return new string[] {
                    "SELECT " + Columns + " FROM ACC_DEVICE",
                    "SELECT " + Columns + " FROM ACC_DEVICE WHERE DEVICE_ID = @DEVICE_ID",
                    "DELETE FROM ACC_DEVICE WHERE DEVICE_ID = @Original_DEVICE_ID" };
            }
        }

        protected override void InitAdapter()
        {
            InitChangeCommands(new string[] { "DEVICE_ID" }, Columns.Split(new string[] { ", " }, System.StringSplitOptions.None));
        }

        public virtual int Fill(AccountInfoDataSet.ACC_DEVICEDataTable dataTable)
        {
            return FillBy(0, dataTable, null, null);
        }

        public virtual AccountInfoDataSet.ACC_DEVICEDataTable GetData()
        {
            AccountInfoDataSet.ACC_DEVICEDataTable dataTable = new AccountInfoDataSet.ACC_DEVICEDataTable();
            FillBy(0, dataTable, null, null);
            return dataTable;
        }

        public virtual int FillByDeviceID(AccountInfoDataSet.ACC_DEVICEDataTable dataTable, string DEVICE_ID)
        {
            return FillBy(1, dataTable, "DEVICE_ID", DEVICE_ID);
        }

        public virtual AccountInfoDataSet.ACC_DEVICEDataTable GetDataByDeviceID(string DEVICE_ID)
        {
            AccountInfoDataSet.ACC_DEVICEDataTable dataTable = new AccountInfoDataSet.ACC_DEVICEDataTable();
            FillBy(1, dataTable, "DEVICE_ID", DEVICE_ID);
            return dataTable;
        }

        public virtual int DeleteByDeviceID(string Original_DEVICE_ID)
        {
            return Execute(2, "Original_DEVICE_ID", Original_DEVICE_ID);
        }
    }
}
