using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using log4net;
using Fenvevo.Core.Util;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Core.Workbench;
using Fenvevo.Host.Data.HostInfoData;
using Fenvevo.Host.Services.HostPolling;

namespace Fenvevo.Host.Applications.HostInfo
{
	/// <summary>
	/// Manager for Host
	/// </summary>
	public class HostInfoManager
	{
		/// <summary>
		/// Feature Name
		/// </summary>
		public const string FEATURE_HOST = "Host";

		/// <summary>
		/// Single instance. 
		/// </summary>
		private static HostInfoManager instance;
		
		private string advancedSearchCriteria = string.Empty;

		private HostLoginInfo domainLoginInfo;
		/// <summary>
		/// Keys are upper-cased host names, so "host1" and "HOST1" share one entry. A null host
		/// name throws in every accessor.
		/// </summary>
		private Hashtable hostLoginTable;

		private ExportHost exportHost;
		private HostManagerView hostMgrView;
		private DriverManagerView driverMgrView;
		private QueueManagerView queueMgrView;

		// stores currently selected ids
		private List<string> selectedQueueIds;
		private List<string> selectedHostIds;
		private List<string> selectedDriverIds;

		private BackgroundWorker refreshWorker;
		private Fenvevo.Host.Applications.HostInfo.Gui.RefreshProgressDialog dlgProgress;

		/// <summary>
		/// property of Instance
		/// </summary>
		public static HostInfoManager Instance
		{
			get
			{
				// Created on first access. The constructor is public, so further instances can
				// exist, and each one subscribes to ApplicationExit.
				if (instance == null) instance = new HostInfoManager();
				return instance;
			}
		}

		private ILog logger = LogManager.GetLogger("fenvevo.log");

		/// <summary>
		/// Performs inital initialization. 
		/// </summary>
		public HostInfoManager()
		{
			hostLoginTable = new Hashtable();
			exportHost = new ExportHost();

			// Stops polling when the application closes.
			Application.ApplicationExit += new EventHandler(this.OnApplicationExit);
		}

		#region properties

		/// <summary>
		/// Gets or sets HostView.
		/// </summary>
		public HostManagerView HostView
		{
			get { return hostMgrView; }
			set { hostMgrView = value; }
		}

		/// <summary>
		/// Gets or sets DriverView.
		/// </summary>
		public DriverManagerView DriverView
		{
			get { return driverMgrView; }
			set { driverMgrView = value; }
		}

		/// <summary>
		/// Gets or sets the QueueView.
		/// </summary>
		public QueueManagerView QueueView
		{
			get { return queueMgrView; }
			set { queueMgrView = value; }
		}

		/// <summary>
		/// Gets the host exporter.
		/// </summary>
		public ExportHost ExportHost
		{
			get { return exportHost; }
		}

		/// <summary>
		/// Gets or sets the advanced search criteria.  This is set by the workspace manager when an advanced search has been performed.  
		/// We will need to use this when we refresh the host data for polling.
		/// </summary>
		public string AdvancedSearchCriteria
		{
			get { return advancedSearchCriteria; }
			set { advancedSearchCriteria = value; }
		}
		#endregion

		#region polling response handler

		/// <summary>
		/// Handles polling responses
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="args"></param>
		public void HandlePollingResponse(Object sender, GlobalEventArgs args)
		{
			if (HostView != null)
			{
				// Selections are captured before SetHost changes the data, so the Update*Callback
				// methods can restore them after the views reload.
				selectedHostIds = HostView.SelectedItemIds;
			}

			if (DriverView != null)
			{
				selectedDriverIds = DriverView.SelectedItemIds;
			}

			if (QueueView != null)
			{
				selectedQueueIds = QueueView.SelectedItemIds;
			}

			// The as casts give null when a key is missing or holds another type, and that null is
			// passed to SetHost.
			HostValue host = args["host"] as HostValue;
			List<DriverValue> drivers = args["driver-list"] as List<DriverValue>;
			List<QueueValue> queues = args["queue-list"] as List<QueueValue>;

			// set the given host, drivers, queues to data source
			HostDataManager.Instance.SetHost(host, drivers, queues);
		}

		/// <summary>
		/// Handles update driver 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="args"></param>
		public void HandleUpdateDriver(Object sender, GlobalEventArgs args)
		{
			// should use delegate.  because refresh data is from worker thread
			WorkbenchForm.Instance.Invoke(new updateViewDelegate(UpdateDriverCallback));
		}

		/// <summary>
		/// Update the view -- used for delegate
		/// </summary>
		public void UpdateDriverCallback()
		{
			// refresh data
			HostDataManager.Instance.RefreshDriverData();

			// restore selection
			if (DriverView != null && selectedDriverIds != null && selectedDriverIds.Count > 0 && selectedDriverIds.Count < 20)
			{
				// Selection is restored only for 1 to 19 ids. With 20 or more, the view keeps
				// whatever selection the reload left.
				DriverView.SetSelectedItems(selectedDriverIds);
			}
			if (DriverView != null)
			{
				DriverView.ShowSelectionString();
			}
		}

		/// <summary>
		/// Handles update host 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="args"></param>
		public void HandleUpdateHost(Object sender, GlobalEventArgs args)
		{
			// should use delegate.  because refresh data is from worker thread
			WorkbenchForm.Instance.Invoke(new updateHostViewDelegate(UpdateHostCallback), new object[] { AdvancedSearchCriteria });
		}

		/// <summary>
		/// Control.Invoke runs these on the UI thread and blocks the calling thread until they
		/// return. AdvancedSearchCriteria is read on the calling thread when Invoke is called.
		/// </summary>
		public delegate void updateHostViewDelegate(string s);
		public delegate void updateViewDelegate();

		/// <summary>
		/// Update the view -- used for delegate
		/// </summary>
		public void UpdateHostCallback(string s)
		{
			// refresh data
			HostDataManager.Instance.RefreshHostData(s);

			// restore selection
			if (HostView != null && selectedHostIds != null && selectedHostIds.Count > 0 && selectedHostIds.Count < 20)
			{
				HostView.SetSelectedItems(selectedHostIds);
			}
			if (HostView != null)
			{
				HostView.ShowSelectionString();
			}
		}

		/// <summary>
		/// Handles update queue 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="args"></param>
		public void HandleUpdateQueue(Object sender, GlobalEventArgs args)
		{
			// should use delegate.  because refresh data is from worker thread
			WorkbenchForm.Instance.Invoke(new updateViewDelegate(UpdateQueueCallback));
		}

		/// <summary>
		/// Update the view -- used for delegate
		/// </summary>
		public void UpdateQueueCallback()
		{
			// refresh data
			HostDataManager.Instance.RefreshQueueData();

			// restore selection
			if (selectedQueueIds != null && selectedQueueIds.Count > 0 && selectedQueueIds.Count < 20)
			{
				// selectedQueueIds is filled only while QueueView is set, so this branch relies on
				// QueueView still being set.
				QueueView.SetSelectedItems(selectedQueueIds);
			}
			if (QueueView != null)
			{
				QueueView.ShowSelectionString();
			}
		}
		#endregion

		#region data methods

		/// <summary>
		/// Deletes the hosts selected in the host view
		/// </summary>
		public void DeleteSelectedHosts()
		{
			try
			{
				// An exception ends the loop. Hosts after the failing one keep their data and
				// login, and the error is only logged.
				List<HostValue> selHosts = GetSelectedHosts();
				foreach (HostValue host in selHosts)
				{
					HostDataManager.Instance.DeleteHost(host);
					// Drops the stored login too, so a later host with the same name falls back to
					// the domain login or the dialog.
					Instance.RemoveHostLogin(host.HostName);
				}
			}
			catch (Exception ex)
			{
				// most cases is expected to be the host name has not been added due to
				// for some reason it cannot be polled from host.
				logger.Error("HostInfoManager.DeleteSelectedHosts() Exception catch: ", ex);
			}
		}

		/// <summary>
		/// Gets the excluded host view
		/// </summary>
		/// <returns></returns>
		public DataView GetExcludedHostViewData()
		{
			return HostDataManager.Instance.HostDataSource.GetExcludedHostViewData();
		}


		/// <summary>
		/// Gets the host view
		/// </summary>
		/// <returns></returns>
		public DataTable GetHostViewData()
		{
			return HostDataManager.Instance.HostDataSource.GetHostViewData();
		}

		/// <summary>
		/// Gets the driver view from all checked hosts
		/// </summary>
		/// <returns></returns>
		public DataTable GetDriverViewData()
		{
			return HostDataManager.Instance.HostDataSource.GetDriverViewData();
		}

		/// <summary>
		/// Gets the queue view from all checked hosts
		/// </summary>
		/// <returns></returns>
		public DataTable GetQueueViewData()
		{
			return HostDataManager.Instance.HostDataSource.GetQueueViewData();
		}

		/// <summary>
		/// Gets the selected hosts from the host view
		/// </summary>
		/// <returns></returns>
		public List<HostValue> GetSelectedHosts()
		{
			List<HostValue> hosts = new List<HostValue>();
			if (HostView != null)
			{
				foreach (string hostId in HostView.SelectedItemIds)
				{
					HostValue host = HostDataManager.Instance.GetHostById(hostId);
					if (host != null)
					{
						hosts.Add(host);
					}
				}
			}
			return hosts;
		}

		/// <summary>
		/// get all hosts from hostinfo data soure
		/// </summary>
		/// <returns></returns>
		public List<HostValue> GetAllHosts()
		{
			return HostDataManager.Instance.GetAllHosts();
		}

		/// <summary>
		/// get all drivers from hostinfo data soure
		/// </summary>
		/// <returns></returns>
		public List<DriverValue> GetAllDrivers()
		{
			return HostDataManager.Instance.GetAllDrivers();
		}


		/// <summary>
		/// get all queues from hostinfo data soure
		/// </summary>
		/// <returns></returns>
		public List<QueueValue> GetAllQueues()
		{
			return HostDataManager.Instance.GetAllQueues();
		}

		/// <summary>
		/// Gets the selected drivers from the driver view
		/// </summary>
		/// <returns></returns>
		public List<DriverValue> GetSelectedDrivers()
		{
			List<DriverValue> drivers = new List<DriverValue>();
			if (DriverView != null)
			{
				char[] splitter = { ',' };
				foreach (string driverId in DriverView.SelectedItemIds)
				{
					// Each selected id must contain a comma. Only the first two parts are used, so
					// "a,b,c" looks up "a" and "b".
					string[] ids = driverId.Split(splitter);
					DriverValue driver = HostDataManager.Instance.GetDriverById(ids[0], ids[1]);
					if (driver != null)
					{
						drivers.Add(driver);
					}
				}
			}
			return drivers;
		}

		/// <summary>
		/// Gets the selected queues from the queue view
		/// </summary>
		/// <returns></returns>
		public List<QueueValue> GetSelectedQueues()
		{
			List<QueueValue> queues = new List<QueueValue>();
			if (QueueView != null)
			{
				char[] splitter = { ',' };
				foreach (string queueId in QueueView.SelectedItemIds)
				{
					string[] ids = queueId.Split(splitter);
					QueueValue queue = HostDataManager.Instance.GetQueueById(ids[0], ids[1]);
					if (queue != null)
					{
						queues.Add(queue);
					}
				}
			}
			return queues;
		}
		#endregion

		#region login management

		/// <summary>
		/// Gets the host login information
		/// </summary>
		/// <param name="hostName"></param>
		/// <returns></returns>
		public HostLoginInfo GetHostLoginInfo(string hostName)
		{
			return GetHostLoginInfo(hostName, true);
		}

		/// <summary>
		/// Gets the host login information
		/// </summary>
		/// <param name="hostName"></param>
		/// <returns></returns>
		public HostLoginInfo GetHostLoginInfo(string hostName, bool showDialog)
		{
			// first try to find from host login table 
			// if found return the hostLoginInfo
			if (hostLoginTable.ContainsKey(hostName.ToUpper()))
			{
				// A per-host login takes precedence; the domain login is the fallback for every
				// host without one.
				return hostLoginTable[hostName.ToUpper()] as HostLoginInfo;
			}

			// otherwise try to use the domain login information if it is set
			// if so return domainLoginInfo
			if (domainLoginInfo != null)
			{
				// use the domain login
				return domainLoginInfo;
			}

			// no host login and no domain login info, show the domain login dialog
			if (showDialog)
			{
				Fenvevo.Host.Applications.HostInfo.Gui.DomainAdminLoginDialog loginDialog = new Fenvevo.Host.Applications.HostInfo.Gui.DomainAdminLoginDialog();
				loginDialog.ShowDialog(WorkbenchForm.Instance);
				loginDialog.Dispose();
			}
			// Read again after the modal dialog closes, so the result is whatever the dialog left
			// here, possibly still null.
			return domainLoginInfo;
		}

		/// <summary>
		/// Gets the domain login information
		/// </summary>
		/// <returns></returns>
		public HostLoginInfo GetDomainLoginInfo()
		{
			return GetDomainLoginInfo(true);
		}

		/// <summary>
		/// Gets the domain login information
		/// </summary>
		/// <returns></returns>
		public HostLoginInfo GetDomainLoginInfo(bool showDialog)
		{
			// if we have the domain login info previously set return it
			if (domainLoginInfo != null)
			{
				return domainLoginInfo;
			}

			// otherwise, display the domain login dialog
			if (showDialog)
			{
				Fenvevo.Host.Applications.HostInfo.Gui.DomainAdminLoginDialog loginDialog = new Fenvevo.Host.Applications.HostInfo.Gui.DomainAdminLoginDialog();
				loginDialog.ShowDialog(WorkbenchForm.Instance);
				loginDialog.Dispose();
			}
			return domainLoginInfo;
		}

		/// <summary>
		/// Gets and sets the domain login
		/// </summary>
		public HostLoginInfo DomainLogin
		{
			get { return domainLoginInfo; }
			set { domainLoginInfo = value; }
		}

		/// <summary>
		/// Find the hostLoginInfo in hashtable
		/// </summary>
		/// <param name="hostName"></param>
		/// <returns></returns>
		public HostLoginInfo FindHostLogin(string hostName)
		{
			// The Hashtable indexer returns null for a missing key, so an unknown host gives null
			// rather than an exception.
			return hostLoginTable[hostName.ToUpper()] as HostLoginInfo;
		}

		/// <summary>
		/// Adds a new host login
		/// </summary>
		/// <param name="hostName"></param>
		/// <param name="loginInfo"></param>
		public void SetHostLogin(string hostName, HostLoginInfo loginInfo)
		{
			// Overwrites any existing login for that host.
			hostLoginTable[hostName.ToUpper()] = loginInfo;
		}

		/// <summary>
		/// remove host login
		/// </summary>
		/// <param name="hostName"></param>
		public void RemoveHostLogin(string hostName)
		{
			if (hostLoginTable.ContainsKey(hostName.ToUpper()))
			{
				hostLoginTable.Remove(hostName.ToUpper());
			}
		}
		#endregion

		#region refresh host

		/// <summary>
		/// refresh the host
		/// </summary>
		/// <param name="hostNames"></param>
		public void RefreshHostsWithProgress(List<string> hostNames)
		{
			// A new worker is made on each call and earlier ones are not cancelled. dlgProgress
			// holds only the latest dialog, and whichever worker completes first closes it.
			this.refreshWorker = new BackgroundWorker();
			this.refreshWorker.WorkerReportsProgress = true;
			this.refreshWorker.WorkerSupportsCancellation = true;

			this.refreshWorker.DoWork += new DoWorkEventHandler(this.refreshWorker_DoWork);
			this.refreshWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.refreshWorker_RunWorkerCompleted);
			this.refreshWorker.ProgressChanged += new ProgressChangedEventHandler(this.refreshWorker_ProgressChanged);

			// Start the asynchronous operation.
			try
			{
				// Starting the worker before showing the dialog works because RunWorkerCompleted
				// is posted back to this UI thread and cannot run until this method returns, so
				// the dialog already exists when it closes it.
				refreshWorker.RunWorkerAsync(hostNames);

				// if dlg is currently open, close it 
				if (dlgProgress != null)
				{
					dlgProgress.Close();
					dlgProgress.Dispose();
					dlgProgress = null;
				}

				// start a new dialog
				dlgProgress = new Fenvevo.Host.Applications.HostInfo.Gui.RefreshProgressDialog();
				dlgProgress.Show(WorkbenchForm.Instance);

			}
			catch (Exception ex)
			{
				logger.Warn("HostManager refresh failed... ", ex);
			}
		}

		/// <summary>
		/// refresh the host with no progress bar
		/// </summary>
		/// <param name="hostNames"></param>
		public void RefreshHostsWithoutProgress(List<string> hostNames)
		{
			try
			{
				string session = RefreshHosts(hostNames);

				// this is to make sure the session begins before the progress dialog 
				// check the hasPolling.  this will make sure it doesn't close itself if
				// the pollings are done even before it can check again
				long totalTime = 0;
				// This blocks the caller for the whole wait.
				Thread.Sleep(2000);
				while (PollingManager.Instance.HasOngoingPolling(session))
				{
					System.Threading.Thread.Sleep(1000);
					totalTime += 1000;
					// Checks every second and gives up once more than 600000 ms have passed, after
					// 601 checks: about 10 minutes plus the 2-second start.
					if (totalTime > (600 * 1000))
					{
						// if the polling takes more than 10 minutes stop waiting for the polling!
						break;
					}
				}
			}
			catch (Exception ex)
			{
				logger.Warn("HostInfoManager failed to refresh hosts... ", ex);
			}
		}

		private void refreshWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			try
			{
				List<string> hostNames = e.Argument as List<string>;
				string session = RefreshHosts(hostNames);

				// this is to make sure the session begins before the progress dialog 
				// check the hasPolling.  this will make sure it doesn't close itself if
				// the pollings are done even before it can check again
				long totalTime = 0;
				Thread.Sleep(2000);
				while (PollingManager.Instance.HasOngoingPolling(session))
				{
					System.Threading.Thread.Sleep(1000);
					totalTime += 1000;
					if (totalTime > (600 * 1000))
					{
						// if the polling takes more than 10 minutes stop waiting for the polling!
						break;
					}
				}
			}
			catch (Exception ex)
			{
				logger.Warn("HostInfoManager failed to refresh hosts... ", ex);
			}
		}

		/// <summary>
		/// No progress is ever reported; the dialog only opens and closes.
		/// </summary>
		private void refreshWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
		}

		private void refreshWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// after finishing the work, kill the progress dialog too...
			if (dlgProgress != null && dlgProgress.Disposing == false)
			{
				dlgProgress.Close();
				dlgProgress.Dispose();
				dlgProgress = null;
			}
		}

		/// <summary>
		/// refresh the host 
		/// </summary>
		/// <returns>session</returns>
		public string RefreshHosts(List<string> hostNames)
		{
			// An empty list starts no session and returns null; a null list throws.
			if (hostNames.Count > 0)
			{
				//make the session to identify if there was other thread has been created before polling
				string session = PollingManager.Instance.StartPollingSession();

				// The lookup passes showDialog false, so no dialog opens on the worker thread, and
				// hosts with no login are skipped without notice.
				foreach (string id in hostNames)
				{
					// if current login is domain login, try not to show login dialog every time 
					// when refreshing host 
					HostLoginInfo hostLoginInfo = Instance.GetHostLoginInfo(id, false);

					// polling host only if there is login information for the host
					if (hostLoginInfo != null)
					{
						PollingParam param = new PollingParam();
						param.HostNameOrIP = id;
						param.PollingType = PollingParam.POLLING_TYPE_REFRESH;
						param.UserName = hostLoginInfo.UserName;
						param.Password = hostLoginInfo.Password;
						param.Domain = hostLoginInfo.Domain;
						param.Session = session;

						//Get the IP Address for the targeted Host
						HostValue hostValue = HostDataManager.Instance.GetHostById(id);
						// When id is a host already in the data source, its current IP is
						// passed to the poll as the previous address.
						if (hostValue != null)
						{
							param.PreviousIPaddress = hostValue.IpAddress;
						}
						PollingManager.Instance.StartPolling(param);
					}
				}
				return session;
			}
			return null;
		}

		/// <summary>
		/// Re-Poll the specified host
		/// </summary>
		/// <param name="hostName"></param>
		/// <returns></returns>
		public string RefreshHost(string hostName)
		{
			List<string> hostNames = new List<string>();
			hostNames.Add(hostName);
			return RefreshHosts(hostNames);
		}
		#endregion

		// Clean up when the App's closing
		public void OnApplicationExit(object sender, EventArgs e)
		{
			try
			{
				// Shutdown errors are logged at debug level only, so application exit goes on.
				PollingManager.Instance.Shutdown();
			}
			catch (Exception ex)
			{
				logger.DebugFormat("Error occurred while stopping pollings... {0}", ex);
			}
		}
	}
}
