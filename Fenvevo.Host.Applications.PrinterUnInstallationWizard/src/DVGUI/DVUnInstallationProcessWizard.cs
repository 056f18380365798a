/*
 * Shows progress while printer drivers are removed from several hosts at once. On load it builds a
 * tree with one top-level node per driver name and one child per host that has that driver, then
 * queues one DVUnInstallThreadClass work item per host on a SmartThreadPool, passing the tree's
 * node collection and a temporary log path. Each worker raises CheckThread when done, and
 * myPrivateEvHandler counts these; once the count equals the host count it fills the progress bar,
 * relabels and enables the buttons, and refreshes every host. The user can then export the log,
 * and user closing is refused until button2 is clicked.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Fenvevo.Host.Applications.PrinterUnInstallationWizard.DVGUI;
using Fenvevo.Host.Applications.PrinterUnInstallationWizard.Resources;
using Amib.Threading;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
using Fenvevo.Host.Applications.HostInfo;

namespace Fenvevo.Host.Applications.PrinterUnInstallationWizard.DVGUI
{
    partial class DVUnInstallationProcessWizard : System.Windows.Forms.Form
    {
        /// <summary>
        /// Worker pool for every host's uninstall work item; it is started in the constructor and
        /// shut down from OnApplicationExit.
        /// </summary>
        private Amib.Threading.SmartThreadPool smartThreadPool = new Amib.Threading.SmartThreadPool(10000, 15, 1);
        private UnInstallationParam parameters = new UnInstallationParam();
        /// <summary>
        /// Number of work items that have raised CheckThread; compared against the host count to
        /// detect that the whole batch has finished.
        /// </summary>
        private int threadcount = 0;
        /// <summary>
        /// The three locks are static, so they are shared by every instance of this form.
        /// </summary>
        private static object threadCount_Lock = new object();
        private static object progressLock = new object();
        private static object buttonLock = new object();
        private string savefilepath;
        private StreamWriter file;
        /// <summary>
        /// Set only by button2_Click; while it is false, IFormClosing cancels closes the user
        /// starts, such as the title-bar close button.
        /// </summary>
        private bool close = false;
        public DVUnInstallationProcessWizard(UnInstallationParam param)
        {
            InitializeComponent();
            parameters = param;
            // Path.GetTempFileName creates an empty temporary file; every worker appends its
            // host's log line to it and button1_Click copies it out.
            savefilepath = Path.GetTempFileName();
            smartThreadPool.Start();
            WindowManager.SetFormIcon(this);
        }
        private void buttonBack_Click(object sender, EventArgs e)
        {}
        private void buttonNext_Click(object sender, NextClickEventArgs e)
        {}
        delegate void SetProgressBarControl();
        /// <summary>
        /// Runs on the UI thread through Invoke. Switching from the marquee to a continuous bar
        /// filled to 100 of 100 shows the batch as complete.
        /// </summary>
        private void SetProgressBarValue()
        {
            lock (progressLock)
            {
                this.progressBar_dv.MarqueeAnimationSpeed = 0;
                this.progressBar_dv.Style = ProgressBarStyle.Continuous;
                this.progressBar_dv.Minimum = 0;
                this.progressBar_dv.Maximum = 100;
                this.progressBar_dv.Value = this.progressBar_dv.Maximum;
            }
        }
        delegate void SetButtonText();
        /// <summary>
        /// Marks completion: button2 is relabelled with StringResources.ok, which button1_Click
        /// checks before allowing the log export.
        /// </summary>
        private void SetButtonValue()
        {
            lock (buttonLock)
            {
                this.button2.Text = StringResources.ok;
                label1.Text = StringResources.deleted;
                this.button1.Enabled = true;
                this.button2.Enabled = true;
            }
        }
        /// <summary>
        /// Raised on a pool thread by each DVUnInstallThreadClass when its host is done, whether it
        /// succeeded or failed. Example: with three hosts, the third call makes threadcount 3,
        /// equal to HostPropertyList.Count, so the UI is switched to its finished state and all
        /// three hosts are refreshed.
        /// </summary>
        public void myPrivateEvHandler(object sender, EventArgs e)
        {
            lock (threadCount_Lock)
            { threadcount++; }
            if (threadcount == parameters.HostPropertyList.Count)
            {
                // The handler runs off the UI thread, so the control updates are marshalled with
                // Invoke, which waits for them to finish before the hosts are refreshed.
                if (progressBar_dv.InvokeRequired)
                {
                    SetProgressBarControl c = new SetProgressBarControl(SetProgressBarValue);
                    progressBar_dv.Invoke(c);
                }
                if (button2.InvokeRequired)
                {
                    SetButtonText d = new SetButtonText(SetButtonValue);
                    button2.Invoke(d);
                }
                // The refresh loop runs on the calling pool thread, not on the UI thread.
                for (int i = 0; i < parameters.HostPropertyList.Count; i++)
                {
                    HostInfoManager.Instance.RefreshHost(parameters.HostPropertyList[i].HostName);
                }              
            }
        }
        private void DVUnInstallationProcessWizard_Load(object sender, EventArgs e)
        {
            // Shuts the worker pool down when the application exits.
            System.Windows.Forms.Application.ApplicationExit += new System.EventHandler(this.OnApplicationExit);

            // BeginInvoke posts the setup to the UI thread's message queue, so it runs after Load
            // returns rather than inside it.
            this.BeginInvoke(new MethodInvoker(
                 delegate
                 {
                     // Attached here, so the close guard applies from this point on.
                     this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.IFormClosing);
                     
                     this.button1.Enabled = false;
                     // Removes the last item of the window's system menu, located by position from
                     // its item count.
                     IntPtr hMenu = BaseHostUnInstallControl.GetSystemMenu(this.Handle, false);
                     int menuItemCount = BaseHostUnInstallControl.GetMenuItemCount(hMenu);
                     BaseHostUnInstallControl.RemoveMenu(hMenu, menuItemCount - 1, 1024);
                     //Show the images of the imagelist in the treeview
                     this.treeViewUnInstallProcess.ImageList = this.imageList1;

                     //Set the treenode drawmode to OwnerDrawAll to do owner drawing on treenode
                     this.treeViewUnInstallProcess.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;

                     //Attach a method which get called when owner drawing of treenode is being performed
                     this.treeViewUnInstallProcess.LineColor = System.Drawing.SystemColors.GrayText;
                     this.treeViewUnInstallProcess.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.treeViewUnInstallProcess_DrawNode);

                     //Attach a method which get called when treenode is being collapsed
                     this.treeViewUnInstallProcess.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.treeViewUnInstallProcess_AfterCollapse);


                     // Builds the driver-to-host nodes before queuing each host. Example: host A
                     // with drivers D1 and D2 and host B with D1 give top nodes D1 (children A, B)
                     // and D2 (child A), and two work items.
                     for (int i = 0; i < parameters.HostPropertyList.Count; i++)
                     {
                         DVUnInstallThreadClass dvobj;
                         for (int j = 0; j < parameters.HostPropertyList[i].PrinterDriverProperties.Count; j++)
                         {
                             System.Windows.Forms.TreeNode tnode = null;
                             // Searches the top level by driver text so hosts sharing a driver
                             // share one node; if several nodes match, the last one is used.
                             for (int k = 0; k < treeViewUnInstallProcess.Nodes.Count; k++)
                             {
                                 if (treeViewUnInstallProcess.Nodes[k].Text == parameters.HostPropertyList[i].PrinterDriverProperties[j].DriverName)
                                 {
                                     tnode = treeViewUnInstallProcess.Nodes[k];
                                 }
                             }
                             if (tnode == null)
                             {
                                 // Nodes start with image index 2; when that index is beyond the
                                 // image list's count, DrawNode draws a dotted marker in place of
                                 // an icon.
                                 tnode = new System.Windows.Forms.TreeNode(parameters.HostPropertyList[i].PrinterDriverProperties[j].DriverName, 2, 2);
                                 treeViewUnInstallProcess.Nodes.Add(tnode);
                             }
                             System.Windows.Forms.TreeNode hnode = new System.Windows.Forms.TreeNode(parameters.HostPropertyList[i].HostName, 2, 2);

                             tnode.Nodes.Add(hnode);

                         }
                         // Each worker gets the whole node collection and finds its own host's
                         // nodes by matching text.
                         dvobj = new DVUnInstallThreadClass(parameters, i, treeViewUnInstallProcess.Nodes, this.progressBar_dv, savefilepath);
                         dvobj.CheckThread += new EventHandler(myPrivateEvHandler);
                         smartThreadPool.QueueWorkItem(new Amib.Threading.WorkItemCallback(dvobj.PrinterUnInstall));
                     }

                 }));
        }
        private void treeViewUnInstallProcess_AfterCollapse(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            try
            {
                if (!treeViewUnInstallProcess.CheckBoxes)
                {
                    // Repaints the collapsed node's area when its image index has no image, so the
                    // dotted marker drawn by DrawNode is redrawn.
                    if ((this.imageList1 != null) && (e.Node.ImageIndex >= this.imageList1.Images.Count))
                    {
                        treeViewUnInstallProcess.Invalidate(e.Node.Bounds);
                    }
                }
            }
            catch (Exception ex) { }
        }
 
        private void treeViewUnInstallProcess_DrawNode(object sender, System.Windows.Forms.DrawTreeNodeEventArgs e)
        {
            try
            {
                // Default drawing is kept; the dotted marker is only drawn on top when the node's
                // image index is beyond the image list.
                e.DrawDefault = true;
                if (this.treeViewUnInstallProcess.ShowLines && (this.imageList1 != null) && (e.Node.ImageIndex >= this.imageList1.Images.Count))
                {
                    int imageWidth = this.imageList1.ImageSize.Width;
                    // Worked example: a 16-pixel image width and a node with Left 40, Top 20,
                    // Bottom 36 give leftPos 40 - 3 - 8 = 29 and pos 28, so the horizontal line
                    // runs from x 21 to 37 at y 28, and an expanded node adds a line from y 28
                    // down to 36.
                    int leftPos = e.Node.Bounds.Left - 3 - (imageWidth / 2);
                    int pos = (e.Node.Bounds.Top + e.Node.Bounds.Bottom) / 2;
                    using (System.Drawing.Pen p = new System.Drawing.Pen(this.treeViewUnInstallProcess.LineColor, 1.0F))
                    {
                        p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                        //draw a horizontal dashed line out to the place, where the icon goes
                        e.Graphics.DrawLine(p, leftPos - (imageWidth / 2), pos, leftPos + (imageWidth / 2), pos);
                        //if this node is expanded, draw a line down
                        if (!treeViewUnInstallProcess.CheckBoxes)
                        {
                            if (e.Node.IsExpanded)
                            {
                                e.Graphics.DrawLine(p, leftPos, pos, leftPos, pos + (imageWidth / 2));
                            }
                        }
                    }
                }
            }
            catch (Exception ex) { }
        }
        public void OnApplicationExit(object sender, EventArgs e)
        {
            try
            {
                // Exceptions from shutting the pool down are swallowed so application exit
                // continues.
                smartThreadPool.Shutdown();

            }
            catch (Exception ex)
            { }
        }
        private void button1_Click(object sender, EventArgs e)
        {
            // Only acts after completion, once SetButtonValue has set button2's text to
            // StringResources.ok.
            if (this.button2.Text == StringResources.ok)
            {
                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.Title = StringResources.Save_the_export;
                saveFileDialog1.CheckFileExists = false;
                saveFileDialog1.Filter = StringResources.txt_dialog_filter;
                saveFileDialog1.FilterIndex = 1;
                saveFileDialog1.RestoreDirectory = true;
                if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    FileInfo fi = new FileInfo(savefilepath);
                    // Copies the temporary log to the chosen path, overwriting any existing file.
                    fi.CopyTo(saveFileDialog1.FileName, true);
                    // Right-to-left UI cultures get the message box with right-to-left reading and
                    // alignment.
                    if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft == true)
                        System.Windows.Forms.MessageBox.Show(StringResources.export_complete, StringResources.warning, MessageBoxButtons.OK, MessageBoxIcon.Information, System.Windows.Forms.MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);
                    else
                        System.Windows.Forms.MessageBox.Show(StringResources.export_complete, StringResources.warning, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }
        private void DVUnInstallationProcessWizard_FormClosed(object sender, FormClosedEventArgs e)
        {
        }
        private void button2_Click(object sender, EventArgs e)
        {
            // Close() called from code also reports UserClosing, so the flag must be set first for
            // IFormClosing to let this close through.
            close = true;
            this.Close();
        }
        private void IFormClosing(object sender, FormClosingEventArgs e)
        {
            // Only user closes are cancelled while the flag is false; closes with other reasons,
            // such as application exit or Windows shutdown, pass through.
            if ((e.CloseReason == System.Windows.Forms.CloseReason.UserClosing) && close == false)
            {
                e.Cancel = true;                
            }
        }
    }
}
