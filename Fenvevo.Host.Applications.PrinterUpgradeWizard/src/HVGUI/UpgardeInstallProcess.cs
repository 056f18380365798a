/*
 * Runs a printer driver upgrade for every host in the given parameters and shows its progress in a
 * tree. On load, the form builds one tree node per host, with driver and additional-driver
 * children. It then queues one HVUpgradeThreadClass work item per host on a SmartThreadPool,
 * handing each task the host's child nodes, the progress bar and a StreamWriter on a temp file.
 * Each task's CheckThread event reaches myPrivateEvHandler, which counts the reports. Once the
 * count equals the host count, it fills the progress bar, enables the buttons and refreshes every
 * host. Afterwards the user can export the temp file, and can close the window only through
 * button2.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Amib.Threading;
using Fenvevo.Host.Applications.Commonctrl;
using Fenvevo.Host.Applications.HostInfo;
using Fenvevo.Host.Applications.PrinterUpgradeWizard.StringResource;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;

namespace Fenvevo.Host.Applications.PrinterUpgradeWizard.HVGUI
{
    /// <summary>
    /// Class of host upgrade
    /// </summary>
    internal class UpgardeInstallProcess : Form
    {
        /// <summary>
        /// Being static, the three locks are shared by every open instance of this form; this one
        /// guards the increment of threadcount, which runs on pool threads.
        /// </summary>
        private static readonly object threadCount_Lock = new object();
        private static readonly object buttonLock = new object();
        private static readonly object progressLock = new object();
        /// <summary>
        /// set setProgressBarControl
        /// </summary>
        private delegate void SetProgressBarControl();

        /// <summary>
        /// set button text
        /// </summary>
        private delegate void SetButtonText();

        /// <summary>
        /// set if thread state is running
        /// </summary>
        private bool thread_state = true;

        /// <summary>
        /// The path of save file 
        /// </summary>
        private string savefilepath;
        /// <summary>
        /// Parameter of printer driver upgrade
        /// </summary>
        private PrinterUpgradeParam parameters = new PrinterUpgradeParam();

        /// <summary>
        /// The StreamWriter of  the file
        /// </summary>
        private StreamWriter file;

        /// <summary>
        /// The count of threads
        /// </summary>
        private int threadcount;

        /// <summary>
        /// thread pool
        /// </summary>
        private SmartThreadPool smartThreadPool = new SmartThreadPool(10000, 15, 1);

        /// <summary>
        /// Close button event
        /// </summary>
        private bool close;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// button1 exports the log and stays disabled until all tasks have reported; button2 is the
        /// accept button and the only way the user can close the form.
        /// </summary>
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ProgressBar upgrade_progressBar;
        private System.Windows.Forms.ImageList imageList1;
        /// <summary>
        /// Holds one top-level node per distinct host name; each host's child collection is handed
        /// to that host's upgrade task.
        /// </summary>
        private ProcessTreeview treeViewUpgradeProcess;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="param">Parameter of printer driver upgrade</param>
        public UpgardeInstallProcess(PrinterUpgradeParam param)
        {
            this.InitializeComponent();
            this.parameters = param;
            // GetTempFileName creates an empty file and returns its path; Load opens the shared
            // StreamWriter on it, and button1 later copies it out.
            this.savefilepath = System.IO.Path.GetTempFileName();
            // The pool is started here, before Load queues any work item, and is shut down only
            // from OnApplicationExit.
            this.smartThreadPool.Start();
            WindowManager.SetFormIcon(this);
        }

        /// <summary>
        /// Method of set button value
        /// </summary>
        private void SetButtonValue()
        {
            // Runs on the UI thread, reached through Invoke from myPrivateEvHandler.
            lock (buttonLock)
            {
                // button1_Click compares button2's text with this same string to decide whether
                // export is allowed, so the two must stay in step.
                this.button2.Text = StringResources.ok;
                this.label1.Text = StringResources.upgraded;
                this.button1.Enabled = true;
                this.button2.Enabled = true;
                this.treeViewUpgradeProcess.ExpandAll();
            }
        }

        /// <summary>
        /// Method of set progressbar value
        /// </summary>
        private void SetProgressBarValue()
        {
            lock (progressLock)
            {
                // Stops the marquee that Load started and shows a full continuous bar to mark that
                // every host has reported.
                this.upgrade_progressBar.MarqueeAnimationSpeed = 0;
                this.upgrade_progressBar.Style = ProgressBarStyle.Continuous;
                this.upgrade_progressBar.Minimum = 0;
                this.upgrade_progressBar.Maximum = 100;
                this.upgrade_progressBar.Value = this.upgrade_progressBar.Maximum;
            }
        }

        /// <summary>
        /// Method of myPrivateEvHandler
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event EventArgs</param>
        public void myPrivateEvHandler(object sender, EventArgs e)
        {
            // Raised by the upgrade tasks, so several pool threads can run this at once; the
            // increment is taken under the lock.
            lock (threadCount_Lock)
            {
                this.threadcount++;
            }
            // The last report triggers completion: with three hosts, the third call sees 3 == 3.
            // The target is HostPropertyList.Count, so a host listed twice needs two reports.
            if (this.threadcount == this.parameters.HostPropertyList.Count)
            {
                // The UI updates are marshalled with Invoke, which blocks this pool thread until
                // the UI thread has run them; they run only when InvokeRequired is true.
                if (this.upgrade_progressBar.InvokeRequired)
                {
                    SetProgressBarControl db = new SetProgressBarControl(this.SetProgressBarValue);
                    this.upgrade_progressBar.Invoke(db);
                }

                if (this.button2.InvokeRequired)
                {
                    SetButtonText setButtonOk = new SetButtonText(this.SetButtonValue);
                    this.button2.Invoke(setButtonOk);
                }

                // Refresh all hosts
                for (int i = 0; i < this.parameters.HostPropertyList.Count; i++)
                {
                    // Host info is refreshed once per list entry after the last report, still on
                    // the calling pool thread.
                    HostInfoManager.Instance.RefreshHost(this.parameters.HostPropertyList[i].HostName);
                }
            }
        }

        /// <summary>
        /// Click button2
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event EventArgs</param>
        private void button2_Click(object sender, EventArgs e)
        {
            // The flag lets IFormClosing allow this user-started close.
            this.close = true;
            this.Close();
        }

        /// <summary>
        /// IFormClosingClick
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event EventArgs</param>
        private void IFormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancels any close the user starts, such as from the title bar or keyboard, until
            // button2 has set the flag; closes for other reasons, such as application exit, go
            // through.
            if ((e.CloseReason == CloseReason.UserClosing) && (!this.close))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Click button1
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event EventArgs</param>
        private void button1_Click(object sender, EventArgs e)
        {
            // Export is offered only after SetButtonValue has run, which is also what enables this
            // button.
            if (this.button2.Text == StringResources.ok)
            {
                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.Title = StringResources.Save_the_export;
                saveFileDialog1.CheckFileExists = false;
                saveFileDialog1.DefaultExt = ".txt";
                saveFileDialog1.Filter = StringResources.txt_dialog_filter;
                saveFileDialog1.FilterIndex = 1;
                saveFileDialog1.RestoreDirectory = true;
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // Closing the writer flushes its buffered text to the temp file so the copy
                    // holds the whole log.
                    this.file.Close();
                    FileInfo f = new FileInfo(this.savefilepath);
                    // Overwrite is true, so an existing file at the chosen path is replaced.
                    f.CopyTo(saveFileDialog1.FileName, true);
                }
            }
        }

        /// <summary>
        /// Event of closed window
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event EventArgs</param>
        private void UpgardeInstallProcess_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing a StreamWriter that an export already closed has no further effect.
            this.file.Close();
        }

        /// <summary>
        /// Event of window load
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event EventArgs</param>
        private void UpgardeInstallProcess_Load(object sender, EventArgs e)
        {
            // Ties pool shutdown to application exit.
            Application.ApplicationExit += new EventHandler(this.OnApplicationExit);
            this.upgrade_progressBar.MarqueeAnimationSpeed = 100;
            // The writer exists only from Load on and is shared by all upgrade tasks.
            this.file = new System.IO.StreamWriter(this.savefilepath);
            // Enabled again by SetButtonValue once every host has reported.
            this.button1.Enabled = false;

            // BeginInvoke defers this block until Load has returned and the message loop runs it,
            // so the window handle used for the system menu exists.
            this.BeginInvoke((MethodInvoker)delegate
            {
                // Attached here rather than in InitializeComponent, so user closes are blocked
                // from this point on.
                this.FormClosing += new FormClosingEventHandler(this.IFormClosing);
                IntPtr systemMenuHandle = PrinterUpgradeControl.GetSystemMenu(this.Handle, false);
                // With n menu items, position n - 1 is the last one, and that is the item
                // RemoveMenu drops.
                int menuItemCount = PrinterUpgradeControl.GetMenuItemCount(systemMenuHandle);
                // MF_BYPOSITION
                PrinterUpgradeControl.RemoveMenu(systemMenuHandle, menuItemCount - 1, 1024);

                for (int i = 0; i < this.parameters.HostPropertyList.Count; i++)
                {
                    TreeNode treeNode = null;
                    // A host name that appears twice reuses the node built for its first entry, so
                    // its drivers go under the same node.
                    for (int j = 0; j < this.treeViewUpgradeProcess.Nodes.Count; j++)
                    {
                        if (this.treeViewUpgradeProcess.Nodes[j].Text == this.parameters.HostPropertyList[i].HostName)
                        {
                            treeNode = this.treeViewUpgradeProcess.Nodes[j];
                            break;
                        }
                    }

                    if (treeNode == null)
                    {
                        treeNode = new TreeNode(this.parameters.HostPropertyList[i].HostName, 2, 2);
                        this.treeViewUpgradeProcess.Nodes.Add(treeNode);
                    }

                    for (int j = 0; j < this.parameters.HostPropertyList[i].Printer_DriverParam.Count; j++)
                    {
                        TreeNode driveNode = new TreeNode(this.parameters.HostPropertyList[i].Printer_DriverParam[j].DriverName, 2, 2);
                        treeNode.Nodes.Add(driveNode);
                    }

                    TreeNode addlDriverNode = null;
                    // The group node is created for the first additional driver; for later ones
                    // the loop searches top-level nodes for one with that title and keeps the last
                    // match, otherwise the group made earlier stays in use.
                    for (int j = 0; j < this.parameters.HostPropertyList[i].AddlDriverParam.Count; j++)
                    {
                        if (addlDriverNode == null)
                        {
                            addlDriverNode = new TreeNode(StringResources.addl_driver, 2, 2);
                            treeNode.Nodes.Add(addlDriverNode);
                        }
                        else
                        {
                            for (int k = 0; k < this.treeViewUpgradeProcess.Nodes.Count; k++)
                            {
                                if (this.treeViewUpgradeProcess.Nodes[k].Text == StringResources.addl_driver)
                                {
                                    addlDriverNode = this.treeViewUpgradeProcess.Nodes[k];
                                }
                            }
                        }

                        TreeNode driverNode = new TreeNode(this.parameters.HostPropertyList[i].AddlDriverParam[j].AddlDriverName, 2, 2);
                        addlDriverNode.Nodes.Add(driverNode);
                    }

                    // Each task gets its host index i, the shared parameters, that host node's
                    // children, the progress bar and the shared writer.
                    HVUpgradeThreadClass myTaskobj = new HVUpgradeThreadClass(i, this.parameters, treeNode.Nodes, this.upgrade_progressBar, this.file);
                    myTaskobj.CheckThread += new EventHandler(this.myPrivateEvHandler);

                    // Only queued here; the work runs on a pool thread and reports back through
                    // CheckThread.
                    this.smartThreadPool.QueueWorkItem(new WorkItemCallback(myTaskobj.PrinterUpgrade));
                }
            });
        }

        /// <summary>
        /// Method of application exit
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event EventArgs</param>
        public void OnApplicationExit(object sender, EventArgs e)
        {
            try
            {
                // Exceptions from Shutdown are swallowed so application exit carries on.
                this.smartThreadPool.Shutdown();
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpgardeInstallProcess));
            this.button1 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button2 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.upgrade_progressBar = new System.Windows.Forms.ProgressBar();
            this.treeViewUpgradeProcess = new ProcessTreeview(this.imageList1);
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
            this.imageList1.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imageList1.ImageStream");
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "StatusReadyOKSmall16x16.png");
            this.imageList1.Images.SetKeyName(1, "StatusCriticalSmall16x16.png");
            // 
            // upgrade_progressBar
            // 
            resources.ApplyResources(this.upgrade_progressBar, "upgrade_progressBar");
            this.upgrade_progressBar.Name = "upgrade_progressBar";
            this.upgrade_progressBar.Step = 1;
            this.upgrade_progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            // 
            // treeViewUpgradeProcess
            // 
            resources.ApplyResources(this.treeViewUpgradeProcess, "treeViewUpgradeProcess");
            this.treeViewUpgradeProcess.ImageList = this.imageList1;
            this.treeViewUpgradeProcess.Name = "treeViewUpgradeProcess";
            // 
            // UpgardeInstallProcess
            // 
            this.AcceptButton = this.button2;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeViewUpgradeProcess);
            this.Controls.Add(this.upgrade_progressBar);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UpgardeInstallProcess";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.UpgardeInstallProcess_FormClosed);
            this.Load += new System.EventHandler(this.UpgardeInstallProcess_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
