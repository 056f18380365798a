/*
 * Implements a wizard step that gathers the queues picked in the queue view and groups them by
 * host and driver into the shared parameters. It then checks each host's authorization behind a
 * modal progress window. A worker thread asks each host for its 32-bit and 64-bit driver lists,
 * and the step draws a tree of queue, driver, host and INF path. Have Disk attaches an INF path to
 * matching drivers, and Next runs on a worker thread that lets the wizard proceed only once every
 * driver has a path. The lbMsg label doubles as a busy flag: showing it disables Next and Have
 * Disk, and hiding it re-enables them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using Fenvevo.Core.Workbench;
using log4net;
using System.Diagnostics;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Host.Applications.HostInfo;
using Fenvevo.Host.Applications.PrinterUpgradeWizard.StringResource;
using Fenvevo.Host.HostController;
using ICSharpCode.Core;
using Fenvevo.Host.Data.HostInfoData;

namespace Fenvevo.Host.Applications.PrinterUpgradeWizard.QVAddGUI
{
	/// <summary>
	/// Many members cast ParentForm to BaseQVAddlDlg without a check, so the parent must be that
	/// type. The parent must also hold a control named buttonNext, which lbMsg_VisibleChanged and
	/// DisplayTree look up by name.
	/// </summary>
	internal class QVSelectAddlINF : PrinterUpgradeControl
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TreeView treeView_qv_addl;
        private System.Windows.Forms.Button button_havedisk;
        private System.Windows.Forms.Label lbMsg;
        private ListView temp_drvlst = new ListView();
		private ILog logger = LogManager.GetLogger("fenvevo.log");
        /// <summary>
        /// Names of hosts that failed the authorization check. HostAuthorizationProcess only adds
        /// to this field and never clears it, so names from an earlier run stay and still count
        /// toward the all-denied comparison.
        /// </summary>
        private List<string> authcount = new List<String>();

        public QVSelectAddlINF()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();

			// The base control raises these events for the wizard's Next and Back buttons. Next
			// only starts a worker here and reports its verdict later through
			// buttonNextClickExecuted.
			NextClick += this.buttonNext_Click;
	        BackClick += this.buttonBack_Click;
        }

		/// <summary>
		/// Back does nothing here. This matches BackButtonEnable returning false and PrevStepType
		/// returning null.
		/// </summary>
		private void buttonBack_Click(Object sender,System.EventArgs e)
        {
        }

        /// <summary>
        /// Runs on the UI thread, posted by buttonNextExecute with BeginInvoke. It hands the
        /// AllowProceed verdict to the parent dialog's NextClickExecuted delegate.
        /// </summary>
        private void buttonNextClickExecuted(object sender, NextClickEventArgs e)
		{
            ((BaseQVAddlDlg)ParentForm).NextClickExecuted(this, e);
		}

        /// <summary>
        /// Hiding the label fires lbMsg_VisibleChanged, which re-enables Next and Have Disk.
        /// </summary>
        public void HideLabelToUI()
        {
            lbMsg.Visible = false;
        }

        /// <summary>
        /// Showing the label fires lbMsg_VisibleChanged, which disables Next and Have Disk until
        /// the label is hidden again.
        /// </summary>
        public void AddLabelToUI()
        {
            lbMsg.Visible = true;
        }

        /// <summary>
        /// Worker-thread body of Next, with all UI work marshalled through Invoke or BeginInvoke.
        /// It scans every driver of every host; the first one with a null or empty Inf_Filepath
        /// stops the scan with a message and posts AllowProceed false. Example: host A has two
        /// drivers with paths and host B has one driver with an empty path; B's driver is named in
        /// the message and Next is refused.
        /// </summary>
        private void buttonNextExecute()
        {
            try
            {
                // Shows the busy label, which disables both buttons so Next and Have Disk cannot
                // be pressed again while this check runs.
                Invoke(new AddLabel(AddLabelToUI));
                for (int i = 0; i < parameters.HostPropertyList.Count; i++)
                {

                    for (int j = 0; j < parameters.HostPropertyList[i].Printer_DriverParam.Count; j++)
                    {

                        // Bit_Type only picks the bitness wording of the message: true uses
                        // inffile_64bit and false uses inffile_32bit. The path test is the same in
                        // both branches, so any missing path refuses Next.
                        if (parameters.HostPropertyList[i].Bit_Type == true)
                        {
                            if (parameters.HostPropertyList[i].Printer_DriverParam[j].Inf_Filepath == null || parameters.HostPropertyList[i].Printer_DriverParam[j].Inf_Filepath.Length == 0)
                            {
                                // The label is hidden before the message so the buttons are usable
                                // again once the user is back on this step.
                                lbMsg.Invoke(new HideLabel(HideLabelToUI));
                                BaseQVAddlDlg dlg = (BaseQVAddlDlg)ParentForm;
                                var msgboxundo = String.Format(StringResources.select_inffile_fo_all_drivers, parameters.HostPropertyList[i].Printer_DriverParam[j].DriverName, StringResources.inffile_64bit);
                                // Invoke blocks this worker until the user dismisses the box, so
                                // the refusal below is posted only after that.
                                Invoke(new MethodInvoker(() =>
                                {
                                    dlg.Enabled = false;
                                    MessageBox.Show(dlg, msgboxundo, StringResources.add_driver_install_msg_title);
                                    dlg.Enabled = true;
                                }));
                                // The verdict is posted only when the parent has a
                                // NextClickExecuted handler; with none, the method just returns.
                                if (((BaseQVAddlDlg)ParentForm).NextClickExecuted != null)
                                {
                                    NextClickEventArgs arg = new NextClickEventArgs();
                                    arg.AllowProceed = false;
                                    NextClickExecutedDelegate myDel = new NextClickExecutedDelegate(buttonNextClickExecuted);
                                    // BeginInvoke queues the callback on the UI thread without
                                    // waiting for it to run.
                                    BeginInvoke(myDel, new Object[] { this, arg });
                                }
                                return;
                            }

                        }

                        if (parameters.HostPropertyList[i].Bit_Type == false)
                        {
                            if (parameters.HostPropertyList[i].Printer_DriverParam[j].Inf_Filepath == null || parameters.HostPropertyList[i].Printer_DriverParam[j].Inf_Filepath.Length == 0)
                            {
                                lbMsg.Invoke(new HideLabel(HideLabelToUI));
                                BaseQVAddlDlg dlg = (BaseQVAddlDlg)ParentForm;
                                var msgboxundo = String.Format(StringResources.select_inffile_fo_all_drivers, parameters.HostPropertyList[i].Printer_DriverParam[j].DriverName, StringResources.inffile_32bit);
                                Invoke(new MethodInvoker(() =>
                                {
                                    dlg.Enabled = false;
                                    MessageBox.Show(dlg, msgboxundo, StringResources.add_driver_install_msg_title);
                                    dlg.Enabled = true;
                                }));
                                if (((BaseQVAddlDlg)ParentForm).NextClickExecuted != null)
                                {
                                    NextClickEventArgs arg = new NextClickEventArgs();
                                    arg.AllowProceed = false;
                                    NextClickExecutedDelegate myDel = new NextClickExecutedDelegate(buttonNextClickExecuted);
                                    BeginInvoke(myDel, new Object[] { this, arg });
                                }
                                return;
                            }
                        }
                    }

                }
                // Reached only when no driver lacks a path. This includes the case of no hosts or
                // no drivers at all, where Next is allowed.
                lbMsg.Invoke(new HideLabel(HideLabelToUI));
                if (((BaseQVAddlDlg)ParentForm).NextClickExecuted != null)
                {
                    NextClickEventArgs arg = new NextClickEventArgs();
                    arg.AllowProceed = true;
                    NextClickExecutedDelegate myDel = new NextClickExecutedDelegate(buttonNextClickExecuted);
                    BeginInvoke(myDel, new Object[] { this, arg });
                }
            }
            catch (Exception er)
            {
            }
        }

        void buttonNext_Click(Object sender, NextClickEventArgs e)
		{
			// Next runs on its own thread so the UI keeps responding. The new thread copies both
			// cultures so localized strings and formatting match those of the UI thread.
			var thread = new Thread(new ThreadStart(buttonNextExecute));
            thread.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
            thread.CurrentCulture = Thread.CurrentThread.CurrentCulture;
			thread.Start();
        }

		/// <summary>
		/// The step that follows this one when Next is allowed.
		/// </summary>
		public override Type NextStepType
		{
			get { return typeof(QVAddlConfirmSetting); }
		}

        /// <summary>
        /// Same effect as AddLabelToUI; it is invoked through the ShowLabel delegate.
        /// </summary>
        public void ShowLoading()
        {
            lbMsg.Visible = true;
        }

        /// <summary>
        /// Same effect as HideLabelToUI. Several callers invoke it through the ShowLabel delegate
        /// despite that delegate's name.
        /// </summary>
        public void HideLoading()
        {
            lbMsg.Visible = false;
        }
		
		public override Type PrevStepType
		{
			get { return null; }
		}

		public override bool BackButtonEnable
		{
			get { return false; }
		}


		/// <summary>
		/// Linear search of hostPropertyList using the culture-sensitive string.CompareTo. It
		/// returns the first matching index, or -1 when there is none. A null HostName throws.
		/// </summary>
		private int FindHostPropertyIndex(string HostName)
		{
			for(int i=0;i<parameters.hostPropertyList.Count;i++)
			{
				if(HostName.CompareTo(parameters.hostPropertyList[i].HostName)==0)
				{
					return i;
				}
			}
			return -1;
		}
		/// <summary>
		/// Searches the drivers of the host at index using the same comparison. The index must be a
		/// valid host position; -1 would throw.
		/// </summary>
		private int FindHostProperties(string DriverName,int index)
		{
			for(int i=0;i<parameters.hostPropertyList[index].Printer_DriverParam.Count;i++)
			{
				if(DriverName.CompareTo(parameters.hostPropertyList[index].Printer_DriverParam[i].DriverName)==0)
				{
					return i;
				}
			}
			return -1;
		}
        /// <summary>
        /// Searches only the top-level queue nodes of the tree by their text, and returns -1 when
        /// none matches.
        /// </summary>
        private int GetQueueNode(string QueueName)
        {
            for (int i = 0; i < treeView_qv_addl.Nodes.Count; i++)
            {
                if (treeView_qv_addl.Nodes[i].Text.CompareTo(QueueName) == 0)
                {
                    return i;
                }
            }
            return -1;
        }
		/// <summary>
		/// Searches the driver nodes under the queue node at index. An out-of-range index, such as
		/// -1, raises an exception that the catch turns into -1, so callers may pass any queue
		/// position.
		/// </summary>
		private int GetDriverNode(String DriverName,int index)
		{
                try
                {
                    for (int i = 0; i < treeView_qv_addl.Nodes[index].Nodes.Count; i++)
                    {

                        if (treeView_qv_addl.Nodes[index].Nodes[i].Text.CompareTo(DriverName) == 0)
                        {
                            return i;
                        }
                    }
                }
                catch (Exception)
                {

                    return -1;
                }

			return -1;
		}

		/// <summary>
		/// Unlike GetDriverNode this has no catch, so index and driverIndex must point at existing
		/// queue and driver nodes.
		/// </summary>
		private int GetHostNode(String HostName,int index,int driverIndex)
		{
			for(int i=0;i<treeView_qv_addl.Nodes[index].Nodes[driverIndex].Nodes.Count;i++)
			{
				if(treeView_qv_addl.Nodes[index].Nodes[driverIndex].Nodes[i].Text.CompareTo(HostName)==0)
				{
					return i;
				}
			}
			return -1;
		}
        /// <summary>
        /// Runs as the LoadingWindow's ProcessDelegate and reports through progress.Result, which
        /// the load handler reads after ShowDialog. The codes are 0 for all hosts authorized, 1 for
        /// a NullReferenceException during a check, 2 for some hosts denied and 3 for every host
        /// denied. Example: 4 hosts with 1 denied give 2, and 4 hosts with 4 denied give 3. Every
        /// exit also calls CloseProgress.
        /// </summary>
        public void HostAuthorizationProcess(IProgressSender progress)
        {
            // Makes the UI culture of the thread that runs this match that thread's current
            // culture.
            Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
            for (int i = 0; i < parameters.HostPropertyList.Count; i++)
            {
                try
                {
                    if (puc.IsHostAuthorized(parameters.HostPropertyList[i].HostName) == false)
                    {
                        authcount.Add(parameters.HostPropertyList[i].HostName);
                        logger.Debug("HM Addiotnal driver installation from queue view host not authorized" + parameters.HostPropertyList[i].HostName);
                    }
                }
                catch (NullReferenceException)
                {
                    // A NullReferenceException ends the run at once, even if hosts remain
                    // unchecked.
                    progress.Result = 1;
                    progress.CloseProgress();
                    return;
                }
            }
            if (authcount.Count != 0)
            {
                string hostmsg = "";
                for (int i = 0; i < authcount.Count; i++)
                {
                    hostmsg = hostmsg + " " + authcount[i];
                }
                // Equal counts mean no host passed. Because authcount keeps entries across runs, a
                // count above the host total lands in the else branch as result 2.
                if (authcount.Count == parameters.HostPropertyList.Count)
                {
                    progress.Result = 3;
                    progress.CloseProgress();
                    return;
                }
                else
                {
                    progress.Result = 2;
                    progress.CloseProgress();
                    return;
                }
            }
            else
            {
                progress.Result = 0;
                progress.CloseProgress();
                return;
            }
        }

        /// <summary>
        /// The whole body is deferred with BeginInvoke, so it runs from the message loop after Load
        /// has returned.
        /// </summary>
        private void QVSelectAddlINF_Load(object sender, EventArgs e)
        {
            try
            {
            this.BeginInvoke(new MethodInvoker(() =>
                {
                List<QueueValue> temp_queuelst = new List<QueueValue>();
                temp_queuelst = HostInfoManager.Instance.GetSelectedQueues();
                // Grouping and authorization happen only while the shared list is still empty.
                // When it already has entries they are reused, and only the driver lookup below
                // runs.
                if (parameters.HostPropertyList.Count == 0)
                {
                    for (int i = 0; i < temp_queuelst.Count; i++)
                    {
                        // Each queue is merged into its host entry and then into the driver entry
                        // with the same name. Example: queues Q1 and Q2 on host H with driver D,
                        // plus Q3 on H with driver E, give one host H holding D with Q1 and Q2,
                        // and E with Q3.
                        int SelectedHostIndex = FindHostPropertyIndex(temp_queuelst[i].HostName);
                        if (SelectedHostIndex < 0)
                        {
                            // A new host is appended, so its index equals the count taken before
                            // the Add.
                            SelectedHostIndex = parameters.hostPropertyList.Count;
                            parameters.HostPropertyList.Add(new HostProperties(temp_queuelst[i].HostName));
                        }
                        int index = FindHostProperties(temp_queuelst[i].DriverName, SelectedHostIndex);
                        if (index == -1)
                        {
                            PrinterDriverParam SelectedPrinters = new PrinterDriverParam();
                            SelectedPrinters.DriverName = temp_queuelst[i].DriverName;
                            SelectedPrinters.QueueList.Add(temp_queuelst[i].QueueName);
                            parameters.HostPropertyList[SelectedHostIndex].Printer_DriverParam.Add(SelectedPrinters);
                        }
                        else
                        {
                            parameters.hostPropertyList[SelectedHostIndex].Printer_DriverParam[index].QueueList.Add(temp_queuelst[i].QueueName);
                        }
                    }
                    LoadingWindow PF = new LoadingWindow();
                    try
                    {
                        PF.SetWindowCaption(LocalizeManager.GetLocalized("authorization"));
                        PF.SetHeaderText(StringResources.wait_while_host_authorizing);
                        // The cancel option is turned off for the authorization run.
                        PF.EnanleCancel = false;
                        PF.ProcessDelegate = new ProgressRoutineDelegate(HostAuthorizationProcess);
                        PF.SetProgressType(ProgressBarStyle.Marquee);
                        const string columns = "MsProgressColumns";
                        // The constant contains no ';', so Split yields a one-element array.
                        PF.SetColumns(columns.Split(';'));
                        Form View = ((BaseQVAddlDlg)ParentForm);
                        // The wizard is disabled while the modal progress window runs
                        // HostAuthorizationProcess, and re-enabled when ShowDialog returns.
                        View.Enabled = false;
                        PF.ShowDialog();
                        View.Enabled = true;
                        // With no Result the wizard closes without a message.
                        if (PF.Result == null)
                        {
                            ((BaseQVAddlDlg)ParentForm).Close();
                            return;
                        }
                        if (PF.Result != null && (int)PF.Result == 2)
                        {
                            View.Enabled = false;
                            MessageBox.Show(LocalizeManager.GetLocalized("acess_denied"), WorkbenchForm.Instance.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            View.Enabled = true;
                            ((BaseQVAddlDlg)ParentForm).Close();
                            return;
                        }
                        // When every host is denied, the wizard is closed first and the message
                        // box is shown afterwards without an owner.
                        if (PF.Result != null && (int)PF.Result == 3)
                        {
                            ((BaseQVAddlDlg)ParentForm).Close();
                            MessageBox.Show(StringResources.access_denied_to_all, WorkbenchForm.Instance.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        if (PF.Result != null && (int)PF.Result == 1)
                        {
                            ((BaseQVAddlDlg)ParentForm).Close();
                            return;
                        }
                        // Result 0, or any value not handled above, falls through to the driver
                        // lookup. CloseProgress is called again here.
                        if (PF.Result != null && (int)PF.Result == 0)
                        {
                            PF.CloseProgress();
                        }
                    }
                    catch (NullReferenceException)
                    {
                        // A NullReferenceException while setting up or reading the window hides
                        // the busy label, closes the progress window and closes the wizard.
                        BeginInvoke(new ShowLabel(HideLoading));
                        PF.CloseProgress();
                        ((BaseQVAddlDlg)ParentForm).Close();
                        return;
                    }
                }

                // The busy label keeps Next and Have Disk disabled while BackgroundThread fetches
                // driver lists.
                lbMsg.Visible = true;
                try
                {
                    // The worker is started without waiting for it, so the code below runs right
                    // after the start, not after the worker finishes.
                    Thread thread = new Thread(BackgroundThread);
                    thread.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
                    thread.Start();
                }
                catch (Exception err)
                {
                }
                if (parameters.NotSupported_Driver)
                {
                    BeginInvoke(new ShowLabel(HideLoading));
                    ShowNotSupportedErrorMessage();
                    ((BaseQVAddlDlg)ParentForm).Close();
                    return;
                }
                lbMsg.Invoke(new ShowLabel(HideLoading));
                lbMsg.Visible = false;
                }));
            }
            catch (Exception err)
            {
            }
        }

        /// <summary>
        /// Runs on the UI thread through Invoke from BackgroundThread. It appends to the existing
        /// nodes without clearing them: queue nodes are keyed by queue name and driver nodes by
        /// name under a queue, and one host node is added per host, driver and queue triple.
        /// Example: host A and host B both using driver D on queue Q give one Q node, one D node,
        /// and host nodes A and B under it.
        /// </summary>
        public void DisplayTree()
        {
            try
            {
                for(int i=0;i<parameters.HostPropertyList.Count;i++)
                {
                    for (int j = 0; j < parameters.HostPropertyList[i].Printer_DriverParam.Count;j++ )
                    {
                        for (int l = 0; l < parameters.HostPropertyList[i].Printer_DriverParam[j].QueueList.Count; l++)
                        {
                            // Drivers in the eOTHER category are not handled, under a new or an existing
                            // queue node. The wizard closes, and NotSupported_Driver is set for the
                            // check in the load handler.
                            if (parameters.HostPropertyList[i].Printer_DriverParam[j].DriverCategory == HostController.HostController.EDriverCategory.eOTHER)
                            {
                                lbMsg.Visible = false;
                                ShowNotSupportedErrorMessage();
                                ((BaseQVAddlDlg)ParentForm).Close();
                                parameters.NotSupported_Driver = true;
                                return;
                            }
                            // A queue seen for the first time gets a full queue, driver and host
                            // chain. In this branch any INF path goes directly under the host
                            // node, with no bitness node.
                            int index = GetQueueNode(parameters.HostPropertyList[i].Printer_DriverParam[j].QueueList[l]);
                            if (index == -1)
                            {
                                TreeNode Queue_node = new TreeNode(parameters.HostPropertyList[i].Printer_DriverParam[j].QueueList[l]);
                                treeView_qv_addl.Nodes.Add(Queue_node);
                                TreeNode Driver_node = new TreeNode(parameters.HostPropertyList[i].Printer_DriverParam[j].DriverName);
                                Queue_node.Nodes.Add(Driver_node);
                                TreeNode temp_node = new TreeNode(parameters.hostPropertyList[i].HostName);
                                Driver_node.Nodes.Add(temp_node);
                                if (parameters.HostPropertyList[i].Printer_DriverParam[j].Inf_Filepath != null)
                                {
                                    TreeNode Path_node = new TreeNode(parameters.HostPropertyList[i].Printer_DriverParam[j].Inf_Filepath);
                                    temp_node.Nodes.Add(Path_node);
                                }
                            }
                            else
                            {
                                // The queue node already exists, so the driver is added under it
                                // only if absent. A path then goes under a node labelled with the
                                // 32-bit string in this branch and the 64-bit string in the next;
                                // the label follows the branch taken, not Driver_Bit_Type.
                                int index1 = GetDriverNode(parameters.hostPropertyList[i].Printer_DriverParam[j].DriverName, index);
                                if (index1 == -1)
                                {
                                    TreeNode Driver_node = new TreeNode(parameters.HostPropertyList[i].Printer_DriverParam[j].DriverName);
                                    treeView_qv_addl.Nodes[index].Nodes.Add(Driver_node);
                                    TreeNode temp_node = new TreeNode(parameters.hostPropertyList[i].HostName);
                                    Driver_node.Nodes.Add(temp_node);
                                    if (parameters.HostPropertyList[i].Printer_DriverParam[j].Inf_Filepath != null)
                                    {
                                        TreeNode Bit_node = new TreeNode(StringResources.x_thirtytwo_bit);
                                        temp_node.Nodes.Add(Bit_node);
                                        TreeNode Path_node = new TreeNode(parameters.HostPropertyList[i].Printer_DriverParam[j].Inf_Filepath);
                                        Bit_node.Nodes.Add(Path_node);
                                    }
                                }
                                else
                                {

                                    TreeNode temp_node = new TreeNode(parameters.hostPropertyList[i].HostName);
                                    treeView_qv_addl.Nodes[index].Nodes[index1].Nodes.Add(temp_node);
                                    if (parameters.HostPropertyList[i].Printer_DriverParam[j].Inf_Filepath != null)
                                    {
                                        TreeNode Bit_node = new TreeNode(StringResources.x_sixtyfour_bit);
                                        temp_node.Nodes.Add(Bit_node);
                                        TreeNode Path_node = new TreeNode(parameters.HostPropertyList[i].Printer_DriverParam[j].Inf_Filepath);
                                        Bit_node.Nodes.Add(Path_node);
                                    }

                                }

                            }
                        }
                    }
                }
            }
            catch (Exception err)
            {
            }
            treeView_qv_addl.ExpandAll();
            // Hiding the label re-enables both buttons through lbMsg_VisibleChanged, but only if
            // it was visible. Focus then goes to Next when that button is enabled, and to Have
            // Disk otherwise.
            lbMsg.Visible = false;
            ControlCollection parentcontrols = ParentForm.Controls;
            if (parentcontrols["buttonNext"].Enabled == true)
            {
                parentcontrols["buttonNext"].Select();
            }
            else
            {
                button_havedisk.Select();
            }
        }


        /// <summary>
        /// Parameterless delegates for marshalling label changes and DisplayTree onto the UI
        /// thread. AddLabel, HideLabel, ShowLabel and InvokeProgressDelegate share one signature,
        /// so any of them can wrap any of those methods.
        /// </summary>
        public delegate void AddLabel();
        public delegate void HideLabel();

        public delegate void InvokeProgressDelegate();
        /// <summary>
        /// Matches buttonNextClickExecuted so the verdict can be posted with BeginInvoke.
        /// </summary>
        private delegate void NextClickExecutedDelegate(object sender, NextClickEventArgs args);
        /// <summary>
        /// Worker that asks puc for each host's 32-bit and 64-bit driver lists and sets the host's
        /// Bit_Type from Ishost32bit. For every selected driver it records which lists contain it
        /// and its category. A driver found in neither list ends the run with an error and closes
        /// the wizard, and drivers found in both lead to the addl_exists message and a close. In
        /// either of the other cases DisplayTree is invoked at the end.
        /// </summary>
        public void BackgroundThread()
        {
            try
            {
                lbMsg.Visible = true;
                lbMsg.Invoke(new ShowLabel(ShowLoading));
                int temp = 0;
                List<string> advl_exist_lst = new List<string>();
                List<string> advl_new_lst = new List<string>();
                for (int index = 0; index < parameters.HostPropertyList.Count; index++)
                {
                    DriverList drvlst1 = puc.DriverList(parameters.HostPropertyList[index].HostName, StringResources.x_thirtytwo_bit);
                    DriverList drvlst2 = puc.DriverList(parameters.HostPropertyList[index].HostName, StringResources.x_sixtyfour_bit);

                    temp = temp + parameters.HostPropertyList[index].Printer_DriverParam.Count;
                    parameters.HostPropertyList[index].Bit_Type = puc.Ishost32bit(parameters.hostPropertyList[index].HostName);

                    for (int j = 0; j < parameters.HostPropertyList[index].Printer_DriverParam.Count; j++)
                    {
                        // When a name appears in both lists the 64-bit loop runs second, so its
                        // DriverCategory is the one kept.
                        for (int drvcount = 0; drvcount < drvlst1.Count; drvcount++)
                        {
                            if (drvlst1[drvcount].DriverName == parameters.HostPropertyList[index].Printer_DriverParam[j].DriverName)
                            {
                                parameters.HostPropertyList[index].Printer_DriverParam[j].Is32BitDriverPresent = true;
                                parameters.HostPropertyList[index].Printer_DriverParam[j].DriverCategory = (HostController.HostController.EDriverCategory)drvlst1[drvcount].DriverCategory;
                            }
                        }
                        for (int drvcount = 0; drvcount < drvlst2.Count; drvcount++)
                        {
                            if (drvlst2[drvcount].DriverName == parameters.HostPropertyList[index].Printer_DriverParam[j].DriverName)
                            {
                                parameters.HostPropertyList[index].Printer_DriverParam[j].Is64BitDriverPresent = true;
                                parameters.HostPropertyList[index].Printer_DriverParam[j].DriverCategory = (HostController.HostController.EDriverCategory)drvlst2[drvcount].DriverCategory;
                            }
                        }
                        // A driver present in both lists is collected here for the addl_exists
                        // message below.
                        if (parameters.HostPropertyList[index].Printer_DriverParam[j].Is32BitDriverPresent && parameters.HostPropertyList[index].Printer_DriverParam[j].Is64BitDriverPresent)
                        {
                            advl_exist_lst.Add(parameters.HostPropertyList[index].Printer_DriverParam[j].DriverName);
                        }
                        // A driver present in neither list shows the error box and closes the
                        // wizard on the UI thread through Invoke. The worker then returns without
                        // drawing the tree.
                        if (parameters.HostPropertyList[index].Printer_DriverParam[j].Is32BitDriverPresent == false && parameters.HostPropertyList[index].Printer_DriverParam[j].Is64BitDriverPresent == false)
                        {
                            var msgboxmsg = String.Format(StringResources.no_selected_drivers, parameters.hostPropertyList[index].HostName);
                            Invoke(new MethodInvoker(() =>
                            {
                                MessageBox.Show(ParentForm, LocalizeManager.GetLocalized("error_case_check"), LocalizeManager.GetLocalized("add_driver_install_msg_title"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                ((BaseQVAddlDlg)ParentForm).Close();
                            }));
                            return;
                        }
                    }
                }
                if (advl_new_lst.Count > 0 && advl_new_lst.Count == temp)
                {
                    Invoke(new MethodInvoker(() =>
                    {
                        MessageBox.Show(ParentForm, LocalizeManager.GetLocalized("error_case_check"), LocalizeManager.GetLocalized("add_driver_install_msg_title"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        ((BaseQVAddlDlg)ParentForm).Close();
                    }));
                }

                // Any driver present in both bitnesses produces the message and a close. Invoke
                // waits for both, and the method then continues to the DisplayTree call.
                if (advl_exist_lst.Count > 0)
                {
                    BaseQVAddlDlg dlg = (BaseQVAddlDlg)ParentForm;
                    Invoke(new MethodInvoker(() =>
                    {
                        MessageBox.Show(dlg, StringResources.addl_exists, StringResources.add_driver_install_msg_title);
                        dlg.Close();
                    }));
                }
                else
                {
                    string hostmsg = "";
                    for (int i = 0; i < advl_exist_lst.Count; i++)
                    {
                        hostmsg = hostmsg + " " + advl_exist_lst[i] + ",";
                    }
                }
                // Invoke runs DisplayTree on the UI thread and blocks this worker until the tree
                // is built.
                Invoke(new InvokeProgressDelegate(DisplayTree));
            }
            catch (Exception re)
            {
                logger.Error("HM Addiotnal driver installation from queue view driver list load failed", re);
                // A wizard closed meanwhile (Cancel) is not disposed, but has no window left to post to.
                if (IsHandleCreated)
                {
                    // BeginInvoke posts the UI work without waiting. Hiding the label first
                    // re-enables the buttons before the error box appears.
                    BeginInvoke(new MethodInvoker(() =>
                    {
                        lbMsg.Visible = false;
                        MessageBox.Show(ParentForm, LocalizeManager.GetLocalized("error_case_check"), LocalizeManager.GetLocalized("add_driver_install_msg_title"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }));
                }
            }
        }

        /// <summary>
        /// Lets the user pick an INF file and reads the printer models it lists. For each host
        /// whose Bit_Type matches the file's bitness, the path and bitness are stored on every
        /// driver named in the file, and every driver path is then written to the tree. Example: a
        /// 64-bit INF listing driver D, with host H1 where Bit_Type is true and H2 where it is
        /// false, gives only H1's D the path.
        /// </summary>
        private void button_havedisk_Click(object sender, EventArgs e)
        {
            bool isDriverTreeUpdated = false;
            HaveDiskDlg dlg = new HaveDiskDlg();
            dlg.DialogTitle = StringResources.add_driver_install_msg_title;
            // Cancelling the dialog leaves the parameters and the tree unchanged.
            if (dlg.ShowDialog() != DialogResult.OK)
                return;
            ArrayList driverNames = new ArrayList();
            // An empty path leaves driverNames empty, and every host is then skipped below.
            if (dlg.FilePath.Length > 0)
            {
                driverNames = puc.getPrinterModels(dlg.FilePath);
            }
            for (int i = 0; i < parameters.HostPropertyList.Count; i++)
            {
                logger.Debug("HM Addiotnal driver installation from queue view inf file selection   " + parameters.HostPropertyList[i].HostName + "  " + parameters.HostPropertyList[i].Bit_Type.ToString() + "  " + dlg.FilePath);
                HostController.HostController.EEnvironment driverBitType;
                // Bit_Type true accepts only an INF whose checkDriverType result, as text, equals
                // the 64-bit resource string, and false accepts only the 32-bit one. A mismatch
                // logs the result and skips the host.
                if (parameters.HostPropertyList[i].Bit_Type == true)
                {
                    if (dlg.FilePath.Length > 0)
                    {
                        driverBitType = puc.checkDriverType(dlg.FilePath);
                        if (driverBitType.ToString() != StringResources.x_sixtyfour_bit)
                        {
                            logger.Debug("HM Addiotnal driver installation from queue view inf file selection   " + driverBitType.ToString());
                            continue;
                        }
                    }
                    else
                        continue;


                }
                else
                {
                    if (dlg.FilePath.Length > 0)
                    {
                        driverBitType = puc.checkDriverType(dlg.FilePath);
                        if (driverBitType.ToString() != StringResources.x_thirtytwo_bit)
                        {
                            logger.Debug("HM Addiotnal driver installation from queue view inf file selection   " + driverBitType.ToString());
                            continue;
                        }
                    }
                    else
                    {
                        logger.Debug("HM Addiotnal driver installation from queue view inf file selection  stating that the Path is not valid");
                        continue;
                    }
                }

                for (int index = 0; index < parameters.HostPropertyList[i].Printer_DriverParam.Count; index++)
                {

                    string path;
                    if (parameters.HostPropertyList[i].Bit_Type)
                    {
                        path = dlg.FilePath;
                    }
                    else
                    {
                        path = dlg.FilePath;
                    }
                    for (int drvnamecount = 0; drvnamecount < driverNames.Count; drvnamecount++)
                    {
                        // The first model name equal to the driver name wins. The bitness stored
                        // is the text of checkDriverType's result, which the tree step below
                        // compares with the resource strings.
                        if (driverNames[drvnamecount].ToString() == parameters.HostPropertyList[i].Printer_DriverParam[index].DriverName)
                        {
                            parameters.HostPropertyList[i].Printer_DriverParam[index].Inf_Filepath = path;
                            parameters.HostPropertyList[i].Printer_DriverParam[index].Driver_Bit_Type = driverBitType.ToString();
                            logger.Debug("HM Addiotnal driver installation from queue view inf file selection   " + parameters.HostPropertyList[i].Printer_DriverParam[index].DriverName);
                            break;
                        }
                    }
                    // Every driver of an accepted host that has a path, whether set now or by an
                    // earlier selection, is written to each queue's tree wherever its driver and
                    // host nodes exist. Any such match sets isDriverTreeUpdated.
                    var qnodes = treeView_qv_addl.Nodes;
                    for (var snc = 0; snc < qnodes.Count; snc++)
                    {
                        int driverIndex = GetDriverNode(parameters.HostPropertyList[i].Printer_DriverParam[index].DriverName, snc);

                        if (driverIndex != -1)
                        {
                            int hostIndex = GetHostNode(parameters.HostPropertyList[i].HostName, snc, driverIndex);
                            if (hostIndex != -1 && parameters.HostPropertyList[i].Printer_DriverParam[index].Inf_Filepath != null)
                            {
                                isDriverTreeUpdated = true;
                                if (parameters.HostPropertyList[i].Printer_DriverParam[index].Driver_Bit_Type == StringResources.x_thirtytwo_bit)
                                {
                                    // A host node with no children gets a new bitness node holding
                                    // the path. Otherwise FindNode updates the child that carries
                                    // the matching bitness label.
                                    if (qnodes[snc].Nodes[driverIndex].Nodes[hostIndex].Nodes.Count == 0)
                                    {
                                        qnodes[snc].Nodes[driverIndex].Nodes[hostIndex].Nodes.Add(StringResources.x_thirtytwo_bit);
                                        qnodes[snc].Nodes[driverIndex].Nodes[hostIndex].Nodes[0].Nodes.Add(parameters.HostPropertyList[i].Printer_DriverParam[index].Inf_Filepath);
                                    }
                                    else
                                    {
                                        FindNode(parameters.HostPropertyList[i].Printer_DriverParam[index].Inf_Filepath, StringResources.x_thirtytwo_bit, qnodes, snc, driverIndex, hostIndex);
                                    }
                                }
                                if (parameters.HostPropertyList[i].Printer_DriverParam[index].Driver_Bit_Type == StringResources.x_sixtyfour_bit)
                                {
                                    if (qnodes[snc].Nodes[driverIndex].Nodes[hostIndex].Nodes.Count == 0)
                                    {
                                        qnodes[snc].Nodes[driverIndex].Nodes[hostIndex].Nodes.Add(StringResources.x_sixtyfour_bit);
                                        qnodes[snc].Nodes[driverIndex].Nodes[hostIndex].Nodes[0].Nodes.Add(parameters.HostPropertyList[i].Printer_DriverParam[index].Inf_Filepath);
                                    }
                                    else
                                    {
                                        FindNode(parameters.HostPropertyList[i].Printer_DriverParam[index].Inf_Filepath, StringResources.x_sixtyfour_bit, qnodes, snc, driverIndex, hostIndex);
                                    }
                                }


                            }
                        }

                    }
                }

            }
            treeView_qv_addl.ExpandAll();
            // The error appears when nothing was written to the tree, for example when every host
            // was skipped for a bitness mismatch, or the file named no selected driver and no
            // accepted host had a path set earlier.
            if (!isDriverTreeUpdated)
            {
                MessageBox.Show(StringResources.inf_lowerversion_compared_prev_file, StringResources.add_driver_install_msg_title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Looks at the host node's children labelled bittype and, for each one, replaces its first
        /// path or adds one if it has none. If no child carries that label, nothing changes; for
        /// example, a host that already has a 32-bit node is left as it is when a 64-bit INF
        /// arrives.
        /// </summary>
        public void FindNode(string path, string bittype, TreeNodeCollection qnodes, int snc, int driverIndex, int hostIndex)
        {
            logger.Debug("HM Addiotnal driver installation from queue view inf file selection find node " + path + " " + bittype + " " + qnodes.Count.ToString() + " " + snc.ToString() + " " + driverIndex.ToString() + " " + hostIndex.ToString());
            for (int i = 0; i < qnodes[snc].Nodes[driverIndex].Nodes[hostIndex].Nodes.Count; i++)
            {
                if (qnodes[snc].Nodes[driverIndex].Nodes[hostIndex].Nodes[i].Text == bittype)
                {
                    if (qnodes[snc].Nodes[driverIndex].Nodes[hostIndex].Nodes[i].Nodes.Count != 0)
                    {
                        qnodes[snc].Nodes[driverIndex].Nodes[hostIndex].Nodes[i].Nodes[0].Text = path;
                    }
                    else
                    {
                        qnodes[snc].Nodes[driverIndex].Nodes[hostIndex].Nodes[i].Nodes.Add(path);
                    }

                }
            }
        }

        /// <summary>
        /// Ties Next and Have Disk to the busy label: any change to lbMsg.Visible, from any caller,
        /// flips both buttons. The label must therefore be hidden before the user can continue.
        /// </summary>
        private void lbMsg_VisibleChanged(object sender, EventArgs e)
        {
            ControlCollection parentcontrols = ParentForm.Controls;
            if (lbMsg.Visible == true)
            {
                parentcontrols["buttonNext"].Enabled = false;
                button_havedisk.Enabled = false;
            }
            else
            {
                parentcontrols["buttonNext"].Enabled = true;
                button_havedisk.Enabled = true;
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			// The container is released only on an explicit Dispose, not during finalization.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QVSelectAddlINF));
            this.treeView_qv_addl = new System.Windows.Forms.TreeView();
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
            this.panelBaseCenter.Controls.Add(this.treeView_qv_addl);
            this.panelBaseCenter.Controls.SetChildIndex(this.labelBasePanelDescription, 0);
            this.panelBaseCenter.Controls.SetChildIndex(this.treeView_qv_addl, 0);
            this.panelBaseCenter.Controls.SetChildIndex(this.button_havedisk, 0);
            this.panelBaseCenter.Controls.SetChildIndex(this.lbMsg, 0);
            // 
            // labelBasePanelDescription
            // 
            resources.ApplyResources(this.labelBasePanelDescription, "labelBasePanelDescription");
            // 
            // treeView_qv_addl
            // 
            resources.ApplyResources(this.treeView_qv_addl, "treeView_qv_addl");
            this.treeView_qv_addl.Name = "treeView_qv_addl";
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
            // QVSelectAddlINF
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "QVSelectAddlINF";
            this.Load += new System.EventHandler(this.QVSelectAddlINF_Load);
            this.panelBaseTop.ResumeLayout(false);
            this.panelBaseCenter.ResumeLayout(false);
            this.panelBaseCenter.PerformLayout();
            this.ResumeLayout(false);

		}

        #endregion

        /// <summary>
        /// Same signature as AddLabel and HideLabel; callers use it with both ShowLoading and
        /// HideLoading.
        /// </summary>
        public delegate void ShowLabel();
	}
}
