/*
 * Backs the account information grid: it builds a DataTable for the chosen view (accounts,
 * accounting devices, or a one-row sum over all devices), filters it with the search expression,
 * keeps the display columns, adds sort helper columns and a total row, then binds the result to a
 * BindingSource that it sorts and announces through events. It also runs the long manage/unmanage
 * and refresh operations, reporting per-device results through an IProgressSender; for manage and
 * refresh, devices are polled, logged into, then fully polled, with event handlers attached only
 * around each polling call to collect results and forward cancellation. A shared state flag makes
 * UpdateDisplayAccounts do nothing while a manage/unmanage run is active, and that run redraws the
 * grid itself after clearing the flag. The key, status and id column names are read from
 * AccountInfo.TypeListView, so lookups follow the globally selected view rather than the table
 * last built.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;
using System.Threading;

using System.Globalization;
using log4net;

using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Controllers;
using Fenvevo.Account.Services.AccountInfoPolling;
using Fenvevo.Account.Services.AccountInfoPolling.Api;
using Fenvevo.Account.Data.AccountInfoData;
using Fenvevo.Account.Applications.AccountInfo.AddRemove;
using System.Linq;
using System.Text.RegularExpressions;


namespace Fenvevo.Account.Applications.AccountInfo
{
	/// <summary>
	/// Class represent flow logic of current Workspace and interact with data
	/// </summary>
	internal sealed class FlowController : System.Windows.Forms.UserControl
	{
		// static variables
		private readonly static ILog log = LogManager.GetLogger("fenvevo.log");
		/// <summary>
		/// Set for the whole of DoManageUmmanage; UpdateDisplayAccounts checks it and returns at
		/// once while it is true, so the grid is not rebuilt mid-operation.
		/// </summary>
		private readonly AccountingOperationState _accountingOperationState = new AccountingOperationState();
		/// <summary>
		/// Taken by DoManageUmmanageOperation so two manage/unmanage runs cannot interleave their
		/// device loops and polling handlers.
		/// </summary>
		private readonly object lockManage = new object();

		// member variables
		private string statusConst;
		private string sPrevColumn = " ";
		/// <summary>
		/// Rewritten from TypeListView on every read of DBConstID, so UpdateDisplayAccounts can
		/// read this field directly right after reading the property and get the same value.
		/// </summary>
		private string dbConstId;
		private string constId;
		private string totalConst;
		/// <summary>
		/// IsDeviceBusy treats an empty value as no busy device.
		/// </summary>
		private string busyDeviceId = string.Empty;

		// Displbales columns of AccounInfo e.g. movementcounter MOVEMENT_COUNT; pagetotal TOTAL_PAGES; status STATUS...
		// In alphabetic order as in resource to GridSystem
		private DataTable currentTable;
		/// <summary>
		/// Column names the grid shows; UpdateDisplayAccounts copies them to pick columns from the
		/// source table, and IsSameColumns compares against them in order.
		/// </summary>
		private string[] arrColumns;

		/// <summary>
		/// DataView RowFilter expression; UpdateDisplayAccounts may replace it with its IN form,
		/// and the replacement is kept for later calls.
		/// </summary>
		private string sSearchCriteria;
		/// <summary>
		/// May carry a direction suffix such as "PAGES DESC"; Sort cuts it back to the bare column
		/// name and stores that.
		/// </summary>
		private string sSortColumn;
		private bool bAscending;

		// if true - don't show columns, use constants
		private bool hideUnmanagedDevices;

		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Created inside components, so disposing components also disposes this binding source.
		/// </summary>
		private System.Windows.Forms.BindingSource bsViewingAccount;

		/// <summary>
		/// Run when account information was updated.
		/// </summary>
		public event EventHandler<EventArgs> AfterUpdateDisplayAccounts;

		/// <summary>
		/// Constructor.
		/// </summary>
		internal FlowController()
		{
			// Call designer generated code.
			InitializeComponent();
		}

		#region Properties

		internal BindingSource ViewingAccounts
		{
			get
			{
				return bsViewingAccount;
			}
		}

		/// <summary>
		/// The full table from the last update, before filtering and before the columns are
		/// narrowed; lookups by id search this table, not the bound one.
		/// </summary>
		internal DataTable CurrentTable
		{
			get
			{
				return currentTable;
			}
		}

		/// <summary>
		/// Amount of currently displayed Accounts
		/// </summary>
		internal int DevicesCount
		{
			// Counts the bound rows, which include the appended total row whenever the filtered
			// table had at least one row.
			get
			{
				return bsViewingAccount.Count;
			}
		}

		/// <summary>
		/// The current row number inside of current snapshot.
		/// </summary>
		internal int DevicesCurrentPosition
		{
			get
			{
				return bsViewingAccount.Position;
			}
		}

		/// <summary>
		/// Current record of Account
		/// </summary>
		internal DataRowView CurrentDeviceDataRowView
		{
			get
			{
				// Null when nothing is current or the current item is not a DataRowView.
				return bsViewingAccount.Current as DataRowView;
			}
		}

		internal string[] DisplayColumns
		{
			get
			{
				return arrColumns;
			}
			set
			{
				arrColumns = value;
			}
		}

		// Search filter
		internal string SearchCriteria
		{
			get
			{
				return sSearchCriteria;
			}
			set
			{
				sSearchCriteria = value;
			}
		}

		// Current sort column
		internal string SortColumn
		{
			get
			{
				return sSortColumn;
			}
			set
			{
				sSortColumn = value;
			}
		}

		/// <summary>
		/// Previous sort column.
		/// </summary>
		internal string PrevColumn
		{
			get
			{
				return sPrevColumn;
			}
			set
			{
				sPrevColumn = value;
			}
		}

		// Order
		internal bool SortAscending
		{
			get
			{
				return bAscending;
			}
			set
			{
				bAscending = value;
			}
		}

		// if true - don't show columns, use constants
		public bool HideUnmanagedDevices
		{
			get
			{
				return hideUnmanagedDevices;
			}
			set
			{
				hideUnmanagedDevices = value;
			}
		}

		/// <summary>
		/// Gets an option to search in a database
		/// </summary>
		public string DBConstID
		{
			get
			{
				// Recomputed on every read, so a value given to the setter lasts only until the
				// next read; the All view gives an empty key, Unknown throws NotSupportedException
				// and any other value throws ArgumentOutOfRangeException.
				switch (AccountInfo.TypeListView)
				{
					case AccountType.AccountingDevicesView:
						dbConstId = AccountInfoDBConstant.DEVICE_ID;
						break;
					case AccountType.AccountsView:
						dbConstId = AccountInfoDBConstant.ACC_ACCOUNTID;
						break;
					case AccountType.All:
						dbConstId = string.Empty;
						break;
					case AccountType.Unknown:
						throw new NotSupportedException("Unsupported account type " + AccountType.Unknown);
					default:
						throw new ArgumentOutOfRangeException();
				}
				return dbConstId;
			}
			set
			{
				dbConstId = value;
			}
		}

		/// <summary>
		/// ID
		/// </summary>
		public string ConstId
		{
			get
			{
				// Gives the literals "AccountingDevices" and "Accounts" that AddingSortingColumn
				// and AddingTotalRow compare against to choose view-specific columns.
				switch (AccountInfo.TypeListView)
				{
					case AccountType.AccountingDevicesView:
						constId = "AccountingDevices";
						break;
					case AccountType.AccountsView:
						constId = "Accounts";
						break;
					case AccountType.All:
						constId = String.Empty;
						break;
					case AccountType.Unknown:
						throw new NotSupportedException("Unsupported account type " + AccountType.Unknown);
					default:
						throw new ArgumentOutOfRangeException();
				}
				return constId;
			}
			set
			{
				constId = value;
			}
		}

		/// <summary>
		/// Const for status
		/// </summary>
		public string StatusConst
		{
			get
			{
				// Unlike the other view properties, this one is cached: it is derived only while
				// the field is null or empty, so a value set by UpdateDisplayAccounts is kept
				// across reads; the All view caches an empty string, which is derived again on the
				// next read.
				if (string.IsNullOrEmpty(statusConst))
				{
					switch (AccountInfo.TypeListView)
					{
						case AccountType.AccountingDevicesView:
							statusConst = AccountInfoDBConstant.DEV_STATUS;
							break;
						case AccountType.AccountsView:
							statusConst = AccountInfoDBConstant.ACC_STATUS;
							break;
						case AccountType.All:
							statusConst = string.Empty;
							break;
						case AccountType.Unknown:
							throw new NotSupportedException("Unsupported account type " + AccountType.Unknown);
						default:
							throw new ArgumentOutOfRangeException();
					}
				}

				return statusConst;
			}
			set
			{
				statusConst = value;
			}
		}

		/// <summary>
		/// Const for TOTAL_ROW field
		/// </summary>
		public string TotalConst
		{
			get
			{
				// Recomputed from the view on every read: DISPLAY_NAME for devices, ACCOUNT_ID for
				// accounts.
				switch (AccountInfo.TypeListView)
				{
					case AccountType.AccountingDevicesView:
						totalConst = "DISPLAY_NAME";
						break;
					case AccountType.AccountsView:
						totalConst = "ACCOUNT_ID";
						break;
					case AccountType.All:
						totalConst = string.Empty;
						break;
					case AccountType.Unknown:
						throw new NotSupportedException("Unsupported account type " + AccountType.Unknown);
					default:
						throw new ArgumentOutOfRangeException();
				}

				return totalConst;
			}
			set
			{
				totalConst = value;
			}
		}

		#endregion


		/// <summary>
		/// Method manage or unmange devices.
		/// </summary>
		internal void DoManageUmmanage(IProgressSender sender, object[] objects)
		{
			// The flag is set before anything else so display refreshes during the run are
			// skipped; the finally block clears it before calling UpdateDisplayAccounts, because
			// in the other order the final redraw would itself be skipped.
			_accountingOperationState.IsManageUnmanageOperationPerformed = true;

			//Optimize
			ThreadPriority curPr = Thread.CurrentThread.Priority;
			Thread.CurrentThread.Priority = ThreadPriority.Highest;

			//Get device list what not be reset
			IEnumerable<string> devicesNotReset = AccountInfo.Instance.AllIds.Except(AccountInfo.Instance.SelectedIds);
			PollingManager.Instance.Suspend(devicesNotReset);

			try
			{
				DoManageUmmanageOperation(sender, objects);
			}
			finally 
			{
				_accountingOperationState.IsManageUnmanageOperationPerformed = false;
				PollingManager.Instance.ResumeAll();

				UpdateDisplayAccounts(AccountInfo.TypeListView);

				// The thread priority raised above is restored last, after the redraw.
				Thread.CurrentThread.Priority = curPr;
			}
		}

		/// <summary>
		/// objects[0] must be a bool (true manages, false unmanages) and objects[1] a
		/// List&lt;string&gt; of device ids; any other shape just closes the progress window.
		/// </summary>
		internal void DoManageUmmanageOperation(IProgressSender sender, object[] objects)
		{
			if (objects == null || objects.Length < 2 || !(objects[0] is bool) || !(objects[1] is List<string>))
			{
				sender.CloseProgress();
				return;
			}

			List<string> managDevisesCollection = (List<string>)objects[1];
			bool wasErrors = false;
			List<string> listForPolling = new List<string>();

			lock (lockManage)
			{
				bool isManageDeviceOperation = (bool)objects[0];
				string succesResult = isManageDeviceOperation ? LocalizeManager.GetLocalized("Managed") : LocalizeManager.GetLocalized("Unmanaged");
				string wasResult = isManageDeviceOperation ? LocalizeManager.GetLocalized("Was not manage") : LocalizeManager.GetLocalized("Was not unmanage");

				// The pre-pass runs only for manage. Each polling result is judged: an unfinished
				// success is ignored, a success at Progress 100 marks the device reachable, and
				// any failure is reported and flags an error. For example, results (D1, 40, true),
				// (D1, 100, true), (D2, 30, false) keep D1 and report D2.
				if (isManageDeviceOperation && managDevisesCollection.Count != 0)
				{
					List<string> passConnectedCheck = new List<string>();

					IEventManager eventMgr = EventManagerFactory.GetEventManager();
					GlobalEventHandler handlerDeviceEntry = (senderE, e) =>
					{
						var statusEntry = e[ConstAccount.ACCOUNT_POLLING_RESULT] as AccountPollingResult;
						if (statusEntry != null)
						{
							if (statusEntry.Progress != 100 && statusEntry.Result)
								return;
							if (statusEntry.Result)
							{
								passConnectedCheck.Add(statusEntry.DeviceID);
							}
							else
							{
								CoperUtilites.AddExtendedDeviceMessage(sender, statusEntry.DeviceID, succesResult, LocalizeManager.GetLocalized("Failed"), statusEntry.Reason, ProgressSenderIconList.Warning);
								wasErrors = true;
							}
						}
					};
					eventMgr.AddHandler(ConstAccount.ACCOUNT_POLLING_RESULT, handlerDeviceEntry);

					// When the loading window reports a cancel and the sender is cancelled, this
					// forwards it as the polling cancel event so the running poll can stop.
					GlobalEventHandler handlerCanceled = (senderE, e) =>
					{
						if (sender.IsCanceled)
						{
							var ev = new GlobalEventArgs(ConstAccount.ACCOUNT_POLLING_CANCLE_EVENT);
							EventManagerFactory.GetEventManager().FireEvent(ConstAccount.ACCOUNT_POLLING_CANCLE_EVENT, this, ev);
						}
					};
					eventMgr.AddHandler(ConstAccount.LOADING_WINDOW_CANCELED, handlerCanceled);

					//Refresh devices that device was status was Unconnected or Not Authorized
					AccountPolling.RefreshDevices(managDevisesCollection, AccountPolling.AccountPollingProperties.DevicePolling);

					eventMgr.RemoveHandler(ConstAccount.ACCOUNT_POLLING_RESULT, handlerDeviceEntry);
					eventMgr.RemoveHandler(ConstAccount.LOADING_WINDOW_CANCELED, handlerCanceled);

					// Only devices that passed the connection check go on to login; devices that
					// failed were already reported above.
					managDevisesCollection = passConnectedCheck;
				}

				foreach (string deviceID in managDevisesCollection)
				{
					// Cancelling ends the whole method here, still inside the lock.
					if (sender.IsCanceled)
						return;
					try
					{
						if (isManageDeviceOperation)
						{
							// Manage does not change the stored state yet; a device that logs in
							// is only queued, and its state changes when the full poll below
							// reaches 100 for it.
							if (!GuiCheckLogin.Login(sender, deviceID, GuiCheckLogin.LoginLevel.SuppressErrorMessage))
							{
								string displayMessage = LocalizeManager.GetLocalized("authenticationError");
								// The failure text comes from sender.Result: an exception's
								// message, a plain string, or "Cancelled" when a dialog result was
								// returned, else the default authentication error text.
								if (sender.Result is Exception)
								{
									displayMessage = ((Exception)sender.Result).Message;
								}
								else if (sender.Result is string)
								{
									displayMessage = (string)sender.Result;
								}
								else if (sender.Result is DialogResult)
								{
									displayMessage = LocalizeManager.GetLocalized("Cancelled");
									// The changed success label stays in force for every later
									// message in this run, not only for this device.
									succesResult = LocalizeManager.GetLocalized("auth_was_cancelled");
								}

								CoperUtilites.AddExtendedDeviceMessage(sender, deviceID, succesResult, LocalizeManager.GetLocalized("Failed"), displayMessage, ProgressSenderIconList.Warning);
								wasErrors = true;
								continue;
							}
							listForPolling.Add(deviceID);
						}
						else
						{
							// Unmanage needs no device contact: the stored state is changed at
							// once and the device is reported as a success.
							AccountInfoMemoryDB.ChangeManage(deviceID, isManageDeviceOperation);

							CoperUtilites.AddExtendedDeviceMessage(sender, deviceID, succesResult, LocalizeManager.GetLocalized("Success"), string.Empty, ProgressSenderIconList.Ready);
							sender.IncrementProgress();
						}
					}
					catch
					{
						// Any exception for one device is reported as an unexpected response, and
						// the loop goes on with the next device.
						CoperUtilites.AddExtendedDeviceMessage(sender, deviceID, succesResult, LocalizeManager.GetLocalized("Failed"), LocalizeManager.GetLocalized("UNEXPECTED_RESPONSE"), ProgressSenderIconList.Warning);
						wasErrors = true;
					}
				}

				if (isManageDeviceOperation && listForPolling.Count != 0)
				{
					// The full poll reports TotalProgress on a 0 to 100 scale, so the progress
					// maximum is set to 100 before polling.
					sender.SetProgressMaximum(100);

					IEventManager eventMgr = EventManagerFactory.GetEventManager();
					GlobalEventHandler handlerDeviceID = (senderE, e) =>
					{
						var status = e[ConstAccount.ACCOUNT_POLLING_RESULT] as AccountPollingResult;
						// Results for devices outside the queued list are ignored, so polls
						// started elsewhere do not affect this report.
						if (status != null && listForPolling.Contains(status.DeviceID))
						{

							if (status.Result)
							{
								if (status.Progress == 100)
								{
									AccountInfoMemoryDB.ChangeManage(status.DeviceID, isManageDeviceOperation);
									CoperUtilites.AddExtendedDeviceMessage(sender, status.DeviceID, succesResult, LocalizeManager.GetLocalized("Success"), string.Empty, ProgressSenderIconList.Ready);
								}
							}
							else
							{
								CoperUtilites.AddExtendedDeviceMessage(sender, status.DeviceID, succesResult, LocalizeManager.GetLocalized("Failed"), status.Reason, ProgressSenderIconList.Warning);
								wasErrors = true;
							}
							// Progress is forwarded for every result of a queued device, whether
							// it succeeded or failed.
							sender.SendProgress(status.TotalProgress);
						}

					};
					eventMgr.AddHandler(ConstAccount.ACCOUNT_POLLING_RESULT, handlerDeviceID);

					GlobalEventHandler handlerCanseled = (senderE, e) =>
					{
						if (sender.IsCanceled)
						{
							var ev = new GlobalEventArgs(ConstAccount.ACCOUNT_POLLING_CANCLE_EVENT);
							EventManagerFactory.GetEventManager().FireEvent(ConstAccount.ACCOUNT_POLLING_CANCLE_EVENT, this, ev);
						}
					};
					eventMgr.AddHandler(ConstAccount.LOADING_WINDOW_CANCELED, handlerCanseled);

					AccountPolling.RefreshDevices(listForPolling, AccountPolling.AccountPollingProperties.All);

					eventMgr.RemoveHandler(ConstAccount.ACCOUNT_POLLING_RESULT, handlerDeviceID);
					eventMgr.RemoveHandler(ConstAccount.LOADING_WINDOW_CANCELED, handlerCanseled);
				}

				// With no errors the progress window closes; otherwise it stays open under an
				// error header so the per-device messages can be read.
				sender.ThreadFinished(false);

				if (wasErrors == false)
				{
					sender.CloseProgress();
				}
				else
				{
					sender.SetHeaderText(LocalizeManager.GetLocalized("error_has_occurred"));
				}
			}
		}

		/// <summary>
		/// Accepts only an IList&lt;string&gt; of device ids and returns silently for anything
		/// else. Each id that matches an accounting device row becomes a checked DeviceContent with
		/// its display name and address, and is removed from the caller's list, so only unmatched
		/// ids remain to be logged. The devices are then passed with an empty account list to a
		/// counter reset for all accounts. Any exception is logged at debug level and swallowed.
		/// </summary>
		public void ResetCounters(object objiDs)
		{
			try
			{
				if (!(objiDs is IList<string>)) return;
				var iDs = (IList<string>)objiDs;
				var devicesCollection = new List<DeviceContent>();

				foreach (DataRow row in AccountInfoMemoryDB.GetAccountingDevices().Rows)
				{
					var iD = row[AccountInfoDBConstant.DEVICE_ID].ToString().Trim();
					if (iDs.Contains(iD))
					{
						var displayName = row[AccountInfoDBConstant.DEV_DISPLAYNAME].ToString().Trim();
						var ipAddress = row[AccountInfoDBConstant.DEV_IPADDRESS].ToString().Trim();
						devicesCollection.Add(new DeviceContent(true, iD, displayName, ipAddress, null));
						iDs.Remove(iD);
					}
				}

				string note = "Following devices info was not found : ";
				foreach (string unknowsEntry in iDs) note += unknowsEntry + ", ";
				log.Debug("AccountInfo.FlowController.ResetCounters() 0 " + note);

				var uiController = new UIController(new List<AccountContent>(), devicesCollection);
				uiController.DoOperation(UIController.AccountOperations.ResetDeviceCountersForAllAccounts);
			}
			catch (Exception e)
			{
				log.Debug("AccountInfo.FlowController.ResetCounters() 1 Exception catch ", e);
			}
		}

		/// <summary>
		/// Make operaration by All Accouns for ALL Devices.
		/// </summary>
		/// <param name="iDs">Accounts Ids.</param>
		public static void DoOperationForAllAccountsForAllDevices(IList<string> iDs, UIController.AccountOperations operation)
		{
			// Turns account ids into a device-to-accounts map: each account's counter rows name
			// the devices it appears on, and one AccountContent per account is shared by all of
			// those devices. For example, account A on D1 and D2 and account B on D1 give D1 [A,
			// B] and D2 [A]. For remove operations the accounts are marked unchecked. A failing
			// account is logged and skipped, and the rest still go to UIController.
			try
			{
				var devicesCollection = new Dictionary<string, DeviceContent>();
				//We recive all Devices by Accounts Ids.
				foreach (var iD in iDs)
				{
					try
					{
						string filter = AccountInfoDBConstant.ACC_ACCOUNTID + "='" + iD + "'";
						DataRow[] counters = AccountInfoMemoryDB.GetCountersByAccountID(iD).Select(filter);
						var account = new AccountContent(true, iD, null, null);

						if (operation == UIController.AccountOperations.RemoveAccount || operation == UIController.AccountOperations.RemoveDevice)
							account.IsChecked = false;

						foreach (DataRow count in counters)
						{
							var deviceID = count[AccountInfoDBConstant.DEVICE_ID].ToString().Trim();
							DeviceContent device;

							if (!devicesCollection.TryGetValue(deviceID, out device))
							{
								device = new DeviceContent(deviceID) { Accounts = new List<AccountContent>() };
								devicesCollection.Add(deviceID, device);
							}

							device.Accounts.Add(account);
						}

					}
					catch (Exception ex)
					{
						log.Debug("AccountInfo.FlowController.DoOperationForAllAccountsForAllDevices() 1 Exception catch ", ex);
					}
				}

				var uiController = new UIController(null, devicesCollection.Values);
				uiController.DoOperation(operation);
			}
			catch (Exception ex)
			{
				log.Debug("AccountInfo.FlowController.DoOperationForAllAccountsForAllDevices()2 Exception catch", ex);
			}
		}

		/// <summary>
		/// Rebuilds the bound table in this order: choose the source table, filter it, narrow the
		/// columns, add sort columns, add the total row, bind, sort, then notify. On any exception
		/// it logs and leaves the previously bound data in place.
		/// </summary>
		internal void UpdateDisplayAccounts(AccountType type)
		{
			if (_accountingOperationState.IsManageUnmanageOperationPerformed)
			{
				AccountInfo.logger.Debug("Manage/unmanage operation is being performed. AccountInfo.FlowController.UpdateDisplayDevices() is skipped");
				return;
			}
			AccountInfo.logger.Debug("start AccountInfo.FlowController.UpdateDisplayDevices()");
			try
			{
				// The old sort is cleared first so that a sort string naming columns of the
				// previous table is not applied to the new one; if a later step throws, the grid
				// stays unsorted.
				bsViewingAccount.Sort = string.Empty;

				switch (type)
				{
					case AccountType.AccountsView:
						{
							// Accounts view: account rows get a readable status text column, and
							// the status and key names are set for this view.
							currentTable = GenerateAccountsTable();
							StatusConst = AccountInfoDBConstant.ACC_STATUS;
							DBConstID = AccountInfoDBConstant.ACC_ACCOUNTID;
							break;
						}
					case AccountType.AccountingDevicesView:
						{
							currentTable = AccountInfoMemoryDB.GetAccountingDevices();
							StatusConst = AccountInfoDBConstant.DEV_STATUS;
							DBConstID = AccountInfoDBConstant.DEVICE_ID;
							break;
						}
					case AccountType.All:
						{
							// The All view shows one row holding the sum of every decimal device
							// column.
							currentTable = GenerateAllTable();
							break;
						}
					case AccountType.Unknown:
						{
							throw new NotSupportedException("Unsupported account type" + type);
						}
				}

				DataView dataView = new DataView(CurrentTable);
				// query will contains more than 1000 ORs what MS Sql 2005 and 2008 can't advance (but standart can).
				// we will change a query if it can.
				if (type.Equals(AccountType.AccountsView) && Regex.Matches(sSearchCriteria, AccountInfoDBConstant.ACC_ACCOUNTID).Count > 500 && sSearchCriteria.Contains("OR"))
				{

					// The rewritten IN form is stored back into the search field, so
					// GenerateTableWithAllColumnes and later updates use it too.
					sSearchCriteria = shortenQuery(sSearchCriteria);
				}

				dataView.RowFilter = sSearchCriteria;

				List<String> filteredColumnsList = new List<string>();
				filteredColumnsList.AddRange(arrColumns);

				#region Temp

				// The status icon column is dropped from the requested columns before the table is
				// built.
				filteredColumnsList.Remove(StatusConst + "_ICON");

				#endregion

				AccountInfo.logger.Debug(string.Format("AccountInfo.FlowController.UpdateDisplayDevices() : ColumnsCount = {0}", filteredColumnsList.Count));

				bool bIsExist = false;

				foreach (string column in filteredColumnsList)
				{
					// Records whether the status column is already among the display columns.
					if (column.Equals(StatusConst))
					{
						bIsExist = true;
						break;
					}
				}

				// In the accounts view the account id column is always kept, so id lookups and the
				// ACCOUNT_ID_INT sort key still work when the user hides it.
				if (DBConstID == AccountInfoDBConstant.ACC_ACCOUNTID && !filteredColumnsList.Contains(DBConstID))
				{
					filteredColumnsList.Add(dbConstId);
				}

				if (!bIsExist && type != AccountType.All)
				{
					// A missing status column is put second in the list; the All view is left as
					// it is because its status name is empty.
					filteredColumnsList.Insert(1, StatusConst);
				}

				// The distinct flag is true, so rows that are equal in every kept column become
				// one row.
				DataTable tempTable = dataView.ToTable(CurrentTable.TableName, true, filteredColumnsList.ToArray());

				AddingSortingColumn(tempTable);

				// An empty filter result gets no total row, so the grid stays empty.
				if (tempTable.Rows.Count > 0)
				{
					AddingTotalRow(tempTable);
				}

				bsViewingAccount.DataSource = tempTable;

				Sort();
				var args = new GlobalEventArgs(ConstAccount.AccountListUpdatedEvent);
				// Listeners get the bound list in its sorted order, total row included.
				args["Accounts"] = bsViewingAccount.List;
				AccountInfo.Instance.FireAccountListUpdatedEvent(args);

				if (AfterUpdateDisplayAccounts != null)
				{
					AfterUpdateDisplayAccounts(this, null);
				}

				AccountInfo.logger.Debug("end AccountInfo.FlowController.UpdateDisplayDevices()");
			}
			catch (Exception ex)
			{
				AccountInfo.logger.Debug("AccountInfo.FlowController.UpdateDisplayDevices()", ex);
			}
		}

		/// <summary>
		/// Turns a filter made only of "ACCOUNT_ID = x" terms joined by " OR " into one IN list.
		/// Example: "ACCOUNT_ID = '1' OR ACCOUNT_ID = '2'" loses the prefix to become "'1' OR '2'",
		/// the separators become commas giving "'1','2'", and the result is "ACCOUNT_ID IN
		/// ('1','2')". Any other text in the filter is copied into the list as it is, so the
		/// spacing must match exactly.
		/// </summary>
		public string shortenQuery(string origQuery)
		{
			var result = "ACCOUNT_ID IN (";
			string temp = origQuery;
			var filter = "ACCOUNT_ID = ";
			var separator = " OR ";
			temp = temp.Replace(filter, string.Empty);
			temp = temp.Replace(separator, string.Empty + ",");
			result = result + temp + ")";
			return result;
		}

		#region Generate tables

		/// <summary>
		/// Generate temp table with filter and have ALL columnes
		/// </summary>
		internal DataView GenerateTableWithAllColumnes()
		{

			// Uses the same filter as the grid but keeps every column and does not merge equal
			// rows; it adds the same sort and total helpers and applies the grid's current sort
			// string. If that sort cannot be applied, it is logged and the view is returned
			// unsorted.
			DataView viewingDevices = new DataView(CurrentTable);
			viewingDevices.RowFilter = sSearchCriteria;
			DataTable tempTable = viewingDevices.ToTable(CurrentTable.TableName);

			AddingSortingColumn(tempTable);

			if (tempTable.Rows.Count > 0)
			{
				AddingTotalRow(tempTable);
			}

			DataView dataView = new DataView(tempTable);
			try
			{
				dataView.Sort = bsViewingAccount.Sort;
			}
			catch (Exception ex)
			{
				AccountInfo.logger.Debug("AccountInfo.FlowController.GenerateTableWithAllColumnes()", ex);
			}

			return dataView;
		}

		/// <summary>
		/// Adding Sort column
		/// </summary>
		private void AddingSortingColumn(DataTable table)
		{

			// The table must not already contain these columns, or adding them throws; both
			// callers pass a new copy made by ToTable. Data rows get SORT_TOTAL_ROW 0 by default,
			// and AddingTotalRow gives the total row 1.
			if (table == null) return;

			DataColumn tableSortColumn = new DataColumn("SORT_TOTAL_ROW");
			tableSortColumn.DataType = typeof(int);
			tableSortColumn.AllowDBNull = true;
			tableSortColumn.ColumnName = "SORT_TOTAL_ROW";
			tableSortColumn.DefaultValue = 0;
			table.Columns.Add(tableSortColumn);

			// The view is taken from TypeListView through ConstId, not from the table; only the
			// accounts view gets the numeric account key.
			if (ConstId == "Accounts")
			{
				DataColumn accountSortColumn = new DataColumn("ACCOUNT_ID_INT");
				accountSortColumn.DataType = typeof(long);
				accountSortColumn.AllowDBNull = true;
				accountSortColumn.ColumnName = "ACCOUNT_ID_INT";
				accountSortColumn.DefaultValue = 0;
				table.Columns.Add(accountSortColumn);

				foreach (DataRow row in table.Rows)
				{
					try
					{
						// An id that cannot be turned into a key, for example a DBNull value that
						// fails the string cast, gets long.MaxValue, so it sorts after all others
						// in ascending order.
						row["ACCOUNT_ID_INT"] = AccountInfo.GenerateSortingValueByAccountID((string)row["ACCOUNT_ID"]);
					}
					catch (Exception)
					{
						row["ACCOUNT_ID_INT"] = long.MaxValue;
					}
				}
			}
		}

		/// <summary>
		/// Generate All Acounts table
		/// </summary>
		private DataTable GenerateAllTable()
		{
			// Copies the device table's schema with no rows. If there is at least one device, it
			// adds a single row holding the Sum of each decimal column; other columns stay null.
			// On failure it logs and returns whatever was built, which may be null.
			DataTable table = null;
			try
			{
				DataTable allTable = AccountInfoMemoryDB.GetAccountingDevices();
				table = allTable.Clone();
				table.Clear();

				if (allTable.Rows.Count > 0)
				{
					DataRow newRow = table.NewRow();
					foreach (DataColumn column in allTable.Columns)
					{
						if (column.DataType == typeof(decimal))
						{
							string exp = string.Format("Sum({0})", column.ColumnName);
							newRow[column.ColumnName] = allTable.Compute(exp, string.Empty);
						}
					}

					table.Rows.Add(newRow);
				}
			}
			catch (Exception ex)
			{
				AccountInfo.logger.Debug("AccountInfo.FlowController.GenerateAllTable()", ex);
			}

			return table;
		}

		/// <summary>
		/// Generate Accounts AccountsView
		/// </summary>
		private DataTable GenerateAccountsTable()
		{
			// Adds a string status column to the table that GetAccounts returns and fills it from
			// ACC_STATUS_INT. The auto-increment settings have no effect, because AutoIncrement is
			// false.
			DataTable table = null;

			try
			{
				table = AccountInfoMemoryDB.GetAccounts();

				DataColumn counterColumn = new DataColumn();
				counterColumn.ColumnName = AccountInfoDBConstant.ACC_STATUS;
				counterColumn.DataType = typeof(string);
				counterColumn.AutoIncrement = false;
				counterColumn.AutoIncrementSeed = 0;
				counterColumn.AutoIncrementStep = 1;
				counterColumn.ReadOnly = false;
				table.Columns.Add(counterColumn);


				foreach (DataRow row in table.Rows)
				{
					string statusString = null;
					try
					{
						// A DBNull status code becomes -1 before lookup; a value that is not a
						// decimal fails the cast and leaves the status null.
						statusString = AccountInfoDBConstant.GetAccountStatusByInt((int)(System.Convert.IsDBNull(row[AccountInfoDBConstant.ACC_STATUS_INT]) ? -1 : (decimal)row[AccountInfoDBConstant.ACC_STATUS_INT]));
					}
					catch (Exception ex)
					{
						if (AccountInfo.logger.IsDebugEnabled)
						{
							AccountInfo.logger.Debug("AccountInfo.FlowController.GenerateAccountCountersTable() getting status", ex);
						}
					}
					row[AccountInfoDBConstant.ACC_STATUS] = statusString;
				}
			}
			catch (Exception ex)
			{
				if (AccountInfo.logger.IsDebugEnabled)
				{
					AccountInfo.logger.Debug("AccountInfo.FlowController.GenerateAccountCountersTable()", ex);
				}
			}

			return table;
		}

		#endregion

		#region Adding a last Total row


		/// <summary>
		/// Builds one summary row and appends it, so the sums below cover only the data rows.
		/// SORT_TOTAL_ROW becomes 1. Non-nullable columns get an empty string, except ACCOUNT_ID,
		/// which gets "Total". DISPLAY_NAME and the two status columns get "Total". Decimal columns
		/// get their Sum, except the scanned and printed page totals, which stay null.
		/// </summary>
		internal void AddingTotalRow(DataTable table)
		{
			if (table == null) return;

			DataRow total_row = table.NewRow();

			foreach (DataColumn cloumn in table.Columns)
			{
				if (cloumn.ColumnName == "SORT_TOTAL_ROW")
				{ // for sort total row 
					total_row[cloumn.ColumnName] = 1;
				}
				else if (cloumn.AllowDBNull == false)
				{
					total_row[cloumn.ColumnName] = string.Empty;
					if (cloumn.ColumnName == "ACCOUNT_ID")
					{
						total_row[cloumn.ColumnName] = "Total";
					}
				}
				else if (cloumn.ColumnName == "DISPLAY_NAME")
				{
					total_row[cloumn.ColumnName] = "Total";
				}
				else if (cloumn.ColumnName == "ACCOUNT_STATUS")
				{
					total_row[cloumn.ColumnName] = "Total";
				}
				else if (cloumn.ColumnName == "DEVICE_STATUS")
				{
					total_row[cloumn.ColumnName] = "Total";
				}
				else if (cloumn.DataType.Equals(typeof(decimal)) &&
					!(cloumn.ColumnName == "SCANNED_PAGE_TOTAL" ||
					cloumn.ColumnName == "PRINTED_PAGE_TOTAL"))
				{
					// In the devices view, SCAN_FAX is cleared in the data rows of devices whose
					// SUPPORT_FAX is missing or "no" (any case) before summing. For example, D1
					// with fax and 10 and D2 without fax and 5 leave D2's cell empty and a total
					// of 10.
					if (cloumn.ColumnName == "SCAN_FAX" && ConstId == "AccountingDevices")
					{
						foreach (var accountingRow in table.Rows)
						{
							object fax = DeviceInfoMemoryDB.GetPropertyByColumnName(Convert.ToString(((DataRow)accountingRow)["DEVICE_ID"]), "SUPPORT_FAX");
							if (fax == null || fax.ToString().ToLower().Equals("no"))
							{
								((DataRow)accountingRow)[cloumn] = Convert.DBNull;
							}
						}

					}

					string exp = string.Format("Sum({0})", cloumn.ColumnName);
					total_row[cloumn.ColumnName] = table.Compute(exp, string.Empty);
				}
			}

			// The row is added last, so the Compute calls above never include it.
			table.Rows.Add(total_row);
		}


		#endregion

		/// <summary>
		/// Sort table
		/// </summary>
		internal void Sort()
		{
			// Rebuilds the BindingSource sort from the stored column and direction.
			// "SORT_TOTAL_ROW DESC" always comes first, so the total row (1) stays above data rows
			// (0) in both directions. ACCOUNT_ID sorts by its numeric key, with the text as a
			// tie-breaker. Example: ascending on ACCOUNT_ID gives "SORT_TOTAL_ROW DESC,
			// ACCOUNT_ID_INT ASC, ACCOUNT_ID ASC".
			try
			{
				if (!string.IsNullOrEmpty(sSortColumn))
				{
					// Only a space after the first character counts, so "PAGES DESC" becomes
					// "PAGES" and the column name is stored back in cut form.
					int index = sSortColumn.LastIndexOf(' ');
					if (index > 0)
						sSortColumn = sSortColumn.Substring(0, index);

					string columnToOrderBy;
					if (SortColumn == AccountInfoDBConstant.ACC_ACCOUNTID)
					{
						columnToOrderBy = "ACCOUNT_ID_INT";
					}
					else
						columnToOrderBy = sSortColumn;
					if (bAscending)
						bsViewingAccount.Sort = "SORT_TOTAL_ROW DESC" + ", " + columnToOrderBy + " ASC" + ", " + sSortColumn + " ASC";
					else
						bsViewingAccount.Sort = "SORT_TOTAL_ROW DESC" + ", " + columnToOrderBy + " DESC" + ", " + sSortColumn + " DESC";
				}
				// The header glyph is updated even when no sort column is set.
				AccountInfo.frmMain.SetSortingGlyphForColumn(sSortColumn, bAscending);
			}
			catch (Exception ex)
			{
				if (AccountInfo.logger.IsDebugEnabled)
				{

					AccountInfo.logger.Debug("AccountInfo.FlowController.Sort(" + sSortColumn + "," + bAscending + ")", ex);
				}
			}
		}

		#region Accessors

		/// <summary>
		/// Complete info by row number
		/// </summary>
		internal DataRow GetCompleteDataRowByIndex(int nIdx)
		{
			// Indexes the bound list in its current sorted order, total row included; an
			// out-of-range index gives null.
			if (nIdx < 0 || nIdx >= bsViewingAccount.List.Count)
			{
				if (AccountInfo.logger.IsDebugEnabled)
				{
					AccountInfo.logger.Debug("AccountInfo.FlowController.GetDeviceCompleteDataRowByIndex(" + nIdx + ") index out of range. bsViewingDevices.List.Count = " + bsViewingAccount.List.Count);
				}
				return null;
			}

			return ((DataRowView)bsViewingAccount.List[nIdx]).Row;
		}

		/// <summary>
		/// Complite info by row Deviceid
		/// </summary>
		internal DataRow GetCompleteDataRow(string sID)
		{
			// Looks the id up in the unfiltered CurrentTable using the key column of the current
			// view and returns the first match. With no active manager view it returns null. In
			// the All view the key name is empty, so the filter expression fails and the catch
			// returns null.
			if (WorkbenchForm.Instance.ActiveManagerView == null)
			{
				return null;
			}
			try
			{
				string filter;
				filter = DBConstID + "='" + sID + "'";
				DataRow[] rowsFound = CurrentTable.Select(filter);
				if (rowsFound.Length < 1 || rowsFound[0] == null) return null;
				return rowsFound[0];
			}
			catch (Exception ex)
			{
				if (AccountInfo.logger.IsDebugEnabled)
				{
					AccountInfo.logger.Debug("AccountInfo.FlowController.GetDeviceCompleteDataRow(" + sID + ")", ex);
				}
			}

			return null;
		}

		/// <summary>
		/// Get all properties by device id
		/// </summary>
		internal string GetPropertyById(string sID, string sPropName)
		{
			// A property missing from the row is looked up, in the accounts view only, in that
			// account's first counter row. DBNull and any exception both give null.
			try
			{
				DataRow deviceDataRow = GetCompleteDataRow(sID);
				if (deviceDataRow == null)
					return null;

				object userToReturn = Convert.DBNull;

				if (deviceDataRow.Table.Columns.Contains(sPropName))
				{
					userToReturn = deviceDataRow[sPropName];
				}
				else if (DBConstID == AccountInfoDBConstant.ACC_ACCOUNTID)
				{
					string filter = AccountInfoDBConstant.ACC_ACCOUNTID + "='" + sID + "'";
					DataRow[] rows = AccountInfoMemoryDB.GetCountersByAccountID(sID).Select(filter);
					if (rows != null && rows.Length != 0)
					{
						userToReturn = rows[0][sPropName];
					}
				}

				return (!Convert.IsDBNull(userToReturn)) ? userToReturn.ToString() : null;
			}
			catch (Exception ex)
			{
				if (AccountInfo.logger.IsDebugEnabled)
				{
					AccountInfo.logger.Debug("FlowController.GetPropertyById(" + sID + ", " + sPropName + " )", ex);
				}
				return null;
			}
		}

		#endregion

		/// <summary>
		/// Shows an OK/Cancel question, right-to-left under a right-to-left UI culture. Choosing
		/// Cancel leaves RefreshFromDevice true. WasNotifiedAboutStopRefresh is set so the cancel
		/// handler in RefreshIDs does not ask again.
		/// </summary>
		private DialogResult InvokeCancelDialog(string message, string caption)
		{
			DialogResult dialog;
			if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
			{
				dialog = MessageBox.Show(message, caption, MessageBoxButtons.OKCancel,
										 MessageBoxIcon.Question, MessageBoxDefaultButton.Button1,
										 MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
			}
			else
			{
				dialog = MessageBox.Show(message, caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
			}

			AccountInfo.RefreshFromDevice = !(dialog == DialogResult.OK);
			AccountPolling.WasNotifiedAboutStopRefresh = true;
			return dialog;
		}

		/// <summary>
		/// Refresh devices by List of DeviceIDs
		/// </summary>
		internal void RefreshIDs(IProgressSender sender, Object[] arrIds)
		{
			// arrIds[0] lists devices to poll, log into and fully refresh. In this method,
			// arrIds[1] only decides whether it adds to the progress range. Any other shape closes
			// the progress window.
			Func<string, string, DialogResult> messageDelegate = InvokeCancelDialog;
			List<string> refreshDevicesIDs;
			List<string> accountRefreshDeviceIDs;

			if (arrIds != null && arrIds[0] is List<string> && arrIds[1] is List<string>)
			{
				refreshDevicesIDs = (List<string>)arrIds[0];
				accountRefreshDeviceIDs = (List<string>)arrIds[1];
			}
			else
			{
				sender.CloseProgress();
				return;
			}

			bool wasErrors = false;

			#region Update devices by Pool.Refresh(..)

			IEventManager eventMgr = EventManagerFactory.GetEventManager();
			// The first poll reports failures at any progress, but keeps a device only on a
			// success at Progress 100.
			if (refreshDevicesIDs.Count != 0)
			{
				var passConnectedCheck = new List<string>();
				GlobalEventHandler handlerDeviceEntry = (senderE, e) =>
				{
					var deviceID = e[ConstAccount.ACCOUNT_POLLING_RESULT] as AccountPollingResult;
					if (deviceID != null)
					{
						if (deviceID.Result)
						{
							if (deviceID.Progress == 100)
							{
								passConnectedCheck.Add(deviceID.DeviceID);
							}
						}
						else
						{
							CoperUtilites.AddExtendedDeviceMessage(sender, deviceID.DeviceID, LocalizeManager.GetLocalized("Refresh device"), LocalizeManager.GetLocalized("Failed"), deviceID.Reason, ProgressSenderIconList.Warning);
							wasErrors = true;
						}
					}
				};
				eventMgr.AddHandler(ConstAccount.ACCOUNT_POLLING_RESULT, handlerDeviceEntry);

				GlobalEventHandler handlerCanseled = (senderE, e) =>
				{
					if (sender.IsCanceled)
					{
						var ev = new GlobalEventArgs(ConstAccount.ACCOUNT_POLLING_CANCLE_EVENT);
						EventManagerFactory.GetEventManager().FireEvent(ConstAccount.ACCOUNT_POLLING_CANCLE_EVENT, this, ev);
					}
				};
				eventMgr.AddHandler(ConstAccount.LOADING_WINDOW_CANCELED, handlerCanseled);

				//Refresh devices that device was status was Unconnected or Not Authorized
				AccountPolling.RefreshDevices(refreshDevicesIDs, AccountPolling.AccountPollingProperties.DevicePolling);

				eventMgr.RemoveHandler(ConstAccount.ACCOUNT_POLLING_RESULT, handlerDeviceEntry);
				eventMgr.RemoveHandler(ConstAccount.LOADING_WINDOW_CANCELED, handlerCanseled);

				refreshDevicesIDs = passConnectedCheck;
			}
			#endregion
			// A cancel after the first poll or after login ends the method before any more
			// polling.
			if (sender.IsCanceled)
				return;

			#region Login
			var reqPing = new List<string>();

			foreach (string deviceID in refreshDevicesIDs)
			{
				//Login into devices that device has status had been '4 - Unconnected and authenticated'
				if (!GuiCheckLogin.Login(sender, deviceID, GuiCheckLogin.LoginLevel.SuppressErrorMessage))
				{
					string displayMessage = LocalizeManager.GetLocalized("authenticationError");
					if (sender.Result is Exception)
					{
						displayMessage = ((Exception)sender.Result).Message;
					}
					else if (sender.Result is string)
					{
						displayMessage = (string)sender.Result;
					}

					CoperUtilites.AddExtendedDeviceMessage(sender, deviceID, LocalizeManager.GetLocalized("Refresh device"), LocalizeManager.GetLocalized("Failed"), displayMessage, ProgressSenderIconList.Warning);
					wasErrors = true;
				}
				else
				{
					reqPing.Add(deviceID);
				}
			}
			refreshDevicesIDs = reqPing;
			#endregion

			#region Progress from Pooling
			if (sender.IsCanceled)
			{
				return;
			}

			// Fully polled devices use a 1000-point range and the second list adds 100. The
			// maximum is set only when both are non-empty. Each result sends TotalProgress times
			// 10, so a TotalProgress of 45 shows 450 of 1100.
			int managedAccoutningDevicesProgress = refreshDevicesIDs.Count == 0 ? 0 : 1000;
			int unmanageAccountingDevicesProgress = accountRefreshDeviceIDs.Count == 0 ? 0 : 100;

			if (managedAccoutningDevicesProgress != 0 && unmanageAccountingDevicesProgress != 0)
				sender.SetProgressMaximum(managedAccoutningDevicesProgress + unmanageAccountingDevicesProgress);

			int progresForManagedDevices = 0;
			GlobalEventHandler handlerDeviceID = (senderE, e) =>
			{
				var result = e[ConstAccount.ACCOUNT_POLLING_RESULT] as AccountPollingResult;
				if (result != null && refreshDevicesIDs.Contains(result.DeviceID))
				{
					if (result.Result)
					{
						if (result.Progress == 100)
						{
							CoperUtilites.AddExtendedDeviceMessage(sender, result.DeviceID, LocalizeManager.GetLocalized("Refresh device"), LocalizeManager.GetLocalized("Success"), string.Empty, ProgressSenderIconList.Ready);
						}
					}
					else
					{
						CoperUtilites.AddExtendedDeviceMessage(sender, result.DeviceID, LocalizeManager.GetLocalized("Refresh device"), LocalizeManager.GetLocalized("Failed"), result.Reason, ProgressSenderIconList.Warning);
						wasErrors = true;
					}

					progresForManagedDevices = result.TotalProgress * 10;
					sender.SendProgress(progresForManagedDevices);
				}
			};
			eventMgr.AddHandler(ConstAccount.ACCOUNT_POLLING_RESULT, handlerDeviceID);

			// On the first cancel, this raises the stop flag while the confirmation dialog is
			// open, records whether the user confirmed the stop, and clears the flag again. Once
			// the dialog has been shown, later cancels only forward the cancel event and clear the
			// flag.
			GlobalEventHandler handlerCanceled = (senderE, e) =>
			{
				if (sender.IsCanceled)
				{
					var ev = new GlobalEventArgs(ConstAccount.ACCOUNT_POLLING_CANCLE_EVENT);
					EventManagerFactory.GetEventManager().FireEvent(ConstAccount.ACCOUNT_POLLING_CANCLE_EVENT, this, ev);
					if (!AccountPolling.WasNotifiedAboutStopRefresh)
					{
						AccountPolling.BStopRefresh = true;
						sender.SetHeaderText(LocalizeManager.GetLocalized("refreshing_counters"));
						AccountPolling.CanceledRefresh = ((DialogResult)sender.InvokeMethod(messageDelegate, LocalizeManager.GetLocalized("stop_refresh_counters_confirmation"), " ")).Equals(DialogResult.OK);
						AccountPolling.BStopRefresh = false;
					}
					else
					{
						AccountPolling.BStopRefresh = false;
					}
				}
			};
			eventMgr.AddHandler(ConstAccount.LOADING_WINDOW_CANCELED, handlerCanceled);

			// Devices that logged in are now polled for all properties; the handlers above report
			// their results.
			AccountPolling.RefreshDevices(refreshDevicesIDs, AccountPolling.AccountPollingProperties.All);

			eventMgr.RemoveHandler(ConstAccount.ACCOUNT_POLLING_RESULT, handlerDeviceID);
			eventMgr.RemoveHandler(ConstAccount.LOADING_WINDOW_CANCELED, handlerCanceled);
			#endregion

			// Same ending as the manage run: close the window when there were no errors, otherwise
			// keep it open with an error header.
			sender.ThreadFinished(false);

			if (wasErrors == false)
			{
				sender.CloseProgress();
			}
			else
			{
				sender.SetHeaderText(LocalizeManager.GetLocalized("error_has_occurred"));
			}
		}

		/// <summary>
		/// Check is device busy
		/// </summary>
		internal bool IsDeviceBusy(string sDeviceId)
		{
			if (string.IsNullOrEmpty(busyDeviceId))
			{
				return false;
			}
			else
			{
				return sDeviceId.Equals(busyDeviceId);
			}
		}


		/// <summary>
		/// Compare two columns by their id
		/// </summary>
		private bool IsSameColumns(params string[] arrColumnIDs)
		{
			// True only when both arrays have the same length and hold equal names in the same
			// order.
			if (arrColumnIDs.Length != arrColumns.Length)
			{
				return false;
			}

			for (int i = 0; i < arrColumnIDs.Length; i++)
			{
				if (!arrColumnIDs[i].Equals(arrColumns[i]))
				{

					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Get dictionary of devices by managed status
		/// </summary>
		internal Dictionary<string, bool> GetDevicesManageList(bool managed)
		{
			// Returns the devices whose MANAGE value (which must be a boxed int) matches the
			// request, with the value true for managed. Rows with an empty DEVICE_ID are always
			// included, and a repeated id makes Add throw.
			Dictionary<string, bool> devices = new Dictionary<string, bool>();
			DataTable dtDevices = AccountInfoMemoryDB.GetAccountingDevices();
			foreach (DataRow row in dtDevices.Rows)
			{
				string deviceID = row["DEVICE_ID"].ToString();
				int manage = (int)row["MANAGE"];
				if (deviceID != string.Empty && manage != (managed ? 1 : 0))
				{
					continue;
				}
				devices.Add(deviceID, manage == 1);
			}

			return devices;
		}


		/// <summary>
		/// Disposing components also disposes the binding source created inside it.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		/// <summary>
		/// Creates the binding source inside the components container and applies the control's
		/// resources.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FlowController));
			this.bsViewingAccount = new System.Windows.Forms.BindingSource(this.components);
			((System.ComponentModel.ISupportInitialize)(this.bsViewingAccount)).BeginInit();
			this.SuspendLayout();
			// 
			// FlowController
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "FlowController";
			((System.ComponentModel.ISupportInitialize)(this.bsViewingAccount)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
