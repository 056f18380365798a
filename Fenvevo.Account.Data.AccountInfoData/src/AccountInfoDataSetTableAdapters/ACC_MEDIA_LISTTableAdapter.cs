namespace Fenvevo.Account.Data.AccountInfoData.AccountInfoDataSetTableAdapters
{
    /// <summary>Reads and writes ACC_MEDIA_LIST, the paper sizes (100 + position) and media types (200 + position) a managed device offers.</summary>
    public class ACC_MEDIA_LISTTableAdapter : AccountTableAdapter
    {
        protected override string TableName
        {
            get { return "ACC_MEDIA_LIST"; }
        }

        protected override string[] Queries
        {
            get
            {
                return new string[] {
                    "SELECT DEVICE_ID, MEDIA_TYPE, MEDIA_NAME FROM ACC_MEDIA_LIST",
                    "SELECT DEVICE_ID, MEDIA_TYPE, MEDIA_NAME FROM ACC_MEDIA_LIST WHERE DEVICE_ID = @DEVICE_ID",
                    "DELETE FROM ACC_MEDIA_LIST WHERE DEVICE_ID = @Original_DEVICE_ID" };
            }
        }

        protected override void InitAdapter()
        {
            InitChangeCommands(new string[] { "DEVICE_ID", "MEDIA_TYPE", "MEDIA_NAME" }, new string[] { "DEVICE_ID", "MEDIA_TYPE", "MEDIA_NAME" });
        }

        public virtual int Fill(AccountInfoDataSet.ACC_MEDIA_LISTDataTable dataTable)
        {
            return FillBy(0, dataTable, null, null);
        }

        public virtual int FillByDeviceID(AccountInfoDataSet.ACC_MEDIA_LISTDataTable dataTable, string DEVICE_ID)
        {
            return FillBy(1, dataTable, "DEVICE_ID", DEVICE_ID);
        }

        public virtual int DeleteByDeviceID(string Original_DEVICE_ID)
        {
            return Execute(2, "Original_DEVICE_ID", Original_DEVICE_ID);
        }
    }
}
