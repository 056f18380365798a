using System.Data;
using Fenvevo.Core.Services.DbController;
using FirebirdSql.Data.FirebirdClient;

namespace Fenvevo.Account.Data.AccountInfoData.AccountInfoDataSetTableAdapters
{
    /// <summary>
    /// The connection, command and fill members around ACC_COUNTERSTableAdapter's given commands
    /// (InitAdapter, InitCommandCollection): 0 all rows, 3 one account on one device, 4 every
    /// account once, 5 one account on every device, 6 one device's accounts, 7 the accounts a
    /// device does not have.
    /// </summary>
    public partial class ACC_COUNTERSTableAdapter
    {
        private FbDataAdapter _adapter;
        private FbConnection _connection;
        private FbCommand[] _commandCollection;

        public ACC_COUNTERSTableAdapter()
        {
            ClearBeforeFill = true;
        }

        public FbDataAdapter Adapter
        {
            get
            {
                if (_adapter == null)
                    InitAdapter();
                return _adapter;
            }
        }

        internal FbConnection Connection
        {
            get
            {
                if (_connection == null)
                    InitConnection();
                return _connection;
            }
            set
            {
                _connection = value;
                if (Adapter.InsertCommand != null)
                    Adapter.InsertCommand.Connection = value;
                if (Adapter.DeleteCommand != null)
                    Adapter.DeleteCommand.Connection = value;
                if (Adapter.UpdateCommand != null)
                    Adapter.UpdateCommand.Connection = value;
                foreach (FbCommand command in CommandCollection)
                {
                    if (command != null)
                        command.Connection = value;
                }
            }
        }

        public FbCommand[] CommandCollection
        {
            get
            {
                if (_commandCollection == null)
                    InitCommandCollection();
                return _commandCollection;
            }
        }

        public bool ClearBeforeFill { get; set; }

        private void InitConnection()
        {
            _connection = (FbConnection)DbControllerFactory.GetDbController().CreateConnection();
        }

        private int FillWith(int index, AccountInfoDataSet.ACC_COUNTERSDataTable dataTable, params string[] values)
        {
            Adapter.SelectCommand = CommandCollection[index];
            for (int i = 0; i < values.Length; i++)
            {
                if (values[i] == null)
                    throw new System.ArgumentNullException(Adapter.SelectCommand.Parameters[i].ParameterName);
                Adapter.SelectCommand.Parameters[i].Value = values[i];
            }
            if (ClearBeforeFill)
                dataTable.Clear();
            return Adapter.Fill(dataTable);
        }

        private AccountInfoDataSet.ACC_COUNTERSDataTable GetWith(int index, params string[] values)
        {
            AccountInfoDataSet.ACC_COUNTERSDataTable dataTable = new AccountInfoDataSet.ACC_COUNTERSDataTable();
            FillWith(index, dataTable, values);
            return dataTable;
        }

        public virtual int Fill(AccountInfoDataSet.ACC_COUNTERSDataTable dataTable)
        {
            return FillWith(0, dataTable);
        }

        public virtual int FillAccount(AccountInfoDataSet.ACC_COUNTERSDataTable dataTable, string DEVICE_ID, string ACCOUNT_ID)
        {
            return FillWith(3, dataTable, DEVICE_ID, ACCOUNT_ID);
        }

        public virtual AccountInfoDataSet.ACC_COUNTERSDataTable GetAccount(string DEVICE_ID, string ACCOUNT_ID)
        {
            return GetWith(3, DEVICE_ID, ACCOUNT_ID);
        }

        public virtual AccountInfoDataSet.ACC_COUNTERSDataTable GetAllUniqueAccounts()
        {
            return GetWith(4);
        }

        public virtual int FillByAccountID(AccountInfoDataSet.ACC_COUNTERSDataTable dataTable, string ACCOUNT_ID)
        {
            return FillWith(5, dataTable, ACCOUNT_ID);
        }

        public virtual AccountInfoDataSet.ACC_COUNTERSDataTable GetByAccountID(string ACCOUNT_ID)
        {
            return GetWith(5, ACCOUNT_ID);
        }

        public virtual int FillByDeviceID(AccountInfoDataSet.ACC_COUNTERSDataTable dataTable, string DEVICE_ID)
        {
            return FillWith(6, dataTable, DEVICE_ID);
        }

        public virtual AccountInfoDataSet.ACC_COUNTERSDataTable GetDataByDeviceID(string DEVICE_ID)
        {
            return GetWith(6, DEVICE_ID);
        }

        public virtual AccountInfoDataSet.ACC_COUNTERSDataTable GetNotExistAccounts(string DEVICE_ID)
        {
            return GetWith(7, DEVICE_ID);
        }

        public virtual int Update(AccountInfoDataSet.ACC_COUNTERSDataTable dataTable)
        {
            return Adapter.Update(dataTable);
        }
    }
}
