/*
 * Adds host discovery to the workbench. Menu and tool commands open a wizard through the shared
 * DiscoveryController, which either runs a one-off discovery on a BackgroundWorker or passes a
 * parameter set that has a schedule to ScheduledDiscoveryJobs. A one-off run asks DiscoveryManager
 * for candidate hosts and starts a PollingManager session with one polling request per host. It
 * then shows a progress dialog and waits until the session stops polling or ten minutes pass.
 * HOST_POLLING_RESPONSE events mark the session in a table, and that table decides whether "no
 * host" is reported when the worker completes. Scheduled parameter sets are saved as XML in the
 * workspace directory, reloaded when the workspace loads, and run by DiscoveryJob through the
 * scheduler.
 */
using Fenvevo.Host.Applications.HostDiscoveryApp.Gui;
using Fenvevo.Core.Common.Util;
using Fenvevo.Core.Extension;
using Fenvevo.Core.Services.Configuration;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Core.Services.Scheduler;
using Fenvevo.Core.Workbench;
using Fenvevo.Core.Workspace;
using Fenvevo.Host.Applications.HostInfo;
using Fenvevo.Host.Data.HostInfoData;
using Fenvevo.Host.Services.HostDiscovery;
using Fenvevo.Host.Services.HostPolling;

using ICSharpCode.Core;

using log4net;

using Quartz;

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;

using Resources = Fenvevo.Host.Applications.HostDiscoveryApp.Resources;


namespace Fenvevo.Host.Applications.HostDiscoveryApp
{
    /// <summary>
    /// Registers this module's string and image resource types with ResourceService when the module
    /// is initialized, so the keys looked up below through ResourceService.GetString are available;
    /// Start and Stop do nothing, and setting Owner does not raise OwnerChanged.
    /// </summary>
    class Activator : IActivator
    {
        object owner;

		#region IActivator interface implementation
		public object Owner {
			get {
				return owner;
			}
			set {
				owner = value;
			}
		}

		public void Initialize(Dictionary<string, string[]> args) 
		{
			ResourceService.RegisterNeutralStrings(new System.Resources.ResourceManager(typeof(Resources.StringResource)));

           	ResourceService.RegisterNeutralImages(new System.Resources.ResourceManager(typeof(Resources.ImageResource)));         
		}
	
		public void Start(Dictionary<string, string[]> args)
		{	
		}

		public void Stop(Dictionary<string, string[]> args)
		{
		}

        public event EventHandler OwnerChanged;

		#endregion

    }

    /// <summary>
    /// Goes through the shared controller, so a second click while the wizard is visible activates
    /// the open wizard instead of creating another.
    /// </summary>
    public sealed class AddHostCommand : AbstractKMMenuCommand
    {
        public override void Run()
        {
            DiscoveryController.Instance.ShowDiscoveryWizard();
        }
    }

    public class AddHostToolCommand : AbstractKMToolCommand
    {
        public override void Run()
        {
            DiscoveryController.Instance.ShowDiscoveryWizard();
        }
    }

    /// <summary>
    /// ShowDialog is modal, so the workbench is blocked until the scheduled discovery dialog
    /// closes.
    /// </summary>
    public sealed class AutomaticDiscoveryCommand : AbstractKMMenuCommand
    {
        public override void Run()
        {
            ScheduledDiscoveryDialog d = new ScheduledDiscoveryDialog();
            d.ShowDialog();
        }
    }

    /// <summary>
    /// Coordinates interactive and scheduled discovery; dlgProgress is read and replaced both on
    /// the calling thread and inside the worker's DoWork, which is why the worker code rechecks it
    /// for null and Disposing before each use.
    /// </summary>
    public class DiscoveryController
    {
        /// <summary>
        /// Created on first access to Instance; the constructor is public as well, and any instance
        /// built directly has its own handler registration, history collections and session table.
        /// </summary>
        private static DiscoveryController instance;

        private BackgroundWorker discoveryWorker;
        private DiscoveryProgressDialog dlgProgress;

        private ScheduledDiscoveryJobs scheduledDiscoveryJobs;

        private DiscoveryWizard wizardDialog;

        /// <summary>
        /// Maps a polling session id to true once a response for that session has arrived or the
        /// user stopped it; entries are never removed, so the table grows by one key per session.
        /// </summary>
        private Dictionary<string, bool> pollingResponseTable;

        private const string ipHistoryFileName = "ip.history";
        private const string hostHistoryFileName = "host.history";
        
        private log4net.ILog logger = log4net.LogManager.GetLogger("fenvevo.log");

        /// <summary>
        /// Auto-complete sources for the wizard's IP and host inputs, filled from the history files
        /// when the controller is constructed and exposed through PreviousIPs and PreviousHosts.
        /// </summary>
        protected readonly AutoCompleteStringCollection previousIPs = new AutoCompleteStringCollection();
        protected readonly AutoCompleteStringCollection previousHosts = new AutoCompleteStringCollection();


        public static DiscoveryController Instance
        {
            get
            {
                // The first access builds the controller, which also subscribes to polling
                // responses and reads both history files.
                if (instance == null)
                {
                    instance = new DiscoveryController();
                }
                return instance;
            }
        }

        public DiscoveryController()
        {
            scheduledDiscoveryJobs = new ScheduledDiscoveryJobs();
            pollingResponseTable = new Dictionary<string, bool>();

            // start listening polling response message
            EventManagerFactory.GetEventManager().AddHandler("HOST_POLLING_RESPONSE", new GlobalEventHandler(HandlePollingResponse));

            LoadPreviousIPs();
            LoadPreviousHosts();
        }

        public AutoCompleteStringCollection PreviousIPs
        {
            get
            {
                return this.previousIPs;
            }
        }

        public AutoCompleteStringCollection PreviousHosts
        {
            get
            {
                return this.previousHosts;
            }
        }

        /// <summary>
        /// Reads ip.history from the directory of the executing assembly and adds each line whose
        /// trimmed text passes NetUtil.ValidateIpAddress; a missing file or any read error is
        /// swallowed and keeps whatever was added before it.
        /// </summary>
        protected void LoadPreviousIPs()
        {
            try
            {
                using (FileStream fs = new FileStream(new FileInfo(Assembly.GetExecutingAssembly().Location).Directory.FullName + "\\ip.history", FileMode.Open))
                {
                    using (StreamReader fsRead = new StreamReader(fs))
                    {
                        string ip;
                        while ((ip = fsRead.ReadLine()) != null && ip.Length > 0)
                        {
                            if (NetUtil.ValidateIpAddress(ip.Trim()))
                            {
                                previousIPs.Add(ip.Trim());
                            }
                        }
                    }
                }
            } catch (Exception)
            {
                // do nothing
            }
        }

        /// <summary>
        /// FileMode.Create truncates ip.history and rewrites every collected entry, one per line;
        /// any I/O error is swallowed, so a failed save leaves no trace and the file may be left
        /// empty or partial.
        /// </summary>
        public void SavePreviousIPs()
        {
            try
            {
                using (FileStream fs = new FileStream(new FileInfo(Assembly.GetExecutingAssembly().Location).Directory.FullName + "\\ip.history", FileMode.Create))
                {
                    using (StreamWriter fsWrite = new StreamWriter(fs))
                    {
                        foreach (string ip in previousIPs)
                        {
                            fsWrite.WriteLine(ip);
                        }
                    }
                }

            }
            catch (Exception)
            {
                // do nothing
            }
        }

        /// <summary>
        /// Same rules as LoadPreviousIPs, applied to host.history with NetUtil.ValidateHostName: it
        /// stops at the first empty line, and errors are swallowed.
        /// </summary>
        protected void LoadPreviousHosts()
        {
            try
            {
                using (FileStream fs = new FileStream(new FileInfo(Assembly.GetExecutingAssembly().Location).Directory.FullName + "\\host.history", FileMode.Open))
                {
                    using (StreamReader fsRead = new StreamReader(fs))
                    {
                        string host;
                        while ((host = fsRead.ReadLine()) != null && host.Length > 0)
                        {
                            if (NetUtil.ValidateHostName(host.Trim()))
                            {
                                previousHosts.Add(host.Trim());
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // do nothing
            }
        }

        /// <summary>
        /// Truncates and rewrites host.history from previousHosts; errors are swallowed like in
        /// SavePreviousIPs.
        /// </summary>
        public void SavePreviousHosts()
        {
            try
            {
                using (FileStream fs = new FileStream(new FileInfo(Assembly.GetExecutingAssembly().Location).Directory.FullName + "\\host.history", FileMode.Create))
                {
                    using (StreamWriter fsWrite = new StreamWriter(fs))
                    {
                        foreach (string host in previousHosts)
                        {
                            fsWrite.WriteLine(host);
                        }
                    }
                }

            }
            catch (Exception)
            {
                // do nothing
            }
        }


        public ScheduledDiscoveryJobs ScheduledJobs
        {
            get
            {
                return scheduledDiscoveryJobs;
            }
        }

        /// <summary>
        /// Reuses a visible wizard. Otherwise it creates a new one centred on the workbench: a
        /// workbench at (100,50) sized 1000x800 and a 400x300 wizard gives X = 100+500-200 = 400
        /// and Y = 50+400-150 = 300. The workbench becomes the wizard's owner.
        /// </summary>
        public void ShowDiscoveryWizard()
        {
            if (wizardDialog != null && wizardDialog.Visible)
            {
                wizardDialog.Activate();
                return;
            }

            wizardDialog = new DiscoveryWizard();
            wizardDialog.Location = new System.Drawing.Point(Fenvevo.Core.Workbench.WorkbenchForm.Instance.Location.X + Fenvevo.Core.Workbench.WorkbenchForm.Instance.Size.Width / 2 - wizardDialog.Size.Width / 2,
                                                             Fenvevo.Core.Workbench.WorkbenchForm.Instance.Location.Y + Fenvevo.Core.Workbench.WorkbenchForm.Instance.Size.Height / 2 - wizardDialog.Size.Height / 2);
            wizardDialog.Owner = Fenvevo.Core.Workbench.WorkbenchForm.Instance;
            wizardDialog.Show();
        }

        /// <summary>
        /// Marks the session named by the event's "session" argument as having had a response;
        /// RunWorkerCompleted reads this to decide between silence and the "no host" message.
        /// </summary>
        public void HandlePollingResponse(object sender, GlobalEventArgs args)
        {
            this.pollingResponseTable[args["session"].ToString()] = true;
        }

        /// <summary>
        /// Does nothing when no domain login info is stored. A parameter set without a schedule
        /// runs now in the background. One with a schedule is only registered, and the scheduled
        /// list is saved so it survives restart; no immediate run happens on that path.
        /// </summary>
        public void StartDiscovery(DiscoveryParam param)
        {
            // if user domain info not there, return
            if (HostInfoManager.Instance.GetDomainLoginInfo() == null)
            {
                return;
            }


            // if it doesn't have schedule info, kick off the discovery
            if (param.Schedule == null)
            {
                discoveryWorker = new BackgroundWorker();
                discoveryWorker.WorkerReportsProgress = true;
                discoveryWorker.WorkerSupportsCancellation = true;
                discoveryWorker.DoWork += new DoWorkEventHandler(discoveryWorker_DoWork);
                discoveryWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(discoveryWorker_RunWorkerCompleted);
                discoveryWorker.ProgressChanged += new ProgressChangedEventHandler(discoveryWorker_ProgressChanged);

                try
                {
                    // The worker starts before the progress dialog is created, so DoWork can begin
                    // while dlgProgress is still null or still points to an earlier dialog; DoWork
                    // waits for this case.
                    discoveryWorker.RunWorkerAsync(param);

                    // Closes and disposes a dialog left from an earlier run before replacing it,
                    // so only one progress dialog is referenced at a time.
                    if (dlgProgress != null)
                    {
                        dlgProgress.Close();
                        dlgProgress.Dispose();
                        dlgProgress = null;
                    }

                    dlgProgress = new DiscoveryProgressDialog();
                    dlgProgress.Show(Fenvevo.Core.Workbench.WorkbenchForm.Instance);
                }
                catch (Exception e)
                {
                    logger.Warn("DiscoveryController StartDiscovery failed... ", e);
                }
            }
            else // otherwise let scheduled discovery jobs handle it
            {
                scheduledDiscoveryJobs.AddScheduledJob(param);
                scheduledDiscoveryJobs.SaveScheduledDiscoveries();
            }
        }

        public void RestartScheduledJob(DiscoveryParam param)
        {
            // if user domain info not there, return
            if (HostInfoManager.Instance.GetDomainLoginInfo() == null)
            {
                return;
            }

            scheduledDiscoveryJobs.ReScheduleJob(param);
            scheduledDiscoveryJobs.SaveScheduledDiscoveries();
        }

        public void SaveScheduledJobs()
        {
            scheduledDiscoveryJobs.SaveScheduledDiscoveries();
        }

        /// <summary>
        /// Runs on a worker thread. It discovers hosts and gives the polling session to the dialog,
        /// then waits: 2 s, then up to about ten minutes while PollingManager reports ongoing
        /// polling, then 2 s more. Status text is shown at each stage.
        /// </summary>
        void discoveryWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Makes this thread's UI culture match its formatting culture for the ResourceService
            // lookups done here.
            Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
            if (dlgProgress != null && !dlgProgress.Disposing)
            {
                dlgProgress.ShowStatus(ResourceService.GetString("start_discovery_msg"));
            }

            try
            {
                DiscoveryParam param = e.Argument as DiscoveryParam;

                int numDiscovered = DiscoverHosts(param);
                // The dialog is created just after RunWorkerAsync returns, so it may not exist
                // yet; this gives the UI thread a second to create it, then hands it the session
                // (also when nothing was discovered, so an empty search ends with "no host").
                if (dlgProgress == null) 
                {
                    System.Threading.Thread.Sleep(1000);
                }					
                if (dlgProgress != null)
                {
                    dlgProgress.PollingSession = param.PollingSession;
                    dlgProgress.StopEnabled = true; // allow user to stop polling
                }

                if (dlgProgress != null && !dlgProgress.Disposing)
                {
                    dlgProgress.ShowStatus(ResourceService.GetString("search_host_msg"));
                }

                // Fixed pause so the "search host" status stays visible before the status changes
                // and the polling wait begins.
                Thread.Sleep(2000);
                if (dlgProgress != null && !dlgProgress.Disposing)
                {
                    dlgProgress.ShowStatus(ResourceService.GetString("retrieve_info_msg"));
                }

                // wait until all polling jobs are done
                long elapsed = 0;
                // Polls once per second; elapsed reaches 600000 after 600 sleeps, which is not
                // greater than the limit, so the loop breaks after the 601st sleep, about ten
                // minutes, even if polling is still running.
                while (PollingManager.Instance.HasOngoingPolling(param.PollingSession))
                {
                    Thread.Sleep(1000);
                    elapsed += 1000;

                    if (elapsed > 10 * 60 * 1000) // 10 min time out 
                        break;
                }
                Thread.Sleep(2000);
            }
            catch (Exception ex)
            {
                // Exceptions are logged and DoWork returns normally, so RunWorkerCompleted still
                // runs and closes the dialog.
                logger.Warn("DiscoveryController failed to discover hosts... ", ex);
            }
        }

        void discoveryWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// Takes the session from the dialog and then closes it. With a dialog but no session, it
        /// shows the connection error and stops there. With a session that has no true entry in the
        /// response table, it shows "no host". If the dialog was already gone, pollingSession stays
        /// null and no message appears.
        /// </summary>
        void discoveryWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            string pollingSession = null;

            // double dispose and closing dialog causes an app exception on thread,
            // we'd better check whether it's disposing or not
            if (dlgProgress != null && !dlgProgress.Disposing)
            {

                pollingSession = dlgProgress.PollingSession;
                logger.Debug("DiscoveryController got polling session from progress dialog " + pollingSession);

                dlgProgress.Close();
                dlgProgress.Dispose();
                dlgProgress = null;

                // A null session means DiscoverHosts returned before starting one, for example
                // without login info, or the dialog never received it.
                if (pollingSession == null)
                {
                    MessageBox.Show(ResourceService.GetString("check_connection"), Configuration.ProductLabel,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return;
                }
            }

            if (pollingSession != null)
            {
                // If a polling response arrived, the polling response table
                // holds true for the session id. If not, there aren't any hosts. 
                if (!pollingResponseTable.ContainsKey(pollingSession) || pollingResponseTable[pollingSession] == false)
                {
                    // The title is the product label whenever a wizard has ever been created,
                    // because wizardDialog is never set back to null here; otherwise it is the
                    // wizard name.
                    MessageBox.Show(ResourceService.GetString("no_host_msg"),
                                (wizardDialog != null ? Configuration.ProductLabel : ResourceService.GetString("host_discovery_wizard")),
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }


        /// <summary>
        /// Interactive path: without stored domain login info, nothing is polled and 0 is returned.
        /// </summary>
        public int DiscoverHosts(DiscoveryParam param)
        {
            return DiscoverHosts(param, false);
        }

        /// <summary>
        /// Discovery through DiscoveryManager runs before the login check, so candidates are
        /// searched even when the call then returns 0. With useDefaultLogin, a new HostLoginInfo
        /// supplies the credentials in whatever state its constructor leaves them. The return value
        /// is the number of discovered hosts, not the number that answered.
        /// </summary>
        public int DiscoverHosts(DiscoveryParam param, bool useDefaultLogin)
        {
            DiscoveryResult result = DiscoveryManager.Instance.DiscoverHosts(param);

            HostLoginInfo loginInfo = HostInfoManager.Instance.GetDomainLoginInfo(false);

            if (loginInfo == null)
            {
                if (useDefaultLogin)
                {
                    loginInfo = new HostLoginInfo();
                }
                else
                {
                    return 0;
                }
            }

            // A new session for every call, stored in param so DoWork can read it; for a scheduled
            // job this writes to the same object held in the scheduled list.
            param.PollingSession = PollingManager.Instance.StartPollingSession();

            // If any progress dialog is open at this moment, including during a scheduled run, it
            // is given this session and its stop button is enabled.
            if (dlgProgress != null && !dlgProgress.Disposing)
            {
                dlgProgress.PollingSession = param.PollingSession;
                dlgProgress.StopEnabled = true; // allow user to stop polling
            }

            // after a certain threshold, 2 second interval between polling
            long numProcessed = 0;
            // Starts one discovery poll per host with the shared credentials and session.
            // Throttling checks the count before incrementing, so hosts 1–501 start back to back,
            // and each later host is followed by a 2 s pause: 600 hosts give 99 pauses, about 198
            // s.
            foreach (object neighbor in result.DiscoveredHostList)
            {
                PollingParam pollingParam = new PollingParam();

                pollingParam.HostNameOrIP = neighbor.ToString();
                pollingParam.PollingType = PollingParam.POLLING_TYPE_DISCOVERY;

                pollingParam.UserName = loginInfo.UserName;
                pollingParam.Password = loginInfo.Password;
                pollingParam.Domain = loginInfo.Domain;

                pollingParam.Session = param.PollingSession;

                // check existing host, associate IP address
                HostValue host = HostDataManager.Instance.GetHostById(pollingParam.HostNameOrIP);
                // For a host already known under this name or IP, its stored address is passed as
                // PreviousIPaddress to the poll.
                if (host != null)
                {
                    pollingParam.PreviousIPaddress = host.IpAddress;
                }

                PollingManager.Instance.StartPolling(pollingParam);
                if (numProcessed > 500)
                {
                    try
                    {
                        Thread.Sleep(2000);
                    }
                    catch (Exception) { }

                }
                ++numProcessed;

            }

            return result.DiscoveredHostList.Count;
        }

        /// <summary>
        /// Marks the session as answered after stopping it, so a user stop does not end with the
        /// "no host" message.
        /// </summary>
        public void StopPolling(string session)
        {
            PollingManager.Instance.StopPollingSession(session);
            this.pollingResponseTable[session] = true;

            logger.Debug("DiscoveryController stop polling " + session);
        }
    }

    /// <summary>
    /// Scheduler job: shows a popup and then reads the parameter set stored under
    /// "discovery-param", the key ScheduleJob writes. It runs discovery on the scheduler's thread
    /// with a default login allowed and returns an already completed task. It does not wait for
    /// polling to finish or show a progress dialog.
    /// </summary>
    class DiscoveryJob : IJob
    {

        private void ShowNotification(string PopupMessage, string PopupLinkedMessage)
        {

            NotificationDetail detail = new NotificationDetail(NotificationMethod.POPUP);

            detail.PopupMessage = PopupMessage;
            detail.PopupLinkedMessage = PopupLinkedMessage;

            PopupNotificationHandler popupHandler = new PopupNotificationHandler();

            popupHandler.Handle(detail);
        }
        #region IJob Members

        public System.Threading.Tasks.Task Execute(IJobExecutionContext context)
        { 
            ShowNotification(ResourceService.GetString("automatic_host_discovery_msg"), "");

            DiscoveryParam param = (DiscoveryParam)context.JobDetail.JobDataMap["discovery-param"];
               
            DiscoveryController.Instance.DiscoverHosts(param, true);
            return System.Threading.Tasks.Task.CompletedTask;
        }


        #endregion

    }

    /// <summary>
    /// On workspace load, reads and schedules the saved discovery jobs, but only when the workbench
    /// form exists.
    /// </summary>
    class HostScheduledJobsLoadUnload : IWSLoadUnload
    {

        #region IWSLoadUnload Members

        public void OnLoaded()
        {
            if (Fenvevo.Core.Workbench.WorkbenchForm.Instance != null)
            {
                DiscoveryController.Instance.ScheduledJobs.LoadScheduledDiscoveries();
            }
        }

        public void OnUnload()
        {
        }

        #endregion
    }

    /// <summary>
    /// manages scheduled discovery jobs.
    /// 
    /// adding a job and saving it into persistent storage.
    /// loading scheduled jobs from a persistent storage.
    /// scheduling jobs in the list
    /// </summary>
    public class ScheduledDiscoveryJobs
    {
        /// <summary>
        /// The live list of scheduled parameter sets; LoadScheduledDiscoveries replaces it
        /// wholesale, and ScheduledDiscoveryList hands out this same instance.
        /// </summary>
        private List<DiscoveryParam> scheduledDiscoveries = new List<DiscoveryParam>();
        private const string HOST_AUTO_DISCOVERY_FILE_NAME = "host-auto-discovery.xml";
        private log4net.ILog logger = LogManager.GetLogger("fenvevo.log");

        public List<DiscoveryParam> ScheduledDiscoveryList
        {
            get
            {
                return this.scheduledDiscoveries;
            }
        }

        /// <summary>
        /// Deletes the scheduler job before removing the entry and saving. If the index is out of
        /// range or DeleteJob throws, the failure is logged and the list is unchanged. If saving
        /// throws after removal, the list and the file differ until the next save.
        /// </summary>
        public void DeleteScheduledDiscovery(int index)
        {
            try
            {
                SchedulerManagerFactory.GetSchedulerManager().DeleteJob(scheduledDiscoveries[index].JobId);
                scheduledDiscoveries.RemoveAt(index);
                SaveScheduledDiscoveries();
            }
            catch (Exception ex)
            {
                logger.Warn("Host ScheduledDiscoveryJob failed to delete scheduled job...", ex);
            }
        }

        /// <summary>
        /// Serializes the whole list to host-auto-discovery.xml in the workspace directory,
        /// truncating the file and allowing no sharing while writing; unlike the history saves,
        /// errors reach the caller.
        /// </summary>
        public void SaveScheduledDiscoveries()
        {
            XmlSerializer ser = new XmlSerializer(typeof(List<DiscoveryParam>), 
                new Type[] { typeof(DiscoveryParam), typeof(List<string>) });

            using (Stream stream = new FileStream(Configuration.WorkspaceDirectory + "\\" + HOST_AUTO_DISCOVERY_FILE_NAME, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                ser.Serialize(stream, scheduledDiscoveries);
            }
        }

        /// <summary>
        /// A missing file leaves the list as it is. Otherwise the file's list replaces the current
        /// one and each entry is scheduled under its saved JobId. Deserialization errors reach the
        /// caller.
        /// </summary>
        public void LoadScheduledDiscoveries()
        {
            XmlSerializer ser = new XmlSerializer(typeof(List<DiscoveryParam>), 
                new Type[] { typeof(DiscoveryParam), typeof(List<string>) });
            string filename = Configuration.WorkspaceDirectory + "\\" + HOST_AUTO_DISCOVERY_FILE_NAME;
            if (!File.Exists(filename)) return;

            using (Stream stream = File.OpenRead(filename))
            {
                scheduledDiscoveries = (List<DiscoveryParam>)ser.Deserialize(stream);

                foreach (DiscoveryParam param in scheduledDiscoveries)
                {
                    ScheduleJob(param);
                }
            }
        }

        /// <summary>
        /// Ignores parameter sets without a schedule; it schedules but does not save, so the caller
        /// saves afterwards, as StartDiscovery does.
        /// </summary>
        public void AddScheduledJob(DiscoveryParam param)
        {
            if (param == null || param.Schedule == null)
            {
                return;
            }

            scheduledDiscoveries.Add(param);

            ScheduleJob(param);
        }

        /// <summary>
        /// The job data holds the parameter object itself, which DiscoveryJob reads back. A JobId
        /// is assigned only when missing and stays on the object, so a save after scheduling keeps
        /// it for later delete and reschedule. The CronSchedule is built outside the try, so an
        /// error there reaches the caller.
        /// </summary>
        private void ScheduleJob(DiscoveryParam param)
        {
            if (param == null || param.Schedule == null)
            {
                return; // just a safeguard
            }

            Hashtable jobData = new Hashtable();
            jobData.Add("discovery-param", param);
        
            CronSchedule schedule = new CronSchedule(param.Schedule);

            try
            {
                if (param.JobId == null)
                {
                    param.JobId = "HostAutoDiscovery : " + DateTime.Now.Ticks;
                }

                SchedulerManagerFactory.GetSchedulerManager().ScheduleCronJob(param.JobId, typeof(DiscoveryJob), jobData, schedule);
            }
            catch (Exception ex)
            {
                logger.Warn("Host ScheduledDiscoveryJob failed to schedule job...", ex);
            }
 
        }

        /// <summary>
        /// Removes the existing job and schedules it again with the current schedule; a delete
        /// failure is logged and scheduling still proceeds. The parameter set is not added to the
        /// list, so a later save includes the change only if param is already one of its entries.
        /// </summary>
        public void ReScheduleJob(DiscoveryParam param)
        {
            
            if (param == null || param.Schedule == null)
            {
                return; // just a safeguard
            }

            Hashtable jobData = new Hashtable();
            jobData.Add("discovery-param", param);
            CronSchedule schedule = new CronSchedule(param.Schedule);

            try
            {
                SchedulerManagerFactory.GetSchedulerManager().DeleteJob(param.JobId);
            }
            catch (Exception ex)
            {
                logger.Warn("ScheduledDiscoveryJobs.ReScheduleJob() Host ScheduledDiscoveryJob failed to stop job...", ex);
            }

            try
            {
                if (param.JobId == null)
                {
                    param.JobId = "HostAutoDiscovery : " + DateTime.Now.Ticks;
                }

    
                SchedulerManagerFactory.GetSchedulerManager().ScheduleCronJob(param.JobId, typeof(DiscoveryJob), jobData, schedule);
            }
            catch (Exception ex)
            {
                logger.Warn("ScheduledDiscoveryJobs.ReScheduleJob() Host ScheduledDiscoveryJob failed to schedule job...", ex);
            }
        }

    }

}
