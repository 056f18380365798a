/*
 * Runs a wizard step that collects the hosts, drivers and queues the user picked, checks access to
 * each host, reads each host's installed 32-bit and 64-bit driver lists, and shows a tree of
 * queue, driver(version), host, bitness label and chosen INF path so the user can attach an INF
 * file to each driver. On load, a posted callback fills the shared parameters.HostPropertyList
 * only while it is still empty, then runs HostAuthorizationProcess inside a modal LoadingWindow.
 * After that, BackgroundThread marks driver presence and bitness and marshals DisplayTree onto the
 * UI thread. The Have Disk button tests one chosen INF against every host and driver, stores the
 * accepted paths and patches the tree. Next runs buttonNextExecute on a worker thread, which
 * refuses to proceed while any present bitness lacks an INF path and reports its verdict to the
 * parent dialog. Each change to lbMsg's visibility switches the Next and Have Disk buttons off or
 * on, so the label works as a busy flag.
 */
namespace Fenvevo.Host.Applications.PrinterUpgradeWizard.QVGUI
{
    using Fenvevo.Core.Workbench;
    using Fenvevo.Device.Applications.CommonDeviceProperties;
    using Fenvevo.Host.Applications.HostInfo;
    using Fenvevo.Host.Applications.PrinterUpgradeWizard.StringResource;
    using Fenvevo.Host.Data.HostInfoData;
    using Fenvevo.Host.HostController;
    using log4net;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// Wizard step that lets the user select the INF files for the drivers of the selected queues.
    /// </summary>
    internal class QVSelectDriverINF : PrinterUpgradeControl
    {
        /// <summary>
        /// Result code that HostAuthorizationProcess puts in progress.Result when no host failed
        /// IsHostAuthorized. The load code has no branch for it, so it falls through to the driver
        /// scan.
        /// </summary>
        private const int AUTHORIZATION_COMPLETED = 0;

        /// <summary>
        /// Set when a NullReferenceException interrupts the authorization loop. The load code then
        /// closes the wizard without any message.
        /// </summary>
        private const int AUTHORIZATION_EXCEPTION = 1;

        /// <summary>
        /// Set when some hosts, but not all of them, failed authorization. The load code shows the
        /// access-denied text and then closes the wizard.
        /// </summary>
        private const int UNAUTHORIZE_OUTSIDE = 2;

        /// <summary>
        /// Set when the number of refused hosts equals the number of hosts. The load code closes
        /// the wizard first and then shows the access-denied-to-all text.
        /// </summary>
        private const int UNAUTHORIZE_ALL = 3;

        /// <summary>
        /// Designer container. Dispose releases it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Holds four levels of nodes: queue, then driver(version), then host, then a bitness label
        /// with the INF path beneath it. DisplayTree builds it and the Have Disk handler patches
        /// it. GetQueueNode, GetDriverNode and GetHostNode find nodes purely by their text.
        /// </summary>
        private System.Windows.Forms.TreeView treeView_qv_upgrade;

        /// <summary>
        /// Opens HaveDiskDlg. lbMsg_VisibleChanged enables and disables it together with the
        /// parent's Next button.
        /// </summary>
        private System.Windows.Forms.Button button_havedisk;

        /// <summary>
        /// Busy label. Showing it disables Next and Have Disk through lbMsg_VisibleChanged, and
        /// hiding it enables both again. Every change to Visible therefore also changes what the
        /// user can click.
        /// </summary>
        private System.Windows.Forms.Label lbMsg;

        /// <summary>
        /// Names of the hosts that failed IsHostAuthorized, filled by HostAuthorizationProcess. Its
        /// count is compared with the host count to choose between the partial-failure and
        /// total-failure results.
        /// </summary>
        private List<string> authcount = new List<string>();

        private ListView temp_drvlst = new ListView();

        /// <summary>
        /// All diagnostics in this step go to this log4net logger. Exceptions on the worker paths
        /// are logged there and not rethrown.
        /// </summary>
        private ILog logger = LogManager.GetLogger("fenvevo.log");

        /// <summary>
        /// Creates the designer controls before hooking the wizard's NextClick and BackClick
        /// events, so lbMsg and the tree exist before any handler can touch them.
        /// </summary>
        public QVSelectDriverINF()
        {
            InitializeComponent();
            this.NextClick += new EventHandler<NextClickEventArgs>(this.buttonNext_Click);
            this.BackClick += new EventHandler<EventArgs>(this.buttonBack_Click);
        }

        private void buttonBack_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reached only through BeginInvoke from buttonNextExecute, so it runs on the UI thread. It
        /// hands the verdict in e.AllowProceed to the parent's NextClickExecuted, which the posting
        /// code has already checked for null. The cast requires ParentForm to be a
        /// BaseQueueViewUpgradeDlg; any other parent throws InvalidCastException.
        /// </summary>
        private void buttonNextClickExecuted(object sender, NextClickEventArgs e)
        {
           ((BaseQueueViewUpgradeDlg)this.ParentForm).NextClickExecuted(this, e);
        }

        /// <summary>
        /// Has the AddLabel signature so worker threads can pass it to Invoke. Hiding the label
        /// fires lbMsg_VisibleChanged, which turns Next and Have Disk back on.
        /// </summary>
        public void HideLabelToUI()
        {
            this.lbMsg.Visible = false;
        }

        /// <summary>
        /// Called through Invoke when the caller is a worker thread. Showing the label disables
        /// Next and Have Disk through lbMsg_VisibleChanged.
        /// </summary>
        public void AddLabelToUI()
        {
            this.lbMsg.Visible = true;
        }

        /// <summary>
        /// Runs on the thread started by buttonNext_Click, so every UI access is marshalled. It
        /// walks the hosts and their drivers in list order and stops at the first driver whose
        /// present bitness has no INF path. In that case it hides the busy label, shows an error
        /// naming the driver and bitness, and posts AllowProceed = false to the parent. If every
        /// present bitness has a path, it posts AllowProceed = true. An exception is only logged,
        /// and no verdict is posted after it.
        /// </summary>
        private void buttonNextExecute()
        {
            try
            {
                // Invoke blocks until the label is shown, so Next is already disabled while the
                // scan below runs.
                this.Invoke(new AddLabel(this.AddLabelToUI));
                for (int host_count = 0; host_count < this.parameters.HostPropertyList.Count; host_count++)
                {
                    for (int driver_count = 0; driver_count < parameters.HostPropertyList[host_count].Printer_DriverParam.Count; driver_count++)
                    {
                        // Only a bitness that BackgroundThread marked present needs an INF. A
                        // driver with both presence flags false passes without any path.
                        if (parameters.HostPropertyList[host_count].Printer_DriverParam[driver_count].Is32BitDriverPresent == true)
                        {
                            // Null and empty both count as missing. For example, a driver with
                            // Is32BitDriverPresent true and Inf_Filepath "" stops the scan here,
                            // even when its 64-bit path is set.
                            if (parameters.HostPropertyList[host_count].Printer_DriverParam[driver_count].Inf_Filepath == null || parameters.HostPropertyList[host_count].Printer_DriverParam[driver_count].Inf_Filepath == "")
                            {
                                // Hides the busy label first, so the buttons are usable again once
                                // the error box is dismissed.
                                this.lbMsg.Invoke(new AddLabel(HideLabelToUI));
                                Form form_queueview_errorMessage = (BaseQueueViewUpgradeDlg)this.ParentForm;
                                // Invoke is synchronous, so host_count and driver_count, captured
                                // by the anonymous method, still hold the failing indexes when the
                                // message is built on the UI thread. The parent form is disabled
                                // while the box is open and re-enabled after it closes.
                                this.Invoke((MethodInvoker)delegate
                                {
                                form_queueview_errorMessage.Enabled = false;
                                string qv_message20 = String.Format(StringResources.select_inffile_fo_all_drivers, parameters.HostPropertyList[host_count].Printer_DriverParam[driver_count].DriverName, StringResources.inffile_32bit);
                                // This check runs inside the invoked delegate, so the UI thread's
                                // culture decides whether the box is right-aligned with
                                // right-to-left reading.
                                if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                                {
                                    System.Windows.Forms.MessageBox.Show(form_queueview_errorMessage, qv_message20, StringResources.driver_upgrade_msg_title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                                }
                                else
                                {
                                    System.Windows.Forms.MessageBox.Show(form_queueview_errorMessage, qv_message20, StringResources.driver_upgrade_msg_title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                }

                                form_queueview_errorMessage.Enabled = true;
                                });
                                // The verdict is posted only when the parent has a handler.
                                // BeginInvoke returns at once, so the worker ends without waiting
                                // for the parent's reaction.
                                if (((BaseQueueViewUpgradeDlg)this.ParentForm).NextClickExecuted != null)
                                {
                                    NextClickEventArgs argstemp = new NextClickEventArgs();
                                    argstemp.AllowProceed = false;
                                    this.BeginInvoke(new NextClickExecutedDelegate(this.buttonNextClickExecuted), new object[] { this, argstemp });
                                }

                                // Returns at the first gap, so each click reports at most one
                                // missing driver.
                                return;
                            }
                        }

                        // Checked independently of the 32-bit test. A driver present in both
                        // bitnesses needs both Inf_Filepath and Inf_Filepath64.
                        if (parameters.HostPropertyList[host_count].Printer_DriverParam[driver_count].Is64BitDriverPresent == true)
                        {
                            if (parameters.HostPropertyList[host_count].Printer_DriverParam[driver_count].Inf_Filepath64 == null || parameters.HostPropertyList[host_count].Printer_DriverParam[driver_count].Inf_Filepath64 == "")
                            {
                                // Follows the same sequence as the 32-bit case: hide the label,
                                // show a synchronous error box with the 64-bit label in its text,
                                // post a refusal, return.
                                this.lbMsg.Invoke(new AddLabel(HideLabelToUI));
                                BaseQueueViewUpgradeDlg form_queueview_errorMessage = (BaseQueueViewUpgradeDlg)this.ParentForm;
                                this.Invoke((MethodInvoker)delegate
                                {
                                form_queueview_errorMessage.Enabled = false;
                                String qv_message20 = String.Format(StringResources.select_inffile_fo_all_drivers, parameters.HostPropertyList[host_count].Printer_DriverParam[driver_count].DriverName, StringResources.inffile_64bit);
                                if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                                {
                                    System.Windows.Forms.MessageBox.Show(qv_message20, StringResources.driver_upgrade_msg_title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                                }
                                else
                                {
                                    System.Windows.Forms.MessageBox.Show(qv_message20, StringResources.driver_upgrade_msg_title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                }

                                form_queueview_errorMessage.Enabled = true;
                                });

                                if (((BaseQueueViewUpgradeDlg)this.ParentForm).NextClickExecuted != null)
                                {
                                    NextClickEventArgs argstemp = new NextClickEventArgs();
                                    argstemp.AllowProceed = false;
                                    this.BeginInvoke(new NextClickExecutedDelegate(this.buttonNextClickExecuted), new object[] { this, argstemp });
                                }

                                return;
                            }
                        }
                    }
                }

                // Reached only when no present bitness is missing a path. The label is hidden
                // first, then AllowProceed = true is posted.
                this.lbMsg.Invoke(new AddLabel(this.HideLabelToUI));
                if (((BaseQueueViewUpgradeDlg)this.ParentForm).NextClickExecuted != null)
                {
                    NextClickEventArgs argstemp = new NextClickEventArgs();
                    argstemp.AllowProceed = true;
                    this.BeginInvoke(new NextClickExecutedDelegate(this.buttonNextClickExecuted), new object[] { this, argstemp });
                }
            }
            catch (Exception qv_ex)
            {
                // Any failure is written at Debug level and swallowed. This includes an Invoke on
                // a form that has already closed, and a ParentForm of another type.
                this.logger.Debug("HM printerupgrade from queueviewthrow excpetion from button execute method" + qv_ex.Message);
            }
        }

        /// <summary>
        /// Runs the check on its own thread, which reaches the UI only through Invoke and
        /// BeginInvoke. The event argument e is not used; the verdict travels back through
        /// BeginInvoke instead.
        /// </summary>
        private void buttonNext_Click(object sender, NextClickEventArgs e)
        {
            Thread buttonnext = new Thread(new ThreadStart(this.buttonNextExecute));
            // Copies both cultures, so resource lookups and formatting on the worker match the UI
            // thread.
            buttonnext.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
            buttonnext.CurrentCulture = Thread.CurrentThread.CurrentCulture;
            // The thread is not marked as a background thread, so a check still running keeps the
            // process alive until it ends.
            buttonnext.Start();
        }

        public override bool BackButtonEnable
        {
            get { return false; }
        }

        public override System.Type NextStepType
        {
            get
            {
                return typeof(QVUpgradeConfirmSetting);
            }
        }

        /// <summary>
        /// No previous step type is given, which matches BackButtonEnable returning false.
        /// </summary>
        public override System.Type PrevStepType
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Linear search of parameters.hostPropertyList by host name, using string.CompareTo, which
        /// compares by the current culture's rules. Returns the first matching index, or -1. A null
        /// HostName throws NullReferenceException, which the grouping code in the load callback
        /// catches.
        /// </summary>
        private int FindHostPropertyIndex(string HostName)
        {
            for (int index = 0; index < parameters.hostPropertyList.Count; index++)
            {
                if (HostName.CompareTo(parameters.hostPropertyList[index].HostName) == 0)
                {
                    return index;
                }
            }

            return -1;
        }

        /// <summary>
        /// Searches the drivers of the host at index for DriverName, using the same culture
        /// comparison, and returns the first match or -1. The index must be valid, so callers
        /// resolve or create the host first.
        /// </summary>
        private int FindHostProperties(string DriverName, int index)
        {
            for (int i = 0; i < parameters.hostPropertyList[index].Printer_DriverParam.Count; i++)
            {
                if (DriverName.CompareTo(parameters.hostPropertyList[index].Printer_DriverParam[i].DriverName) == 0)
                {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// Top-level nodes are queues. Returns the index of the first node whose text equals
        /// QueueName, or -1. The host plays no part, so equal queue names on two hosts resolve to
        /// the same node.
        /// </summary>
        private int GetQueueNode(string QueueName)
        {
            for (int i = 0; i < treeView_qv_upgrade.Nodes.Count; i++)
            {
                if (treeView_qv_upgrade.Nodes[i].Text.CompareTo(QueueName) == 0)
                {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// Driver nodes are labelled DriverName(version). For example, driver "X" with version
        /// "3.1" is compared with "X(3.1)", and a null version concatenates as empty, giving "X()".
        /// Any exception, such as an index beyond the queue nodes, is swallowed and -1 is returned.
        /// </summary>
        private int GetDriverNode(string DriverName, int index, string version)
        {
            try
            {
                for (int i = 0; i < treeView_qv_upgrade.Nodes[index].Nodes.Count; i++)
                {
                    if ((DriverName + "(" + version + ")").CompareTo(treeView_qv_upgrade.Nodes[index].Nodes[i].Text) == 0)
                    {
                        return i;
                    }
                }
            }
            catch (Exception)
            {
            }

            return -1;
        }

        /// <summary>
        /// A host node may carry the inf_selected marker after a space. When a child's text
        /// contains the marker, the expected text gets the same suffix, so "hostA" matches both
        /// "hostA" and "hostA" followed by the marker. Unlike GetDriverNode, there is no catch, so
        /// a bad index or driverIndex throws.
        /// </summary>
        private int GetHostNode(string HostName, int index, int driverIndex)
        {
            for (int i = 0; i < treeView_qv_upgrade.Nodes[index].Nodes[driverIndex].Nodes.Count; i++)
            {
                string tempnodehost = HostName;
                if (treeView_qv_upgrade.Nodes[index].Nodes[driverIndex].Nodes[i].Text.Contains(StringResource.StringResources.inf_selected))
                {
                    tempnodehost = tempnodehost + " " + StringResource.StringResources.inf_selected;
                }

                if (treeView_qv_upgrade.Nodes[index].Nodes[driverIndex].Nodes[i].Text.CompareTo(tempnodehost) == 0)
                {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// Authorization to hosts
        /// </summary>
        /// <param name="progress"></param>
        public void HostAuthorizationProcess(IProgressSender progress)
        {
            // Runs as the LoadingWindow's ProcessDelegate. It copies CurrentCulture into
            // CurrentUICulture on its own thread before any check. Each return path sets
            // progress.Result to one of the four codes and closes the progress window, and the
            // load code reads that result once ShowDialog returns.
            Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
            for (int i = 0; i < parameters.HostPropertyList.Count; i++)
            {
                try
                {
                    // Hosts are checked one by one. A refused host is recorded and logged, and the
                    // loop goes on to the next host.
                    if (!puc.IsHostAuthorized(parameters.HostPropertyList[i].HostName))
                    {
                        authcount.Add(parameters.HostPropertyList[i].HostName);
                        logger.Debug("HM printerupgrade from queueview host not authorized" + parameters.HostPropertyList[i].HostName);
                    }
                }
                catch (NullReferenceException)
                {
                    // A NullReferenceException aborts the whole check at the first failing host,
                    // and any names already added stay in authcount. Other exception types are not
                    // caught here.
                    progress.Result = AUTHORIZATION_EXCEPTION;
                    progress.CloseProgress();
                    return;
                }
            }

            // With three hosts: one refused gives a count of 1, not 3, so the result is
            // UNAUTHORIZE_OUTSIDE; three refused gives UNAUTHORIZE_ALL; none refused gives
            // AUTHORIZATION_COMPLETED.
            if (authcount.Count != 0)
            {
                string ipsauthorizationnotping = string.Empty;
                for (int i = 0; i < authcount.Count; i++)
                {
                    ipsauthorizationnotping = ipsauthorizationnotping + " " + authcount[i];
                }

                if (authcount.Count == parameters.HostPropertyList.Count)
                {
                    progress.Result = UNAUTHORIZE_ALL;
                    progress.CloseProgress();
                    return;
                }

                progress.Result = UNAUTHORIZE_OUTSIDE;
                progress.CloseProgress();
                return;
            }
            else
            {
                progress.Result = AUTHORIZATION_COMPLETED;
                progress.CloseProgress();
                return;
            }
        }

        /// <summary>
        /// Posts the real work with BeginInvoke, so it runs on the UI thread after Load has
        /// returned and the message loop picks it up. Grouping and authorization happen only while
        /// parameters.HostPropertyList is empty. Otherwise the existing model is reused and the
        /// step goes straight to the background driver scan.
        /// </summary>
        private void QVSelectDriverINF_Load(object sender, EventArgs e)
        {
            try
            {
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    List<QueueValue> selectedqueues = new List<QueueValue>();
                    selectedqueues = HostInfoManager.Instance.GetSelectedQueues();
                    // An empty list means the model is still unbuilt. A non-empty list skips
                    // grouping and the authorization dialog.
                    if (parameters.HostPropertyList.Count == 0)
                    {
                        try
                        {
                            // Groups the queues by host, then by driver. For example, Q1 and Q2 on
                            // host A with driver D, plus Q3 on host B with driver D, give host A
                            // with D listing Q1 and Q2, and host B with D listing Q3.
                            for (int selected_count = 0; selected_count < selectedqueues.Count; selected_count++)
                            {
                                int host_index = this.FindHostPropertyIndex(selectedqueues[selected_count].HostName);
                                if (host_index < 0)
                                {
                                    // The new host's index is the count taken before Add, so it
                                    // points at the entry added on the next line.
                                    host_index = parameters.HostPropertyList.Count;
                                    parameters.HostPropertyList.Add(new HostProperties(selectedqueues[selected_count].HostName));
                                    logger.Debug("HM printerupgrade from queueview selection part" + selectedqueues[selected_count].HostName);
                                }

                                int driverIndex = this.FindHostProperties(selectedqueues[selected_count].DriverName, host_index);
                                if (driverIndex == -1)
                                {
                                    PrinterDriverParam driver_list_param = new PrinterDriverParam();
                                    driver_list_param.DriverName = selectedqueues[selected_count].DriverName;
                                    driver_list_param.QueueList.Add(selectedqueues[selected_count].QueueName);
                                    // Uses the same count-before-Add pattern to point at the
                                    // driver entry being added.
                                    driverIndex = parameters.HostPropertyList[host_index].Printer_DriverParam.Count;
                                    parameters.HostPropertyList[host_index].Printer_DriverParam.Add(driver_list_param);
                                    logger.Debug("HM printerupgrade from queueview selection part" + selectedqueues[selected_count].QueueName + "  " + driver_list_param.DriverName);
                                }
                                else
                                {
                                    logger.Debug("HM printerupgrade from queueview else selection part" + selectedqueues[selected_count].QueueName);
                                    parameters.hostPropertyList[host_index].Printer_DriverParam[driverIndex].QueueList.Add(selectedqueues[selected_count].QueueName);
                                }
                            }

                            // Authorization runs in a modal LoadingWindow with cancel off and a
                            // marquee bar. The process delegate closes the window itself through
                            // progress.CloseProgress on each of its return paths.
                            LoadingWindow prog = new LoadingWindow();
                            try
                            {
                                prog.SetWindowCaption(LocalizeManager.GetLocalized("authorization"));
                                prog.SetHeaderText(StringResource.StringResources.wait_while_host_authorizing);
                                prog.EnanleCancel = false;
                                prog.ProcessDelegate = HostAuthorizationProcess;
                                prog.SetProgressType(ProgressBarStyle.Marquee);
                                string columnset = "MsProgressColumns";
                                // "MsProgressColumns" contains no ';', so Split yields a
                                // one-element array holding that text.
                                prog.SetColumns(columnset.Split(new char[] { ';' }));

                                // Parent Upgradation dialog
                                Form form_queueview_errorMessage = (BaseQueueViewUpgradeDlg)this.ParentForm;
                                // The parent wizard is disabled while the dialog is open and
                                // enabled again as soon as ShowDialog returns.
                                form_queueview_errorMessage.Enabled = false;
                                prog.ShowDialog();
                                form_queueview_errorMessage.Enabled = true;

                                // A null Result closes the wizard without any message.
                                if (prog.Result == null)
                                {
                                    this.ParentForm.Close();
                                    return;
                                }
                                else if (prog.Result != null && (int)prog.Result == UNAUTHORIZE_OUTSIDE)
                                {
                                    form_queueview_errorMessage.Enabled = false;
                                    if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                                    {
                                        System.Windows.Forms.MessageBox.Show(LocalizeManager.GetLocalized("acess_denied"), WorkbenchForm.Instance.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                                    }
                                    else
                                    {
                                        System.Windows.Forms.MessageBox.Show(LocalizeManager.GetLocalized("acess_denied"), WorkbenchForm.Instance.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                    }

                                    form_queueview_errorMessage.Enabled = true;
                                    this.ParentForm.Close();
                                    return;
                                }
                                else if (prog.Result != null && (int)prog.Result == UNAUTHORIZE_ALL)
                                {
                                    this.ParentForm.Close();
                                    if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                                    {
                                        System.Windows.Forms.MessageBox.Show(StringResources.access_denied_to_all, WorkbenchForm.Instance.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                                    }
                                    else
                                    {
                                        System.Windows.Forms.MessageBox.Show(StringResources.access_denied_to_all, WorkbenchForm.Instance.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                    }

                                    return;
                                }
                                else if (prog.Result != null && (int)prog.Result == AUTHORIZATION_EXCEPTION)
                                {
                                    this.ParentForm.Close();
                                    return;
                                }
                            }
                            catch (NullReferenceException)
                            {
                                // A NullReferenceException while setting up the dialog or handling
                                // its result hides the label, closes the progress window and then
                                // closes the wizard.
                                this.lbMsg.Visible = false;

                                prog.CloseProgress();
                                this.ParentForm.Close();
                                return;
                            }
                        }
                        catch (NullReferenceException qv_ex)
                        {
                            // Catches only a NullReferenceException from the grouping loop. After
                            // it, the callback still goes on to show the label and start the
                            // driver scan.
                            this.logger.Debug("HM printerupgrade from queueviewthrow excpetion from ddisplaytree " + qv_ex.Message);
                        }
                    }

                    // Showing the label disables Next and Have Disk until DisplayTree or an error
                    // path hides it, or until the wizard closes.
                    this.lbMsg.Visible = true;
                    try
                    {
                        // The driver lists are fetched on a separate thread, which posts back to
                        // this control with Invoke. A failure to start that thread is swallowed.
                        Thread backthread = new Thread(new ThreadStart(BackgroundThread));
                        backthread.Start();
                    }
                    catch (Exception)
                    {
                    }

                    // This reads the flag right after the worker has been started. DisplayTree
                    // sets it when it meets a driver of eOTHER category.
                    if (parameters.NotSupported_Driver == true)
                    {
                        this.lbMsg.Visible = false;
                        ShowNotSupportedErrorMessage();
                        this.ParentForm.Close();
                        return;
                    }
                }));
            }
            catch (Exception qv_ex)
            {
                // Catches failures of BeginInvoke itself. Exceptions inside the posted callback
                // are raised later on the UI thread, outside this try.
                this.logger.Debug("HM printerupgrade from queueviewthrow excpetion from ddisplaytree " + qv_ex.Message);
            }
        }

        /// <summary>
        /// Worker body started from the load callback. For every host it fetches the 32-bit and
        /// 64-bit driver lists and the host's bitness, and it drops hosts whose native list is
        /// empty. For each remaining driver it fills in version, category, presence flags and INF
        /// version from those lists. Any driver missing in its host's native bitness, any dropped
        /// host, or an empty host list ends with ShowErrorMessage and the wizard closing. Otherwise
        /// DisplayTree is invoked on the UI thread.
        /// </summary>
        public void BackgroundThread()
        {
            try
            {
                // Records that at least one host was dropped. It is checked only after the loop,
                // unless a missing native driver returns earlier.
                bool bitnessmissmatchissue = false;
                for (int host_count = 0; host_count < this.parameters.HostPropertyList.Count; host_count++)
                {
                    // Both lists are fetched for every host, whatever its bitness. The bitness
                    // decides below which list must be non-empty.
                    DriverList drvlst32 = puc.DriverList(this.parameters.HostPropertyList[host_count].HostName, StringResources.x_thirtytwo_bit);
                    DriverList drvlst64 = puc.DriverList(this.parameters.HostPropertyList[host_count].HostName, StringResources.x_sixtyfour_bit);
                    // Throughout the code that follows, Bit_Type true is handled as a 32-bit host.
                    // Its 32-bit list must be non-empty and its 32-bit flag must end up set.
                    this.parameters.HostPropertyList[host_count].Bit_Type = puc.Ishost32bit(this.parameters.hostPropertyList[host_count].HostName);
                    if (this.parameters.hostPropertyList[host_count].Bit_Type == true && drvlst32.Count == 0)
                    {
                        bitnessmissmatchissue = true;
                        // Removing a host shifts the later hosts down one slot, and decrementing
                        // host_count makes the loop's increment revisit the same index. For
                        // example, with hosts A, B, C and B removed at index 1, host_count drops
                        // to 0 and the next pass reads C at index 1.
                        this.parameters.hostPropertyList.Remove(this.parameters.hostPropertyList[host_count]);
                        host_count--;
                    }
                    else if (this.parameters.hostPropertyList[host_count].Bit_Type == false && drvlst64.Count == 0)
                    {
                        bitnessmissmatchissue = true;
                        this.parameters.hostPropertyList.Remove(this.parameters.hostPropertyList[host_count]);
                        host_count--;
                    }
                    else
                    {
                        for (int printer_count = 0; printer_count < this.parameters.HostPropertyList[host_count].Printer_DriverParam.Count; printer_count++)
                        {
                            // Finds the first 32-bit entry with the same driver name and stops
                            // there.
                            for (int index = 0; index < drvlst32.Count; index++)
                            {
                                if (drvlst32[index].DriverName == this.parameters.HostPropertyList[host_count].Printer_DriverParam[printer_count].DriverName)
                                {
                                    // Version and category are written only while Driver_Version
                                    // is null or empty, so the first list with a match sets them.
                                    // The 32-bit list is scanned first, so its DisplayVersion and
                                    // category win when both lists hold the driver.
                                    if (this.parameters.HostPropertyList[host_count].Printer_DriverParam[printer_count].Driver_Version == "" || this.parameters.HostPropertyList[host_count].Printer_DriverParam[printer_count].Driver_Version == null)
                                    {
                                        this.parameters.HostPropertyList[host_count].Printer_DriverParam[printer_count].Driver_Version = drvlst32[index].DisplayVersion;
                                        this.parameters.HostPropertyList[host_count].Printer_DriverParam[printer_count].DriverCategory = (HostController.EDriverCategory)drvlst32[index].DriverCategory;
                                    }

                                    if (!this.parameters.hostPropertyList[host_count].Bit_Type)
                                    {
                                        // On a 64-bit host a 32-bit entry of category eOTHER
                                        // is marked absent. Is32BitDriverPresent stays
                                        // false, so buttonNextExecute will not ask for a 32-bit
                                        // INF for this driver.
                                        if (this.parameters.HostPropertyList[host_count].Printer_DriverParam[printer_count].DriverCategory == HostController.EDriverCategory.eOTHER)
                                        {
                                            this.parameters.HostPropertyList[host_count].Printer_DriverParam[printer_count].Is32BitDriverPresent = false;
                                            break;
                                        }
                                    }

                                    // Every case not stopped by the eOTHER check marks the 32-bit
                                    // driver present and keeps the entry's Version.
                                    this.parameters.HostPropertyList[host_count].Printer_DriverParam[printer_count].Is32BitDriverPresent = true;
                                    this.parameters.HostPropertyList[host_count].Printer_DriverParam[printer_count].INF_Driver_Version32bit = drvlst32[index].Version;
                                    break;
                                }
                            }

                            for (int index = 0; index < drvlst64.Count; index++)
                            {
                                // The same first-match scan, this time over the 64-bit list.
                                if (drvlst64[index].DriverName == this.parameters.HostPropertyList[host_count].Printer_DriverParam[printer_count].DriverName)
                                {
                                    if (this.parameters.HostPropertyList[host_count].Printer_DriverParam[printer_count].Driver_Version == "" || this.parameters.HostPropertyList[host_count].Printer_DriverParam[printer_count].Driver_Version == null)
                                    {
                                        this.parameters.HostPropertyList[host_count].Printer_DriverParam[printer_count].Driver_Version = drvlst64[index].DisplayVersion;
                                        this.parameters.HostPropertyList[host_count].Printer_DriverParam[printer_count].DriverCategory = (HostController.EDriverCategory)drvlst64[index].DriverCategory;
                                    }

                                    if (this.parameters.hostPropertyList[host_count].Bit_Type)
                                    {
                                        // This block is entered only when Bit_Type is true, so the
                                        // outer test always holds. On a 32-bit host a 64-bit entry
                                        // of category eOTHER is marked absent, and every
                                        // other category falls through and is
                                        // marked present.
                                        if (this.parameters.HostPropertyList[host_count].Printer_DriverParam[printer_count].DriverCategory == HostController.EDriverCategory.eOTHER || this.parameters.hostPropertyList[host_count].Bit_Type == true)
                                        {
                                            if (this.parameters.HostPropertyList[host_count].Printer_DriverParam[printer_count].DriverCategory == HostController.EDriverCategory.eOTHER)
                                            {
                                                this.parameters.HostPropertyList[host_count].Printer_DriverParam[printer_count].Is64BitDriverPresent = false;
                                                break;
                                            }
                                        }
                                    }

                                    // Marks the 64-bit driver present and stores the entry's
                                    // Version.
                                    this.parameters.HostPropertyList[host_count].Printer_DriverParam[printer_count].Is64BitDriverPresent = true;
                                    this.parameters.HostPropertyList[host_count].Printer_DriverParam[printer_count].INF_Driver_Version32bit = drvlst64[index].Version;
                                    break;
                                }
                            }

                            // A 32-bit host whose driver has no 32-bit entry stops everything. The
                            // error is shown on the UI thread with the parent disabled, and the
                            // wizard closes. Return skips all later drivers and hosts.
                            if (this.parameters.hostPropertyList[host_count].Bit_Type && this.parameters.HostPropertyList[host_count].Printer_DriverParam[printer_count].Is32BitDriverPresent == false)
                            {
                                BaseQueueViewUpgradeDlg form_queueview_errorMessage = (BaseQueueViewUpgradeDlg)this.ParentForm;
                                this.Invoke((MethodInvoker)delegate { form_queueview_errorMessage.Enabled = false; ShowErrorMessage(); form_queueview_errorMessage.Enabled = true; form_queueview_errorMessage.Close(); });
                                return;
                            }

                            // Applies the same rule to a 64-bit host and its 64-bit flag.
                            if (this.parameters.hostPropertyList[host_count].Bit_Type == false && this.parameters.HostPropertyList[host_count].Printer_DriverParam[printer_count].Is64BitDriverPresent == false)
                            {
                                BaseQueueViewUpgradeDlg form_queueview_errorMessage = (BaseQueueViewUpgradeDlg)this.ParentForm;
                                this.Invoke((MethodInvoker)delegate { form_queueview_errorMessage.Enabled = false; ShowErrorMessage(); form_queueview_errorMessage.Enabled = true; form_queueview_errorMessage.Close(); });
                                return;
                            }
                        }
                    }
                }

                // Every host was dropped for lacking a native driver list.
                if (this.parameters.hostPropertyList.Count == 0)
                {
                    BaseQueueViewUpgradeDlg form_queueview_errorMessage = (BaseQueueViewUpgradeDlg)this.ParentForm;
                    this.Invoke((MethodInvoker)delegate { form_queueview_errorMessage.Enabled = false; ShowErrorMessage(); form_queueview_errorMessage.Enabled = true; form_queueview_errorMessage.Close(); });
                    return;
                }

                // Even with hosts left, a single dropped host is enough to stop with the same
                // error and close the wizard.
                if (bitnessmissmatchissue)
                {
                    BaseQueueViewUpgradeDlg form_queueview_errorMessage = (BaseQueueViewUpgradeDlg)this.ParentForm;
                    this.Invoke((MethodInvoker)delegate { form_queueview_errorMessage.Enabled = false; ShowErrorMessage(); form_queueview_errorMessage.Enabled = true; form_queueview_errorMessage.Close(); });
                    return;
                }

                // Builds the tree on the UI thread. Invoke blocks this worker until DisplayTree
                // returns.
                this.Invoke(new InvokeProgressDelegate(this.DisplayTree));
            }
            catch (Exception qv_ex)
            {
                this.logger.Error("HM printerupgrade from queueview driver list load failed", qv_ex);
                // A wizard closed meanwhile (Cancel) has no window left to report to.
                if (this.IsHandleCreated)
                {
                    BaseQueueViewUpgradeDlg form_queueview_errorMessage = (BaseQueueViewUpgradeDlg)this.ParentForm;
                    this.Invoke((MethodInvoker)delegate { form_queueview_errorMessage.Enabled = false; ShowErrorMessage(); form_queueview_errorMessage.Enabled = true; form_queueview_errorMessage.Close(); });
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread through Invoke from BackgroundThread and builds the tree for each
        /// host, driver and queue: a queue node, a DriverName(Driver_Version) child, a host child,
        /// then bitness labels with the INF path beneath. Existing queue and driver nodes are
        /// reused, so one queue name or driver label can collect several host children. At the end
        /// it expands all nodes, hides the busy label and moves the focus.
        /// </summary>
        public void DisplayTree()
        {
            for (int host_count = 0; host_count < this.parameters.HostPropertyList.Count; host_count++)
            {
                try
                {
                    for (int driver_count = 0; driver_count < parameters.HostPropertyList[host_count].Printer_DriverParam.Count; driver_count++)
                    {
                        for (int queue_count = 0; queue_count < parameters.HostPropertyList[host_count].Printer_DriverParam[driver_count].QueueList.Count; queue_count++)
                        {
                            // Looks the queue up by name only, so the same queue name on several
                            // hosts shares one node.
                            int queueIndex = this.GetQueueNode(this.parameters.hostPropertyList[host_count].Printer_DriverParam[driver_count].QueueList[queue_count]);
                            if (queueIndex == -1)
                            {
                                // First time this queue name appears, so the queue node and its
                                // driver node are created together.
                                TreeNode queuename = new TreeNode(this.parameters.HostPropertyList[host_count].Printer_DriverParam[driver_count].QueueList[queue_count]);
                                this.treeView_qv_upgrade.Nodes.Add(queuename);

                                TreeNode drivername = new TreeNode(this.parameters.HostPropertyList[host_count].Printer_DriverParam[driver_count].DriverName + "(" + this.parameters.HostPropertyList[host_count].Printer_DriverParam[driver_count].Driver_Version + ")");
                                queuename.Nodes.Add(drivername);

                                // On this branch an eOTHER driver stops the build. It shows the
                                // not-supported message, closes the wizard, sets
                                // NotSupported_Driver and returns before ExpandAll and the focus
                                // handling.
                                if (this.parameters.HostPropertyList[host_count].Printer_DriverParam[driver_count].DriverCategory == HostController.EDriverCategory.eOTHER)
                                {
                                    this.lbMsg.Visible = false;
                                    ShowNotSupportedErrorMessage();

                                    this.ParentForm.Close();
                                    this.parameters.NotSupported_Driver = true;
                                    return;
                                }

                                // The host node holds the plain host name, which GetHostNode later
                                // matches.
                                TreeNode hostname = new TreeNode(this.parameters.hostPropertyList[host_count].HostName);
                                drivername.Nodes.Add(hostname);
                                // Each bitness with a non-null path gets a label node with the
                                // path beneath it. Here an empty string still counts as set.
                                if (this.parameters.HostPropertyList[host_count].Printer_DriverParam[driver_count].Inf_Filepath != null)
                                {
                                    TreeNode In32bit = new TreeNode(StringResources.x_thirtytwo_bit);
                                    hostname.Nodes.Add(In32bit);

                                    TreeNode inf_ip = new TreeNode(this.parameters.HostPropertyList[host_count].Printer_DriverParam[driver_count].Inf_Filepath);
                                    In32bit.Nodes.Add(inf_ip);
                                }

                                if (this.parameters.HostPropertyList[host_count].Printer_DriverParam[driver_count].Inf_Filepath64 != null)
                                {
                                    TreeNode In64bit = new TreeNode(StringResources.x_sixtyfour_bit);
                                    hostname.Nodes.Add(In64bit);

                                    TreeNode inf_ip = new TreeNode(this.parameters.HostPropertyList[host_count].Printer_DriverParam[driver_count].Inf_Filepath64);
                                    In64bit.Nodes.Add(inf_ip);
                                }
                            }
                            else
                            {
                                // The queue node exists, so the driver label is looked for beneath
                                // it.
                                int driverIndex = this.GetDriverNode(this.parameters.hostPropertyList[host_count].Printer_DriverParam[driver_count].DriverName, queueIndex, this.parameters.HostPropertyList[host_count].Printer_DriverParam[driver_count].Driver_Version);
                                if (driverIndex == -1)
                                {
                                    TreeNode drivername = new TreeNode(this.parameters.HostPropertyList[host_count].Printer_DriverParam[driver_count].DriverName + "(" + this.parameters.HostPropertyList[host_count].Printer_DriverParam[driver_count].Driver_Version + ")");
                                    this.treeView_qv_upgrade.Nodes[queueIndex].Nodes.Add(drivername);

                                    TreeNode hostname = new TreeNode(this.parameters.hostPropertyList[host_count].HostName);
                                    drivername.Nodes.Add(hostname);
                                    if (this.parameters.HostPropertyList[host_count].Printer_DriverParam[driver_count].Inf_Filepath != null)
                                    {
                                        TreeNode In32bit = new TreeNode(StringResources.x_thirtytwo_bit);
                                        hostname.Nodes.Add(In32bit);

                                        TreeNode inf_ip = new TreeNode(this.parameters.HostPropertyList[host_count].Printer_DriverParam[driver_count].Inf_Filepath);
                                        In32bit.Nodes.Add(inf_ip);
                                    }

                                    if (this.parameters.HostPropertyList[host_count].Printer_DriverParam[driver_count].Inf_Filepath64 != null)
                                    {
                                        TreeNode In64bit = new TreeNode(StringResources.x_sixtyfour_bit);
                                        hostname.Nodes.Add(In64bit);

                                        TreeNode inf_ip = new TreeNode(this.parameters.HostPropertyList[host_count].Printer_DriverParam[driver_count].Inf_Filepath64);
                                        In64bit.Nodes.Add(inf_ip);
                                    }
                                }
                                else
                                {
                                    // Queue and driver label both exist. Another host node is
                                    // added with only the INF path for the host's own bitness:
                                    // 32-bit when Bit_Type is true, 64-bit otherwise.
                                    TreeNode hostname = new TreeNode(this.parameters.hostPropertyList[host_count].HostName);
                                    this.treeView_qv_upgrade.Nodes[queueIndex].Nodes[driverIndex].Nodes.Add(hostname);

                                    if (this.parameters.HostPropertyList[host_count].Bit_Type)
                                    {
                                        if (this.parameters.HostPropertyList[host_count].Printer_DriverParam[driver_count].Inf_Filepath != null)
                                        {
                                            TreeNode In32bit = new TreeNode(StringResources.x_thirtytwo_bit);
                                            hostname.Nodes.Add(In32bit);

                                            TreeNode inf_ip = new TreeNode(this.parameters.HostPropertyList[host_count].Printer_DriverParam[driver_count].Inf_Filepath);
                                            In32bit.Nodes.Add(inf_ip);
                                        }
                                    }
                                    else
                                    {
                                        if (this.parameters.HostPropertyList[host_count].Printer_DriverParam[driver_count].Inf_Filepath64 != null)
                                        {
                                            TreeNode In64bit = new TreeNode(StringResources.x_sixtyfour_bit);
                                            hostname.Nodes.Add(In64bit);

                                            TreeNode inf_ip = new TreeNode(this.parameters.HostPropertyList[host_count].Printer_DriverParam[driver_count].Inf_Filepath64);
                                            In64bit.Nodes.Add(inf_ip);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch (NullReferenceException qv_ex)
                {
                    // A NullReferenceException skips the rest of this host and shows the raw
                    // exception message, and the loop then moves on to the next host.
                    MessageBox.Show(qv_ex.Message);
                }
            }

            // Hiding the label turns Next and Have Disk back on through lbMsg_VisibleChanged
            // before the focus choice below.
            this.treeView_qv_upgrade.ExpandAll();
            this.lbMsg.Visible = false;
            // Needs a direct child named buttonNext in the parent's Controls. The string indexer
            // returns null for a missing name, which would throw on the next line.
            var otherControls = this.ParentForm.Controls;
            // Focus goes to Next when it is enabled, otherwise to Have Disk.
            if (otherControls["buttonNext"].Enabled)
            {
                otherControls["buttonNext"].Select();
            }
            else
            {
                button_havedisk.Select();
            }
        }

        /// <summary>
        /// Reaches the host node through queue index snc, driver index driverindex and host index
        /// hostindex. Each child whose text equals bittype gets path as its first child: an
        /// existing first child is renamed, and a label with no children gets a new child. For
        /// example, with a 32-bit label holding old.inf and an empty 64-bit label, a call with the
        /// 64-bit label and new.inf adds new.inf under 64-bit and leaves 32-bit untouched.
        /// </summary>
        public void FindNode(string path, string bittype, TreeNodeCollection qnodes, int snc, int driverindex, int hostindex)
        {
            for (int inf_index = 0; inf_index < qnodes[snc].Nodes[driverindex].Nodes[hostindex].Nodes.Count; inf_index++)
            {
                if (qnodes[snc].Nodes[driverindex].Nodes[hostindex].Nodes[inf_index].Text == bittype)
                {
                    if (qnodes[snc].Nodes[driverindex].Nodes[hostindex].Nodes[inf_index].Nodes.Count != 0)
                    {
                        qnodes[snc].Nodes[driverindex].Nodes[hostindex].Nodes[inf_index].Nodes[0].Text = path;
                    }
                    else
                    {
                        qnodes[snc].Nodes[driverindex].Nodes[hostindex].Nodes[inf_index].Nodes.Add(path);
                    }
                }
            }
        }

        /// <summary>
        /// Asks for one INF through HaveDiskDlg. On OK, it checks that single file against every
        /// driver of every host, in each bitness marked present. Accepted paths are stored in
        /// Inf_Filepath or Inf_Filepath64 and written into every matching host node of the tree. If
        /// no driver accepts the file, an error about a lower INF version is shown. An exception
        /// ends the loops silently, and whether the message then appears depends on whether an
        /// earlier driver was accepted.
        /// </summary>
        private void button_havedisk_Click(object sender, EventArgs e)
        {
            // Set once any driver accepts the file, and it decides whether the error at the end
            // appears.
            bool treeview = false;
            try
            {
                HaveDiskDlg dlg = new HaveDiskDlg();
                DialogResult dlgr = dlg.ShowDialog();
                // Cancel, or any other result that is not OK, leaves both the parameters and the
                // tree unchanged.
                if (dlgr != System.Windows.Forms.DialogResult.OK)
                {
                    return;
                }

                for (int index = 0; index < this.parameters.HostPropertyList.Count; index++)
                {
                    for (int driver_count = 0; driver_count < parameters.HostPropertyList[index].Printer_DriverParam.Count; driver_count++)
                    {
                        string ver32 = string.Empty;
                        string ver64 = string.Empty;

                        bool driver_present_32 = false;
                        bool driver_present_64 = false;

                        // Each present bitness is checked on its own, using the file's environment
                        // from checkDriverType and its version for this host from checkVersion.
                        if (this.parameters.HostPropertyList[index].Printer_DriverParam[driver_count].Is32BitDriverPresent)
                        {
                            HostController.EEnvironment infdriver = puc.checkDriverType(dlg.FilePath);
                            ver32 = puc.checkVersion(dlg.FilePath, parameters.HostPropertyList[index].HostName);

                            // Driver_Bit_Type records the bitness checked last. When both
                            // bitnesses are present, the 64-bit block below overwrites the 32-bit
                            // value, and eOTHER drivers get "none".
                            if (this.parameters.HostPropertyList[index].Printer_DriverParam[driver_count].DriverCategory == HostController.EDriverCategory.eOTHER)
                            {
                                this.parameters.HostPropertyList[index].Printer_DriverParam[driver_count].Driver_Bit_Type = "none";
                            }
                            else
                            {
                                this.parameters.HostPropertyList[index].Printer_DriverParam[driver_count].Driver_Bit_Type = StringResources.x_thirtytwo_bit;
                            }

                            // parseAndconvert turns the version string into an int array. It is
                            // passed to checkForDriver with the host index, environment, driver
                            // name and file path, and checkForDriver's result alone decides
                            // acceptance.
                            int[] vers32 = puc.parseAndconvert(ver32);

                            driver_present_32 = puc.checkForDriver(index, infdriver, this.parameters.HostPropertyList[index].Printer_DriverParam[driver_count].DriverName, vers32, parameters, dlg.FilePath);
                            logger.Debug("HM printerupgrade from queueviewthrow excpetion from ddisplaytree  ---- 32 check driver called " + index + "  " + driver_count + "  " + infdriver + "  " + this.parameters.HostPropertyList[index].Printer_DriverParam[driver_count].DriverName + "  " + vers32 + "  " + dlg.FilePath + "  " + this.parameters.HostPropertyList[index].Printer_DriverParam[driver_count].DriverCategory);
                        }

                        if (this.parameters.HostPropertyList[index].Printer_DriverParam[driver_count].Is64BitDriverPresent)
                        {
                            HostController.EEnvironment infdriver = puc.checkDriverType(dlg.FilePath);
                            ver64 = puc.checkVersion(dlg.FilePath, parameters.HostPropertyList[index].HostName);

                            if (this.parameters.HostPropertyList[index].Printer_DriverParam[driver_count].DriverCategory == HostController.EDriverCategory.eOTHER)
                            {
                                this.parameters.HostPropertyList[index].Printer_DriverParam[driver_count].Driver_Bit_Type = "none";
                            }
                            else
                            {
                                this.parameters.HostPropertyList[index].Printer_DriverParam[driver_count].Driver_Bit_Type = StringResources.x_sixtyfour_bit;
                            }

                            int[] vers64 = puc.parseAndconvert(ver64);

                            driver_present_64 = puc.checkForDriver(index, infdriver, this.parameters.HostPropertyList[index].Printer_DriverParam[driver_count].DriverName, vers64, parameters, dlg.FilePath);
                            logger.Debug("HM printerupgrade from queueviewthrow excpetion from ddisplaytree  ---- ---- 64 check driver called   " + index + "  " + driver_count + "  " + infdriver + "  " + this.parameters.HostPropertyList[index].Printer_DriverParam[driver_count].DriverName + "  " + vers64 + "  " + dlg.FilePath + "  " + this.parameters.HostPropertyList[index].Printer_DriverParam[driver_count].DriverCategory);
                        }

                        // Only an accepted file replaces the stored path, so a rejected file
                        // leaves an earlier choice in place.
                        if (driver_present_32)
                        {
                            this.parameters.HostPropertyList[index].Printer_DriverParam[driver_count].Inf_Filepath = dlg.FilePath;
                        }

                        if (driver_present_64)
                        {
                            this.parameters.HostPropertyList[index].Printer_DriverParam[driver_count].Inf_Filepath64 = dlg.FilePath;
                        }

                        // The tree update depends on which bitnesses the driver has: both, only
                        // 32-bit, or only 64-bit. Each case walks every queue node, because the
                        // same driver label can appear under several queues.
                        if (this.parameters.HostPropertyList[index].Printer_DriverParam[driver_count].Is32BitDriverPresent)
                        {
                            if (this.parameters.HostPropertyList[index].Printer_DriverParam[driver_count].Is64BitDriverPresent)
                            {
                                if (driver_present_32)
                                {
                                    TreeNodeCollection qnodes2 = this.treeView_qv_upgrade.Nodes;
                                    for (int qv_queue_index = 0; qv_queue_index < qnodes2.Count; qv_queue_index++)
                                    {
                                        // GetDriverNode returns -1 for queues without this driver
                                        // label and swallows index errors, so the loop can try
                                        // every queue.
                                        int drivernodeindex = this.GetDriverNode(this.parameters.HostPropertyList[index].Printer_DriverParam[driver_count].DriverName, qv_queue_index, this.parameters.HostPropertyList[index].Printer_DriverParam[driver_count].Driver_Version);
                                        if (drivernodeindex != -1)
                                        {
                                            // The host is matched by name, with or without the
                                            // inf_selected marker.
                                            int hostnodeindex = this.GetHostNode(this.parameters.HostPropertyList[index].HostName, qv_queue_index, drivernodeindex);
                                            if (hostnodeindex != -1)
                                            {
                                                // A host node with no children gets both bitness
                                                // labels, 32-bit first, so Nodes[0] is the 32-bit
                                                // label and receives the path. When both bitnesses
                                                // accept the file, this pass adds both labels with
                                                // the path under 32-bit. The 64-bit pass below then
                                                // finds two children and uses FindNode to add the
                                                // 64-bit path.
                                                if (qnodes2[qv_queue_index].Nodes[drivernodeindex].Nodes[hostnodeindex].Nodes.Count == 0)
                                                {
                                                    qnodes2[qv_queue_index].Nodes[drivernodeindex].Nodes[hostnodeindex].Nodes.Add(StringResources.x_thirtytwo_bit);
                                                    qnodes2[qv_queue_index].Nodes[drivernodeindex].Nodes[hostnodeindex].Nodes.Add(StringResources.x_sixtyfour_bit);
                                                    qnodes2[qv_queue_index].Nodes[drivernodeindex].Nodes[hostnodeindex].Nodes[0].Nodes.Add(this.parameters.HostPropertyList[index].Printer_DriverParam[driver_count].Inf_Filepath);
                                                }
                                                else
                                                {
                                                    FindNode(parameters.HostPropertyList[index].Printer_DriverParam[driver_count].Inf_Filepath, StringResources.x_thirtytwo_bit, qnodes2, qv_queue_index, drivernodeindex, hostnodeindex);
                                                }

                                                // Expands the tree after each matching host so the
                                                // new nodes are visible.
                                                this.treeView_qv_upgrade.ExpandAll();
                                            }
                                        }
                                    }

                                    // Set after the walk even when no tree node matched, so it
                                    // reflects acceptance rather than a change to the tree.
                                    treeview = true;
                                }

                                if (driver_present_64)
                                {
                                    TreeNodeCollection qnodes2 = this.treeView_qv_upgrade.Nodes;
                                    for (int qv_queue_index = 0; qv_queue_index < qnodes2.Count; qv_queue_index++)
                                    {
                                        int drivernodeindex = this.GetDriverNode(this.parameters.HostPropertyList[index].Printer_DriverParam[driver_count].DriverName, qv_queue_index, this.parameters.HostPropertyList[index].Printer_DriverParam[driver_count].Driver_Version);
                                        if (drivernodeindex != -1)
                                        {
                                            int hostnodeindex = this.GetHostNode(this.parameters.HostPropertyList[index].HostName, qv_queue_index, drivernodeindex);
                                            if (hostnodeindex != -1)
                                            {
                                                // Here the 64-bit label is added first, so Nodes[0]
                                                // is the 64-bit label and takes Inf_Filepath64.
                                                if (qnodes2[qv_queue_index].Nodes[drivernodeindex].Nodes[hostnodeindex].Nodes.Count == 0)
                                                {
                                                    qnodes2[qv_queue_index].Nodes[drivernodeindex].Nodes[hostnodeindex].Nodes.Add(StringResources.x_sixtyfour_bit);
                                                    qnodes2[qv_queue_index].Nodes[drivernodeindex].Nodes[hostnodeindex].Nodes.Add(StringResources.x_thirtytwo_bit);
                                                    qnodes2[qv_queue_index].Nodes[drivernodeindex].Nodes[hostnodeindex].Nodes[0].Nodes.Add(this.parameters.HostPropertyList[index].Printer_DriverParam[driver_count].Inf_Filepath64);
                                                }
                                                else
                                                {
                                                    FindNode(parameters.HostPropertyList[index].Printer_DriverParam[driver_count].Inf_Filepath64, StringResources.x_sixtyfour_bit, qnodes2, qv_queue_index, drivernodeindex, hostnodeindex);
                                                }

                                                treeView_qv_upgrade.ExpandAll();
                                            }
                                        }
                                    }

                                    treeview = true;
                                }
                            }
                            else
                            {
                                if (driver_present_32)
                                {
                                    TreeNodeCollection qnodes2 = this.treeView_qv_upgrade.Nodes;
                                    for (int qv_queue_index = 0; qv_queue_index < qnodes2.Count; qv_queue_index++)
                                    {
                                        int drivernodeindex = this.GetDriverNode(this.parameters.HostPropertyList[index].Printer_DriverParam[driver_count].DriverName, qv_queue_index, this.parameters.HostPropertyList[index].Printer_DriverParam[driver_count].Driver_Version);
                                        if (drivernodeindex != -1)
                                        {
                                            int hostnodeindex = this.GetHostNode(this.parameters.HostPropertyList[index].HostName, qv_queue_index, drivernodeindex);
                                            if (hostnodeindex != -1)
                                            {
                                                // Only the 32-bit driver is present, so a host node
                                                // with no children gets just the 32-bit label and
                                                // its path.
                                                if (qnodes2[qv_queue_index].Nodes[drivernodeindex].Nodes[hostnodeindex].Nodes.Count == 0)
                                                {
                                                    qnodes2[qv_queue_index].Nodes[drivernodeindex].Nodes[hostnodeindex].Nodes.Add(StringResources.x_thirtytwo_bit);
                                                    qnodes2[qv_queue_index].Nodes[drivernodeindex].Nodes[hostnodeindex].Nodes[0].Nodes.Add(this.parameters.HostPropertyList[index].Printer_DriverParam[driver_count].Inf_Filepath);
                                                }
                                                else
                                                {
                                                    FindNode(parameters.HostPropertyList[index].Printer_DriverParam[driver_count].Inf_Filepath, StringResources.x_thirtytwo_bit, qnodes2, qv_queue_index, drivernodeindex, hostnodeindex);
                                                }

                                                treeView_qv_upgrade.ExpandAll();
                                            }
                                        }
                                    }

                                    treeview = true;
                                }
                            }
                        }
                        else
                        {
                            // Reached when no 32-bit driver is present, so only a 64-bit
                            // acceptance changes the tree.
                            if (driver_present_64)
                            {
                                TreeNodeCollection qnodes2 = this.treeView_qv_upgrade.Nodes;
                                for (int qv_queue_index = 0; qv_queue_index < qnodes2.Count; qv_queue_index++)
                                {
                                    int drivernodeindex = this.GetDriverNode(this.parameters.HostPropertyList[index].Printer_DriverParam[driver_count].DriverName, qv_queue_index, this.parameters.HostPropertyList[index].Printer_DriverParam[driver_count].Driver_Version);
                                    if (drivernodeindex != -1)
                                    {
                                        int hostnodeindex = this.GetHostNode(this.parameters.HostPropertyList[index].HostName, qv_queue_index, drivernodeindex);
                                        if (hostnodeindex != -1)
                                        {
                                            // A host node with no children gets just the 64-bit
                                            // label and its path.
                                            if (qnodes2[qv_queue_index].Nodes[drivernodeindex].Nodes[hostnodeindex].Nodes.Count == 0)
                                            {
                                                qnodes2[qv_queue_index].Nodes[drivernodeindex].Nodes[hostnodeindex].Nodes.Add(StringResources.x_sixtyfour_bit);
                                                qnodes2[qv_queue_index].Nodes[drivernodeindex].Nodes[hostnodeindex].Nodes[0].Nodes.Add(this.parameters.HostPropertyList[index].Printer_DriverParam[driver_count].Inf_Filepath64);
                                            }
                                            else
                                            {
                                                FindNode(parameters.HostPropertyList[index].Printer_DriverParam[driver_count].Inf_Filepath64, StringResources.x_sixtyfour_bit, qnodes2, qv_queue_index, drivernodeindex, hostnodeindex);
                                            }

                                            treeView_qv_upgrade.ExpandAll();
                                        }
                                    }
                                }

                                treeview = true;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

            // No driver accepted the file, so the lower-INF-version message is shown,
            // right-to-left aware like the other boxes.
            if (!treeview)
            {
                if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                {
                    System.Windows.Forms.MessageBox.Show(StringResources.inf_lowerversion_compared_prev_file, StringResources.driver_upgrade_msg_title, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(StringResources.inf_lowerversion_compared_prev_file, StringResources.driver_upgrade_msg_title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Ties the button states to the label. Visible means busy, so Next and Have Disk are
        /// turned off; hidden turns both on, whatever their state was before. It needs ParentForm
        /// to be set and a direct child named buttonNext.
        /// </summary>
        private void lbMsg_VisibleChanged(object sender, EventArgs e)
        {
            var otherControls = this.ParentForm.Controls;
            if (this.lbMsg.Visible)
            {
                otherControls["buttonNext"].Enabled = false;
                this.button_havedisk.Enabled = false;
            }
            else
            {
                otherControls["buttonNext"].Enabled = true;
                this.button_havedisk.Enabled = true;
            }
        }

        /// <summary>
        /// Follows the designer dispose pattern: components is released only on an explicit
        /// Dispose, and then the base class disposes the rest.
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
        /// Each control takes its text and placement from this type's resources. Each SetChildIndex
        /// call with 0 moves a control to the front, so after the four calls lbMsg is frontmost,
        /// followed by button_havedisk, the tree and labelBasePanelDescription. The VisibleChanged
        /// and Load handlers wired here drive the busy-label button logic and the load sequence.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QVSelectDriverINF));
            this.treeView_qv_upgrade = new System.Windows.Forms.TreeView();
            this.button_havedisk = new System.Windows.Forms.Button();
            this.lbMsg = new System.Windows.Forms.Label();
            this.panelBaseTop.SuspendLayout();
            this.panelBaseCenter.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelBaseTopDescription
            // 
            resources.ApplyResources(this.labelBaseTopDescription, "labelBaseTopDescription");
            // 
            // labelBaseTopCaption
            // 
            resources.ApplyResources(this.labelBaseTopCaption, "labelBaseTopCaption");
            // 
            // panelBaseCenter
            // 
            this.panelBaseCenter.Controls.Add(this.lbMsg);
            this.panelBaseCenter.Controls.Add(this.button_havedisk);
            this.panelBaseCenter.Controls.Add(this.treeView_qv_upgrade);
            this.panelBaseCenter.Controls.SetChildIndex(this.labelBasePanelDescription, 0);
            this.panelBaseCenter.Controls.SetChildIndex(this.treeView_qv_upgrade, 0);
            this.panelBaseCenter.Controls.SetChildIndex(this.button_havedisk, 0);
            this.panelBaseCenter.Controls.SetChildIndex(this.lbMsg, 0);
            // 
            // labelBasePanelDescription
            // 
            resources.ApplyResources(this.labelBasePanelDescription, "labelBasePanelDescription");
            // 
            // treeView_qv_upgrade
            // 
            resources.ApplyResources(this.treeView_qv_upgrade, "treeView_qv_upgrade");
            this.treeView_qv_upgrade.Name = "treeView_qv_upgrade";
            // 
            // button_havedisk
            // 
            resources.ApplyResources(this.button_havedisk, "button_havedisk");
            this.button_havedisk.Name = "button_havedisk";
            this.button_havedisk.UseVisualStyleBackColor = true;
            this.button_havedisk.Click += new System.EventHandler(this.button_havedisk_Click);
            // 
            // lbMsg
            // 
            resources.ApplyResources(this.lbMsg, "lbMsg");
            this.lbMsg.BackColor = System.Drawing.SystemColors.Control;
            this.lbMsg.Name = "lbMsg";
            this.lbMsg.VisibleChanged += new System.EventHandler(this.lbMsg_VisibleChanged);
            // 
            // QVSelectDriverINF
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "QVSelectDriverINF";
            this.Load += new System.EventHandler(this.QVSelectDriverINF_Load);
            this.panelBaseTop.ResumeLayout(false);
            this.panelBaseCenter.ResumeLayout(false);
            this.panelBaseCenter.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Void, parameterless signature used to pass HideLabelToUI and AddLabelToUI to Invoke.
        /// </summary>
        public delegate void AddLabel();

        /// <summary>
        /// Same shape, used to marshal DisplayTree from BackgroundThread onto the UI thread.
        /// </summary>
        public delegate void InvokeProgressDelegate();

        /// <summary>
        /// Matches buttonNextClickExecuted, so BeginInvoke can post it with a sender and a
        /// NextClickEventArgs packed in an object array.
        /// </summary>
        private delegate void NextClickExecutedDelegate(object sender, NextClickEventArgs args);
    }
}
