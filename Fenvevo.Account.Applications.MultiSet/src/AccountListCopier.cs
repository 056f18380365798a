/*
 * Copies a list of device accounts, each with ID, name, subname and usage counters, from one
 * source to target devices, a target file, or both. The source is a managed device, a validated
 * XML template, a CSV file, or nothing (a new list). Source setters fill two shared fields on a
 * LoadingWindow worker thread: deviceAccountsTable holds ID, name and subname rows, and accounts
 * holds counter objects matched to those rows by AccountID. Copy then runs StartCopy, which starts
 * one SetDataToDevice thread per target device plus one XML or CSV writer, all sharing one
 * progress sender, and joins them. Support flags are cached and recomputed on the next read after
 * any source or target setter raises isCheckSource or isCheckTarget.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

using ICSharpCode.Core;

using Fenvevo.Account.Applications.AccountInfo;
using Fenvevo.Account.Applications.AccountInfo.AddRemove;
using Fenvevo.Account.Applications.DeviceAccounts.Gui;
using Fenvevo.Account.Controllers.AccountController;
using Fenvevo.Account.Controllers.AccountController.Exceptions;
using Fenvevo.Account.Controllers.AccountController.ModelHandling;
using Fenvevo.Account.Controllers.AccountController.ValueObjects;
using Fenvevo.Account.Data.AccountInfoData;
using Fenvevo.Account.Services.AccountInfoPolling;
using Fenvevo.Account.Services.AccountInfoPolling.Api;

using Fenvevo.Core.Services.Messaging;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using static Fenvevo.Device.Applications.CommonDeviceProperties.GuiCheckLogin;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceConnection.Exceptions;



namespace Fenvevo.Account.Applications.MultiSet.Copiers
{
	public class AccountListCopier : AccountBaseCopier, IAddableSettingsCopier, IAccountCountersReset, IMapper
	{
		/// <summary>
		/// Both check flags start raised, so the first read of either support property computes a
		/// value. The target list starts empty rather than null, so AddDestinationDevice,
		/// ClearDestinationDevices and the Count checks in IsSupportedDestination and StartCopy
		/// work before any target is set.
		/// </summary>
		public AccountListCopier()
		{
			isCheckSource = true;
			isCheckTarget = true;
			isSourceCommunicationFaild = false;
			targetDeviceIDs = new List<String>();
		}
		
		public override string Name
		{
			get
			{
				return name;
			}
		}
		
		#region Copier members
		
		public override string SourceFileFilter
		{
			get
			{
				// Returns the constant held in sourceFileFilter as it stands. Unlike
				// DestinationFileFilter, the value is not passed through ResourceService here.
				return sourceFileFilter;
			}
		}
		
		public override String DestinationFileFilter
		{
			get
			{
				// Builds a two-entry dialog filter of the form "label|*.xml|label|*.csv". These
				// are the only two extensions StartCopy hands to a writer thread.
				return ResourceService.GetString("xml_file_filter")
					+ "|*.xml|" + ResourceService.GetString("csv_file_filter") + "|*.csv";
			}
		}
		
		/// <summary>
		/// Support is recomputed lazily. Any change of source or target sets the check flag, and
		/// the next read clears it.
		/// </summary>
		public override bool IsSupportedBySource
		{
			get
			{
				if (isCheckSource)
					IsSupportedSource();
				
				return isSupportedBySource;
			}
		}
		
		/// <summary>
		/// Reads the device's properties from the AccountInfo singleton, so the answer reflects
		/// what that store holds for deviceId at call time. The catch turns any exception from a
		/// lookup or from the conversion into false, which lets IsSupportedSource call this without
		/// its own try.
		/// </summary>
		public override bool IsSupportedAsSourceDevice(string deviceId)
		{
			try
			{
				// A device qualifies only when its MANAGE property is exactly "1".
				// BASE_MODEL_NAME, when present, overrides MODEL_NAME for the model lookup.
				string manage = AccountInfo.AccountInfo.Instance.GetPropertyById(deviceId, "MANAGE");
				if (manage == null || manage != "1") return false;
				
				string modelName = AccountInfo.AccountInfo.Instance.GetPropertyById(deviceId, "MODEL_NAME");
				string baseModelName = AccountInfo.AccountInfo.Instance.GetPropertyById(deviceId, "BASE_MODEL_NAME");
				if (baseModelName != null) modelName = baseModelName;
				
				// A null model sends control to the else branch below, which decides from MANAGE
				// alone.
				AccountModel acModel = AccountController.GetDeviceModel(modelName);
				if (acModel != null)
				{
					switch (acModel.DeviceGeneration)
					{
						case AccountModel.DeviceGenerations.Unknown:
							return false;
						// SF-generation models depend on their per-model flag. The listed
						// third-generation families are always accepted.
						case AccountModel.DeviceGenerations.SF:
							return acModel.CanBeSource;
						case AccountModel.DeviceGenerations.WC1:
						case AccountModel.DeviceGenerations.WC2:
						case AccountModel.DeviceGenerations.WC3:
						case AccountModel.DeviceGenerations.GDI3:
						case AccountModel.DeviceGenerations.WC4:
							return true;
						default:
							return false;
					}
				}
				else
				{
					// When the model is unknown to the controller, the MANAGE string is parsed as
					// a boolean. "1" makes Convert.ToBoolean throw, so this path returns false
					// through the catch.
					string deviceManage = AccountInfo.AccountInfo.Instance.GetPropertyById(deviceId, "MANAGE");
					return (!string.IsNullOrEmpty(deviceManage))
						? Convert.ToBoolean(deviceManage)
						: false;
				}
			}
			catch (Exception)
			{
				return false;
			}
		}
		
		/// <summary>
		/// Follows the same lazy pattern as IsSupportedBySource, driven by isCheckTarget, which
		/// every destination setter raises. The target file plays no part in the result, so a copy
		/// with only a file target reads as unsupported here.
		/// </summary>
		public override bool IsSupportedByDestination
		{
			get
			{
				if (isCheckTarget)
					IsSupportedDestination();
				
				return isSupportedByDestination;
			}
		}
		
		/// <summary>
		/// SetDataToDevice reads this together with DeletePreviousSettings. Only when both are true
		/// does it remove all accounts and reset all counters on each target device.
		/// </summary>
		public bool ResetAccountCounters
		{
			get
			{
				return resetAccountCounters;
			}
			set
			{
				resetAccountCounters = value;
			}
		}
		
		/// <summary>
		/// Besides enabling deletion, this lets existing device accounts be edited instead of being
		/// reported as failures. It also raises StartCopy's progress maximum from two phases to
		/// three.
		/// </summary>
		public bool DeletePreviousSettings
		{
			get
			{
				return deletePreviousSettings;
			}
			set
			{
				deletePreviousSettings = value;
			}
		}
		
		/// <summary>
		/// Opens the accounts editor modally and hands it the shared table and account list, which
		/// are the objects Copy later writes. The header text tells the user where the data came
		/// from.
		/// </summary>
		public override void ViewAndEdit()
		{
			// Empty data is created only when there is neither a source file nor a source device.
			// This gives the editor a new list to start from.
			if (deviceAccountsTable == null || accounts == null)
			{
				if (string.IsNullOrEmpty(sourceFilePath)
				    && string.IsNullOrEmpty(sourceDeviceID))
				{
					CoperUtilites.WriteDebugLog("MultiSet: AccountListCopier: Creates new controller");
					deviceAccountsTable = new AccountInfoDataSet.ACC_COUNTERSDataTable();
					accounts = new List<Account.Data.AccountInfoData.Account>();
				}
			}
			
			// These lookups use whatever sourceDeviceID holds, which is empty for a file source or
			// a new list. Their results only fill the single DeviceContent entry and the "From
			// Device" header.
			string displayName = AccountInfo.AccountInfo.Instance.GetPropertyById(sourceDeviceID, "DISPLAY_NAME");
			string deviceIpAddress = AccountInfo.AccountInfo.Instance.GetPropertyById(sourceDeviceID, "IP_ADDRESS");
			string modelName = AccountInfo.AccountInfo.Instance.GetPropertyById(sourceDeviceID, "MODEL_NAME");
			string hostName = AccountInfo.AccountInfo.Instance.GetPropertyById(sourceDeviceID, "HOST_NAME");
			
			List<DeviceContent> deviceContentList = new List<DeviceContent>();
			deviceContentList.Add(new DeviceContent(false, sourceDeviceID, displayName, deviceIpAddress, hostName));
				
			UIController controller = new UIController(null, deviceContentList);
			
			string infoStr = string.Empty;
			// The source setters leave at most one of the two source fields set. The three
			// branches therefore match a new list, a template file and a device, and the device
			// branch shows model and IP.
			if (string.IsNullOrEmpty(sourceFilePath) && string.IsNullOrEmpty(sourceDeviceID))
				infoStr = LocalizeManager.GetLocalized("Newly Created");
			else if (string.IsNullOrEmpty(sourceDeviceID))
				infoStr = string.Format(LocalizeManager.GetLocalized("From Template File ({0})"), sourceFilePath);
			else
				infoStr = string.Format(LocalizeManager.GetLocalized("From Device {0} ({1})"), modelName, deviceIpAddress);
			
			DeviceAccounts.Gui.DeviceAccounts editor = new DeviceAccounts.Gui.DeviceAccounts(controller, targetModelName, deviceAccountsTable, infoStr, accounts);
			editor.ShowDialog();
		}
		
		/// <summary>
		/// Switching to a device source clears the file path and discards the previous controller
		/// and table, so a failed or cancelled read leaves no stale table behind. An empty ID
		/// returns with the table still null. The accounts list is not reset here, and
		/// GetDataFromDevice replaces it only on a successful read.
		/// </summary>
		public override void SetSourceDevice(string deviceId)
		{
			sourceDeviceID = deviceId;
			sourceFilePath = string.Empty;
			isCheckSource = true;
			sourceDeviceAccountController = null;
			deviceAccountsTable = null;
			
			if (string.IsNullOrEmpty(deviceId))
				return;
			
			// SourceDeviceAuthentication is given to the window as its worker. ShowDialog blocks
			// this caller until the window closes, and then the table that the worker set, or
			// nulled, is checked.
			LoadingWindow load = new LoadingWindow();
			load.ProcessTread = new Thread(new ParameterizedThreadStart(SourceDeviceAuthentication));
			load.Text = LocalizeManager.GetLocalized("loading");
			load.SetHeaderText(LocalizeManager.GetLocalized("connectingToDevice"));
			CoperUtilites.SetProgressStandardColumns(load);
			load.SetProgressType(ProgressBarStyle.Blocks);
			load.IsCloseOnCancel(true);
			load.ShowDialog();
			
			// A missing table after the dialog means the read failed or was cancelled, and both
			// are reported as a source communication failure.
			if (deviceAccountsTable == null || load.IsCanceled)
				throw new SourceCommunicationException();
		}
		
		/// <summary>
		/// Unlike SetSourceDevice, this does not clear the table or account list first. The readers
		/// recreate them (ReadFromXml on finding the root, ReadFromCSV after parsing), so a file
		/// that fails before that point leaves the earlier data in the fields.
		/// </summary>
		public override void SetSourceFile(string fileName)
		{
			try
			{
				sourceFilePath = fileName;
				sourceDeviceID = string.Empty;
				isCheckSource = true;
				sourceDeviceAccountController = null;
				
				if (string.IsNullOrEmpty(fileName)) return;
				
				using (LoadingWindow load = new LoadingWindow())
				{
					// ToLower makes the match case-insensitive, so ".XML" and ".Csv" are
					// dispatched like their lowercase forms.
					switch (Path.GetExtension(fileName).ToLower())
					{
						case ".xml":
							load.ProcessTread = new Thread(new ParameterizedThreadStart(CheckSourceFile));
							break;
						case ".csv":
							load.ProcessTread = new Thread(new ParameterizedThreadStart(CheckSourceFileCsv));
							break;
					}
					
					load.Text = LocalizeManager.GetLocalized("loading");
					load.SetHeaderText(LocalizeManager.GetLocalized("validetingSourceFile"));
					CoperUtilites.SetProgressFileColumns(load);
					load.SetProgressType(ProgressBarStyle.Marquee);
					load.IsCloseOnCancel(true);
					
					CoperUtilites.WriteDebugLog("MultiSet: AccountListCopier: SetSourceFile: Start validate file thread.");
					load.ShowDialog();
					CoperUtilites.WriteDebugLog("MultiSet: AccountListCopier: SetSourceFile: End validate file thread.");
					
					if (load != null)
					{
						// A false Result or a cancel counts as a failed source. A
						// FormatMappingException Result still loads the data but warns the user.
						if (load.Result != null && (load.Result is bool) && !((bool)load.Result) || load.IsCanceled)
							throw new SourceCommunicationException();
					}
					// Only ReadFromCSV produces this result, for a mapped file whose rows had
					// errors. The warning is invoked through the window when this code is off the
					// window's thread.
					if (load != null && load.Result != null && load.Result is FormatMappingException)
					{
						if (load.InvokeRequired)
						{
							load.InvokeMethod(new ShowChecksumWarningDelegate(ShowChecksumWarning), new object[] {});
						}
						else
						{
							ShowChecksumWarning();
						}
					}
				}
			}
			catch (SourceCommunicationException)
			{
				// The catch intercepts only the copier's own failure signal. It clears the
				// controller and rethrows a new exception of the same type; any other exception
				// passes out unchanged.
				sourceDeviceAccountController = null;
				throw new SourceCommunicationException();
			}
		}
		
	    /// <summary>
	    /// Shows an informational box with the localized "msNotAllFeaturesInFile" text.
	    /// SetSourceFile calls it after a mapped CSV loaded with row errors.
	    /// </summary>
	    static void ShowChecksumWarning()
	    {
			MessageBox.Show(LocalizeManager.GetLocalized("msNotAllFeaturesInFile"),
					LocalizeManager.GetLocalized("tool_multiset_prop"),
					MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
	    }
		/// <summary>
		/// Accepts a file only if it loads as XML and its root element is named
		/// DeviceAccountsList_v5_2. Any exception, for example from a missing file or a CSV file,
		/// is logged and gives false. No schema or checksum test is made here, unlike
		/// CheckSourceFile.
		/// </summary>
		public override bool IsCorrectFileType(string fileName)
		{
			try
			{
				CoperUtilites.WriteDebugLog("MultiSet: AccountListCopier: IsCorrectFileType: Started: " + fileName);
				XmlDocument doc = new XmlDocument();
				// The file is opened read-only and closed by the using block before the root is
				// inspected.
				using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
				{
					doc.Load(stream);
				}
				XmlElement root = doc.DocumentElement;
				if (root != null)
				{
					CoperUtilites.WriteDebugLog("MultiSet: AccountListCopier: IsCorrectFileType: rootName: " + root.Name);
					if (root.Name == XML_MAIN_SECTION)
						return true;
				}
			}
			catch (Exception exp)
			{
				CoperUtilites.WriteDebugLog("MultiSet: AccountListCopier: IsCorrectFileType: Ex.Nessage: " + exp.Message);
				CoperUtilites.WriteDebugLog("MultiSet: AccountListCopier: IsCorrectFileType: Ex.StackTrace: " + exp.StackTrace);
			}
			
			return false;
		}
		
		/// <summary>
		/// The model name goes to the editor in ViewAndEdit. Raising isCheckTarget forces a
		/// recompute even though IsSupportedDestination does not read the model name.
		/// </summary>
		public override void SetDestinationType(string modelName)
		{
			targetModelName = modelName;
			isCheckTarget = true;
		}
		
		public override void ClearDestinationDevices()
		{
			targetDeviceIDs.Clear();
			isCheckTarget = true;
		}
		
		/// <summary>
		/// Each call appends. An ID added twice stays in the list twice, and StartCopy then starts
		/// one write thread for each entry.
		/// </summary>
		public override void AddDestinationDevice(string devieceId)
		{
			targetDeviceIDs.Add(devieceId);
			isCheckTarget = true;
		}
		
		/// <summary>
		/// Replaces the list with a new one filled from deviceIds, so later changes to the caller's
		/// collection do not alter the targets.
		/// </summary>
		public override void SetDestinationDevices(IEnumerable<string> deviceIds)
		{
			targetDeviceIDs = new List<string>();
			foreach (string deviceId in deviceIds)
			{
				targetDeviceIDs.Add(deviceId);
			}
			isCheckTarget = true;
		}
		
		/// <summary>
		/// A null or empty name means no file is written, because StartCopy tests the path with
		/// IsNullOrEmpty.
		/// </summary>
		public override void SetDestinationFile(string fileName)
		{
			targetFilePath = fileName;
			isCheckTarget = true;
		}
		
		/// <summary>
		/// Runs StartCopy as the window's worker and blocks in ShowDialog until the window closes.
		/// A copy with no target file uses the device progress columns, and a copy with a file uses
		/// the file columns. Details are enabled because the workers report per-device and
		/// per-account outcomes through AddExtendedMessage.
		/// </summary>
		public override void Copy()
		{
			LoadingWindow load = null;
			load = new LoadingWindow();
			load.ProcessTread = new Thread(new ParameterizedThreadStart(StartCopy));
			load.Text = LocalizeManager.GetLocalized("tool_multiset_prop");
			load.SetHeaderText(LocalizeManager.GetLocalized("initializing"));
			
			if (string.IsNullOrEmpty(targetFilePath))
				CoperUtilites.SetProgressStandardColumns(load);
			else
				CoperUtilites.SetProgressFileColumns(load);
			
			load.SetProgressType(ProgressBarStyle.Blocks);
			load.IsCloseOnCancel(true);
			load.EnanleDetails = true;
			load.ShowDialog();
		}
		
		public override void PreCopy()
		{
		}
		#endregion
		
		#region Private methods
		
		/// <summary>
		/// Clears the flag before computing, so the cached value is reused until a source setter
		/// raises the flag again.
		/// </summary>
		private void IsSupportedSource()
		{
			isCheckSource = false;
			
			// A file source, or no source at all, is always treated as supported.
			if (!string.IsNullOrEmpty(sourceFilePath))
			{
				isSupportedBySource = true;
				return;
			}
			
			if (!string.IsNullOrEmpty(sourceDeviceID))
			{
				isSupportedBySource = IsSupportedAsSourceDevice(sourceDeviceID);
				return;
			}
			
			isSupportedBySource = true;
		}
		
		/// <summary>
		/// Clears isCheckTarget first, so the cached answer stands until the target list or file
		/// changes again.
		/// </summary>
		private void IsSupportedDestination()
		{
			isCheckTarget = false;
			
			// Only the first target device decides destination support. An empty target list is
			// unsupported.
			if (targetDeviceIDs.Count > 0)
			{
				isSupportedByDestination = IsSupportedAsDestinationDevice(targetDeviceIDs[0]);
				return;
			}
			
			isSupportedByDestination = false;
		}

		/// <summary>
		/// Mirrors IsSupportedAsSourceDevice, but SF-generation models are judged by
		/// CanBeDestination. The same BASE_MODEL_NAME override, MANAGE fallback and catch-all false
		/// apply.
		/// </summary>
		private bool IsSupportedAsDestinationDevice(string deviceId)
		{
			try
			{
				string manage = AccountInfo.AccountInfo.Instance.GetPropertyById(deviceId, "MANAGE");
				if (manage == null || manage != "1") return false;
				
				string modelName = AccountInfo.AccountInfo.Instance.GetPropertyById(deviceId, "MODEL_NAME");
				string baseModelName = AccountInfo.AccountInfo.Instance.GetPropertyById(deviceId, "BASE_MODEL_NAME");
				if (baseModelName != null) modelName = baseModelName;
				
				AccountModel acModel = AccountController.GetDeviceModel(modelName);
				if (acModel != null)
				{
					switch (acModel.DeviceGeneration)
					{
						case AccountModel.DeviceGenerations.Unknown:
							return false;
						case AccountModel.DeviceGenerations.SF:
							return acModel.CanBeDestination;
						case AccountModel.DeviceGenerations.WC1:
						case AccountModel.DeviceGenerations.WC2:
						case AccountModel.DeviceGenerations.WC3:
						case AccountModel.DeviceGenerations.GDI3:
						case AccountModel.DeviceGenerations.WC4:
							return true;
						default:
							return false;
					}
				}
				else
				{
					string deviceManage = AccountInfo.AccountInfo.Instance.GetPropertyById(deviceId, "MANAGE");
					return (!string.IsNullOrEmpty(deviceManage))
						? Convert.ToBoolean(deviceManage)
						: false;
				}
			}
			catch (Exception)
			{
				return false;
			}
		}
		
		/// <summary>
		/// Shows a login dialog and wraps the entered login in an AccountsValue. Any dialog result
		/// other than OK returns null.
		/// </summary>
		private AccountsValue RequestUser()
		{
			LoginDialog loginDialog = new LoginDialog();
			
			loginDialog.HeaderText = LocalizeManager.GetLocalized("loginUserWindowCaption");
			
			if (loginDialog.ShowDialog() == DialogResult.OK)
			{
				return new AccountsValue(loginDialog.Login);
			}
			
			return null;
		}
		
		/// <summary>
		/// Worker for SetSourceDevice. It resets the failure flag, switches the window to a marquee
		/// while GetDataFromDevice reads, and then closes the window. On cancel it also drops the
		/// controller and the table, so SetSourceDevice finds a null table and throws.
		/// </summary>
		private void SourceDeviceAuthentication(object threadData)
		{
			isSourceCommunicationFaild = false;
			IProgressSender sender = null;
			
			if (threadData != null)
			{
				sender = (IProgressSender) ((Hashtable) threadData)["progress-sender"];
				sender.SetHeaderText(LocalizeManager.GetLocalized("connectingToDevice"));
				sender.SetProgressType(ProgressBarStyle.Marquee);
			}
			
			// GetDataFromDevice nulls deviceAccountsTable on a read error. That null is how
			// SetSourceDevice detects the failure once the dialog closes.
			GetDataFromDevice(threadData);
			
			// sender is dereferenced without a null check here. This method relies on being
			// started by LoadingWindow with a progress-sender entry.
			if (sender.IsCanceled)
			{
				isSourceCommunicationFaild = true;
				sourceDeviceAccountController = null;
				deviceAccountsTable = null;
				sender.CloseProgress();
				return;
			}
			
			sender.ThreadFinished();
			sender.CloseProgress();
		}
		
		/// <summary>
		/// Reads the source device's accounts through AccountInfoMemoryDB rather than through an
		/// account controller. accounts receives the device object's AccountsCounters, and
		/// deviceAccountsTable receives copies of the ID, name and subname columns of its counter
		/// rows.
		/// </summary>
		private void GetDataFromDevice(object threadData)
		{
			IProgressSender sender = null;
			
			if (threadData != null)
			{
				sender = (IProgressSender)((Hashtable)threadData)["progress-sender"];
				sender.SetHeaderText(LocalizeManager.GetLocalized("readingAccountList"));
			}
			
			// With no thread data the read still runs, just without header updates, progress or
			// cancel checks.
			if (sender != null)
			{
				if (sender.IsCanceled)
				{
					sender.CloseProgress();
					return;
				}
				
				sender.SetHeaderText(LocalizeManager.GetLocalized("readingAccountList"));
				sender.SetProgressType(ProgressBarStyle.Marquee);
				
				CoperUtilites.WriteErrorLog("MultiSet: AccountListCopier: " + string.Format(LocalizeManager.GetLocalized("connectedToDevice"), CoperUtilites.GetDeviceInformation(sourceDeviceID)));
				
				sender.IncrementProgress();
			}
			
			try
			{
				AccountingDevice acDevice = AccountInfoMemoryDB.GetDeviceAccountObject(sourceDeviceID,false,false);
				accounts = acDevice.AccountsCounters;
				
				DataTable devicesData = AccountInfoMemoryDB.GetDeviceCounters(sourceDeviceID);
				deviceAccountsTable = new Fenvevo.Account.Data.AccountInfoData.AccountInfoDataSet.ACC_COUNTERSDataTable();
				// Only rows for this device whose ACCOUNT_ID parses as an int are copied. For
				// example "12" is kept, while "A1" or an empty ID is skipped. Counter columns are
				// not copied into the table; they stay in accounts.
				foreach (AccountInfoDataSet.ACC_COUNTERSRow accRow in devicesData.Rows)
				{
					if (accRow.DEVICE_ID == sourceDeviceID)
					{
						try
						{
							// The parsed value is discarded, because the parse serves only as the
							// filter.
							int accId = int.Parse(accRow.ACCOUNT_ID);
						}
						catch
						{
							continue;
						}
						
						AccountInfoDataSet.ACC_COUNTERSRow accEntry = (AccountInfoDataSet.ACC_COUNTERSRow)deviceAccountsTable.NewRow();
						
						accEntry.DEVICE_ID = accRow.DEVICE_ID;
						accEntry.ACCOUNT_ID = accRow.ACCOUNT_ID;
						accEntry.ACCOUNT_NAME = accRow.ACCOUNT_NAME;
						accEntry.ACCOUNT_SUBNAME = accRow.ACCOUNT_SUBNAME;
						deviceAccountsTable.Rows.Add(accEntry);
					}
				}
			}
			catch (Exception exp)
			{
				// On a read error the table is nulled so SetSourceDevice reports failure, and the
				// window stays open with details shown. If the user has already cancelled, the
				// window is simply closed.
				if (sender != null)
				{
					if (sender.IsCanceled)
					{
						sender.CloseProgress();
						return;
					}
					
					sender.SetHeaderText(LocalizeManager.GetLocalized("error"));
					
					sender.SetProgressType(ProgressBarStyle.Blocks);
					
					CoperUtilites.WriteErrorLog("MultiSet: AccountListCopier: " +
					                            string.Format(LocalizeManager.GetLocalized("cantReadAccountList"),
					                                          CoperUtilites.GetDeviceInformation(sourceDeviceID)));
					CoperUtilites.WriteErrorLog("MultiSet: AccountListCopier: " + exp.Message);
					CoperUtilites.WriteErrorLog("MultiSet: AccountListCopier: " + exp.StackTrace);
					CoperUtilites.AddExtendedMessage(sender,sourceDeviceID,LocalizeManager.GetLocalized("cantReadAccountList"),
					                                 LocalizeManager.GetLocalized("Failed"),
					                                 LocalizeManager.GetLocalized("unknownError"),
					                                 ProgressSenderIconList.ErrorIcon, false);
					sender.SetProgressType(ProgressBarStyle.Blocks);
					deviceAccountsTable = null;
					sender.OpenDetails();
					sender.ThreadFinished();
				}
				return;
			}
			
			// A cancel noticed after a successful read still discards the table, so a late cancel
			// is treated like a failed read.
			if (threadData != null)
			{
				if (sender.IsCanceled)
				{
					deviceAccountsTable = null;
					sender.SetProgressType(ProgressBarStyle.Blocks);
					sender.CloseProgress();
					return;
				}
				
				sender.SetProgressType(ProgressBarStyle.Blocks);
			}
			
			CoperUtilites.WriteLog("MultiSet: AccountListCopier: " + LocalizeManager.GetLocalized("readAccountList"));
		}
		
		/// <summary>
		/// Writes the shared account list to one target device on its own thread. It checks a
		/// manager login, takes exclusive access and unlocks security, and reads the device's
		/// account list and settings. Next it builds the values, deletes, edits and adds accounts,
		/// and then releases access and relocks. Finally it triggers an account refresh and writes
		/// names into the memory database. Failures set sender.Result false, and that sender is
		/// shared by all device threads, so one failing device marks the whole copy failed.
		/// </summary>
		private void SetDataToDevice(object threadData)
		{
			bool isError = false;
			
			if (threadData == null) return;
			
			IProgressSender sender = (IProgressSender)((Hashtable)threadData)["progress-sender"];
			// StartCopy puts a device-id into each thread's own Hashtable, but the progress-sender
			// entry is the same object for every thread.
			string deviceID = (string)((Hashtable)threadData)["device-id"];
			string displayName, deviceIPAddress, model, deviceHostName, modelName;
			displayName = AccountInfo.AccountInfo.Instance.GetPropertyById(deviceID, "DISPLAY_NAME");
			deviceIPAddress = AccountInfo.AccountInfo.Instance.GetPropertyById(deviceID, "IP_ADDRESS");
			deviceHostName = AccountInfo.AccountInfo.Instance.GetPropertyById(deviceID, "HOST_NAME");
			model = AccountInfo.AccountInfo.Instance.GetPropertyById(deviceID, "MODEL_NAME");
			modelName = AccountInfo.AccountInfo.Instance.GetPropertyById(deviceID, "BASE_MODEL_NAME");
			// BASE_MODEL_NAME overrides MODEL_NAME as in the support checks, so the controller is
			// created for the base model when one is set.
			if (modelName != null) model = modelName;
			
			sender.SetHeaderText(LocalizeManager.GetLocalized("settingData"));
			
			CoperUtilites.WriteLog(string.Format("MultiSet: AccountListCopier: SetDataToDevice Started: {0}({1}) ", model, deviceIPAddress));
			CoperUtilites.WriteLog(string.Format("AccountListCopier.SetDataToDevice(): DeletePreviousSettings={0}, ResetAccountCounters={1}) ", DeletePreviousSettings,ResetAccountCounters));
			
			IAccountController myAccountController = null;
			
			if (sender.IsCanceled)
			{
				return;
			}
			
			// A failed login returns before any access is requested, so nothing needs releasing on
			// this path.
			if (!CoperUtilites.CheckLoginWithStandardDeviceColumns(sender, deviceID, LoginLevel.Manager))
			{
				sender.Result = false;
				return;
			}
			
			if (sender.IsCanceled)
			{
				return;
			}
			
			AccessHandle accessHandle = null;
			
			try
			{
				AccessLevel accessLevel = new AccessLevel("Configuring", AccessMode.Exclusive);
				DeviceConnection deviceConnection = DeviceConnection.Instance;
				
				// Exclusive "Configuring" access is held for the whole write. Every early return
				// after this point releases it with an empty status message first.
				accessHandle = deviceConnection.RequestExclusiveAccess(deviceID, accessLevel, 0);
				myAccountController = AccountController.GetController(deviceConnection.GetPrimaryConnection(deviceID).GetAdaptorParams(),
				                                                      model, deviceID);
				// Security is unlocked before any account operation. It is relocked on the
				// list-read failure path and after a normal finish, and a relock error is ignored.
				myAccountController.UnlockSecurity();
			}
			catch (Exception exp)
			{
				// The handle is non-null here only when access was granted and creating the
				// controller or unlocking security failed. No LockSecurity is attempted on this
				// path.
				if (accessHandle != null)
				{
					accessHandle.AccessLevel.StatusMsg = string.Empty;
					DeviceConnection.Instance.ReleaseExclusiveAccess(accessHandle);
				}
				
				if (sender.IsCanceled)
				{
					return;
				}
				
				sender.SetHeaderText(LocalizeManager.GetLocalized("error"));
				
				// Connection and controller-timeout exceptions get the connection-failed text. Any
				// other exception, including one thrown by UnlockSecurity, is reported as an
				// authentication error.
				string mess = LocalizeManager.GetLocalized("authenticationError");
				if (exp is Fenvevo.Device.Services.DeviceConnection.ConnectException
				    || exp is Fenvevo.Device.Controllers.DeviceController.DeviceControllerTimeoutException)
					mess = LocalizeManager.GetLocalized("deviceStatusErrorConnectionFailed");
				
				CoperUtilites.WriteLog(string.Format(LocalizeManager.GetLocalized("cantConnect"),
				                                     CoperUtilites.GetDeviceInformation(deviceID)));
				CoperUtilites.AddExtendedMessage(sender, deviceID,
				                                 LocalizeManager.GetLocalized("connectingToDevice"),
				                                 LocalizeManager.GetLocalized("Failed"),
				                                 mess, ProgressSenderIconList.ErrorIcon, false);
				sender.OpenDetails();
				
				sender.Result = false;
				return;
			}
			
			if (sender.IsCanceled)
			{
				if (accessHandle != null)
				{
					accessHandle.AccessLevel.StatusMsg = string.Empty;
					DeviceConnection.Instance.ReleaseExclusiveAccess(accessHandle);
				}
				return;
			}
			
			CoperUtilites.WriteLog("MultiSet: AccountListCopier: "
			                       + string.Format(LocalizeManager.GetLocalized("connectedToDevice"),
			                                       CoperUtilites.GetDeviceInformation(deviceID)));
			CoperUtilites.AddExtendedMessage(sender, deviceID, LocalizeManager.GetLocalized("connectingToDevice"),
			                                 LocalizeManager.GetLocalized("Success"), string.Empty,
			                                 ProgressSenderIconList.OKIcon, false);
			
			IEventManager manager = EventManagerFactory.GetEventManager();
			// This forwards a cancel from the loading window to the account controller, tagged
			// with this device's ID. In-flight controller work for this device can then stop.
			GlobalEventHandler cancelHandler = delegate(object senderE, GlobalEventArgs e)
			{
				if (sender.IsCanceled)
				{
					GlobalEventArgs ge = new GlobalEventArgs("ACCOUNT_CONTROLLER_CANCLE_EVENT");
					ge["device_id"] = deviceID;
					EventManagerFactory.GetEventManager().FireEvent("ACCOUNT_CONTROLLER_CANCLE_EVENT", this, ge);
				}
			};
			manager.AddHandler("LOADING_WINDOW_CANCELED", cancelHandler);
			// This list is declared outside the try because the finally block reads it after the
			// refresh to write names. It holds the accounts chosen for addition on this device.
			List<AccountsValue> accountsToAdd_ = new List<AccountsValue>();
			
			try
			{
				if (sender.IsCanceled)
				{
					if (accessHandle != null)
					{
						accessHandle.AccessLevel.StatusMsg = String.Empty;
						DeviceConnection.Instance.ReleaseExclusiveAccess(accessHandle);
					}
					return;
				}
				AccountsListValue acList;
				try
				{
					CoperUtilites.WriteLog("MultiSet: AccountListCopier: accountController.GetAccountList()");
					// The list currently on the device decides which source accounts count as
					// edits and, with deletion, which device accounts are removed.
					acList = myAccountController.GetAccountList();
					CoperUtilites.WriteLog("MultiSet: AccountListCopier: accountController.GetAccountList(): no exception");
					AccountUtilites.AddLogForAccountsValueList(acList);
				}
				catch(AccountControllerException accountControllerException)
				{
					if (accessHandle != null)
					{
						accessHandle.AccessLevel.StatusMsg = string.Empty;
						DeviceConnection.Instance.ReleaseExclusiveAccess(accessHandle);
					}
					try
					{
						myAccountController.LockSecurity();
					}
					catch{}
					CoperUtilites.WriteLog("MultiSet: AccountListCopier: accountController.GetAccountCodes()");
					CoperUtilites.WriteLog("MultiSet: AccountListCopier: " + accountControllerException.Message);
					CoperUtilites.WriteLog("MultiSet: AccountListCopier: " + accountControllerException.StackTrace);
					CoperUtilites.AddExtendedMessage(sender, deviceID, LocalizeManager.GetLocalized("dateWroteToDevice"),
						                                 LocalizeManager.GetLocalized("Failed"),
						                                 accountControllerException.Message,
						                                 ProgressSenderIconList.ErrorIcon, false);
					sender.Result = false;
					sender.OpenDetails();
					return;
				}
				
				if (sender.IsCanceled)
				{
					if (accessHandle != null)
					{
						accessHandle.AccessLevel.StatusMsg = string.Empty;
						DeviceConnection.Instance.ReleaseExclusiveAccess(accessHandle);
					}
					return;
				}
				
				
				bool isPrintTotalBalancingEnabled = false;
				AccountsDeviceValue settings = null;
				try
				{
					// Only the balance pattern is used from these settings. A null result or an
					// exception aborts this device before any account is changed.
					settings = myAccountController.GetDeviceAccountSettings();
				}
				catch(Exception e2)
				{
					try
					{
						myAccountController.LockSecurity();
					}
					catch{}
					CoperUtilites.AddExtendedMessage(sender, deviceID, LocalizeManager.GetLocalized("dateWroteToDevice"),
						                                 LocalizeManager.GetLocalized("Failed"),
						                                 e2.Message,
						                                 ProgressSenderIconList.ErrorIcon, false);
					if (accessHandle != null)
					{
						accessHandle.AccessLevel.StatusMsg = string.Empty;
						DeviceConnection.Instance.ReleaseExclusiveAccess(accessHandle);
					}
					sender.Result = false;
					sender.OpenDetails();
					return;
				}
				if (sender.IsCanceled)
				{
					if (accessHandle != null)
					{
						accessHandle.AccessLevel.StatusMsg = string.Empty;
						DeviceConnection.Instance.ReleaseExclusiveAccess(accessHandle);
					}
					return;
				}
				if (settings != null)
				{
					// Total-balancing mode on the device changes how each account's balance values
					// are built in GetListToSet.
					isPrintTotalBalancingEnabled = (settings.BalancePattern == balancePatterns.Total);
				}
				else
				{
					try
					{
						myAccountController.LockSecurity();
					}
					catch{}
					CoperUtilites.AddExtendedMessage(sender, deviceID, LocalizeManager.GetLocalized("dateWroteToDevice"),
						                                 LocalizeManager.GetLocalized("Failed"),
						                                 "UNEXPECTED_RESPONSE",
						                                 ProgressSenderIconList.ErrorIcon, false);
					if (accessHandle != null)
					{
						accessHandle.AccessLevel.StatusMsg = string.Empty;
						DeviceConnection.Instance.ReleaseExclusiveAccess(accessHandle);
					}
					sender.Result = false;
					sender.OpenDetails();
					return;
				}
				// model2 feeds both the value conversion in GetListToSet and the validation before
				// adding. It may be null, and GetListToSet passes it through to AccountUtilites
				// unchanged.
				AccountModel model2 = myAccountController.GetModelInfo();
				// The values are built per device because they depend on this device's balance
				// pattern and model.
				List<AccountsValue> accountsToAdd = GetListToSet(isPrintTotalBalancingEnabled,model2);
				
				List<AccountsValue> accountsToEdit = new List<AccountsValue>();
				List<AccountsValue> accountsToDelete = new List<AccountsValue>();
				
				string errorMsg = null;
				
				try
				{
					// Deleting with reset removes every account and clears all counters on the
					// device. The whole source list is then added fresh, with no edit or
					// per-account delete step.
					if (DeletePreviousSettings && ResetAccountCounters)
					{
						accountsToAdd_.AddRange(accountsToAdd);
					}
					else
					{
						// Otherwise each source account is split by whether its ID already exists
						// on the device. Existing IDs go to the edit list and new IDs go to the
						// add list.
						foreach(AccountsValue account in accountsToAdd)
						{
							if (acList.IsUserExists(account.AccountID))
							{
								accountsToEdit.Add(account);
							}
							else
							{
								accountsToAdd_.Add(account);
							}
						}
						// Without reset, deletion removes only the device accounts whose IDs are
						// absent from the source list, using an ordinal comparison. Accounts
						// present in both are kept and edited.
						if (DeletePreviousSettings)
						{
							foreach(AccountsValue deviceAccount in acList.Accounts)
							{
								if (accountsToAdd.Exists(delegate(AccountsValue account)
								                         {
								                         	return String.CompareOrdinal(account.AccountID, deviceAccount.AccountID)==0;
								                         }))
								{
									continue;
								}
								accountsToDelete.Add(deviceAccount);
							}
						}
					}
					
					// With delete and reset both set, this phase runs even when nothing is listed
					// for deletion; otherwise it runs only if some device account is missing from
					// the source. Example: source IDs 1, 2 and 3 against device IDs 2 and 4, with
					// deletion but no reset. Account 2 goes to the edit list, 1 and 3 go to the
					// add list, and only 4 is removed.
					if ((DeletePreviousSettings && ResetAccountCounters) || accountsToDelete.Count > 0)
					{
						// The delete phase is budgeted at 100 points per account row. Each
						// controller result adds a share scaled by how many of the deletions it
						// reports, and the addition is capped so the phase never exceeds its
						// budget. Example: 5 rows give 500 points; deleting 10 accounts with a
						// result covering 2 adds 500*2/10 = 100.
						int maximumProg = deviceAccountsTable.Rows.Count * 100;
						int addedProgPoints = 0;
						
						int accountsToDeleteCount = accountsToDelete.Count;
						GlobalEventHandler resultHandler = delegate(object senderE,GlobalEventArgs e)
						{
							// All device threads share one event manager, so the DeviceID check
							// drops results raised for other targets.
							AccountsControllerResult result = e["ACCOUNT_CONTROLLER_RESULT"] as AccountsControllerResult;
							if (result != null && result.DeviceID.Equals(deviceID)
							    && !sender.IsCanceled && accountsToDeleteCount != 0)
							{
								// accountsToDeleteCount is checked above to be nonzero, so this
								// division cannot divide by zero. When both delete and reset are
								// requested the list is empty, so this handler adds nothing and
								// the finally block supplies the whole budget.
								int progToAdd = (maximumProg * result.Count) / accountsToDeleteCount;
								if ((addedProgPoints + progToAdd) <= maximumProg)
								{
									addedProgPoints+=progToAdd;
									sender.IncrementProgress(progToAdd);
								}
							}
						};
						manager.AddHandler("ACCOUNT_CONTROLLER_RESULT", resultHandler);
						try
						{
							CoperUtilites.WriteLog("MultiSet: AccountListCopier: accountController.ClearAccounts() Started");
							// RemoveAllAccounts runs before ResetAllAccountCounters. If the
							// removal throws, the reset is skipped and the catch below only logs.
							if (DeletePreviousSettings && ResetAccountCounters)
							{
								myAccountController.RemoveAllAccounts();
								myAccountController.ResetAllAccountCounters();
							}
							else
								myAccountController.RemoveAccounts(accountsToDelete.ToArray());
							CoperUtilites.WriteLog("MultiSet: AccountListCopier: accountController.ClearAccounts() Finished successfully");
						}
						catch (Exception ex)
						{
							CoperUtilites.WriteLog("MultiSet: AccountListCopier: accountController.ClearAccounts()");
							CoperUtilites.WriteLog("MultiSet: AccountListCopier: " + ex.Message);
							CoperUtilites.WriteLog("MultiSet: AccountListCopier: " + ex.StackTrace);
						}
						finally
						{
							// Whatever the delete phase did not report, including after an
							// exception, is added here. The overall bar therefore always advances
							// by the full phase budget before the add phase begins.
							int rem = maximumProg - addedProgPoints;
							if (rem > 0) sender.IncrementProgress(rem);
							manager.RemoveHandler("ACCOUNT_CONTROLLER_RESULT", resultHandler);
						}
					}
					
					
					// Reports each controller result for this device during the edit and add
					// steps. A result carrying an Account is shown per account ID; otherwise it is
					// shown as a batch submission. A failed result sets isError.
					GlobalEventHandler listHandler = delegate(object senderE, GlobalEventArgs e)
					{
						AccountsControllerResult result = e["ACCOUNT_CONTROLLER_RESULT"] as AccountsControllerResult;
						if (result != null && result.DeviceID.Equals(deviceID)
						    && !sender.IsCanceled)
						{
							if (result.Account!=null)
							{
								CoperUtilites.AddExtendedMessage(sender, result.DeviceID,
							                                 string.Format(LocalizeManager.GetLocalized("mes_adding_account_id"),result.Account.AccountID),
							                                 (result.Result)? LocalizeManager.GetLocalized("Success") : LocalizeManager.GetLocalized("Failed"),
							                                 result.Reason,
							                                 (result.Result)? ProgressSenderIconList.OKIcon : ProgressSenderIconList.ErrorIcon, false);
							}
							else
							{
								CoperUtilites.AddExtendedMessage(sender, result.DeviceID,
							                                 LocalizeManager.GetLocalized("Submitting accounts to device"),
							                                 (result.Result)? LocalizeManager.GetLocalized("Success") : LocalizeManager.GetLocalized("Failed"),
							                                 result.Reason,
							                                 (result.Result)? ProgressSenderIconList.OKIcon : ProgressSenderIconList.ErrorIcon, false);
							}
							if (!result.Result)
							{
								isError = true;
							}
							// The step is 100 points per reported account, the same per-row unit
							// as the delete and refresh budgets. A batch result covering 5
							// accounts adds 500.
							sender.IncrementProgress((result.Count * 100));
						}
					};
					// The delete-phase handler was removed in its finally block, so each result
					// event during edit and add is counted by this handler only.
					manager.AddHandler("ACCOUNT_CONTROLLER_RESULT", listHandler);
					try
					{
						if (sender.IsCanceled)
						{
							if (accessHandle != null)
							{
								accessHandle.AccessLevel.StatusMsg = string.Empty;
								DeviceConnection.Instance.ReleaseExclusiveAccess(accessHandle);
							}
							return;
						}
						
						if (accountsToEdit.Count>0)
						{
							CoperUtilites.WriteLog("MultiSet: AccountListCopier: accountController.accountToEdit()");
							// Existing accounts are overwritten only when previous settings are
							// being deleted. Otherwise each one is reported as a failure with
							// "exc_already_account" and still advances progress by 100, so the bar
							// stays in step.
							if (DeletePreviousSettings)
							{
								try
								{
									CoperUtilites.WriteLog("MultiSet: AccountListCopier: accountController.EditAccounts() Started");
									// Edit results reach listHandler. An exception from
									// EditAccounts is only logged and does not by itself mark the
									// device as failed.
									myAccountController.EditAccounts(accountsToEdit.ToArray());
								}
								catch(Exception e1)
								{
									CoperUtilites.WriteLog("MultiSet: AccountListCopier: accountController.EditAccounts()");
									CoperUtilites.WriteLog("MultiSet: AccountListCopier: " + e1.Message);
									CoperUtilites.WriteLog("MultiSet: AccountListCopier: " + e1.StackTrace);
								}
							}
							else
							{
								foreach (AccountsValue account in accountsToEdit)
								{
									CoperUtilites.AddExtendedMessage(sender, deviceID,
									                                 string.Format(LocalizeManager.GetLocalized("mes_adding_account_id"),account.AccountID),
						                                 LocalizeManager.GetLocalized("Failed"),
						                                 "exc_already_account",
						                                 ProgressSenderIconList.ErrorIcon, false);
								sender.IncrementProgress(100);
								}
								// isError set here produces the Failed summary at the end, even if
								// every addition succeeds.
								isError = true;
							}
						}
						
						if (sender.IsCanceled)
						{
							if (accessHandle != null)
							{
								accessHandle.AccessLevel.StatusMsg = string.Empty;
								DeviceConnection.Instance.ReleaseExclusiveAccess(accessHandle);
							}
							return;
						}
						
						if (accountsToAdd_.Count > 0)
						{
							try
							{
								foreach (AccountsValue account in accountsToAdd_)
								{
									// This defaults to GDI3 when the controller returned no model.
									// The following line still reads model2.IsColor, so a null
									// model ends the validation inside the empty catch.
									AccountModel.DeviceGenerations curDevGen = AccountModel.DeviceGenerations.GDI3;
									if (model2 != null)
										curDevGen = model2.DeviceGeneration;
									ValidateAccountsValueForAdd(account, curDevGen, model2.IsColor);
								}
							}
							catch {}
							
							CoperUtilites.WriteLog("MultiSet: AccountListCopier: accountController.AddAccounts()");
							if (sender.IsCanceled)
							{
								if (accessHandle != null)
								{
									accessHandle.AccessLevel.StatusMsg = string.Empty;
									DeviceConnection.Instance.ReleaseExclusiveAccess(accessHandle);
								}
								return;
							}
							
							AccountUtilites.AddLogForAccountsValueList(accountsToAdd_);
							// AddAccounts receives the values as changed by validation. Its
							// per-account results reach listHandler, which the finally below
							// removes once this call returns.
							myAccountController.AddAccounts(accountsToAdd_.ToArray());
						}
						
						
					}
					finally
					{
						// listHandler is removed before the outer catch runs, so no per-account
						// event is reported while that catch handles an error.
						manager.RemoveHandler("ACCOUNT_CONTROLLER_RESULT", listHandler);
					}
				}
				catch (Exception exp)
				{
					CoperUtilites.WriteErrorLog("DeviceMultiSet: AccountListCopier: " + exp.Message);
					CoperUtilites.WriteErrorLog("DeviceMultiSet: AccountListCopier: " + exp.StackTrace);
					if (exp is AccountControllerException)
					{
						errorMsg = exp.Message;
					}
					if (accessHandle != null)
					{
						accessHandle.AccessLevel.StatusMsg = String.Empty;
						DeviceConnection.Instance.ReleaseExclusiveAccess(accessHandle);
					}
					CoperUtilites.AddExtendedMessage(sender, deviceID, LocalizeManager.GetLocalized("dateWroteToDevice"),
						                                 LocalizeManager.GetLocalized("Failed"),
						                                 LocalizeManager.GetLocalized(exp.Message),
						                                 ProgressSenderIconList.ErrorIcon, false);
					isError = true;
					sender.Result = false;
					sender.OpenDetails();
					return;
				}
				
				CoperUtilites.WriteLog("MultiSet: AccountListCopier: "
				                       + string.Format(LocalizeManager.GetLocalized("AccountListSet"),
				                                       CoperUtilites.GetDeviceInformation(deviceID)));
				
				// On the normal path exclusive access is released first, and LockSecurity is then
				// called on the controller. A relock error is swallowed.
				if (accessHandle != null)
				{
					accessHandle.AccessLevel.StatusMsg = string.Empty;
					DeviceConnection.Instance.ReleaseExclusiveAccess(accessHandle);
				}
				
				try
				{
					myAccountController.LockSecurity();
				}
				catch{}
				
				if (sender.IsCanceled)
						{
							return;
						}
						
						// The per-device summary is added once, as Success when no step set
						// isError and as Failed otherwise.
						if (!isError)
						{
							CoperUtilites.AddExtendedMessage(sender, deviceID, LocalizeManager.GetLocalized("dateWroteToDevice"),
						                                 LocalizeManager.GetLocalized("Success"),
						                                 string.Empty,
						                                 ProgressSenderIconList.OKIcon, false);
						}
						else
						{
							CoperUtilites.AddExtendedMessage(sender, deviceID, LocalizeManager.GetLocalized("dateWroteToDevice"),
						                                 LocalizeManager.GetLocalized("Failed"),
						                                 ((errorMsg==null)?string.Empty:errorMsg),
						                                 ProgressSenderIconList.ErrorIcon, false);
							sender.OpenDetails();
							sender.Result = false;
						}
			}
			finally
			{
				// This finally runs on every return from the try above, including cancels and
				// failures after connecting, so the cancel handler is always removed. Unless the
				// window was cancelled, the account refresh below also runs after a failed write.
				manager.RemoveHandler("LOADING_WINDOW_CANCELED", cancelHandler);
				
				if (!sender.IsCanceled)
				{
					// Progress for the post-copy account refresh is budgeted at 100 points per
					// account row. The polling handler adds the delta between reported
					// percentages. At 100 it adds whatever is left, so the total for this device
					// reaches exactly the budget even after integer truncation. Example: 4 rows
					// give a maximum of 400; reports of 33 then 100 add 132, then 268.
					int maximum = deviceAccountsTable.Rows.Count * 100;
					int addedPercents = 0;
					int addedPoints = 0;
					
					GlobalEventHandler pollingProgressHandler = delegate(object senderE, GlobalEventArgs e)
					{
						AccountPollingResult result = e["ACCOUNT_POLLING_RESULT"] as AccountPollingResult;
						if (result != null && result.DeviceID == deviceID)
						{
							if (result.Result)
							{
								int newPoints = 0;
								if (result.Progress == 100)
								{
									CoperUtilites.AddExtendedMessage(sender, deviceID, LocalizeManager.GetLocalized("readingAccountList"),
										                                 LocalizeManager.GetLocalized("Success"),
										                                 string.Empty,
										                                 ProgressSenderIconList.OKIcon, false);
									// The final report tops up to the full maximum for this device
									// rather than adding a percentage share, so rounding losses
									// from earlier reports are absorbed here.
									newPoints = maximum - addedPoints;
								}
								else
								{
									// Only a nonzero increment advances addedPercents. A small
									// percentage step that truncates to zero points is therefore
									// carried forward and counted on the next report instead of
									// being lost.
									newPoints = (int)(maximum * (double)(result.Progress - addedPercents) / (double)100);
									if (newPoints != 0) addedPercents = result.Progress;
								    addedPoints += newPoints;
								}
								sender.IncrementProgress(newPoints);
							}
							else
							{
								CoperUtilites.AddExtendedMessage(sender, deviceID, LocalizeManager.GetLocalized("readingAccountList"),
									                                 LocalizeManager.GetLocalized("Failed"), result.Reason,
									                                 ProgressSenderIconList.ErrorIcon, false);
								// A failed refresh sets the shared Result to false even when the
								// write itself succeeded.
								isError = true;
								
								sender.OpenDetails();
								sender.Result = false;
							}
						}
					};
					// Both refresh handlers are removed right after RefreshDeviceImmediate
					// returns, so only polling events raised before then advance the bar.
					manager.AddHandler("ACCOUNT_POLLING_RESULT", pollingProgressHandler);
					
					// Forwards a window cancel during the refresh as ACCOUNT_POLLING_CANCLE_EVENT.
					// Unlike the controller cancel event, it carries no device ID.
					GlobalEventHandler cancelPollingHandler = delegate(object senderE, GlobalEventArgs e)
					{
						if (sender.IsCanceled)
						{
							GlobalEventArgs ge = new GlobalEventArgs("ACCOUNT_POLLING_CANCLE_EVENT");
							EventManagerFactory.GetEventManager().FireEvent("ACCOUNT_POLLING_CANCLE_EVENT", this, ge);
						}
					};
					manager.AddHandler("LOADING_WINDOW_CANCELED", cancelPollingHandler);
					
					AccountPolling.RefreshDeviceImmediate(deviceID, AccountPolling.AccountPollingProperties.All);
					
					manager.RemoveHandler("ACCOUNT_POLLING_RESULT", pollingProgressHandler);
					manager.RemoveHandler("LOADING_WINDOW_CANCELED", cancelPollingHandler);
					
					try
					{
						// The model is read again after security was relocked and exclusive access
						// released.
						AccountModel modelInfo = myAccountController.GetModelInfo();
						// After the refresh, names and subnames from the copied accounts are
						// written back into the in-memory database. Only accounts the refresh
						// actually found for this device are included, and only for models whose
						// Caption flag is false.
						if (modelInfo != null && !modelInfo.Caption)
						{
							ObjectE deviceChildEntry = new ObjectE(new object[] {deviceID});
							deviceChildEntry.TableName = "ACC_DEVICE";
							Account.Data.AccountInfoData.Account account = null;
							foreach(AccountsValue deviceAccount in accountsToAdd_)
							{
								account = AccountInfoMemoryDB.GetAccountObject(deviceID,deviceAccount.AccountID);
								if (account!=null && account.AccountID!=null)
								{
									ObjectE childEntry = new ObjectE(new object[] {deviceID,deviceAccount.AccountID});
									childEntry.Properties.Add("ACCOUNT_NAME",deviceAccount.AccountName);
									childEntry.Properties.Add("ACCOUNT_SUBNAME",deviceAccount.AccountSubName);
									childEntry.TableName = "ACC_COUNTERS";
									deviceChildEntry.InnerObjects.Add(childEntry);
								}
							}
							if (deviceChildEntry.InnerObjects.Count>0)
							{
								// A single call writes all collected child rows under the one
								// device entry, and the device is skipped when no account matched.
								AccountInfoMemoryDB.InsertUpdateAccountingEntry(deviceID, deviceChildEntry, true);
							}
						}
					}
					catch(Exception exp)
					{
						CoperUtilites.WriteErrorLog("DeviceMultiSet: AccountListCopier: " + exp.Message);
						CoperUtilites.WriteErrorLog("DeviceMultiSet: AccountListCopier: " + exp.StackTrace);
					}
				}
			}
		}
		
		/// <summary>
		/// Runs on the Copy window's worker thread. It sets Result to true up front, so only
		/// failures reported by the device or file threads change it. It then computes the progress
		/// maximum, starts the writer threads and waits for all of them before setting the final
		/// header.
		/// </summary>
		private void StartCopy(object threadData)
		{
			IProgressSender sender = null;
			
			if (threadData != null)
			{
				sender = (IProgressSender) ((Hashtable) threadData)["progress-sender"];
				sender.Result = true;
			}
			
			if (sender != null)
			{
				if (sender.IsCanceled)
					return;
				
				// Progress is reset to zero before the maximum is set for this copy.
				sender.SendProgress(0);
				
				// The maximum is 100 points per account row per target device for each phase. The
				// phases are the write and the refresh, plus a third when previous settings are
				// deleted. Example: 2 devices and 3 rows give 600 per phase, so 1800 with deletion
				// or 1200 without.
				int stepForDevice = this.targetDeviceIDs.Count * deviceAccountsTable.Rows.Count * 100;
				
				int maxProgress = stepForDevice * (deletePreviousSettings ? 3 : 2);
				
				// The file write increments once per row, so these are not part of the device
				// budget. The extra point and the zero guard keep the maximum positive when there
				// are no devices or no rows.
				if (!string.IsNullOrEmpty(targetFilePath))
				{
					maxProgress++;
				}
				// A maximum of zero is raised to one, so the progress window always has a nonzero
				// range.
				if (maxProgress==0)
				{
					maxProgress++;
				}
				
				sender.SetProgressMaximum(maxProgress);
			}
			
			List<Thread> threads = new List<Thread>();
			
			if (targetDeviceIDs.Count != 0)
			{
				foreach (String targetDeviceID in targetDeviceIDs)
				{
					CoperUtilites.WriteDebugLog("MultiSet: AccountListCopier: Start write to device " + CoperUtilites.GetDeviceInformation(targetDeviceID));
					
					// Each target device is written on its own thread, and all threads share one
					// progress sender. That sender's Result and progress are updated concurrently
					// from these threads and from the file thread.
					Thread tmp = new Thread(new ParameterizedThreadStart(SetDataToDevice));
					Hashtable myData = new Hashtable();
					// Each thread gets its own Hashtable, but the progress sender stored in it is
					// the same object for every thread.
					myData["progress-sender"] = ((Hashtable) threadData)["progress-sender"];
					myData["device-id"] = targetDeviceID;
					tmp.Start(myData);
					threads.Add(tmp);
				}
			}
			
			Thread fileThread = null;
			
			if (!string.IsNullOrEmpty(targetFilePath))
			{
				CoperUtilites.WriteDebugLog("MultiSet: AccountListCopier: Start write to file " + targetFilePath);
				
				switch(Path.GetExtension(targetFilePath).ToLower())
				{
					case ".xml":
						fileThread = new Thread(new ParameterizedThreadStart(WriteToXml));
						break;
					case ".csv":
						fileThread = new Thread(new ParameterizedThreadStart(WriteToCsv));
						break;
				}
				// The file thread and the device threads read the same deviceAccountsTable and
				// accounts at the same time. None of these threads assigns those two fields.
				Hashtable myData = new Hashtable();
				myData["progress-sender"] = ((Hashtable) threadData)["progress-sender"];
				fileThread.Start(myData);
			}
			
			// Every device thread and the file thread must finish before the final header is set
			// and ThreadFinished is called. Otherwise the window could close while writes are
			// still running.
			foreach (Thread tmp in threads)
			{
				tmp.Join();
				CoperUtilites.WriteDebugLog("MultiSet: AccountListCopier: Write to device ends");
			}
			
			if (fileThread != null)
			{
				fileThread.Join();
				CoperUtilites.WriteDebugLog("MultiSet: AccountListCopier: Write to file ends");
			}
			
			// With exactly one target device the header names that device. Otherwise a file target
			// takes precedence over the generic "sent to all" text.
			if (targetDeviceIDs.Count == 1)
			{
				string header = string.Format(LocalizeManager.GetLocalized("AccountListSet"), CoperUtilites.GetShortDeviceInformation(targetDeviceIDs[0]));
				sender.SetHeaderText(header);
			}
			else if (!string.IsNullOrEmpty(targetFilePath))
			{
				sender.SetHeaderText(LocalizeManager.GetLocalized("accountListSentToFile"));
			}
			else
			{
				sender.SetHeaderText(LocalizeManager.GetLocalized("accountListSentToAll"));
			}
			sender.SetWindowCaption(LocalizeManager.GetLocalized("tool_multiset_prop"));
			sender.ThreadFinished();
			
			CoperUtilites.WriteDebugLog("MultiSet: AccountListCopier: Copy ends");
		}
		
		/// <summary>
		/// Builds the whole XML document in memory from the shared table and accounts, then saves
		/// it to targetFilePath and appends a checksum. A cancel noticed after the build skips the
		/// save, so no file is written.
		/// </summary>
		private void WriteToXml(object threadData)
		{
			if (threadData == null) return;
			
			IProgressSender sender = (IProgressSender) ((Hashtable) threadData)["progress-sender"];
			
			// CreateDocument replaces the shared document field, which CheckSourceFile also uses
			// when loading a source.
			CreateDocument(threadData);
			
			try
			{
				if (sender.IsCanceled) return;
				
				// The checksum is added after saving, so it covers the written file.
				document.Save(targetFilePath);
				
				// CheckSourceFile calls CoperUtilites.CheckChecksum on XML sources, so a file
				// saved here goes through that check when it is used as a template.
				CoperUtilites.AddChecksum(targetFilePath);
			}
			catch (XmlException exp)
			{
				CoperUtilites.WriteErrorLog("MultiSet: AccountListCopier: " + LocalizeManager.GetLocalized("cantCreateFile"));
				CoperUtilites.WriteErrorLog("MultiSet: AccountListCopier: " + exp.Message);
				CoperUtilites.WriteErrorLog("MultiSet: AccountListCopier: " + exp.StackTrace);
				CoperUtilites.AddExtendedMessage(sender, targetFilePath, LocalizeManager.GetLocalized("CreateFile"),
					                                 LocalizeManager.GetLocalized("Failed"),
					                                 LocalizeManager.GetLocalized("UnknownError"),
					                                 ProgressSenderIconList.ErrorIcon, true);
				sender.OpenDetails();
				sender.Result = false;
				return;
			}
			catch (Exception exp)
			{
				CoperUtilites.WriteErrorLog("MultiSet: AccountListCopier: " + LocalizeManager.GetLocalized("cantCreateFile"));
				CoperUtilites.WriteErrorLog("MultiSet: AccountListCopier: " + exp.Message);
				CoperUtilites.WriteErrorLog("MultiSet: AccountListCopier: " + exp.StackTrace);
				CoperUtilites.AddExtendedMessage(sender, targetFilePath, LocalizeManager.GetLocalized("CreateFile"),
					                                 LocalizeManager.GetLocalized("Failed"),
					                                 LocalizeManager.GetLocalized("UnknownError"),
					                                 ProgressSenderIconList.ErrorIcon, true);
				sender.OpenDetails();
				sender.Result = false;
				return;
			}
			
			CoperUtilites.AddExtendedMessage(sender, targetFilePath, LocalizeManager.GetLocalized("dateWroteToFile"),
				                                 LocalizeManager.GetLocalized("Success"), string.Empty,
				                                 ProgressSenderIconList.OKIcon, true);
		}
		
		/// <summary>
		/// Writes a UTF-8 CSV in the column order of acclstColumnIds. Each row has ID, name and
		/// subname, then ten counters from the first account with the same ID, so the 13 header
		/// cells line up with the 13 values. An ID of 12 named Sales with an empty subname gives
		/// "12,Sales,," followed by its ten counters.
		/// </summary>
		private void WriteToCsv(object threadData)
		{
			if(threadData == null) return;
			
			IProgressSender sender = (IProgressSender) ((Hashtable) threadData)["progress-sender"];
			string separator = ",";
			
			try
			{
				// The CSV is written in UTF-8 with one header line of column IDs. The writer is
				// not closed if cancel returns early.
				StreamWriter sw = new StreamWriter(targetFilePath, false, Encoding.UTF8);
				// The header is the 13 column IDs joined with commas, and it carries no mapping
				// Type column. parseCSV therefore applies the numeric-ID check when the file is
				// read back.
				for (int i = 0; i < acclstColumnIds.Length; ++i)
				{
					sw.Write(acclstColumnIds[i]);
					if (i < acclstColumnIds.Length - 1)
						sw.Write(separator);
				}
				sw.WriteLine();
				
				if (sender.IsCanceled) return;
				
				
				foreach(AccountInfoDataSet.ACC_COUNTERSRow deviceAccount in deviceAccountsTable.Rows)
				{
					StringBuilder accountCounters = new StringBuilder();
					
					accountCounters.Append(deviceAccount.ACCOUNT_ID + separator);
					accountCounters.Append(deviceAccount.ACCOUNT_NAME + separator);
					try{
						accountCounters.Append(deviceAccount.ACCOUNT_SUBNAME + separator);
					}
					catch (Exception e)
					{
						CoperUtilites.WriteErrorLog("MultiSet: WriteToCsv exception is caught: " + e.Message);
					}
					
					StringBuilder propertyValues = new StringBuilder();
					
					// An account with no matching counters produces a line with only ID, name and
					// subname.
					foreach(Account.Data.AccountInfoData.Account account in accounts)
					{
						// IDs are compared with string equality, and only the first matching
						// account is used.
						if (account.AccountID == deviceAccount.ACCOUNT_ID)
						{
							propertyValues.Append(account.PrintTotalR + separator);
							propertyValues.Append(account.PrintFullColorR + separator);
							propertyValues.Append(account.PrintSingleColorR + separator);
							propertyValues.Append(account.CopyTotalR + separator);
							propertyValues.Append(account.CopyFullColorR + separator);
							propertyValues.Append(account.CopySinglecolorR + separator);
							propertyValues.Append(account.ScanTotalR + separator);
							propertyValues.Append(account.ScanOtherR + separator);
							propertyValues.Append(account.FAXTransmissionR + separator);
							propertyValues.Append(account.FAXTransmissionPortR);
							break;
						}
					}
					// Progress advances once per row, before that row is written.
					sender.IncrementProgress();
					sw.Write(accountCounters.ToString() + propertyValues.ToString());
					sw.WriteLine();
				}
				sw.Close();
			}
			catch (Exception exp)
			{
				CoperUtilites.WriteErrorLog("MultiSet: AccountListCopier: " + LocalizeManager.GetLocalized("cantCreateFile"));
				CoperUtilites.WriteErrorLog("MultiSet: AccountListCopier: " + exp.Message);
				CoperUtilites.WriteErrorLog("MultiSet: AccountListCopier: " + exp.StackTrace);
				CoperUtilites.AddExtendedMessage(sender, targetFilePath, LocalizeManager.GetLocalized("CreateFile"),
					                                 LocalizeManager.GetLocalized("Failed"),
					                                 LocalizeManager.GetLocalized("UnknownError"),
					                                 ProgressSenderIconList.ErrorIcon, true);
				sender.OpenDetails();
				sender.Result = false;
				return;
			}
			
			CoperUtilites.AddExtendedMessage(sender, targetFilePath, LocalizeManager.GetLocalized("dateWroteToFile"),
				                                 LocalizeManager.GetLocalized("Success"), string.Empty,
				                                 ProgressSenderIconList.OKIcon, true);
		}
		
		/// <summary>
		/// Streams the file with XmlReader rather than using the document that CheckSourceFile
		/// loaded. accEntry and acc track the current AccountValue and are filled from the value
		/// attribute of each child element. ID, name and subname go into both objects, while
		/// counters go only into acc.
		/// </summary>
		private void ReadFromXml(object threadData)
		{
			CoperUtilites.WriteLog("MultiSet: AccountListCopier: Read from file starts");
			
			bool isRead = false;
			
			if (threadData == null)
			{
				return;
			}
			IProgressSender sender = (IProgressSender) ((Hashtable) threadData)["progress-sender"];
			
			XmlReader reader = null;
			CoperUtilites.WriteDebugLog("MultiSet: AccountListCopier: ReadFromXml: Create " + sourceFilePath);
			try
			{
				reader = XmlReader.Create(sourceFilePath);
			}
			catch (InvalidOperationException)
			{
				CoperUtilites.WriteErrorLog("MultiSet: AccountListCopier: File " + sourceFilePath + " does not XML file");
				CoperUtilites.AddExtendedMessage(sender, sourceFilePath, LocalizeManager.GetLocalized("msGetDeviceInformationFromSourceFile"), LocalizeManager.GetLocalized("Failed"),
					                                 LocalizeManager.GetLocalized("fileHasWrongFormate"), ProgressSenderIconList.ErrorIcon, true);
				sender.OpenDetails();
				sender.Result = false;

				return;
			}
			
			CoperUtilites.WriteDebugLog("MultiSet: AccountListCopier: ReadFromXml: start read");
			
			AccountInfoDataSet.ACC_COUNTERSRow accEntry = null;
			Account.Data.AccountInfoData.Account acc = null;
			try
			{
				while (reader.Read())
				{
					// Everything before the DeviceAccountsList_v5_2 start is skipped. Finding it
					// resets the table and account list, so a file without that root leaves isRead
					// false.
					if (!isRead)
					{
						if (reader.LocalName == XML_MAIN_SECTION)
						{
							isRead = true;
							
							deviceAccountsTable = new AccountInfoDataSet.ACC_COUNTERSDataTable();
							accounts = new List<Account.Data.AccountInfoData.Account>();
						}
						
						continue;
					}
					
					// Fields are matched by local name only, not by nesting depth. A field that
					// appears before the first AccountValue start is dropped because acc and
					// accEntry are still null.
					switch(reader.LocalName)
					{
						case XML_ACCOUNT_VALUE:
							if (deviceAccountsTable == null)
								continue;
							
							// The start tag creates a fresh row and account, and the matching end
							// tag reaches the else branch, which commits them.
							if (reader.IsStartElement())
							{
								accEntry = (AccountInfoDataSet.ACC_COUNTERSRow)deviceAccountsTable.NewRow();
								acc = new Account.Data.AccountInfoData.Account();
							}
							else
							{
								// A closing AccountValue tag commits the row only if an AccountID
								// was read. DEVICE_ID is set to a fixed placeholder because a
								// template has no real device.
								if (accEntry.ACCOUNT_ID != null)
								{
									accEntry.DEVICE_ID = "DeviceID";
									deviceAccountsTable.Rows.Add(accEntry);
									accounts.Add(acc);
								}
							}
							break;
						case XML_ACCOUNT_ID:
							{
								if (acc == null || accEntry == null)
									continue;
								
								string fieldName = reader.LocalName;
								// The data is taken from the value attribute, and element text
								// content is not read.
								string value = reader.GetAttribute(XML_VALUE);
								accEntry.ACCOUNT_ID = value;
								acc.AccountID = value;
							}
							break;
						case XML_ACCOUNT_NAME:
							{
								if (acc == null || accEntry == null)
									continue;
								
								string fieldName = reader.LocalName;
								string value = reader.GetAttribute(XML_VALUE);
								accEntry.ACCOUNT_NAME = value;
								acc.AccountName = value;
							}
							break;
						case XML_ACCOUNT_SUB_NAME:
							{
								if (acc == null || accEntry == null)
									continue;
								
								string fieldName = reader.LocalName;
								string value = reader.GetAttribute(XML_VALUE);
								accEntry.ACCOUNT_SUBNAME = value;
								acc.AccountSubName = value;
							}
							break;
						case XML_PRINT_TOTAL:
						case XML_PRINT_FULL_COLOR:
						case XML_PRINT_SINGLE_COLOR:
						case XML_COPY_TOTAL:
						case XML_COPY_FULL_COLOR:
						case XML_COPY_SINGLE_COLOR:
						case XML_SCAN_TOTAL:
						case XML_SCAN_OTHER:
						case XML_FAX_TRANSMISSION:
						case XML_FAX_TRANSMISSION_PORT:
							if (acc != null)
							{
								string fieldName = reader.LocalName;
								string value = reader.GetAttribute(XML_VALUE);
								// The counter element name is used as the field name on the
								// Account object through reflection. These XML names must
								// therefore match public fields of Account exactly.
								acc.GetType().GetField(fieldName).SetValue(acc, value);
							}
							break;
					}
				}
			}
			catch (XmlException exp)
			{
				CoperUtilites.WriteErrorLog("MultiSet: AccountListCopier: File " + sourceFilePath + " does not XML file");
				CoperUtilites.AddExtendedMessage(sender, sourceFilePath, LocalizeManager.GetLocalized("msGetDeviceInformationFromSourceFile"), LocalizeManager.GetLocalized("Failed"),
					                                 LocalizeManager.GetLocalized("fileHasWrongFormate"), ProgressSenderIconList.ErrorIcon, true);
				sender.OpenDetails();
				sender.Result = false;

				return;
			}
			finally
			{
				// The reader is closed on every exit from the loop, including the XmlException
				// return. Other exceptions then propagate to CheckSourceFile's outer catch.
				reader.Close();
			}
			
			// isRead shows only that the root was found. A root with no AccountValue rows still
			// counts as success and leaves an empty table.
			if (isRead)
			{
				CoperUtilites.AddExtendedMessage(sender, sourceFilePath, LocalizeManager.GetLocalized("msGetDeviceInformationFromSourceFile"), LocalizeManager.GetLocalized("Success"),
					                                 LocalizeManager.GetLocalized("fileHasWrongFormate"), ProgressSenderIconList.OKIcon, true);
				CoperUtilites.WriteLog("MultiSet: AccountListCopier: Read from file Success");
			}
			else
			{
				CoperUtilites.WriteErrorLog("MultiSet: AccountListCopier: File " + sourceFilePath + " does not XML file");
				CoperUtilites.AddExtendedMessage(sender, sourceFilePath, LocalizeManager.GetLocalized("msGetDeviceInformationFromSourceFile"), LocalizeManager.GetLocalized("Failed"),
				                                 LocalizeManager.GetLocalized("fileHasWrongFormate"), ProgressSenderIconList.ErrorIcon, true);
				sender.OpenDetails();
				sender.Result = false;
				
				CoperUtilites.WriteErrorLog("MultiSet: AccountListCopier: Read from file faild");
			}
		}
		
		/// <summary>
		/// Builds one table row and one Account per CSV data row and finds each field by its header
		/// index, so column order in the file does not matter. Result is set from the mapping and
		/// error flags below, and the returned bool goes to CheckSourceFileCsv.
		/// </summary>
		private bool ReadFromCSV(object threadData)
		{
			CoperUtilites.WriteLog("MultiSet: AccountListCopier: Read from file starts");
			bool isRead = false;
			bool isWithMapping = false;
			bool isWithErrors = false;
			
			if (threadData == null)
			{
				return false;
			}
			IProgressSender sender = (IProgressSender) ((Hashtable) threadData)["progress-sender"];
			
			CoperUtilites.WriteDebugLog("MultiSet: AccountListCopier: ReadFromCsv: start reading");
			
			bool rightMainCheckSum = false;
			
			AccountInfoDataSet.ACC_COUNTERSRow accEntry = null;
			Account.Data.AccountInfoData.Account acc = null;
			try
			{
				// For an unmapped file, parseCSV throws on a non-numeric ID. That exception
				// reaches the catch below and fails the read.
				List<List<string>> contentList = parseCSV(sourceFilePath);
				
				if (contentList != null)
					isRead = true;
				if (contentList[0].Contains(XML_MAPPING_TYPE_IDENTIFY))
					isWithMapping = true;
				
				deviceAccountsTable = new AccountInfoDataSet.ACC_COUNTERSDataTable();
				accounts = new List<Account.Data.AccountInfoData.Account>();
				
				// Row 0 is the header and is used to locate each column by name. Data rows start
				// at index 1.
				for(int k=1; k <= contentList.Count-1; k++)
				{
					accEntry = (AccountInfoDataSet.ACC_COUNTERSRow)deviceAccountsTable.NewRow();
					acc = new Account.Data.AccountInfoData.Account();
					
					accEntry.DEVICE_ID = "DeviceID";
					
					int counter=0;
					// The loop is driven by acclstColumnIds, not by the header, so header columns
					// with other names are ignored.
					foreach(string field  in acclstColumnIds)
					{
						switch(field)
						{
							case XML_ACCOUNT_ID:
								
								if (acc != null && accEntry != null)
								{
									// ID and name are read without checking the header, because
									// CheckSourceFileCsv has already required both columns. A row
									// shorter than the header throws here, and the catch below
									// then fails the whole file.
									accEntry.ACCOUNT_ID =  contentList[k][contentList[0].IndexOf(XML_ACCOUNT_ID)];
									acc.AccountID = contentList[k][contentList[0].IndexOf(XML_ACCOUNT_ID)];
								}
								break;
							case XML_ACCOUNT_NAME:
								if (acc != null && accEntry != null)
								{
									accEntry.ACCOUNT_NAME = contentList[k][contentList[0].IndexOf(XML_ACCOUNT_NAME)];
									acc.AccountName = contentList[k][contentList[0].IndexOf(XML_ACCOUNT_NAME)];
								}
								break;
							case XML_ACCOUNT_SUB_NAME:
								if (acc != null && accEntry != null)
								    if (contentList[0].Contains(XML_ACCOUNT_SUB_NAME))
								    {
									    accEntry.ACCOUNT_SUBNAME = contentList[k][contentList[0].IndexOf(XML_ACCOUNT_SUB_NAME)];
									    acc.AccountSubName = contentList[k][contentList[0].IndexOf(XML_ACCOUNT_SUB_NAME)];
								    }
								
								break;
							case XML_PRINT_TOTAL:
							case XML_PRINT_FULL_COLOR:
							case XML_PRINT_SINGLE_COLOR:
							case XML_COPY_TOTAL:
							case XML_COPY_FULL_COLOR:
							case XML_COPY_SINGLE_COLOR:
							case XML_SCAN_TOTAL:
							case XML_SCAN_OTHER:
							case XML_FAX_TRANSMISSION:
							case XML_FAX_TRANSMISSION_PORT:
								if (acc != null)
									if (contentList[0].Contains(field))
								{
									try
									{
										// Counter columns are matched to Account fields by header
										// name through reflection. A missing cell or field marks
										// the file as having errors instead of failing it.
										acc.GetType().GetField(field).SetValue(acc, contentList[k][contentList[0].IndexOf(field)]);
									}
									catch(Exception)
									{
										isWithErrors = true;
									}
								}
								break;
						}
						counter++;
					}
					int tryPars;

					// A row is kept only if its trimmed ID parses as an int and both ID and name
					// are nonempty. Rejected rows set the error flag and make Result false.
					if (int.TryParse(acc.AccountID.Trim(), out tryPars) && !string.IsNullOrEmpty(acc.AccountID.Trim()) && !string.IsNullOrEmpty(acc.AccountName.Trim()))
					{
						// The stored ID is the cell as read, not trimmed. A cell " 7 " with the
						// name Lab passes the check and is kept as " 7 ".
						deviceAccountsTable.Rows.Add(accEntry);
						accounts.Add(acc);
					}
					else
					{
						isWithErrors = true;

						if (string.IsNullOrEmpty(acc.AccountID.Trim()) && string.IsNullOrEmpty(acc.AccountName.Trim()))
							LocalizeManager.GetLocalized("MsFailedAccountImportNoFields");
						else if (string.IsNullOrEmpty(acc.AccountID.Trim()))
							string.Format(LocalizeManager.GetLocalized("MsFailedAccountImportNoID"), acc.AccountName.Trim());
						else if (string.IsNullOrEmpty(acc.AccountName.Trim()))
							string.Format(LocalizeManager.GetLocalized("MsFailedAccountImportNoName"), acc.AccountID.Trim());

						// For a mapped file this false is overwritten below, where the row errors
						// become a FormatMappingException instead.
						sender.Result = false;
					}
				}
				
				// Errors in a mapped file yield a FormatMappingException as Result, which
				// SetSourceFile shows as a warning. Errors in an unmapped file yield false, which
				// SetSourceFile treats as failure.
				if (isWithMapping && isWithErrors)
					sender.Result = new FormatMappingException(string.Empty);
				else if (!isWithMapping && isWithErrors)
					sender.Result = false;
				else if (!isWithErrors)
					sender.Result = true;

				// isRead is true whenever parseCSV returned, so this branch reports success even
				// if every data row was rejected.
				if (isRead)
				{
					CoperUtilites.AddExtendedMessage(sender, Path.GetFileName(sourceFilePath), LocalizeManager.GetLocalized("msGetDeviceInformationFromSourceFile"), LocalizeManager.GetLocalized("Success"),
					                                 string.Empty, ProgressSenderIconList.OKIcon, true);
					CoperUtilites.WriteLog("MultiSet: AccountListCopier: Read from file Success");
				}
				else
				{
					CoperUtilites.WriteErrorLog("MultiSet: AccountListCopier: File " + sourceFilePath + " does not XML file");
					CoperUtilites.AddExtendedMessage(sender, Path.GetFileName(sourceFilePath), LocalizeManager.GetLocalized("msGetDeviceInformationFromSourceFile"), LocalizeManager.GetLocalized("Failed"),
					                                 LocalizeManager.GetLocalized("fileHasWrongFormate"), ProgressSenderIconList.ErrorIcon, true);

					sender.OpenDetails();
					sender.Result = false;
					
					CoperUtilites.WriteErrorLog("MultiSet: AccountListCopier: Read from file faild");
				}
			}
			catch(Exception exp)
			{
				CoperUtilites.WriteErrorLog("MultiSet: AccountListCopier: File " + sourceFilePath + " does not CSV file");
				CoperUtilites.AddExtendedMessage(sender, Path.GetFileName(sourceFilePath), LocalizeManager.GetLocalized("msGetDeviceInformationFromSourceFile"), LocalizeManager.GetLocalized("Failed"),
					                                 LocalizeManager.GetLocalized("fileHasWrongFormate"), ProgressSenderIconList.ErrorIcon, true);
				sender.OpenDetails();
				sender.Result = false;

				return false;
			}

			// rightMainCheckSum is never set, so this always returns false. The caller therefore
			// always ends with CloseProgress, never ThreadFinished(true).
			return rightMainCheckSum;
		}
		
		/// <summary>
		/// Worker for an XML source. It checks existence, the .xml extension, the schema, loading,
		/// the root name and the checksum in that order. The first failure ends it with Result
		/// false and ThreadFinished. Only when every check passes does ReadFromXml fill the shared
		/// table and accounts.
		/// </summary>
		private void CheckSourceFile(object threadData)
		{
			CoperUtilites.WriteLog("MultiSet: AccountListCopier: Validate starts");
			
			IProgressSender sender = (IProgressSender) ((Hashtable) threadData)["progress-sender"];
			
			try
			{
				CoperUtilites.WriteDebugLog("MultiSet: AccountListCopier: Checks exist");
				
				if (!File.Exists(sourceFilePath))
				{
					CoperUtilites.WriteErrorLog("MultiSet: AccountListCopier: File " + sourceFilePath + " does not exist");
					CoperUtilites.AddExtendedMessage(sender, sourceFilePath, LocalizeManager.GetLocalized("valideteSourceFile"), LocalizeManager.GetLocalized("Failed"),
					                                 LocalizeManager.GetLocalized("wrongSourceFile"), ProgressSenderIconList.ErrorIcon, true);
					sender.SetHeaderText(LocalizeManager.GetLocalized("error"));
					
					sender.OpenDetails();
					sender.Result = false;
					sender.ThreadFinished();
					return;
				}
				
				CoperUtilites.WriteDebugLog("MultiSet: AccountListCopier: Checks extention");
				
				if (!Path.GetExtension(sourceFilePath).ToUpper().Equals(".XML"))
				{
					CoperUtilites.WriteErrorLog("MultiSet: AccountListCopier: File " + sourceFilePath + " does not XML file");
					CoperUtilites.AddExtendedMessage(sender, sourceFilePath, LocalizeManager.GetLocalized("valideteSourceFile"),
					                                 LocalizeManager.GetLocalized("Failed"),
					                                 LocalizeManager.GetLocalized("MsCsvFormatUndefined"),
					                                 ProgressSenderIconList.ErrorIcon, true);
					sender.SetHeaderText(LocalizeManager.GetLocalized("error"));
					
					sender.OpenDetails();
					sender.Result = false;
					sender.ThreadFinished();
					return;
				}
				
				// The schema is resolved next to the executing assembly, under the XmlSchemas
				// folder.
				FileInfo file = new FileInfo(Assembly.GetExecutingAssembly().Location);
				string schemaPath = file.Directory.FullName + SCHEMA_FILE_NAME;
				
				if (!CoperUtilites.ValidateXml(sourceFilePath, schemaPath, sender))
				{
					sender.OpenDetails();
					sender.Result = false;
					sender.ThreadFinished();
					return;
				}
				
				
				try
				{
					// The loaded document stays in the shared document field. The rows themselves
					// are read again from the file by ReadFromXml, not from this object.
					document = new XmlDocument();

					CoperUtilites.WriteDebugLog("MultiSet: AccountListCopier: Checks load document");
					using (FileStream stream = new FileStream(sourceFilePath, FileMode.Open, FileAccess.Read))
					{
						document.Load(stream);
					}
				}
				catch (IOException)
				{
					CoperUtilites.WriteErrorLog("MultiSet: AccountListCopier: Cant load file " + sourceFilePath);
					CoperUtilites.AddExtendedMessage(sender, sourceFilePath, LocalizeManager.GetLocalized("valideteSourceFile"), LocalizeManager.GetLocalized("Failed"),
					                                 LocalizeManager.GetLocalized("cantReadFile"), ProgressSenderIconList.ErrorIcon, true);
					sender.SetHeaderText(LocalizeManager.GetLocalized("error"));

					sender.OpenDetails();
					sender.Result = false;
					sender.ThreadFinished();
					return;
				}
				catch (Exception)
				{
					CoperUtilites.WriteErrorLog("MultiSet: AccountListCopier: Cant load file " + sourceFilePath);
					CoperUtilites.AddExtendedMessage(sender, sourceFilePath, LocalizeManager.GetLocalized("valideteSourceFile"), LocalizeManager.GetLocalized("Failed"),
					                                 LocalizeManager.GetLocalized("fileHasWrongFormate"), ProgressSenderIconList.ErrorIcon, true);
					sender.SetHeaderText(LocalizeManager.GetLocalized("error"));
					
					sender.OpenDetails();
					sender.Result = false;
					sender.ThreadFinished();
					return;
				}
				
				
				CoperUtilites.WriteDebugLog("MultiSet: AccountListCopier: Checks DeviceAccountsList_v5_2");
				
				try
				{
					if (document.DocumentElement.Name != XML_MAIN_SECTION)
					{
						CoperUtilites.WriteErrorLog("MultiSet: AccountListCopier: File " + sourceFilePath + " does have users");
						CoperUtilites.AddExtendedMessage(sender, sourceFilePath, LocalizeManager.GetLocalized("valideteSourceFile"), LocalizeManager.GetLocalized("Failed"),
						                                 LocalizeManager.GetLocalized("fileHasWrongFormate"), ProgressSenderIconList.ErrorIcon, true);
						sender.SetHeaderText(LocalizeManager.GetLocalized("error"));

						sender.OpenDetails();
						sender.Result = false;
						sender.ThreadFinished();
						return;
					}

					// The checksum check runs only after schema validation succeeds and the root
					// element is confirmed; a file changed since it was written is refused.
					if (!CoperUtilites.CheckChecksum(sourceFilePath, sender))
						throw new InvalidDataException("wrongChecksum");
				}
				catch (Exception)
				{
					CoperUtilites.WriteErrorLog("MultiSet: AccountListCopier: File " + sourceFilePath + " does have users");
					CoperUtilites.AddExtendedMessage(sender, sourceFilePath, LocalizeManager.GetLocalized("valideteSourceFile"), LocalizeManager.GetLocalized("Failed"),
					                                 LocalizeManager.GetLocalized("fileHasWrongFormate"), ProgressSenderIconList.ErrorIcon, true);
					sender.SetHeaderText(LocalizeManager.GetLocalized("error"));

					sender.OpenDetails();
					sender.Result = false;
					sender.ThreadFinished();
					return;
				}
				CoperUtilites.WriteDebugLog("MultiSet: AccountListCopier: Checks read");

				ReadFromXml(threadData);

				CoperUtilites.WriteLog("MultiSet: AccountListCopier: Validate end Success");
				// ReadFromXml sets Result only on failure, so a Result still null becomes true
				// here. A false from ReadFromXml is kept and makes SetSourceFile throw.
				if (sender.Result == null)
					sender.Result = true;
				sender.CloseProgress();
			}
			catch (Exception exp)
			{
				CoperUtilites.WriteErrorLog("MultiSet: AccountListCopier: File " + sourceFilePath +  " unknown exeption");
				CoperUtilites.WriteErrorLog("MultiSet: AccountListCopier: " + exp.Message);
				CoperUtilites.WriteErrorLog("MultiSet: AccountListCopier: " + exp.StackTrace);
				CoperUtilites.AddExtendedMessage(sender, sourceFilePath, LocalizeManager.GetLocalized("valideteSourceFile"), LocalizeManager.GetLocalized("Failed"),
				                                 LocalizeManager.GetLocalized("fileHasWrongFormate"), ProgressSenderIconList.ErrorIcon, true);
				sender.SetHeaderText(LocalizeManager.GetLocalized("error"));
				
				sender.OpenDetails();
				sender.Result = false;
				sender.ThreadFinished();
			}
		}
		
		/// <summary>
		/// Worker for a CSV source. It checks existence and extension, parses the file once to
		/// confirm the required columns, and then ReadFromCSV parses it again and fills the data.
		/// </summary>
		private void CheckSourceFileCsv(object threadData)
		{
			CoperUtilites.WriteLog("MultiSet: AccountListCopier: Validate starts");
			
			IProgressSender sender = (IProgressSender) ((Hashtable) threadData)["progress-sender"];
			
			try
			{
				CoperUtilites.WriteDebugLog("MultiSet: AccountListCopier: Checks exist");
				
				if (!File.Exists(sourceFilePath))
				{
					CoperUtilites.WriteErrorLog("MultiSet: AccountListCopier: File " + sourceFilePath + " does not exist");
					CoperUtilites.AddExtendedMessage(sender, sourceFilePath, LocalizeManager.GetLocalized("valideteSourceFile"), LocalizeManager.GetLocalized("Failed"),
					                                 LocalizeManager.GetLocalized("wrongSourceFile"), ProgressSenderIconList.ErrorIcon, true);
					sender.SetHeaderText(LocalizeManager.GetLocalized("error"));
					
					sender.OpenDetails();
					sender.Result = false;
					sender.ThreadFinished();
					return;
				}
				
				CoperUtilites.WriteDebugLog("MultiSet: AccountListCopier: Checks extention");
				
				if (!Path.GetExtension(sourceFilePath).ToUpper().Equals(".CSV"))
				{
					CoperUtilites.WriteErrorLog("MultiSet: AccountListCopier: File " + sourceFilePath + " does not XML file");
					CoperUtilites.AddExtendedMessage(sender, sourceFilePath, LocalizeManager.GetLocalized("valideteSourceFile"),
					                                 LocalizeManager.GetLocalized("Failed"),
					                                 LocalizeManager.GetLocalized("MsCsvFormatUndefined"),
					                                 ProgressSenderIconList.ErrorIcon, true);
					sender.SetHeaderText(LocalizeManager.GetLocalized("error"));
					
					sender.OpenDetails();
					sender.Result = false;
					sender.ThreadFinished();
					return;
				}
				
				// A non-numeric ID in an unmapped file makes parseCSV throw here, which ends in
				// the catch below with Result false.
				List<List<string>> content = parseCSV(sourceFilePath);
				bool isReqColIncluded = true;
				// Every required column (AccountID and AccountName) must appear in the header
				// before rows are read.
				foreach(string reqInclude in reqColumnIds)
				{
					if (!content[0].Contains(reqInclude))
					{
						isReqColIncluded = false;
						break;
					}
				}
				
				// A missing required column sets Result false without a detail message, so
				// SetSourceFile simply throws SourceCommunicationException.
				if (!isReqColIncluded)
				{
					sender.Result = false;
					sender.ThreadFinished();
					(sender as LoadingWindow).Close();
					return;
				}
				
				bool isReadCsvSucc = ReadFromCSV(threadData);
				
				CoperUtilites.WriteLog("MultiSet: AccountListCopier: Validate end Success");
				if (isReadCsvSucc)
					sender.ThreadFinished(true);
				else
					sender.CloseProgress();
			}
			catch (Exception exp)
			{
				// Any exception escaping the steps above, including one from parseCSV, ends the
				// validation with Result false.
				sender.Result = false;
				(sender as LoadingWindow).Close();
				sender.ThreadFinished();
			}
		}
		
		/// <summary>
		/// Reads the whole file as UTF-8 into a list of rows, each a list of cells, with the header
		/// as row 0. Both CSV workers call it, so the file is parsed twice per load.
		/// </summary>
		public List<List<string>> parseCSV(string path)
		{
			List<List<string>> retList = new List<List<string>>();
			bool isWithMapping = false;
			
			using (StreamReader readFile = new StreamReader(path, Encoding.UTF8))
			{
				string line;
				string[] row;
				char delimiter = Convert.ToChar(",");
				
				while ((line = readFile.ReadLine()) != null)
				{
					// The line is split on every comma with no quote handling, so a quoted field
					// that contains a comma shifts the columns.
					row = line.Split(delimiter);
					retList.Add(new List<string> (row));
				}
			}
			
			// A header row containing "Type" marks a mapped file, and mapped files skip the
			// numeric-ID check below. An empty file makes retList[0] throw.
			if (retList[0].Contains(XML_MAPPING_TYPE_IDENTIFY))
				isWithMapping = true;

			// The numeric-ID check runs only when the header has an AccountID column. Example:
			// with header "AccountID,AccountName", the row "12,A" passes, while "B1,A" throws
			// unless the header also contains "Type".
			if (retList[0].Contains(XML_ACCOUNT_ID))
			{
				foreach(List<string> row in retList)
				{
					int tryPars;
					// The header row itself is skipped because its ID cell equals the column name.
					// Any other non-numeric ID in an unmapped file aborts parsing with an
					// exception.
					if (row[retList[0].IndexOf(XML_ACCOUNT_ID)] != XML_ACCOUNT_ID &&
					    !int.TryParse(row[retList[0].IndexOf(XML_ACCOUNT_ID)], out tryPars) && !isWithMapping)
						throw new Exception();
				}
			}
			
			return retList;
		}
		
		/// <summary>
		/// Builds one AccountsValue per table row, in table order, using the device's balance mode
		/// and model for the counter conversion. The table decides what is sent: an account with no
		/// table row is left out, and a row with no counters is sent with ID, name and subname
		/// only.
		/// </summary>
		private List<AccountsValue> GetListToSet (bool isTotal, AccountModel model)
		{
			List<AccountsValue> retValue = new List<AccountsValue>();
			
			foreach(AccountInfoDataSet.ACC_COUNTERSRow deviceAccount in deviceAccountsTable.Rows)
			{
				AccountsValue av = new AccountsValue(deviceAccount.ACCOUNT_ID);
				av.AccountID = deviceAccount.ACCOUNT_ID;
				
				// An account with matching counters replaces the bare value, which holds only the
				// ID. The name and subname from the table row are then applied on top.
				foreach(Account.Data.AccountInfoData.Account account in accounts)
				{
					if (account.AccountID == av.AccountID)
					{
						av = AccountUtilites.GetAccountsValue(account, isTotal, model);
						break;
					}
				}
				// The name always comes from the table row, replacing whatever GetAccountsValue
				// produced for it.
				av.AccountName = deviceAccount.ACCOUNT_NAME;
				string accountSubName = "";
				// Reading ACCOUNT_SUBNAME on a typed row throws when the column is DBNull. That
				// case is treated as an empty subname.
				try
				{
					accountSubName = deviceAccount.ACCOUNT_SUBNAME;
				}
				catch (Exception e)
				{
					CoperUtilites.WriteErrorLog("MultiSet: GetListToSet exception is caught: " + e.Message);
					accountSubName = string.Empty;
				}
				av.AccountSubName = accountSubName;
				
				retValue.Add(av);
			}

			return retValue;
		}
		
		/// <summary>
		/// Changes the value in place before AddAccounts, in three passes. First, -1 items with an
		/// OFF or Unknown limit are filled with a ceiling. Second, items are clamped to 999999 on
		/// other generations. Third, color items are blanked on monochrome models. Example: a WC2
		/// item of -1 with limit OFF becomes 999999, the same item on GDI3 becomes 9999999, and a
		/// WC2 item of 1500000 is clamped to 999999. Edited accounts do not pass through here.
		/// </summary>
		private void ValidateAccountsValueForAdd(AccountsValue account, AccountModel.DeviceGenerations generation, bool isColor)
		{
			// Each balance item set to -1 whose limit is unlimited or none is filled with the
			// generation's ceiling. GDI3 and WC4 use 9999999; the others use 999999.
			if (account.BalItemValue.BalItem_CopyFullColor == -1)
				if (account.BalLimitValue.BalLim_CopyFullColor == balanceLimits.OFF ||
				    account.BalLimitValue.BalLim_CopyFullColor == balanceLimits.Unknown)
				{
					if (generation == AccountModel.DeviceGenerations.GDI3 || generation == AccountModel.DeviceGenerations.WC4)
						account.BalItemValue.BalItem_CopyFullColor = 9999999;
					else
						account.BalItemValue.BalItem_CopyFullColor = 999999;
				};
			if (account.BalItemValue.BalItem_CopyMonoColor == -1)
				if (account.BalLimitValue.BalLim_CopyMonoColor == balanceLimits.OFF ||
				    account.BalLimitValue.BalLim_CopyMonoColor == balanceLimits.Unknown)
				{
					if (generation == AccountModel.DeviceGenerations.GDI3 ||
					    generation == AccountModel.DeviceGenerations.WC4)
						account.BalItemValue.BalItem_CopyMonoColor = 9999999;
					else
						account.BalItemValue.BalItem_CopyMonoColor = 999999;
				};
			if (account.BalItemValue.BalItem_CopyTotal == -1)
				if (account.BalLimitValue.BalLim_CopyTotal == balanceLimits.OFF ||
				    account.BalLimitValue.BalLim_CopyTotal == balanceLimits.Unknown)
				{
					if (generation == AccountModel.DeviceGenerations.GDI3 ||
					    generation == AccountModel.DeviceGenerations.WC4)
						account.BalItemValue.BalItem_CopyTotal = 9999999;
					else
						account.BalItemValue.BalItem_CopyTotal = 999999;
				};
			if (account.BalItemValue.BalItem_FaxSend == -1)
				if (account.BalLimitValue.BalLim_FaxSend == balanceLimits.OFF ||
				    account.BalLimitValue.BalLim_FaxSend == balanceLimits.Unknown)
				{
					if (generation == AccountModel.DeviceGenerations.GDI3 ||
					    generation == AccountModel.DeviceGenerations.WC4)
						account.BalItemValue.BalItem_FaxSend = 9999999;
					else
						account.BalItemValue.BalItem_FaxSend = 999999;
				};
			// PrinterColor is paired with the PrinterFullColor limit; every other item uses the
			// limit of the same name.
			if (account.BalItemValue.BalItem_PrinterColor == -1)
				if (account.BalLimitValue.BalLim_PrinterFullColor == balanceLimits.OFF ||
				    account.BalLimitValue.BalLim_PrinterFullColor == balanceLimits.Unknown)
				{
					if (generation == AccountModel.DeviceGenerations.GDI3 ||
					    generation == AccountModel.DeviceGenerations.WC4)
						account.BalItemValue.BalItem_PrinterColor = 9999999;
					else
						account.BalItemValue.BalItem_PrinterColor = 999999;
				};
			if (account.BalItemValue.BalItem_PrinterTotal == -1)
				if (account.BalLimitValue.BalLim_PrinterTotal == balanceLimits.OFF ||
				    account.BalLimitValue.BalLim_PrinterTotal == balanceLimits.Unknown)
				{
					if (generation == AccountModel.DeviceGenerations.GDI3 ||
					    generation == AccountModel.DeviceGenerations.WC4)
						account.BalItemValue.BalItem_PrinterTotal = 9999999;
					else
						account.BalItemValue.BalItem_PrinterTotal = 999999;
				};
			if (account.BalItemValue.BalItem_ScanOther == -1)
				if (account.BalLimitValue.BalLim_ScanOther == balanceLimits.OFF ||
				    account.BalLimitValue.BalLim_ScanOther == balanceLimits.Unknown)
				{
					if (generation == AccountModel.DeviceGenerations.GDI3 ||
					    generation == AccountModel.DeviceGenerations.WC4)
						account.BalItemValue.BalItem_ScanOther = 9999999;
					else
						account.BalItemValue.BalItem_ScanOther = 999999;
				};
			if (account.BalItemValue.BalItem_ScanTotal == -1)
				if (account.BalLimitValue.BalLim_ScanTotal == balanceLimits.OFF ||
				    account.BalLimitValue.BalLim_ScanTotal == balanceLimits.Unknown)
				{
					if (generation == AccountModel.DeviceGenerations.GDI3 ||
					    generation == AccountModel.DeviceGenerations.WC4)
						account.BalItemValue.BalItem_ScanTotal = 9999999;
					else
						account.BalItemValue.BalItem_ScanTotal = 999999;
				};
			if (account.BalItemValue.BalItem_TotalFullColorPrint == -1)
				if (account.BalLimitValue.BalLim_TotalFullColorPrint == balanceLimits.OFF ||
				    account.BalLimitValue.BalLim_TotalFullColorPrint == balanceLimits.Unknown)
				{
					if (generation == AccountModel.DeviceGenerations.GDI3 ||
					    generation == AccountModel.DeviceGenerations.WC4)
						account.BalItemValue.BalItem_TotalFullColorPrint = 9999999;
					else
						account.BalItemValue.BalItem_TotalFullColorPrint = 999999;
				};
			if (account.BalItemValue.BalItem_TotalMonoColorPrint == -1)
				if (account.BalLimitValue.BalLim_TotalMonoColorPrint == balanceLimits.OFF ||
				    account.BalLimitValue.BalLim_TotalMonoColorPrint == balanceLimits.Unknown)
				{
					if (generation == AccountModel.DeviceGenerations.GDI3 ||
					    generation == AccountModel.DeviceGenerations.WC4)
						account.BalItemValue.BalItem_TotalMonoColorPrint = 9999999;
					else
						account.BalItemValue.BalItem_TotalMonoColorPrint = 999999;
				};
			if (account.BalItemValue.BalItem_TotalPrint == -1)
				if (account.BalLimitValue.BalLim_TotalPrint == balanceLimits.OFF ||
				    account.BalLimitValue.BalLim_TotalPrint == balanceLimits.Unknown)
				{
					if (generation == AccountModel.DeviceGenerations.GDI3 ||
					    generation == AccountModel.DeviceGenerations.WC4)
						account.BalItemValue.BalItem_TotalPrint = 9999999;
					else
						account.BalItemValue.BalItem_TotalPrint = 999999;
				};
			
			// For generations other than GDI3 and WC4, every balance item is clamped to at most
			// 999999.
			if ((generation != AccountModel.DeviceGenerations.GDI3 &&
			     generation != AccountModel.DeviceGenerations.WC4))
			{
				if (account.BalItemValue.BalItem_CopyFullColor > 999999)
					account.BalItemValue.BalItem_CopyFullColor = 999999;
				if (account.BalItemValue.BalItem_CopyMonoColor > 999999)
					account.BalItemValue.BalItem_CopyMonoColor = 999999;
				if (account.BalItemValue.BalItem_CopyTotal > 999999)
					account.BalItemValue.BalItem_CopyTotal = 999999;
				if (account.BalItemValue.BalItem_FaxSend > 999999)
					account.BalItemValue.BalItem_FaxSend = 999999;
				if (account.BalItemValue.BalItem_PrinterColor > 999999)
					account.BalItemValue.BalItem_PrinterColor = 999999;
				if (account.BalItemValue.BalItem_PrinterTotal > 999999)
					account.BalItemValue.BalItem_PrinterTotal = 999999;
				if (account.BalItemValue.BalItem_ScanOther > 999999)
					account.BalItemValue.BalItem_ScanOther = 999999;
				if (account.BalItemValue.BalItem_ScanTotal > 999999)
					account.BalItemValue.BalItem_ScanTotal = 999999;
				if (account.BalItemValue.BalItem_TotalFullColorPrint > 999999)
					account.BalItemValue.BalItem_TotalFullColorPrint = 999999;
				if (account.BalItemValue.BalItem_TotalMonoColorPrint > 999999)
					account.BalItemValue.BalItem_TotalMonoColorPrint = 999999;
				if (account.BalItemValue.BalItem_TotalPrint > 999999)
					account.BalItemValue.BalItem_TotalPrint = 999999;
			}

			// On monochrome models every color-related balance item and limit, plus the mono-color
			// split items, are set to -1.
			if (!isColor)
			{
				account.BalItemValue.BalItem_CopyFullColor = -1;
				account.BalItemValue.BalItem_PrinterColor = -1;
				account.BalItemValue.BalItem_TotalFullColorPrint = -1;

				account.BalItemValue.BalItem_CopyMonoColor = -1;
				account.BalItemValue.BalItem_TotalMonoColorPrint = -1;
				account.BalLimitValue.BalLim_CopyFullColor = (balanceLimits)(-1);
				account.BalLimitValue.BalLim_PrinterFullColor = (balanceLimits)(-1);
				account.BalLimitValue.BalLim_TotalFullColorPrint = (balanceLimits)(-1);
				account.BalLimitValue.BalLim_CopyMonoColor = (balanceLimits)(-1);
				account.BalLimitValue.BalLim_TotalMonoColorPrint = (balanceLimits)(-1);
			}

		}
		
		
		/// <summary>
		/// Replaces the shared document with a new one that holds an XML 1.0 declaration and the
		/// DeviceAccountsList_v5_2 root. IsCorrectFileType and CheckSourceFile test that root name
		/// when the file is read back.
		/// </summary>
		private void CreateDocument(object threadData)
		{
			if (threadData == null) return;

			document = new XmlDocument();
			
			XmlDeclaration declaration = document.CreateXmlDeclaration("1.0", null,null);
			document.AppendChild(declaration);
			
			XmlElement root = CreateBaseElement(threadData);
			document.AppendChild(root);
		}
		
		/// <summary>
		/// Emits one AccountValue per table row with ID, name and subname, then the ten counters of
		/// the first account with the same ID. The element names match the Account fields that
		/// ReadFromXml sets by reflection, so the file reads back into the same shape. Progress
		/// advances once per row.
		/// </summary>
		private XmlElement CreateBaseElement(object threadData)
		{
			IProgressSender sender = (IProgressSender) ((Hashtable) threadData)["progress-sender"];
			
			XmlElement element = document.CreateElement(XML_MAIN_SECTION);
			XmlElement acc = null;
			
			foreach (AccountInfoDataSet.ACC_COUNTERSRow deviceAccount in deviceAccountsTable.Rows)
			{
				acc = document.CreateElement(XML_ACCOUNT_VALUE);
				AddElement(XML_ACCOUNT_ID, deviceAccount.ACCOUNT_ID, acc);
				AddElement(XML_ACCOUNT_NAME, deviceAccount.ACCOUNT_NAME, acc);
				try
				{
					AddElement(XML_ACCOUNT_SUB_NAME, deviceAccount.ACCOUNT_SUBNAME, acc);
				}
				catch (Exception e)
				{
					CoperUtilites.WriteErrorLog("MultiSet: CreateBaseElement exception is caught: " + e.Message);
				}
				
				foreach(Account.Data.AccountInfoData.Account account in accounts)
				{
					if (account.AccountID == deviceAccount.ACCOUNT_ID)
					{
						AddElement(XML_PRINT_TOTAL, account.PrintTotalR, acc);
						AddElement(XML_PRINT_FULL_COLOR, account.PrintFullColorR, acc);
						AddElement(XML_PRINT_SINGLE_COLOR, account.PrintSingleColorR, acc);
						AddElement(XML_COPY_TOTAL, account.CopyTotalR, acc);
						AddElement(XML_COPY_FULL_COLOR, account.CopyFullColorR, acc);
						AddElement(XML_COPY_SINGLE_COLOR, account.CopySinglecolorR, acc);
						AddElement(XML_SCAN_TOTAL, account.ScanTotalR, acc);
						AddElement(XML_SCAN_OTHER, account.ScanOtherR, acc);
						AddElement(XML_FAX_TRANSMISSION, account.FAXTransmissionR, acc);
						AddElement(XML_FAX_TRANSMISSION_PORT, account.FAXTransmissionPortR, acc);
						break;
					}
				}
				element.AppendChild(acc);
				
				sender.IncrementProgress();
			}
			
			return element;
		}
		
		/// <summary>
		/// Each field becomes an empty element that carries its data in the value attribute, for
		/// example an AccountID element with value "12". ReadFromXml reads it back with
		/// GetAttribute.
		/// </summary>
		private void AddElement(string name, string value, XmlElement child)
		{
			XmlElement element = document.CreateElement(name);
			
			XmlAttribute attrib = document.CreateAttribute(XML_VALUE);
			attrib.Value = value;
			element.Attributes.Append(attrib);
			
			child.AppendChild(element);
		}

		
		#endregion
		
		#region Mapper members
		
		public string CustomTitle1
		{
			get
			{
				return ResourceService.GetString("mapping_custom_acc_title");
			}
		}
		
		public string CustomTitle2
		{
			get
			{
				return ResourceService.GetString("mapping_custom2_title");
			}
		}
		
		
		/// <summary>
		/// Account is the type whose public fields receive the counter columns by name in
		/// ReadFromXml and ReadFromCSV.
		/// </summary>
		public Type GetValueType
		{
			get
			{
				return typeof(Account.Data.AccountInfoData.Account);
			}
		}
		
		public List<string> InvisibleProperties
		{
			get
			{
				// Each read of this property appends again, so the list gains duplicates. Subname
				// is hidden outside Japanese, Chinese and Korean locales.
				invisibleprop.Add(XML_SCAN_TOTAL);
				if (!LocaleChecker.IsJapanChineseKorean)
					invisibleprop.Add(XML_ACCOUNT_SUB_NAME);
				
				return invisibleprop;
			}
		}
		
		public List<string> RequiredProperties
		{
			get
			{
				// A new copy is returned on each read, so callers cannot change reqColumnIds
				// through it.
				return new List<string>(reqColumnIds);
			}
		}

        /// <summary>
        /// Rows are identified by their first cell, with one row per field. Example: two rows of at
        /// most 3 cells and neither marker present gives a result that starts with ["Type"], then
        /// ["AccountSubName","","",""], then the original rows. With an empty input the result is
        /// just those two marker rows.
        /// </summary>
        public List<List<string>> GetMappedContent(List<List<string>> mappedList)
        {
            string subname = XML_ACCOUNT_SUB_NAME;
            string mappingTypeIdentify = XML_MAPPING_TYPE_IDENTIFY;

            List<List<string>> modifyiedAccountList = new List <List<string>>();
            // This aliases the input list, so the inserts below also modify the caller's list.
            modifyiedAccountList = mappedList;
            List<string> accSubname = new List<string>(new string[] { subname });
            List<string> accMappingTypeIdentify = new List<string>(new string[] { mappingTypeIdentify });


            int maxCount = 0;
            bool isWithSubName = false;
            bool isWithMappingTypeIdentify = false;


            foreach (List<string> row in mappedList)
            {
                // A sub-name row and a "Type" row are detected by their first cell. Missing ones
                // are inserted at positions 0 and 1, and the sub-name row is padded with empty
                // cells to the widest row.
                if (row[0].Equals(subname))
                    isWithSubName = true;
                if (row.Count > maxCount)
                { maxCount = row.Count; }
                if (row[0].Equals(mappingTypeIdentify))
                { isWithMappingTypeIdentify = true; }
            }

            for (int i = 0; i < maxCount; i++)
            {

                if (!isWithSubName)
                    accSubname.Add("");
            }
            if (!isWithMappingTypeIdentify)
                modifyiedAccountList.Insert(0, accMappingTypeIdentify);
            if (!isWithSubName)
                modifyiedAccountList.Insert(1, accSubname);
            return modifyiedAccountList;
        }
		
		public List<MappedFieldChecker> mappedFieldCheckerList
		{
			get { return null; }
		}
		
		#endregion
		
		#region Private enums and constants

        private delegate AccountsValue RequestUserDelegate();

        /// <summary>
        /// Matches ShowChecksumWarning, so SetSourceFile can invoke it through the loading window.
        /// </summary>
        public delegate void ShowChecksumWarningDelegate();

        private const string name = "AccountList";

        private const string sourceFileFilter = "MSXmlCsvAlsupportedFilter";

        /// <summary>
        /// The root element name that IsCorrectFileType, CheckSourceFile and ReadFromXml test for
        /// and that CreateBaseElement writes.
        /// </summary>
        private const string XML_MAIN_SECTION = "DeviceAccountsList_v5_2";

        private const string XML_ACCOUNT_VALUE = "AccountValue";

        /// <summary>
        /// Every field element carries its data in this attribute, both when writing and when
        /// reading.
        /// </summary>
        private const string XML_VALUE = "value";

        /// <summary>
        /// This text in the first row or column marks mapped CSV content, as used by parseCSV,
        /// ReadFromCSV and GetMappedContent.
        /// </summary>
        private const string XML_MAPPING_TYPE_IDENTIFY = "Type";

        private const string XML_ACCOUNT_ID = "AccountID";

        private const string XML_ACCOUNT_NAME = "AccountName";

        private const string XML_ACCOUNT_SUB_NAME = "AccountSubName";

        /// <summary>
        /// The counter names from here through FAX_TRANSMISSION_PORT are also Account field names,
        /// which ReadFromXml and ReadFromCSV set by reflection.
        /// </summary>
        private const string XML_PRINT_TOTAL = "PrintTotalR";

        private const string XML_PRINT_FULL_COLOR = "PrintFullColorR";

        private const string XML_PRINT_SINGLE_COLOR = "PrintSingleColorR";

        private const string XML_COPY_TOTAL = "CopyTotalR";

        private const string XML_COPY_FULL_COLOR = "CopyFullColorR";

        private const string XML_COPY_SINGLE_COLOR = "CopySinglecolorR";

        private const string XML_SCAN_TOTAL = "ScanTotalR";

        private const string XML_SCAN_OTHER = "ScanOtherR";

        private const string XML_FAX_TRANSMISSION = "FAXTransmissionR";

        private const string XML_FAX_TRANSMISSION_PORT = "FAXTransmissionPortR";

        private const string XML_TOTAL_COUNTER = "TotalCounter";

        private const string SCHEMA_FILE_NAME = "\\XmlSchemas\\AccountListXMLSchema.xsd";

        /// <summary>
        /// Fixes the CSV header, the order of values in WriteToCsv and the field loop in
        /// ReadFromCSV.
        /// </summary>
        private string[] acclstColumnIds = {XML_ACCOUNT_ID, XML_ACCOUNT_NAME, XML_ACCOUNT_SUB_NAME,
			XML_PRINT_TOTAL, XML_PRINT_FULL_COLOR, XML_PRINT_SINGLE_COLOR,
			XML_COPY_TOTAL, XML_COPY_FULL_COLOR, XML_COPY_SINGLE_COLOR,
			XML_SCAN_TOTAL, XML_SCAN_OTHER, XML_FAX_TRANSMISSION,
			XML_FAX_TRANSMISSION_PORT};

        private List<string> invisibleprop = new List<string>();

        /// <summary>
        /// CheckSourceFileCsv requires these header columns, and RequiredProperties returns a copy
        /// of them.
        /// </summary>
        private List<string> reqColumnIds = new List<string>(new string[] { XML_ACCOUNT_ID, XML_ACCOUNT_NAME });

        #endregion
		
		#region Private Fields
        private bool isSupportedBySource;

        private bool isSupportedByDestination;

        /// <summary>
        /// After either source setter at most one of sourceDeviceID and sourceFilePath is nonempty,
        /// because each setter clears the other.
        /// </summary>
        private string sourceDeviceID;

        private string sourceFilePath;

        private string targetModelName;

        /// <summary>
        /// Read by StartCopy to start one write thread per entry, and by IsSupportedDestination,
        /// which looks only at entry 0.
        /// </summary>
        private List<string> targetDeviceIDs;

        private string targetFilePath;

        private bool isCheckSource;

        private bool isCheckTarget;

        private bool deletePreviousSettings;

        private bool resetAccountCounters;

        private bool isSourceCommunicationFaild;

        private IAccountController sourceDeviceAccountController;

        /// <summary>
        /// Rows of ID, name and subname that decide which accounts are written. It is null after a
        /// failed or cancelled device read.
        /// </summary>
        private AccountInfoDataSet.ACC_COUNTERSDataTable deviceAccountsTable;

        /// <summary>
        /// Counter objects matched to table rows by AccountID string equality. An entry with no
        /// matching row is neither sent nor written.
        /// </summary>
        private List<Account.Data.AccountInfoData.Account> accounts;

        /// <summary>
        /// Shared by CheckSourceFile for a loaded source and by WriteToXml for the output document,
        /// and both run on worker threads.
        /// </summary>
        private XmlDocument document;

		#endregion
	}
}
