namespace Fenvevo.Account.Data.AccountInfoData.AccountInfoDataSetTableAdapters
{
    /// <summary>Reads and writes ACC_MEDIA, a managed device's paper sources (media id, paper size, media type).</summary>
    public class ACC_MEDIATableAdapter : AccountTableAdapter
    {
        protected override string TableName
        {
            get { return "ACC_MEDIA"; }
        }

        protected override string[] Queries
        {
            get
            {
                return new string[] {
                    "SELECT DEVICE_ID, MEDIA_ID, PAPER_SIZE, MEDIA_TYPE FROM ACC_MEDIA",
                    "SELECT DEVICE_ID, MEDIA_ID, PAPER_SIZE, MEDIA_TYPE FROM ACC_MEDIA WHERE DEVICE_ID = @DEVICE_ID",
                    "DELETE FROM ACC_MEDIA WHERE DEVICE_ID = @Original_DEVICE_ID" };
            }
        }

        protected override void InitAdapter()
        {
            InitChangeCommands(new string[] { "DEVICE_ID", "MEDIA_ID" }, new string[] { "DEVICE_ID", "MEDIA_ID", "PAPER_SIZE", "MEDIA_TYPE" });
        }

        public virtual int Fill(AccountInfoDataSet.ACC_MEDIADataTable dataTable)
        {
            return FillBy(0, dataTable, null, null);
        }

        public virtual int FillByDeviceID(AccountInfoDataSet.ACC_MEDIADataTable dataTable, string DEVICE_ID)
        {
            return FillBy(1, dataTable, "DEVICE_ID", DEVICE_ID);
        }

        public virtual int DeleteByDeviceID(string Original_DEVICE_ID)
        {
            return Execute(2, "Original_DEVICE_ID", Original_DEVICE_ID);
        }
    }
}
