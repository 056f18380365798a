/*
 * Runs the printer uninstall for each selected host on a SmartThreadPool and shows progress in a
 * tree and a marquee progress bar. When the form loads, it builds one root node per host with that
 * host's drivers and additional drivers. It then queues one HVUnInstallThreadClass work item per
 * host and hands it that root's child nodes, the progress bar and a shared temporary file path.
 * Each work item's CheckThread event feeds myPrivateEvHandler, which counts reports. When the
 * count equals the host count, that handler finishes the progress bar, relabels and enables the
 * buttons, and refreshes every host. The user can close the form only through button2, and button1
 * exports the temporary file once the run is over.
 */
using Amib.Threading;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
using Fenvevo.Host.Applications.HostInfo;
using Fenvevo.Host.Applications.PrinterUnInstallationWizard.HVGUI.FromDeviceView;
using Fenvevo.Host.Applications.PrinterUnInstallationWizard.Resources;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

#pragma warning disable 1591
namespace Fenvevo.Host.Applications.PrinterUnInstallationWizard
{
    internal class UnInstallationProcessWizard : Form
    {
        /// <summary>
        /// Counts CheckThread reports, incremented under threadCount_Lock and compared with
        /// HostPropertyList.Count to detect that every host has reported.
        /// </summary>
        public int threadcount = 0;
        public bool thread_state = true;
        public System.Threading.Thread[] print_thread = new System.Threading.Thread[2];
        private bool enable = false;
        /// <summary>
        /// These lock objects are static, so every open instance of this form shares them.
        /// </summary>
        private static object threadCount_Lock = new object();
        private static object progressLock = new object();
        private static object enableLock = new object();
        private static object buttonLock = new object();
        /// <summary>
        /// Path of the empty temporary file that GetTempFileName creates in the constructor; the
        /// same path goes to every work item and is the source that button1 copies on export.
        /// </summary>
        private string savefilepath;
        private StreamWriter file;
        /// <summary>
        /// Set only by button2; while it is false, IFormClosing cancels closes the user starts.
        /// </summary>
        private bool close;
        /// <summary>
        /// SmartThreadPool with a 10000 ms idle timeout, at most 15 worker threads and at least 1.
        /// It is started in the constructor, so items queued at Load begin at once.
        /// </summary>
        SmartThreadPool smartThreadPool = new SmartThreadPool(10000, 15, 1);
        UnInstallationParam parameters = new UnInstallationParam();
        private IContainer components;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TreeView treeViewProcess;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.ImageList imageList1;
        /// <summary>
        /// Delegate types used to marshal the final control updates onto the UI thread through
        /// Invoke.
        /// </summary>
        private delegate void SetButtonText();
        private delegate void SetProgressBarControl();

        public UnInstallationProcessWizard(UnInstallationParam param)
        {
            // InitializeComponent must run first because the following lines use progressBar; the
            // passed parameters replace the default instance from the field initializer.
            this.InitializeComponent();
            this.parameters = param;
            this.progressBar.MarqueeAnimationSpeed = 100;
            this.savefilepath = System.IO.Path.GetTempFileName();
            this.smartThreadPool.Start();
            WindowManager.SetFormIcon(this);
        }

        private void buttonBack_Click(object sender, EventArgs e)
        {
        }

        private void buttonNext_Click(object sender, NextClickEventArgs e)
        {
        }

        /// <summary>
        /// Marks completion: button2 shows the ok text, which button1_Click later tests before
        /// exporting, and both buttons are enabled.
        /// </summary>
        private void SetButtonValue()
        {
            lock (buttonLock)
            {
                this.button2.Text = StringResources.ok;
                this.label1.Text = StringResources.deleted;
                this.button1.Enabled = true;
                this.button2.Enabled = true;
            }
        }

        /// <summary>
        /// Stops the marquee and switches to a continuous bar filled to 100 of 100.
        /// </summary>
        private void SetProgressBarValue()
        {
            lock (progressLock)
            {
                this.progressBar.MarqueeAnimationSpeed = 0;
                this.progressBar.Style = ProgressBarStyle.Continuous;
                this.progressBar.Minimum = 0;
                this.progressBar.Maximum = 100;
                this.progressBar.Value = this.progressBar.Maximum;
            }
        }

        /// <summary>
        /// Runs once per CheckThread report. The increment happens under the lock, but the
        /// comparison reads threadcount after the lock is released. Example: with three hosts, the
        /// third report makes the count 3 and triggers completion. The progress and button updates
        /// run only when InvokeRequired is true, that is, when the report arrives on a thread other
        /// than the one that owns the controls.
        /// </summary>
        public void myPrivateEvHandler(object sender, EventArgs e)
        {
            lock (threadCount_Lock)
            {
                this.threadcount++;
            }

            if (this.threadcount == this.parameters.HostPropertyList.Count)
            {
                if (this.progressBar.InvokeRequired)
                {
                    SetProgressBarControl d = new SetProgressBarControl(SetProgressBarValue);
                    this.progressBar.Invoke(d);
                }

                if (this.button2.InvokeRequired)
                {
                    SetButtonText d = new SetButtonText(SetButtonValue);
                    this.button2.Invoke(d);
                }

                // One HostInfoManager refresh per list entry, so a host listed twice is refreshed
                // twice.
                for (int i = 0; i < this.parameters.HostPropertyList.Count; i++)
                {
                    HostInfoManager.Instance.RefreshHost(this.parameters.HostPropertyList[i].HostName);
                }
            }
        }

        private void UnInstallationProcessWizard_Load(object sender, EventArgs e)
        {
            Application.ApplicationExit += new EventHandler(this.OnApplicationExit);
            // BeginInvoke defers the setup until the Load handler has returned; the UI thread's
            // message loop then runs it, with the window handle already created for the system
            // menu calls.
            this.BeginInvoke(
                new MethodInvoker(
                () =>
                {
                    // button1, whose click handler exports the log, stays disabled until
                    // SetButtonValue enables it.
                    this.button1.Enabled = false;
                    this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.IFormClosing);
                    // The last item of the window's system menu is removed by position, using the
                    // item count read just before.
                    IntPtr systemMenu = BaseHostUnInstallControl.GetSystemMenu(this.Handle, false);
                    int count = BaseHostUnInstallControl.GetMenuItemCount(systemMenu);
                    this.treeViewProcess.ImageList = this.imageList1;
                    this.treeViewProcess.LineColor = SystemColors.GrayText;
                    // Owner drawing is combined with DrawDefault in treeViewProcess_DrawNode,
                    // which keeps the standard rendering and adds dotted connectors.
                    this.treeViewProcess.DrawMode = TreeViewDrawMode.OwnerDrawAll;
                    this.treeViewProcess.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.treeViewProcess_DrawNode);
                    this.treeViewProcess.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.treeViewProcess_AfterCollapse);
                    BaseHostUnInstallControl.RemoveMenu(systemMenu, count - 1, 1024);

                    for (int i = 0; i < this.parameters.HostPropertyList.Count; i++)
                    {
                        TreeNode hostNode = null;
                        for (int j = 0; j < this.treeViewProcess.Nodes.Count; j++)
                        {
                            if (this.treeViewProcess.Nodes[j].Text == this.parameters.HostPropertyList[i].HostName)
                            {
                                hostNode = this.treeViewProcess.Nodes[j];
                                break;
                            }
                        }

                        if (hostNode == null)
                        {
                            // Every node is built with image index 2; the draw handler adds a
                            // dotted line in place of an image when an index is at or past the
                            // image list's count.
                            hostNode = new TreeNode(this.parameters.HostPropertyList[i].HostName, 2, 2);
                            this.treeViewProcess.Nodes.Add(hostNode);
                        }

                        for (int j = 0; j < this.parameters.HostPropertyList[i].PrinterDriverProperties.Count; j++)
                        {
                           TreeNode driverNode = new TreeNode(this.parameters.HostPropertyList[i].PrinterDriverProperties[j].DriverName, 2, 2);
                           hostNode.Nodes.Add(driverNode);
                        }

                        TreeNode addl_driverNode = null;
                        // The group node is created on the first additional name. Later names
                        // search the root nodes for one captioned with addl_driver; when none
                        // matches, the node from the first pass is kept.
                        for (int j = 0; j < this.parameters.HostPropertyList[i].AdditionalDriverNames.Count; j++)
                        {
                            if (addl_driverNode == null)
                            {
                                addl_driverNode = new TreeNode(StringResources.addl_driver, 2, 2);
                                hostNode.Nodes.Add(addl_driverNode);
                            }
                            else
                            {
                                for (int k = 0; k < this.treeViewProcess.Nodes.Count; k++)
                                {
                                    if (this.treeViewProcess.Nodes[k].Text == StringResources.addl_driver)
                                    {
                                        addl_driverNode = this.treeViewProcess.Nodes[k];
                                    }
                                }
                            }

                            TreeNode driverNode = new TreeNode(this.parameters.HostPropertyList[i].AdditionalDriverNames[j], 2, 2);
                            addl_driverNode.Nodes.Add(driverNode);
                        }

                        // Nodes[i] is the i-th root, which is host i's node as long as no earlier
                        // host name repeated.
                        HVUnInstallThreadClass ht = new HVUnInstallThreadClass(i, this.parameters, this.treeViewProcess.Nodes[i].Nodes, this.progressBar, this.savefilepath);
                        // The handler is attached before the item is queued, so no report from
                        // this item can fire before it is subscribed.
                        ht.CheckThread += new EventHandler(this.myPrivateEvHandler);
                        this.smartThreadPool.QueueWorkItem(new WorkItemCallback(ht.PrinterUnInstall));
                    }
                }));
        }

        /// <summary>
        /// Exceptions from Shutdown are swallowed so that application exit carries on.
        /// </summary>
        public void OnApplicationExit(object sender, EventArgs e)
        {
            try
            {
                this.smartThreadPool.Shutdown();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Collapsing a node shuts the pool down only after every host has reported; before that
        /// the check returns and the uninstall keeps running.
        /// </summary>
        private void treeViewProcess_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            try
            {
                lock (threadCount_Lock)
                {
                    if (this.threadcount < this.parameters.HostPropertyList.Count)
                    {
                        return;
                    }
                }

                this.smartThreadPool.Shutdown();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// DrawDefault lets Windows draw the node as usual. When lines are shown and the node's
        /// image index is past the image list, a dotted horizontal stub is drawn around x. A short
        /// vertical stub is added below it when the node is expanded and checkboxes are off.
        /// Example: 16-pixel images and bounds starting at 40 give x = 40 - 3 - 8 = 29, so the stub
        /// runs from 21 to 37 at the vertical middle of the bounds.
        /// </summary>
        private void treeViewProcess_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            try
            {
                e.DrawDefault = true;
                if (this.treeViewProcess.ShowLines)
                {
                    if ((this.imageList1 != null) && (e.Node.ImageIndex >= this.imageList1.Images.Count))
                    {
                        int imageWidth = this.imageList1.ImageSize.Width;
                        int imageHeight = this.imageList1.ImageSize.Height;
                        int x = (e.Node.Bounds.Left - 3) - (imageWidth / 2);
                        int y = (e.Node.Bounds.Top + e.Node.Bounds.Bottom) / 2;
                        using (Pen pen = new Pen(this.treeViewProcess.LineColor, 1f))
                        {
                            pen.DashStyle = DashStyle.Dot;
                            e.Graphics.DrawLine(pen, x - (imageWidth / 2), y, x + (imageWidth / 2), y);
                            if (!this.treeViewProcess.CheckBoxes && e.Node.IsExpanded)
                            {
                                e.Graphics.DrawLine(pen, x, y, x, y + (imageWidth / 2));
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }

        private void treeViewProcess_Enter(object sender, EventArgs e)
        {
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.close = true;
            this.Close();
        }
        
        /// <summary>
        /// Only closes the user starts are blocked; closes for any other reason, such as
        /// application exit, go through.
        /// </summary>
        private void IFormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing && !this.close)
            {
                e.Cancel = true;
            }
        }
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Uses button2's text as the sign that the run finished, since SetButtonValue sets it to
        /// ok. The temporary file is copied over any existing file at the chosen path.
        /// Right-to-left cultures get a message box with right alignment and RTL reading.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (this.button2.Text == StringResources.ok)
            {
                SaveFileDialog saveFilOpen = new SaveFileDialog();
                saveFilOpen.Title = StringResources.Save_the_export;
                saveFilOpen.CheckFileExists = false;
                saveFilOpen.DefaultExt = ".txt";
                saveFilOpen.Filter = StringResources.txt_dialog_filter;
                saveFilOpen.FilterIndex = 1;
                saveFilOpen.RestoreDirectory = true;
                
                if (saveFilOpen.ShowDialog() == DialogResult.OK)
                {
                    FileInfo file = new FileInfo(this.savefilepath);
                    file.CopyTo(saveFilOpen.FileName, true);
                    if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                    {
                        MessageBox.Show(StringResources.export_complete, StringResources.warning, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    }
                    else
                    {
                        MessageBox.Show(StringResources.export_complete, StringResources.warning, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
        }

        private void UnInstallationProcessWizard_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Designer layout: the progress bar starts in marquee style until SetProgressBarValue
        /// switches it, button2 is the accept button, and the form is fixed-size with no icon or
        /// taskbar entry.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UnInstallationProcessWizard));
            this.button2 = new Button();
            this.label1 = new Label();
            this.button1 = new Button();
            this.groupBox1 = new GroupBox();
            this.treeViewProcess = new TreeView();
            this.progressBar = new ProgressBar();
            this.imageList1 = new ImageList(this.components);
            this.SuspendLayout();
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            resources.ApplyResources(this.treeViewProcess, "treeViewProcess");
            this.treeViewProcess.Name = "treeViewProcess";
            resources.ApplyResources(this.progressBar, "progressBar");
            this.progressBar.Name = "progressBar";
            this.progressBar.Step = 0;
            this.progressBar.Style = ProgressBarStyle.Marquee;
            this.imageList1.ImageStream = (ImageListStreamer)resources.GetObject("imageList1.ImageStream");
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Deleted.png");
            this.imageList1.Images.SetKeyName(1, "Error.png");
            this.AcceptButton = this.button2;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.treeViewProcess);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UnInstallationProcessWizard";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new EventHandler(this.UnInstallationProcessWizard_Load);
            this.FormClosed += new FormClosedEventHandler(this.UnInstallationProcessWizard_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
