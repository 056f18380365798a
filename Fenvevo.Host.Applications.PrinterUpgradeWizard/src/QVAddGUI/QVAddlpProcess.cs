/*
 * Installs additional printer drivers on a list of hosts and shows the progress in a dialog. On
 * load, the form builds a three-level tree of queue, driver and host names from the
 * PrinterUpgradeParam. It then opens a writer on a temp log file and queues one QVAddlThreadClass
 * per host on a SmartThreadPool. Each worker installs every driver for its host, posts a status
 * node under each matching host node to the UI thread, appends a line to the shared log under a
 * lock on the writer, and raises CheckThread. The form counts those events, and when the count
 * reaches the host count it fills the progress bar, enables the buttons and refreshes every host;
 * the log can then be saved.
 */
namespace Fenvevo.Host.Applications.PrinterUpgradeWizard.QVAddGUI
{
    using Fenvevo.Host.Applications.Commonctrl;
    using Fenvevo.Host.Applications.HostInfo;
    using Fenvevo.Device.Applications.CommonDeviceProperties;
    using Fenvevo.Host.Applications.PrinterUpgradeWizard.StringResource;
    using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
    /// <summary>
    /// Dialog that owns the tree, the log writer and the thread pool; each worker holds references
    /// to the tree's root collection and to the same writer.
    /// </summary>
    internal class QVAddlProcess : System.Windows.Forms.Form
    {
        #region Private variables
        /// <summary>
        /// Number of workers that have reported completion; it is changed only under
        /// threadCount_Lock in myPrivateEvHandler.
        /// </summary>
        int threadcount;
        System.Boolean thread_state = true;
        /// <summary>
        /// The constructor replaces this instance with its argument.
        /// </summary>
        PrinterUpgradeParam parameters = new PrinterUpgradeParam();
        /// <summary>
        /// Pool with an idle timeout of 10000 ms, at most 15 worker threads and at least 1, so up
        /// to 15 hosts are processed at the same time.
        /// </summary>
        Amib.Threading.SmartThreadPool smartThreadPool = new Amib.Threading.SmartThreadPool(10000, 15, 1);
        /// <summary>
        /// Path of the temp log that the workers write to and that button1_Click copies.
        /// </summary>
        string savefilepath;
        /// <summary>
        /// One writer shared by every worker; the workers serialize their writes by locking on this
        /// object.
        /// </summary>
        System.IO.StreamWriter file;
        /// <summary>
        /// Set only by button2_Click; while it is false, IFormClosing cancels closes started by the
        /// user.
        /// </summary>
        bool close;
        #endregion

        #region Controls
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ProgressBar qvaddl_progressBar;
        private System.Windows.Forms.ImageList imageList1;
        private ProcessTreeview treeView_qv_addl;
        #endregion

        #region Delegate Function Declaration
        /// <summary>
        /// Parameterless delegates used with Control.Invoke to run SetButtonValue and
        /// SetProgressBarValue on the UI thread.
        /// </summary>
        private delegate void SetButtonText();
        private delegate void SetProgressBarControl();
        #endregion

        #region Objects
        /// <summary>
        /// These lock objects are static, so every instance of the dialog shares them.
        /// </summary>
        private static System.Object buttonLock = new System.Object();
        private static System.Object threadCount_Lock = new System.Object();
        private static System.Object progressLock = new System.Object();

        #endregion
        #region Constructor

        /// <summary>
        /// The pool starts here, but no work is queued until the deferred setup in Load runs.
        /// GetTempFileName creates an empty file at a unique path, and the StreamWriter opened in
        /// Load writes over it.
        /// </summary>
        public QVAddlProcess(PrinterUpgradeParam param)
        {
            InitializeComponent();
            parameters = param;
            savefilepath = System.IO.Path.GetTempFileName();
            smartThreadPool.Start();
            WindowManager.SetFormIcon(this);
        }
        #endregion

        #region Delegate functions

        void buttonBack_Click(object sender, System.EventArgs e)
        {
        }

        void buttonNext_Click(object sender, NextClickEventArgs e)
        {
        }

        /// <summary>
        /// Sets the final UI state once all hosts finish. Setting button2.Text to
        /// StringResources.ok is the condition button1_Click checks before it offers to save the
        /// log. Enabling button1 undoes the disable done in Load, and expanding the tree shows
        /// every status node the workers added.
        /// </summary>
        private void SetButtonValue()
        {
            lock (buttonLock)
            {
                button2.Text = StringResources.ok;
                label1.Text = StringResources.installed_addl_driver;
                button1.Enabled = true;
                button2.Enabled = true;
                treeView_qv_addl.ExpandAll();
            }
        }




        /// <Method>
        /// <Name>SetProgressBarValue</Name>
        /// <Description>To show the progress bar as completed</Description>
        /// </Method>
        private void SetProgressBarValue()
        {
            // Switches from marquee to a full continuous bar: speed 0 stops the animation, and
            // Value = Maximum shows 100 of 100.
            lock (progressLock)
            {
                qvaddl_progressBar.MarqueeAnimationSpeed = 0;
                qvaddl_progressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
                qvaddl_progressBar.Minimum = 0;
                qvaddl_progressBar.Maximum = 100;
                qvaddl_progressBar.Value = qvaddl_progressBar.Maximum;
            }
        }


        /// <summary>
        /// Handles each worker's CheckThread event, which is raised on a pool thread after a host
        /// finishes or throws. The increment and the copy into finishedcount happen under one lock,
        /// so exactly one caller sees the count equal to the host count. For example, with 3 hosts
        /// the calls see 1, 2 and 3, and only the third runs the completion block.
        /// </summary>
        public void myPrivateEvHandler(object sender, System.EventArgs e)
        {
            int finishedcount;
            lock (threadCount_Lock)
            {
                threadcount++;
                finishedcount = threadcount;
            }
            if (finishedcount == this.parameters.HostPropertyList.Count)
            {               
                // The event arrives on a pool thread, so InvokeRequired is true here, and Invoke
                // blocks until the UI thread has run the update.
                if (qvaddl_progressBar.InvokeRequired)
                {
                    SetProgressBarControl showdelegate = new SetProgressBarControl(SetProgressBarValue);
                    qvaddl_progressBar.Invoke(showdelegate);
                }

                if (button2.InvokeRequired)
                {
                    SetButtonText showdelegate = new SetButtonText(SetButtonValue);
                    button2.Invoke(showdelegate);
                
                }
              

                // Runs on the last worker's thread after both Invoke calls have returned, and asks
                // HostInfoManager to refresh each host by name.
                for (int index = 0; index < this.parameters.HostPropertyList.Count; index++)
                {
                    HostInfoManager.Instance.RefreshHost(parameters.HostPropertyList[index].HostName);
                }
                       
            }
        }

        public void myDisableBackBtnEvtHandler(object sender, System.EventArgs e)
        {

        }

        /// <Method>
        /// <Name>GetQueueNode</Name>
        /// <Description>To check QueueName belongs to which node of treeview</Description>
        /// <Param Name="QueueName"></Param>
        /// </Method>
        int GetQueueNode(string QueueName)
        {
            // Searches the root nodes in order for text equal to QueueName, using
            // String.CompareTo, which compares by current culture rules. Returns the index of the
            // first match, or -1 when nothing matches or the lookup throws.
            try
            {
                for (int index = 0; index < this.treeView_qv_addl.Nodes.Count; index++)
                {
                    if (this.treeView_qv_addl.Nodes[index].Text.CompareTo(QueueName) == 0)
                    {
                        return index;
                    }
                }
            }
            catch (System.Exception ex)
            {
            }
            return -1;
        }

        /// <Method>
        /// <Name>GetDriverNode</Name>
        /// <Description>To check DriverName belongs to which child node of the given queue node</Description>
        /// <Param Name="DriverName"></Param>
        /// <Param Name="index"></Param>
        /// </Method>
        int GetDriverNode(System.String DriverName, int index)
        {
            // Same search one level down: returns the index of the first child of root node index
            // whose text equals DriverName, or -1. An out-of-range index throws inside the try and
            // also gives -1.
            try
            {
                for (int index1 = 0; index1 < this.treeView_qv_addl.Nodes[index].Nodes.Count; index1++)
                {
                    if (this.treeView_qv_addl.Nodes[index].Nodes[index1].Text.CompareTo(DriverName) == 0)
                        {
                            return index1;
                        }                   
                }
            }
            catch (System.Exception ex)
            {
            }
            return -1;
        }

        void QVAddlProcess_Load(object sender, System.EventArgs e)
        {
            // BeginInvoke posts the setup to run on the UI thread after Load returns, when the
            // window handle exists. FormClosing is hooked here, and button1 stays disabled until
            // SetButtonValue runs.
            this.BeginInvoke (new System.Windows.Forms.MethodInvoker(delegate
            {
                FormClosing += new System.Windows.Forms.FormClosingEventHandler(IFormClosing);
                button1.Enabled = false;
                // Passes the form's handle to the PrinterUpgradeControl wrappers to get the system
                // menu and its item count, then removes the item at position count - 1.
                System.IntPtr m_pSysMenu = PrinterUpgradeControl.GetSystemMenu (this.Handle, false);
	        int menuItemCount = PrinterUpgradeControl.GetMenuItemCount (m_pSysMenu);
	        PrinterUpgradeControl.RemoveMenu (m_pSysMenu, menuItemCount - 1, 1024);
                // Opened before any worker is queued, because each worker receives this writer in
                // its constructor.
                file = new System.IO.StreamWriter(savefilepath);
                // Example: host H1 has driver D on queues Q1 and Q2, and H2 has D on Q1. H1 adds
                // Q1>D>H1 and Q2>D>H1. For H2, Q1 and D are both found, so only H2 is added,
                // giving Q1>D>{H1,H2}. Every node uses image index 2.
                for (int count = 0; count < this.parameters.HostPropertyList.Count; count++)
                {
                    QVAddlThreadClass th_class;
                    
                    for (int index = 0; index < parameters.HostPropertyList[count].Printer_DriverParam.Count; index++)
				{ 
                        for (int queueindex = 0; queueindex < parameters.HostPropertyList[count].Printer_DriverParam[index].QueueList.Count; queueindex++)
                        {
                            // Queue names stay unique at the root level, so a match means only the
                            // driver or host level may need adding.
                            int queueid = GetQueueNode(parameters.hostPropertyList[count].Printer_DriverParam[index].QueueList[queueindex]);
                            if (queueid == -1)
                        {
                            System.Windows.Forms.TreeNode childtreenode;
                                    childtreenode = new System.Windows.Forms.TreeNode(parameters.HostPropertyList[count].Printer_DriverParam[index].QueueList[queueindex], 2, 2);

                            treeView_qv_addl.Nodes.Add(childtreenode);
                            System.Windows.Forms.TreeNode childtreenode1;
                            childtreenode1 = new System.Windows.Forms.TreeNode (parameters.HostPropertyList[count].Printer_DriverParam[index].DriverName, 2, 2);

                            childtreenode.Nodes.Add(childtreenode1);

                            System.Windows.Forms.TreeNode childtreenode2;
                            childtreenode2 = new System.Windows.Forms.TreeNode(parameters.hostPropertyList[count].HostName, 2, 2);

                            childtreenode1.Nodes.Add(childtreenode2);
                    }
                    else
                    {
                                    // The driver is searched only under the queue just found, so
                                    // the same driver name can appear under several queues.
                                    int driverid = GetDriverNode(parameters.hostPropertyList[count].Printer_DriverParam[index].DriverName, queueid);
                                    if (driverid == -1)
                                    {
                                        System.Windows.Forms.TreeNode childtreenode;
                                        childtreenode = new System.Windows.Forms.TreeNode (parameters.HostPropertyList[count].Printer_DriverParam[index].DriverName, 2, 2);

                                        treeView_qv_addl.Nodes[queueid].Nodes.Add(childtreenode);
                                        System.Windows.Forms.TreeNode childtreenode1;
                                        childtreenode1 = new System.Windows.Forms.TreeNode (parameters.hostPropertyList[count].HostName, 2, 2);

                                        childtreenode.Nodes.Add(childtreenode1);
                                    }
                                    else
                                    {
                                        System.Windows.Forms.TreeNode childtreenode1;
                                        // The host level has no duplicate check: each queue entry
                                        // of a host and driver adds one host node.
                                        childtreenode1 = new System.Windows.Forms.TreeNode(parameters.hostPropertyList[count].HostName, 2, 2);

                                        treeView_qv_addl.Nodes[queueid].Nodes[driverid].Nodes.Add(childtreenode1) ;
                                    }
                                }
                        }                                 
                    }
                    // Queued right after this host's nodes are added, so the worker's lookups find
                    // them; nodes for later hosts may still be added while it runs.
                    th_class = new QVAddlThreadClass(count, parameters, treeView_qv_addl.Nodes, qvaddl_progressBar, file);                    
                    // Subscribed before the item is queued, so the completion event cannot fire
                    // before the handler is attached.
                    th_class.CheckThread += new System.EventHandler(this.myPrivateEvHandler);                   
                    smartThreadPool.QueueWorkItem(new Amib.Threading.WorkItemCallback(th_class.PrinterAddl));
                }
            }));
        }

        void button2_Click(object sender, System.EventArgs e)
        {
            // Set before Close so that IFormClosing lets this close through.
            close = true;
            this.Close();
        }

        void IFormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {

            // Only closes started by the user are cancelled while close is false; closes for other
            // reasons, such as Windows shutdown or Application.Exit, go through.
            if (e.CloseReason == System.Windows.Forms.CloseReason.UserClosing && !close)
            {
                e.Cancel = true;                
        }
        }

        private void button1_Click(object sender, System.EventArgs e)
        {
            // The text equals StringResources.ok only after SetButtonValue has run, so saving is
            // offered only after every host has reported.
            if (button2.Text == StringResources.ok)
            {
                System.Windows.Forms.SaveFileDialog savedlg = new System.Windows.Forms.SaveFileDialog ();
                savedlg.Title = StringResources.Save_the_export;
                savedlg.CheckFileExists = false;
                savedlg.DefaultExt = ".txt";
                savedlg.Filter = StringResources.txt_dialog_filter;
                savedlg.FilterIndex = 1;
                savedlg.RestoreDirectory = true;
                if (savedlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    System.IO.FileInfo fileinfo = new System.IO.FileInfo (savefilepath);
                    // Copies the temp log and overwrites any file at the chosen path; each worker
                    // flushes after its line, so the copy holds every line written so far.
                    fileinfo.CopyTo(savedlg.FileName, true);
                }
            }
        }

        void QVAddlProcess_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // Releases the temp log writer opened in the deferred Load setup.
            this.file.Close();
        }

        #endregion

        #region Designer

        /// <summary>
        /// Standard designer dispose; imageList1 is registered with components, so it is released
        /// here before the base form.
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
        /// The progress bar starts in marquee style until SetProgressBarValue runs. Image keys 0
        /// and 1 are the icons AddChildNode uses for status nodes. FormClosed and Load are wired
        /// here, while FormClosing is wired in the deferred Load setup.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QVAddlProcess));
            this.button1 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button2 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.qvaddl_progressBar = new System.Windows.Forms.ProgressBar();
            this.treeView_qv_addl = new ProcessTreeview(this.imageList1);
            this.SuspendLayout();
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // button2
            // 
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "StatusReadyOKSmall16x16.png");
            this.imageList1.Images.SetKeyName(1, "StatusCriticalSmall16x16.png");
            // 
            // qvaddl_progressBar
            // 
            resources.ApplyResources(this.qvaddl_progressBar, "qvaddl_progressBar");
            this.qvaddl_progressBar.Name = "qvaddl_progressBar";
            this.qvaddl_progressBar.Step = 0;
            this.qvaddl_progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            // 
            // treeView_qv_addl
            // 
            resources.ApplyResources(this.treeView_qv_addl, "treeView_qv_addl");
            this.treeView_qv_addl.ImageList = this.imageList1;
            this.treeView_qv_addl.Name = "treeView_qv_addl";
            // 
            // QVAddlProcess
            // 
            this.AcceptButton = this.button2;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeView_qv_addl);
            this.Controls.Add(this.qvaddl_progressBar);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "QVAddlProcess";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.QVAddlProcess_FormClosed);
            this.Load += new System.EventHandler(this.QVAddlProcess_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }

    /// <summary>
    /// Per-host worker whose PrinterAddl runs on a pool thread. It reads the form's tree through
    /// its root collection, but it adds new nodes only by posting AddChildNode to the UI thread
    /// with BeginInvoke.
    /// </summary>
    internal class QVAddlThreadClass
    {
        #region Private variables
        int hostpropertyindex;
        PrinterUpgradeParam parameters;
        /// <summary>
        /// Each worker creates its own controller, so the workers do not share one.
        /// </summary>
        PrinterUpgradeController puc = new PrinterUpgradeController();
        /// <summary>
        /// The form's tree roots: queue nodes, each with driver children and host grandchildren.
        /// </summary>
        System.Windows.Forms.TreeNodeCollection rootnode;
        System.IO.StreamWriter file;
        #endregion

        #region Delegate functions
        /// <summary>
        /// Matches AddChildNode: queue, driver and host indexes, the node text, and two image
        /// indexes.
        /// </summary>
        private delegate void AddToTreeNode(int x, int y, int j, string text, int img, int def_img);
        #endregion


        #region Constructor
        public QVAddlThreadClass( int host_properytyindex, PrinterUpgradeParam param, System.Windows.Forms.TreeNodeCollection _rootnode, System.Windows.Forms.ProgressBar upgrade_progressbar, System.IO.StreamWriter _file)
        {
            // Stores references to the shared parameters, tree collection and writer;
            // hostpropertyindex selects this worker's host in HostPropertyList.
            this.hostpropertyindex = host_properytyindex;
            this.parameters = param;
            this.rootnode = _rootnode;
            this.file = _file;
        }

        /// <summary>
        /// Raised once per PrinterAddl run, after success or after an exception; the form counts
        /// these events.
        /// </summary>
        public event System.EventHandler CheckThread;
        public event System.EventHandler DisableBackBtn;

        /// <Method>
        /// <Name>GetQueueNode</Name>
        /// <Description>To check QueueName belongs to which node of treeview</Description>
        /// <Param Name="QueueName"></Param>
        /// </Method>
        int GetQueueNode(string QueueName)
        {
            try
            {
                // Same culture-based equality search as the form's GetQueueNode, over the shared
                // root collection.
                for (int index = 0; index < this.rootnode.Count; index++)
                {
                    if (this.rootnode[index].Text.CompareTo(QueueName) == 0)
                    {
                        return index;
                    }
                }
            }
            catch (System.Exception ex)
            {
            }
            return -1;
        }

        /// <Method>
        /// <Name>GetDriverNode</Name>
        /// <Description>To check DriverName belongs to which child node of the given queue node</Description>
        /// <Param Name="DriverName"></Param>
        /// <Param Name="index"></Param>
        /// </Method>
        int GetDriverNode(System.String DriverName, int index)
        {
            try
            {
                // Returns the first driver child of root node index whose text equals DriverName,
                // or -1, including when the lookup throws.
                for (int index1 = 0; index1 < this.rootnode[index].Nodes.Count; index1++)
                {
                        if (this.rootnode[index].Nodes[index1].Text.CompareTo(DriverName) == 0)
                        {
                            return index1;
                        }                    
                }
            }
            catch (System.Exception ex)
            {
            }
            return -1;
        }

        /// <Method>
        /// <Name>GetHostNode</Name>
        /// <Description>To check HostName belongs to which child node of the given driver node</Description>
        /// <Param Name="HostName"></Param>
        /// <Param Name="index"></Param>
        /// <Param Name="driverIndex"></Param>
        /// </Method>
        int GetHostNode(string HostName, int index, int driverIndex)
        {
            // Has no try: an out-of-range index or driverIndex throws to the caller, and
            // PrinterAddl passes only indexes it has just found.
            for (int index1 = 0; index1 < this.rootnode[index].Nodes[driverIndex].Nodes.Count; index1++)
            {
                if (this.rootnode[index].Nodes[driverIndex].Nodes[index1].Text.CompareTo(HostName) == 0)
                {
                    return index1;
                }
            }
            return -1;
        }

        /// <Method>
        /// <Name>PrinterAddl</Name>
        /// <Description>To install additional printer driver</Description>
        /// <Param Name="state"></Param>
        /// </Method>
        public object PrinterAddl(System.Object state)
        {
            // Any exception ends the driver loop but still raises CheckThread, so the form's count
            // still reaches the host count when a host fails.
            try
            {
                System.String str_log = "";
                // For each driver of this host: install it, build one log line, post status nodes,
                // then write the line.
                for (int index = 0; index < parameters.HostPropertyList[this.hostpropertyindex].Printer_DriverParam.Count; index++)
                {
                    int a = -1;
                    int c = -1;
                    // Bit_Type true (a 32-bit host) installs the 64-bit driver, false the 32-bit
                    // one. Only the attempted result moves off -1, so the checks below on c or a
                    // see just that result. A return of 0 means installed, 9999 busy, and anything
                    // else failed.
                    if (parameters.HostPropertyList[this.hostpropertyindex].Bit_Type)
                    {
                        c = this.puc.driverInstallation(true, this.parameters.HostPropertyList[this.hostpropertyindex].Printer_DriverParam[index].DriverName, this.parameters.HostPropertyList[this.hostpropertyindex].HostName, this.parameters.HostPropertyList[this.hostpropertyindex].Printer_DriverParam[index].Inf_Filepath, false);

                    // Log line format: tab, host name, bit label, driver name, then the status
                    // appended after a backslash, e.g. "\tH1\<label>\D\<status>".
                    str_log = "\t" + this.parameters.HostPropertyList[this.hostpropertyindex].HostName + "\\" + Fenvevo.Host.Applications.PrinterUpgradeWizard.StringResource.StringResources.x_thirtytwo_bit + "\\" + this.parameters.HostPropertyList[this.hostpropertyindex].Printer_DriverParam[index].DriverName;

                        if (c == 0)
                        {
                            str_log += "\\" + Fenvevo.Host.Applications.PrinterUpgradeWizard.StringResource.StringResources.installed_addl_driver;
                        }
                        else if (c == 9999)
                        {
                            str_log += "\\" + LocalizeManager.GetLocalized ("busystatus");
                        }
                        else
                        {
                            str_log += "\\" + Fenvevo.Host.Applications.PrinterUpgradeWizard.StringResource.StringResources.failed_addl_driver;
                        }
                    }
                    else
                    {
                        a = this.puc.driverInstallation(false, this.parameters.HostPropertyList[this.hostpropertyindex].Printer_DriverParam[index].DriverName, this.parameters.HostPropertyList[this.hostpropertyindex].HostName, this.parameters.HostPropertyList[this.hostpropertyindex].Printer_DriverParam[index].Inf_Filepath, false);

                    str_log = "\t" + this.parameters.HostPropertyList[this.hostpropertyindex].HostName + "\\" + Fenvevo.Host.Applications.PrinterUpgradeWizard.StringResource.StringResources.x_sixtyfour_bit + "\\" + this.parameters.HostPropertyList[this.hostpropertyindex].Printer_DriverParam[index].DriverName;

                        if (a == 0)
                        {
                            str_log += "\\" + Fenvevo.Host.Applications.PrinterUpgradeWizard.StringResource.StringResources.installed_addl_driver;
                        }
                        else if (a == 9999)
                        {
                            str_log += "\\" + LocalizeManager.GetLocalized ("busystatus");
                        }
                        else
                        {
                            str_log += "\\" + Fenvevo.Host.Applications.PrinterUpgradeWizard.StringResource.StringResources.failed_addl_driver;
                        }
                    }

                    // Scans every queue node, because the same driver and host can sit under
                    // several queues; each matching host node gets its own status node.
                    for (int index1 = 0; index1 < this.rootnode.Count; index1++)
                    {
                        int foundDriver = GetDriverNode(this.parameters.HostPropertyList[this.hostpropertyindex].Printer_DriverParam[index].DriverName, index1);
                        if (foundDriver != -1)
                        {
                            int foundnode = GetHostNode(this.parameters.HostPropertyList[this.hostpropertyindex].HostName, index1, foundDriver);

                            if (foundnode != -1)
                            {
                                // Installed uses image 0; busy and failed both use image 1.
                                if ((c == 0) || (a == 0))
                                {
                                    // BeginInvoke returns without waiting, so the loop goes on
                                    // while the UI thread adds the node.
                                    this.rootnode[index1].TreeView.BeginInvoke(new AddToTreeNode(this.AddChildNode), new System.Object[] { index1, foundDriver, foundnode, Fenvevo.Host.Applications.PrinterUpgradeWizard.StringResource.StringResources.installed_addl_driver, 0, 0 });
                                }
                                else if ((c == 9999) || (a == 9999))
                                {
                                    this.rootnode[index1].TreeView.BeginInvoke(new AddToTreeNode(this.AddChildNode), new System.Object[] { index1, foundDriver, foundnode, LocalizeManager.GetLocalized ("busystatus"), 1, 1 });
                                }
                                else
                                {
                                    this.rootnode[index1].TreeView.BeginInvoke(new AddToTreeNode(this.AddChildNode), new System.Object[] { index1, foundDriver, foundnode, Fenvevo.Host.Applications.PrinterUpgradeWizard.StringResource.StringResources.failed_addl_driver, 1, 1 });
                                }
                            }
                        }
                    }

                    // Locking the shared writer keeps lines from concurrent workers whole; Flush
                    // after each line keeps the file current for the copy made in button1_Click.
                    lock (this.file)
                    {
                        this.file.WriteLine(str_log);
                        this.file.Flush();
                    }
                }
                if (this.CheckThread != null)
                {
                    CheckThread(this, System.EventArgs.Empty);
                }

            }
            catch (System.Exception ex)
            {
                if (this.CheckThread != null)
                {
                    CheckThread(this, System.EventArgs.Empty);
                }
            }
            // WorkItemCallback needs an object return; the result is not used.
            return null;           
        }
        /// <summary>
        /// Runs on the UI thread and adds the status node under the host node found at
        /// rootnode[x].Nodes[y].Nodes[j]. The tree is then expanded so that the node is visible.
        /// </summary>
        private void AddChildNode(int x, int y, int j, string text, int img, int def_img)
        {
            System.Windows.Forms.TreeNode childtreenode;
            childtreenode = new System.Windows.Forms.TreeNode(text, img, def_img);
            rootnode[x].Nodes[y].Nodes[j].Nodes.Add(childtreenode);
            rootnode[x].TreeView.ExpandAll();
        }
        #endregion
    }
}
