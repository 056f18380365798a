/*
 * Keeps four database tables (hosts, queues, drivers and excluded hosts) in one DataSet and moves
 * them between the database, XML files and callers. The constructor builds only the table schemas.
 * InitCommands must run next to build the four adapters, because InitData and ReadXml use them and
 * they are null until then. InitData fills the tables from the database, and WriteXml saves them
 * to a file. ReadXml replaces both the tables and the database rows with a file's contents in one
 * transaction. Host searches build their own adapter per call and share no state.
 */
using System;
using System.Data;
using System.Data.Common;
using log4net;
using Fenvevo.Core.Services.DbController;

namespace Fenvevo.Host.Data.HostInfoData
{
	/// <summary>
	/// The tables are handed out directly through properties, so code that changes rows from
	/// outside does not go through the lock that InitData and ReadXml hold.
	/// </summary>
	public class HostInfoDataSet
	{
		/// <summary>
		/// One adapter per table. All four are created by InitCommands, not by the constructor, and
		/// each has AcceptChangesDuringUpdate turned off.
		/// </summary>
		private DbDataAdapter		hostAdapter;
		private DbDataAdapter		queueAdapter;
		private DbDataAdapter		driverAdapter;
		private DbDataAdapter		excludedHostAdapter;	
		/// <summary>
		/// Holds all four tables and is also the object that InitData and ReadXml lock on, so those
		/// two never run at once on the same instance.
		/// </summary>
		private DataSet				hostInfoDataSet;	
		private DataTable			hostTable;
		private DataTable			queueTable;
		private DataTable			driverTable;
		private DataTable			excludedHostTable;
		private ILog				logger = LogManager.GetLogger("fenvevo.log");

		/// <summary>
		/// Constructor
		/// </summary>
		public HostInfoDataSet() 
		{
			InitTables();
		}		

		/// <summary>
		/// Returns the live DataSet, the same object InitData and ReadXml lock on, so a caller can
		/// lock it too to keep out of their way.
		/// </summary>
		public DataSet HostDataSet
		{
			get { return hostInfoDataSet; }
		}

		public DataTable HostTable
		{
			get { return hostTable; }
		}

		public DataTable QueueTable
		{
			get { return queueTable; }
		}

		public DataTable DriverTable
		{
			get { return driverTable; }
		}

		public DataTable ExcludedHostTable
		{
			get { return excludedHostTable; }
		}

		/// <summary>
		/// The adapter properties return null until InitCommands has run.
		/// </summary>
		public DbDataAdapter HostAdapter
		{
			get { return hostAdapter; }
		}

		public DbDataAdapter QueueAdapter
		{
			get { return queueAdapter; }
		}

		public DbDataAdapter DriverAdapter
		{
			get { return driverAdapter; }
		}

		public DbDataAdapter ExcludedHostAdapter
		{
			get { return excludedHostAdapter; }
		}

		private void InitTables()
		{
			// The DataSet name and the table names become element names in the XML that WriteXml
			// writes and ReadXml reads, so renaming any of them changes the file format.
			hostInfoDataSet = new DataSet("Host Info");

			// Each table method adds its table to hostInfoDataSet, so the DataSet has to be
			// created before these calls.
			InitHostInfoTable();
			InitQueueInfoTable();
			InitDriverInfoTable();
			InitExcludedHostTable();
		}

		/// <summary>
		/// A parameter like the given one for another command: a parameter belongs to one
		/// command only.
		/// </summary>
		private static DbParameter Copy(DbParameter parameter)
		{
			// Only DbType, ParameterName and SourceColumn carry over. Any other setting on the
			// original keeps the provider's default on the copy unless it is added here.
			DbParameter copy = DbControllerFactory.GetDbController().CreateParameter();
			copy.DbType = parameter.DbType;
			copy.ParameterName = parameter.ParameterName;
			copy.SourceColumn = parameter.SourceColumn;
			return copy;
		}

		/// <summary>
		/// Must run before InitData, ReadXml or any adapter property is used. Calling it again
		/// replaces all four adapters with new ones.
		/// </summary>
		public void InitCommands()
		{
			InitHostCommands();
			InitQueueCommands();
			InitDriverCommands();
			InitExcludedHostCommands();
		}

		private void InitHostInfoTable()
		{
			// Fill and Update match values to these columns by name, and the names equal the
			// database columns used in the SQL of InitHostCommands.
			hostTable = new DataTable("HOST_HOST_INFO");
			hostInfoDataSet.Tables.Add(hostTable);
			
			DataColumn name = new DataColumn("HOST_NAME", typeof(string));
			// HOST_NAME is non-null and unique, so adding a row without a name, or a second row
			// with the same name, throws as the row is added, before anything reaches the
			// database.
			name.AllowDBNull = false;
			name.Unique = true;

			DataColumn colIpAddress   = new DataColumn("IP_ADDRESS", typeof(string));
			DataColumn colIpAddressSort  = new DataColumn("IP_ADDRESS_FOR_SORT", typeof(string));			
			DataColumn colOs			 = new DataColumn("OS_INFO", typeof(string));
			DataColumn colBit			 = new DataColumn("BIT_TYPE", typeof(string));
			DataColumn colMac			 = new DataColumn("MAC_ADDRESS", typeof(string));
			DataColumn colStatus		 = new DataColumn("STATUS", typeof(string));		
			// MEMORY is the host table's only integer column; its parameter uses DbType.Int32 to
			// match.
			DataColumn colMemory         = new DataColumn("MEMORY", typeof(int));	

			hostTable.Columns.AddRange( new DataColumn[]         
			{
				name, colIpAddress, colIpAddressSort, colOs, colBit, colMac, colStatus, colMemory
			});		
		}

		private void InitExcludedHostTable()
		{
			excludedHostTable = new DataTable("HOST_EXCLUDED_HOST");
			hostInfoDataSet.Tables.Add(excludedHostTable);
			
			DataColumn name = new DataColumn("HOST_NAME", typeof(string));
			name.AllowDBNull = false;
			name.Unique = true;

			DataColumn colOs			 = new DataColumn("OS_INFO", typeof(string));
			DataColumn colBit			 = new DataColumn("BIT_TYPE", typeof(string));
			DataColumn colMac			 = new DataColumn("MAC_ADDRESS", typeof(string));

			// The excluded-host table keeps only name, OS, bit type and MAC, with no address,
			// status or memory columns.
			excludedHostTable.Columns.AddRange( new DataColumn[]         
			{
				name, colOs, colBit, colMac
			});		
		}

		private void InitQueueInfoTable()
		{
			// No column here is unique, so the table itself accepts duplicate queue rows. The
			// database update and delete statements find a queue row by QUEUE_NAME together with
			// HOST_NAME.
			queueTable = new DataTable("HOST_QUEUE_INFO");			
			hostInfoDataSet.Tables.Add(queueTable);
			
			DataColumn colId = new DataColumn("QUEUE_ID", typeof(string));
			colId.AllowDBNull = false;

			DataColumn colName = new DataColumn("QUEUE_NAME", typeof(string));
			colName.AllowDBNull = false;

			DataColumn colDriver = new DataColumn("DRIVER_NAME", typeof(string));			

			DataColumn colHost = new DataColumn("HOST_NAME", typeof(string));
			colHost.AllowDBNull = false;

			DataColumn colShare = new DataColumn("SHARE_NAME", typeof(string));
			DataColumn colPlugin = new DataColumn("PLUGIN", typeof(int));

			queueTable.Columns.AddRange( new DataColumn[]         
			{
				colId, colName, colDriver, colHost, colShare, colPlugin
			});						
		}
	
		private void InitDriverInfoTable()
		{
			// No column here is unique either. The database statements find a driver row by
			// DRIVER_NAME together with HOST_NAME.
			driverTable = new DataTable("HOST_DRIVER_INFO");
			hostInfoDataSet.Tables.Add(driverTable);
			
			DataColumn colName = new DataColumn("DRIVER_NAME", typeof(string));
			colName.AllowDBNull = false;
			
			DataColumn colVersion = new DataColumn("DRIVER_VERSION", typeof(string));

			DataColumn colHost = new DataColumn("HOST_NAME", typeof(string));
			colHost.AllowDBNull = false;

			DataColumn colCategory = new DataColumn("CATEGORY", typeof(int));			

			driverTable.Columns.AddRange( new DataColumn[]         
			{
				colName, colVersion, colHost, colCategory
			});			
		}		

		private void InitHostCommands()
		{
			// With AcceptChangesDuringUpdate off, Update leaves each row's state unchanged after
			// sending it. This lets ReadXml still call RejectChanges on failure, and call
			// AcceptChanges only after the commit.
			hostAdapter					      = DbControllerFactory.GetDbController().CreateDataApdaper();
			hostAdapter.AcceptChangesDuringUpdate = false;
			
			DbCommand selectCommand		      = DbControllerFactory.GetDbController().CreateCommand();
			// Fill matches result columns to table columns by name. Any column the query returns
			// that the table lacks is added to the table.
			selectCommand.CommandText		  = "SELECT * FROM HOST_HOST_INFO";
			hostAdapter.SelectCommand		  = selectCommand;

			DbCommand insertCommand		      = DbControllerFactory.GetDbController().CreateCommand();
			// The ? markers are bound by position, not by ParameterName, so parameters must be
			// added in the same order as the markers. Here that is the order of the column list.
			insertCommand.CommandText		  = "INSERT INTO HOST_HOST_INFO(HOST_NAME, IP_ADDRESS, IP_ADDRESS_FOR_SORT, OS_INFO, BIT_TYPE, MAC_ADDRESS, STATUS, MEMORY) VALUES(?, ?, ?, ?, ?, ?, ?, ?)";

			DbParameter colName  = DbControllerFactory.GetDbController().CreateParameter();
			colName.DbType		 = DbType.String;
			colName.ParameterName= "HOST_NAME";
			// SourceColumn is what makes Update take each row's value from its HOST_NAME column.
			colName.SourceColumn = "HOST_NAME";

			DbParameter colIpAddress = DbControllerFactory.GetDbController().CreateParameter();
			colIpAddress.DbType		 = DbType.String;
			colIpAddress.ParameterName= "IP_ADDRESS";
			colIpAddress.SourceColumn = "IP_ADDRESS";			

			DbParameter colIpAddressSort = DbControllerFactory.GetDbController().CreateParameter();
			colIpAddressSort.DbType			= DbType.String;
			colIpAddressSort.ParameterName	= "IP_ADDRESS_FOR_SORT";
			colIpAddressSort.SourceColumn	= "IP_ADDRESS_FOR_SORT";

			DbParameter colOs = DbControllerFactory.GetDbController().CreateParameter();
			colOs.DbType		 = DbType.String;
			colOs.ParameterName= "OS_INFO";
			colOs.SourceColumn = "OS_INFO";

			DbParameter colBit = DbControllerFactory.GetDbController().CreateParameter();
			colBit.DbType		 = DbType.String;
			colBit.ParameterName= "BIT_TYPE";
			colBit.SourceColumn = "BIT_TYPE";
						
			DbParameter colMac = DbControllerFactory.GetDbController().CreateParameter();
			colMac.DbType		 = DbType.String;
			colMac.ParameterName= "MAC_ADDRESS";
			colMac.SourceColumn = "MAC_ADDRESS";

			DbParameter colStatus = DbControllerFactory.GetDbController().CreateParameter();
			colStatus.DbType		 = DbType.String;
			colStatus.ParameterName	 = "STATUS";
			colStatus.SourceColumn	 = "STATUS";

			DbParameter colMemory = DbControllerFactory.GetDbController().CreateParameter();
			colMemory.DbType		 = DbType.Int32;
			colMemory.ParameterName	 = "MEMORY";
			colMemory.SourceColumn	 = "MEMORY";				

			// The order matches the VALUES list: HOST_NAME binds to the first marker and MEMORY to
			// the eighth.
			insertCommand.Parameters.Add(colName);
			insertCommand.Parameters.Add(colIpAddress);
			insertCommand.Parameters.Add(colIpAddressSort);
			insertCommand.Parameters.Add(colOs);
			insertCommand.Parameters.Add(colBit);
			insertCommand.Parameters.Add(colMac);
			insertCommand.Parameters.Add(colStatus);	
			insertCommand.Parameters.Add(colMemory);	

			hostAdapter.InsertCommand = insertCommand;

			DbCommand updateCommand = DbControllerFactory.GetDbController().CreateCommand();
			// HOST_NAME is matched in the WHERE clause rather than set, so of the eight parameters
			// below it comes last.
			updateCommand.CommandText = 
				"UPDATE HOST_HOST_INFO SET IP_ADDRESS = ?, IP_ADDRESS_FOR_SORT = ?, OS_INFO = ?, BIT_TYPE = ?, MAC_ADDRESS = ?, STATUS = ?, MEMORY = ? WHERE HOST_NAME = ?";

			// Copies are needed because the originals already belong to insertCommand. The order
			// follows the markers of the statement, with the host name last.
			updateCommand.Parameters.Add(Copy(colIpAddress));	
			updateCommand.Parameters.Add(Copy(colIpAddressSort));	
			updateCommand.Parameters.Add(Copy(colOs));
			updateCommand.Parameters.Add(Copy(colBit));
			updateCommand.Parameters.Add(Copy(colMac));
			updateCommand.Parameters.Add(Copy(colStatus));
			updateCommand.Parameters.Add(Copy(colMemory));
			updateCommand.Parameters.Add(Copy(colName));

			hostAdapter.UpdateCommand = updateCommand;

			DbCommand deleteCommand		      = DbControllerFactory.GetDbController().CreateCommand();
			deleteCommand.CommandText = 
				"DELETE FROM HOST_HOST_INFO WHERE HOST_NAME = ?";

			// The delete has a single marker, the host name.
			deleteCommand.Parameters.Add(Copy(colName));

			hostAdapter.DeleteCommand = deleteCommand;	
		}

		private void InitExcludedHostCommands()
		{
			excludedHostAdapter					      = DbControllerFactory.GetDbController().CreateDataApdaper();
			// Set up the same way as the host adapter, for the four columns of the excluded-host
			// table.
			excludedHostAdapter.AcceptChangesDuringUpdate = false;
			
			DbCommand selectCommand		      = DbControllerFactory.GetDbController().CreateCommand();
			selectCommand.CommandText		  = "SELECT * FROM HOST_EXCLUDED_HOST";
			excludedHostAdapter.SelectCommand = selectCommand;

			DbCommand insertCommand		      = DbControllerFactory.GetDbController().CreateCommand();
			insertCommand.CommandText		  = "INSERT INTO HOST_EXCLUDED_HOST(HOST_NAME, OS_INFO, BIT_TYPE, MAC_ADDRESS) VALUES(?, ?, ?, ?)";

			DbParameter colName  = DbControllerFactory.GetDbController().CreateParameter();
			colName.DbType		 = DbType.String;
			colName.ParameterName= "HOST_NAME";
			colName.SourceColumn = "HOST_NAME";

			DbParameter colOs = DbControllerFactory.GetDbController().CreateParameter();
			colOs.DbType		 = DbType.String;
			colOs.ParameterName= "OS_INFO";
			colOs.SourceColumn = "OS_INFO";

			DbParameter colBit = DbControllerFactory.GetDbController().CreateParameter();
			colBit.DbType		 = DbType.String;
			colBit.ParameterName= "BIT_TYPE";
			colBit.SourceColumn = "BIT_TYPE";
						
			DbParameter colMac = DbControllerFactory.GetDbController().CreateParameter();
			colMac.DbType		 = DbType.String;
			colMac.ParameterName= "MAC_ADDRESS";
			colMac.SourceColumn = "MAC_ADDRESS";

			insertCommand.Parameters.Add(colName);
			insertCommand.Parameters.Add(colOs);
			insertCommand.Parameters.Add(colBit);
			insertCommand.Parameters.Add(colMac);

			excludedHostAdapter.InsertCommand = insertCommand;

			DbCommand updateCommand = DbControllerFactory.GetDbController().CreateCommand();
			// As in the host statement, HOST_NAME is only matched, not set, so its copy is bound
			// last.
			updateCommand.CommandText = 
				"UPDATE HOST_EXCLUDED_HOST SET OS_INFO = ?, BIT_TYPE = ?, MAC_ADDRESS = ?WHERE HOST_NAME = ?";

			updateCommand.Parameters.Add(Copy(colOs));
			updateCommand.Parameters.Add(Copy(colBit));
			updateCommand.Parameters.Add(Copy(colMac));
			updateCommand.Parameters.Add(Copy(colName));

			excludedHostAdapter.UpdateCommand = updateCommand;

			DbCommand deleteCommand		      = DbControllerFactory.GetDbController().CreateCommand();
			deleteCommand.CommandText = 
				"DELETE FROM HOST_EXCLUDED_HOST WHERE HOST_NAME = ?";

			deleteCommand.Parameters.Add(Copy(colName));

			excludedHostAdapter.DeleteCommand = deleteCommand;	
		}

		private void InitDriverCommands()
		{
			driverAdapter					      = DbControllerFactory.GetDbController().CreateDataApdaper();
			driverAdapter.AcceptChangesDuringUpdate = false;
			
			DbCommand selectCommand		      = DbControllerFactory.GetDbController().CreateCommand();
			selectCommand.CommandText		  = "SELECT * FROM HOST_DRIVER_INFO";
			driverAdapter.SelectCommand		  = selectCommand;

			DbCommand insertCommand		      = DbControllerFactory.GetDbController().CreateCommand();
			insertCommand.CommandText		  = "INSERT INTO HOST_DRIVER_INFO(DRIVER_NAME, DRIVER_VERSION, HOST_NAME, CATEGORY) VALUES(?, ?, ?, ?)";

			DbParameter colName  = DbControllerFactory.GetDbController().CreateParameter();
			colName.DbType		 = DbType.String;
			colName.ParameterName= "DRIVER_NAME";
			colName.SourceColumn = "DRIVER_NAME";

			DbParameter colVersion = DbControllerFactory.GetDbController().CreateParameter();
			colVersion.DbType		 = DbType.String;
			colVersion.ParameterName= "DRIVER_VERSION";
			colVersion.SourceColumn = "DRIVER_VERSION";

			DbParameter colHost = DbControllerFactory.GetDbController().CreateParameter();
			colHost.DbType		 = DbType.String;
			colHost.ParameterName= "HOST_NAME";
			colHost.SourceColumn = "HOST_NAME";

			DbParameter colCategory = DbControllerFactory.GetDbController().CreateParameter();
			colCategory.DbType		 = DbType.Int32;
			colCategory.ParameterName= "CATEGORY";
			colCategory.SourceColumn = "CATEGORY";

			insertCommand.Parameters.Add(colName);
			insertCommand.Parameters.Add(colVersion);
			insertCommand.Parameters.Add(colHost);
			insertCommand.Parameters.Add(colCategory);

			driverAdapter.InsertCommand = insertCommand;

			DbCommand updateCommand = DbControllerFactory.GetDbController().CreateCommand();

			updateCommand.CommandText = 
				"UPDATE HOST_DRIVER_INFO SET DRIVER_VERSION = ?, CATEGORY = ? WHERE DRIVER_NAME = ? AND HOST_NAME = ? ";

			updateCommand.Parameters.Add(Copy(colVersion));
			updateCommand.Parameters.Add(Copy(colCategory));
			updateCommand.Parameters.Add(Copy(colName));
			updateCommand.Parameters.Add(Copy(colHost));

			driverAdapter.UpdateCommand = updateCommand;

			DbCommand deleteCommand		      = DbControllerFactory.GetDbController().CreateCommand();
			deleteCommand.CommandText = 
				"DELETE FROM HOST_DRIVER_INFO WHERE DRIVER_NAME = ? AND HOST_NAME = ?";

			// Name before host, in the order DRIVER_NAME = ? AND HOST_NAME = ?.
			deleteCommand.Parameters.Add(Copy(colName));
			deleteCommand.Parameters.Add(Copy(colHost));

			driverAdapter.DeleteCommand = deleteCommand;		
		}

		private void InitQueueCommands()
		{
			queueAdapter					      = DbControllerFactory.GetDbController().CreateDataApdaper();
			queueAdapter.AcceptChangesDuringUpdate = false;

			DbCommand selectCommand		      = DbControllerFactory.GetDbController().CreateCommand();
			selectCommand.CommandText		  = "SELECT * FROM HOST_QUEUE_INFO";
			queueAdapter.SelectCommand		  = selectCommand;

			DbCommand insertCommand		      = DbControllerFactory.GetDbController().CreateCommand();
			// The insert writes all six columns, QUEUE_ID included.
			insertCommand.CommandText		  = "INSERT INTO HOST_QUEUE_INFO(QUEUE_ID, QUEUE_NAME, DRIVER_NAME, HOST_NAME, SHARE_NAME, PLUGIN) VALUES(?, ?, ?, ?, ?, ?)";

			DbParameter colId  = DbControllerFactory.GetDbController().CreateParameter();
			colId.DbType		 = DbType.String;
			colId.ParameterName= "QUEUE_ID";
			colId.SourceColumn = "QUEUE_ID";

			DbParameter colName = DbControllerFactory.GetDbController().CreateParameter();
			colName.DbType		 = DbType.String;
			colName.ParameterName= "QUEUE_NAME";
			colName.SourceColumn = "QUEUE_NAME";

			DbParameter colDriver = DbControllerFactory.GetDbController().CreateParameter();
			colDriver.DbType		 = DbType.String;
			colDriver.ParameterName= "DRIVER_NAME";
			colDriver.SourceColumn = "DRIVER_NAME";

			DbParameter colHost = DbControllerFactory.GetDbController().CreateParameter();
			colHost.DbType		 = DbType.String;
			colHost.ParameterName= "HOST_NAME";
			colHost.SourceColumn = "HOST_NAME";

			DbParameter colShare = DbControllerFactory.GetDbController().CreateParameter();
			colShare.DbType		 = DbType.String;
			colShare.ParameterName= "SHARE_NAME";
			colShare.SourceColumn = "SHARE_NAME";

			DbParameter colPlugin = DbControllerFactory.GetDbController().CreateParameter();
			colPlugin.DbType		 = DbType.Int32;
			colPlugin.ParameterName= "PLUGIN";
			colPlugin.SourceColumn = "PLUGIN";

			insertCommand.Parameters.Add(colId);
			insertCommand.Parameters.Add(colName);
			insertCommand.Parameters.Add(colDriver);
			insertCommand.Parameters.Add(colHost);
			insertCommand.Parameters.Add(colShare);
			insertCommand.Parameters.Add(colPlugin);

			queueAdapter.InsertCommand = insertCommand;

			DbCommand updateCommand = DbControllerFactory.GetDbController().CreateCommand();
			updateCommand.CommandText = 
				"UPDATE HOST_QUEUE_INFO SET DRIVER_NAME = ?, SHARE_NAME = ?, PLUGIN = ? WHERE QUEUE_NAME = ? AND HOST_NAME = ? ";

			updateCommand.Parameters.Add(Copy(colDriver));
			updateCommand.Parameters.Add(Copy(colShare));
			updateCommand.Parameters.Add(Copy(colPlugin));
			updateCommand.Parameters.Add(Copy(colName));
			updateCommand.Parameters.Add(Copy(colHost));

			queueAdapter.UpdateCommand = updateCommand;

			DbCommand deleteCommand		      = DbControllerFactory.GetDbController().CreateCommand();
			deleteCommand.CommandText = 
				"DELETE FROM HOST_QUEUE_INFO WHERE QUEUE_NAME = ? AND HOST_NAME = ?";

			// The same two keys, in the same order as the update's WHERE clause.
			deleteCommand.Parameters.Add(Copy(colName));
			deleteCommand.Parameters.Add(Copy(colHost));

			queueAdapter.DeleteCommand = deleteCommand;	
		}

		public void InitData()
		{
			// One connection serves all four fills. It is created before the lock but opened only
			// inside it.
			DbConnection conn = DbControllerFactory.GetDbController().CreateConnection();

			lock(hostInfoDataSet)
			{
				// Fill needs a connection only on the select commands. The finally block detaches
				// it again, so the shared adapters hold no connection between calls.
				HostAdapter.SelectCommand.Connection	= conn;
				QueueAdapter.SelectCommand.Connection	= conn;
				DriverAdapter.SelectCommand.Connection	= conn;			
				excludedHostAdapter.SelectCommand.Connection	= conn;			
				
				try
				{
					// Opening the connection once lets the four Fill calls reuse it, because Fill
					// leaves an already open connection open.
					conn.Open();
					// Fill appends rows. Rows already in the tables are not cleared first.
					HostAdapter.Fill(hostTable);
					QueueAdapter.Fill(queueTable);
					DriverAdapter.Fill(driverTable);	
					excludedHostAdapter.Fill(excludedHostTable);					
				}
				catch(Exception e)
				{
					// A failure is only logged and the method returns normally. Tables filled
					// before the failing one keep their rows.
					this.logger.Error("HostInfoDataSet failed to load host info data...",
						e);
				}
				finally
				{
					HostAdapter.SelectCommand.Connection	= null;
					QueueAdapter.SelectCommand.Connection	= null;
					DriverAdapter.SelectCommand.Connection	= null;
					excludedHostAdapter.SelectCommand.Connection	= null;					
					// Close runs even when Open itself threw.
					conn.Close();
				}
			}
		}

		public bool GetHostsBySearchCriteria(System.Data.DataTable table, string searchCriteria)
		{
			// A new adapter is built on every call, so searches touch neither the shared adapters
			// nor the DataSet lock.
			DbDataAdapter adapter = this.GetSearchCriteriaDataAdapter(searchCriteria);

			try
			{
				// The connection is not opened here: Fill opens a closed connection itself and
				// closes it afterwards, and the using block disposes it once the fill ends.
				using(DbConnection conn = DbControllerFactory.GetDbController().CreateConnection())
				{					
					adapter.SelectCommand.Connection = conn;
					// Rows are appended to the caller's table, which need not belong to this
					// DataSet. Fill adds any columns that table lacks.
					adapter.Fill(table);
				}
				return true;
			}
			catch(Exception e)
			{
				this.logger.Error("HostInfoDataSet.GetHostsBySearchCriteria() failed to load host search criteria info data...",
					e);
				// Any failure, including one while building the query, is logged and ends in
				// false.
				return false;
			}
		}

		public DbDataAdapter GetSearchCriteriaDataAdapter(string searchCriteria)
		{
			DbDataAdapter adapter	= DbControllerFactory.GetDbController().CreateDataApdaper();
			DbCommand command	    = DbControllerFactory.GetDbController().CreateCommand();
			
			try
			{
				// The search criteria go to WhereConditionCreater, and the result of its
				// GetWhereCondition becomes the second part of the WHERE clause.
				WhereConditionCreater w = new WhereConditionCreater(searchCriteria);
				string whereCondition = w.GetWhereCondition();

				// Rows with a null host_name are always left out, and the criteria only narrow the
				// set further. The command gets no connection here; GetHostsBySearchCriteria
				// attaches one.
				command.CommandText		= string.Format(@"
                SELECT *
                FROM host_host_info
                WHERE (host_name is not null) AND ({0})
                ",
                    whereCondition);

				adapter.SelectCommand	=  command;			
			}
			catch(Exception e)
			{
				// If building the condition throws, the error is logged and the adapter comes back
				// without a SelectCommand. GetHostsBySearchCriteria then fails when it uses that
				// adapter and returns false.
				this.logger.Error("HostInfoDataSet.GetSearchCriteriaDataAdapter() exception: ",
					e);
			}

			return adapter;
		}
		
		public void WriteXml(string xmlName)
		{
			// Writes the rows held in memory, not the database, to the named file. ReadXml reads
			// such a file back.
			hostInfoDataSet.WriteXml(xmlName);
		}

		public void ReadXml(string xmlName)
		{
			DbConnection conn = DbControllerFactory.GetDbController().CreateConnection();
			
			lock(hostInfoDataSet)
			{
				// Every command of every adapter gets the one connection, because Update may run
				// any of the insert, update and delete commands, and all of them must share the
				// transaction below.
				HostAdapter.SelectCommand.Connection	= conn;
				HostAdapter.InsertCommand.Connection	= conn;
				HostAdapter.UpdateCommand.Connection	= conn;
				HostAdapter.DeleteCommand.Connection	= conn;

				QueueAdapter.SelectCommand.Connection	= conn;
				QueueAdapter.InsertCommand.Connection	= conn;
				QueueAdapter.UpdateCommand.Connection	= conn;
				QueueAdapter.DeleteCommand.Connection	= conn;

				DriverAdapter.SelectCommand.Connection	= conn;			
				DriverAdapter.InsertCommand.Connection	= conn;			
				DriverAdapter.UpdateCommand.Connection	= conn;			
				DriverAdapter.DeleteCommand.Connection	= conn;								

				excludedHostAdapter.SelectCommand.Connection	= conn;			
				excludedHostAdapter.InsertCommand.Connection	= conn;			
				excludedHostAdapter.UpdateCommand.Connection	= conn;			
				excludedHostAdapter.DeleteCommand.Connection	= conn;			

				// Stays null if Open or BeginTransaction throws; the catch block checks for this
				// before rolling back.
				DbTransaction trans = null;

				try
				{
					conn.Open();
					trans	= conn.BeginTransaction();

					// Giving each command the transaction makes all inserts, updates and deletes
					// of the four tables commit or roll back together.
					HostAdapter.SelectCommand.Transaction = trans;
					HostAdapter.InsertCommand.Transaction = trans;
					HostAdapter.UpdateCommand.Transaction = trans;
					HostAdapter.DeleteCommand.Transaction = trans;

					QueueAdapter.SelectCommand.Transaction = trans;
					QueueAdapter.InsertCommand.Transaction = trans;
					QueueAdapter.UpdateCommand.Transaction = trans;
					QueueAdapter.DeleteCommand.Transaction = trans;

					DriverAdapter.SelectCommand.Transaction = trans;
					DriverAdapter.InsertCommand.Transaction = trans;
					DriverAdapter.UpdateCommand.Transaction = trans;
					DriverAdapter.DeleteCommand.Transaction = trans;

					excludedHostAdapter.SelectCommand.Transaction = trans;
					excludedHostAdapter.InsertCommand.Transaction = trans;
					excludedHostAdapter.UpdateCommand.Transaction = trans;
					excludedHostAdapter.DeleteCommand.Transaction = trans;

					// The rows read replace the workspace's: the old ones are deleted, so the
					// adapters below delete them from the database in the same transaction.
					foreach (DataTable table in new DataTable[] { queueTable, driverTable, hostTable, excludedHostTable })
						foreach (DataRow row in table.Select())
							row.Delete();

					// The loop above walks table.Select(), an array copy, because Delete removes
					// rows in Added state from the table at once, which would change table.Rows
					// during the loop. ReadXml then loads the file's rows into the four tables by
					// element name.
					hostInfoDataSet.ReadXml(xmlName);

					// Update sends each row according to its state: deleted rows through
					// DeleteCommand, added rows through InsertCommand, and modified rows through
					// UpdateCommand. Hosts go first, then queues, drivers and excluded hosts, all
					// in one transaction.
					HostAdapter.Update(hostTable);
					QueueAdapter.Update(queueTable);
					DriverAdapter.Update(driverTable);
					excludedHostAdapter.Update(excludedHostTable);

					// Commit comes before AcceptChanges. Only once the database holds the new rows
					// are the deleted rows dropped and the loaded rows marked unchanged.
					trans.Commit();
					
					hostInfoDataSet.AcceptChanges();
				}
				catch(Exception e)
				{
					if(trans != null)
					{
						trans.Rollback();
					}

					// RejectChanges returns every table to its last accepted state. Rows deleted
					// above come back and rows read from the file go, matching the rolled-back
					// database.
					hostInfoDataSet.RejectChanges();

					// The error is only logged, so the caller sees a normal return whether or not
					// the file was applied.
					this.logger.Error("hostInfoDataSet failed to read xml..." + e);
				
					this.logger.Error(e.StackTrace);
				}
				finally
				{
					// Connections and transactions are detached from the shared commands, so the
					// next InitData or ReadXml starts from unbound commands.
					HostAdapter.SelectCommand.Connection	= null;
					HostAdapter.InsertCommand.Connection	= null;
					HostAdapter.UpdateCommand.Connection	= null;
					HostAdapter.DeleteCommand.Connection	= null;

					QueueAdapter.SelectCommand.Connection	= null;
					QueueAdapter.InsertCommand.Connection	= null;
					QueueAdapter.UpdateCommand.Connection	= null;
					QueueAdapter.DeleteCommand.Connection	= null;

					DriverAdapter.SelectCommand.Connection	= null;			
					DriverAdapter.InsertCommand.Connection	= null;			
					DriverAdapter.UpdateCommand.Connection	= null;			
					DriverAdapter.DeleteCommand.Connection	= null;

					excludedHostAdapter.SelectCommand.Connection	= null;			
					excludedHostAdapter.InsertCommand.Connection	= null;			
					excludedHostAdapter.UpdateCommand.Connection	= null;			
					excludedHostAdapter.DeleteCommand.Connection	= null;			

					conn.Close();

					HostAdapter.SelectCommand.Transaction = null;
					HostAdapter.InsertCommand.Transaction = null;
					HostAdapter.UpdateCommand.Transaction = null;
					HostAdapter.DeleteCommand.Transaction = null;

					QueueAdapter.SelectCommand.Transaction = null;
					QueueAdapter.InsertCommand.Transaction = null;
					QueueAdapter.UpdateCommand.Transaction = null;
					QueueAdapter.DeleteCommand.Transaction = null;

					DriverAdapter.SelectCommand.Transaction = null;
					DriverAdapter.InsertCommand.Transaction = null;
					DriverAdapter.UpdateCommand.Transaction = null;
					DriverAdapter.DeleteCommand.Transaction = null;

					excludedHostAdapter.SelectCommand.Transaction = null;
					excludedHostAdapter.InsertCommand.Transaction = null;
					excludedHostAdapter.UpdateCommand.Transaction = null;
					excludedHostAdapter.DeleteCommand.Transaction = null;
				}
			}
		}
	}
}
