using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using Fenvevo.Core.Services.DbController;
using FirebirdSql.Data.FirebirdClient;

namespace Fenvevo.Account.Data.AccountInfoData.AccountInfoDataSetTableAdapters
{
    /// <summary>
    /// Connection, commands and data adapter of the table adapters written beside the generated
    /// ones (ACC_DEVICE, ACC_MEDIA, ACC_MEDIA_LIST, DEVICE_ACCOUNTS_LINK), in the generated
    /// adapters' shape: Connection re-points every command, CommandCollection holds the queries,
    /// and the data adapter writes a table back by its key.
    /// </summary>
    public abstract class AccountTableAdapter : Component
    {
        private FbDataAdapter _adapter;
        private FbConnection _connection;
        private FbCommand[] _commandCollection;

        protected AccountTableAdapter()
        {
            ClearBeforeFill = true;
        }

        /// <summary>The table filled and written.</summary>
        protected abstract string TableName { get; }

        /// <summary>The texts of CommandCollection, in order.</summary>
        protected abstract string[] Queries { get; }

        public FbDataAdapter Adapter
        {
            get
            {
                if (_adapter == null)
                {
                    _adapter = new FbDataAdapter();
                    _adapter.TableMappings.Add("Table", TableName);
                    InitAdapter();
                }
                return _adapter;
            }
        }

        internal FbConnection Connection
        {
            get
            {
                if (_connection == null)
                    _connection = (FbConnection)DbControllerFactory.GetDbController().CreateConnection();
                return _connection;
            }
            set
            {
                _connection = value;
                foreach (FbCommand command in new FbCommand[] { Adapter.InsertCommand, Adapter.UpdateCommand, Adapter.DeleteCommand })
                {
                    if (command != null)
                        command.Connection = value;
                }
                foreach (FbCommand command in CommandCollection)
                    command.Connection = value;
            }
        }

        public FbCommand[] CommandCollection
        {
            get
            {
                if (_commandCollection == null)
                {
                    string[] queries = Queries;
                    _commandCollection = new FbCommand[queries.Length];
                    for (int i = 0; i < queries.Length; i++)
                        _commandCollection[i] = new FbCommand(queries[i], Connection);
                }
                return _commandCollection;
            }
        }

        public bool ClearBeforeFill { get; set; }

        /// <summary>Sets the insert, update and delete commands; none by default.</summary>
        protected virtual void InitAdapter()
        {
        }

        /// <summary>
        /// Insert, update and delete commands for a table written row by row: the update and delete
        /// find the row by its key as it was read.
        /// </summary>
        protected void InitChangeCommands(string[] keys, string[] columns)
        {
            StringBuilder where = new StringBuilder();
            foreach (string key in keys)
                where.Append(where.Length == 0 ? " WHERE " : " AND ").Append(key).Append(" = @Original_").Append(key);

            FbCommand insert = new FbCommand(string.Format("INSERT INTO {0} ({1}) VALUES (@{2})", TableName,
                string.Join(", ", columns), string.Join(", @", columns)), Connection);
            StringBuilder set = new StringBuilder();
            foreach (string column in columns)
                set.Append(set.Length == 0 ? "" : ", ").Append(column).Append(" = @").Append(column);
            FbCommand update = new FbCommand("UPDATE " + TableName + " SET " + set + where, Connection);
            FbCommand delete = new FbCommand("DELETE FROM " + TableName + where, Connection);

            foreach (string column in columns)
            {
                insert.Parameters.Add(new FbParameter("@" + column, null) { SourceColumn = column });
                update.Parameters.Add(new FbParameter("@" + column, null) { SourceColumn = column });
            }
            foreach (string key in keys)
            {
                update.Parameters.Add(new FbParameter("@Original_" + key, null) { SourceColumn = key, SourceVersion = DataRowVersion.Original });
                delete.Parameters.Add(new FbParameter("@Original_" + key, null) { SourceColumn = key, SourceVersion = DataRowVersion.Original });
            }
            Adapter.InsertCommand = insert;
            Adapter.UpdateCommand = update;
            Adapter.DeleteCommand = delete;
        }

        /// <summary>Fills the table with query <paramref name="index"/>, its one parameter (if any) set to value.</summary>
        protected int FillBy(int index, DataTable table, string parameter, object value)
        {
            Adapter.SelectCommand = Prepare(index, parameter, value);
            if (ClearBeforeFill)
                table.Clear();
            return Adapter.Fill(table);
        }

        /// <summary>Runs statement <paramref name="index"/> with its one parameter set to value.</summary>
        protected int Execute(int index, string parameter, object value)
        {
            FbCommand command = Prepare(index, parameter, value);
            ConnectionState state = command.Connection.State;
            if ((state & ConnectionState.Open) != ConnectionState.Open)
                command.Connection.Open();
            try
            {
                return command.ExecuteNonQuery();
            }
            finally
            {
                if (state == ConnectionState.Closed)
                    command.Connection.Close();
            }
        }

        private FbCommand Prepare(int index, string parameter, object value)
        {
            FbCommand command = CommandCollection[index];
            command.Parameters.Clear();
            if (parameter != null)
            {
                if (value == null)
                    throw new ArgumentNullException(parameter);
                command.Parameters.Add(new FbParameter("@" + parameter, value));
            }
            return command;
        }

        public virtual int Update(DataTable dataTable)
        {
            return Adapter.Update(dataTable);
        }
    }
}
