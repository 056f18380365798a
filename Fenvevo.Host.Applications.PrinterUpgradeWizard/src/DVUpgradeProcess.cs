/*
 * Shows a progress dialog that upgrades printer drivers on several computers in parallel and
 * reports each result in a tree. On load it builds one root node per distinct driver name and
 * version, with a child for every computer that has that driver. It then queues one
 * DVUpgradeThreadClass work item per computer on the thread pool. Each work item writes its log
 * block to one temp file through the shared writer and raises CheckThread; myPrivateEvHandler
 * counts those events, and when the count reaches the number of computers it completes the
 * progress bar, enables the buttons and refreshes each computer. button1 then copies the temp log
 * to a file the user picks, and user closes are refused until button2 is clicked.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using Amib.Threading;
using Fenvevo.Host.Applications.Commonctrl;
using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Host.Applications.PrinterUpgradeWizard
{
    internal partial class DVUpgradeProcess : Form
    {
        private bool thread_state = true;
        private string savefilepath;
        private StreamWriter file;

        private delegate void SetButtonText();
        /// <summary>
        /// threadCount_Lock guards the increment of threadcount, which work items raise from pool
        /// threads.
        /// </summary>
        private static Object threadCount_Lock = new Object();
        /// <summary>
        /// Counts finished work items; it is compared with HostPropertyList.Count to tell when
        /// every computer has reported.
        /// </summary>
        private int threadcount;
        private static Object buttonLock = new Object();
        private static Object progressLock = new Object();
        /// <summary>
        /// Set only by button2_Click; IFormClosing cancels user-initiated closes while it is false.
        /// </summary>
        private bool close;
        private PrinterUpgradeParam parameters = new PrinterUpgradeParam();

        private delegate void SetProgressBarControl();

        /// <summary>
        /// Created with the form but idle until Start is called in the constructor;
        /// OnApplicationExit shuts it down.
        /// </summary>
        Amib.Threading.SmartThreadPool smartThreadPool = new Amib.Threading.SmartThreadPool(10000, 15, 1);

        public DVUpgradeProcess(PrinterUpgradeParam param)
        {
            InitializeComponent();
            parameters = param;
            // GetTempFileName creates an empty temporary file and returns its path; the load
            // handler opens the shared writer on it and every work item logs through that writer.
            savefilepath = System.IO.Path.GetTempFileName();
            smartThreadPool.Start();
            Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager.WindowManager.SetFormIcon(this);
        }
        private void buttonBack_Click(object sender, EventArgs e)
        {
        }

        private void buttonNext_Click(object sender, NextClickEventArgs e)
        {
        }
        /// <summary>
        /// Marshalled to the UI thread by myPrivateEvHandler. Setting button2's text to the
        /// localized "ok" string also acts as the completion flag that button1_Click checks.
        /// </summary>
        private void SetButtonValue()
        {
            lock (buttonLock)
            {
                button2.Text = StringResource.StringResources.ok;
                label1.Text = StringResource.StringResources.upgraded;
                button1.Enabled = true;
                button2.Enabled = true;
                treeView_Up_Process.ExpandAll();

            }
        }
        /// <summary>
        /// Switches the bar from marquee to continuous and fills it to 100 of 100, so it shows done
        /// rather than busy.
        /// </summary>
        private void SetProgressBarValue()
        {
            lock (progressLock)
            {
                DVupgrade_progressBar.MarqueeAnimationSpeed = 0;
                DVupgrade_progressBar.Style = ProgressBarStyle.Continuous;
                DVupgrade_progressBar.Minimum = 0;
                DVupgrade_progressBar.Maximum = 100;
                DVupgrade_progressBar.Value = DVupgrade_progressBar.Maximum;
            }
        }

        /// <summary>
        /// Raised by each work item's CheckThread on a pool thread. With three computers, the first
        /// two calls only raise threadcount to 1 and 2; the third reaches 3, equal to
        /// HostPropertyList.Count, and runs the completion steps. With no computers nothing is
        /// queued, so this never runs and button1 stays disabled.
        /// </summary>
        public void myPrivateEvHandler(object sender, EventArgs e)
        {
            lock (threadCount_Lock)
            {
                threadcount++;
            }
            if (threadcount == parameters.HostPropertyList.Count)
            {
                // On the pool thread InvokeRequired is true, so these blocks run the UI updates on
                // the form's thread and wait for them to finish.
                if (DVupgrade_progressBar.InvokeRequired)
                {
                    SetProgressBarControl u = new SetProgressBarControl(SetProgressBarValue);
                    DVupgrade_progressBar.Invoke(u);
                }
                if (button2.InvokeRequired)
                {
                    SetButtonText d = new SetButtonText(SetButtonValue);
                    button2.Invoke(d);
                }
                // Runs on the pool thread that delivered the final event, after both UI updates
                // above have returned.
                for (int i = 0; i < parameters.HostPropertyList.Count; i++)
                {
                    Fenvevo.Host.Applications.HostInfo.HostInfoManager.Instance.RefreshHost(parameters.HostPropertyList[i].HostName);
                }
            }
        }

        public void myDisableBackBtnEvtHandler(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Finds the root whose text is exactly "DriverName (version)", the same format the load
        /// handler gives new roots. It returns -1 when no root matches or when reading the tree
        /// throws.
        /// </summary>
        private int GetDriverNodeIndex(string DriverName, string version)
        {
            try
            {
                for (int i = 0; i < treeView_Up_Process.Nodes.Count; i++)
                {
                    if ((DriverName + " (" + version + ")").CompareTo(treeView_Up_Process.Nodes[i].Text) == 0)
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
        /// Looks among the children of root index for one whose text equals HostName. It returns -1
        /// when there is none, and also when index is out of range, because the exception is
        /// swallowed.
        /// </summary>
        private int GetHostNodeIndex(string HostName, int index)
        {
            try
            {
                for (int i = 0; i < treeView_Up_Process.Nodes[index].Nodes.Count; i++)
                {
                    if (HostName.CompareTo(treeView_Up_Process.Nodes[index].Nodes[i].Text) == 0)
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

        private void DVUpgradeProcess_Load(object sender, EventArgs e)
        {
            System.Windows.Forms.Application.ApplicationExit += new EventHandler(this.OnApplicationExit);
            file = new System.IO.StreamWriter(savefilepath);
            button1.Enabled = false;
            // Deferred with BeginInvoke so the menu change, tree building and queueing run from
            // the message loop after the load handler has returned.
            this.BeginInvoke(new MethodInvoker(() =>
            {
                FormClosing += new FormClosingEventHandler(IFormClosing);
                // Removes the system-menu entry at index nCnt - 1, the last of the nCnt counted
                // entries. Together with IFormClosing, this leaves button2 as the way the user can
                // close the dialog.
                IntPtr hSysMenu = PrinterUpgradeControl.GetSystemMenu(this.Handle, false);
                int nCnt = PrinterUpgradeControl.GetMenuItemCount(hSysMenu);
                PrinterUpgradeControl.RemoveMenu(hSysMenu, nCnt - 1, 1024);
                DVUpgradeThreadClass dvu;
                for (int i = 0; i < parameters.HostPropertyList.Count; i++)
                {
                    for (int j = 0; j < parameters.HostPropertyList[i].Printer_DriverParam.Count; j++)
                    {
                        int DriverNodeindex = GetDriverNodeIndex(parameters.HostPropertyList[i].Printer_DriverParam[j].DriverName, parameters.HostPropertyList[i].Printer_DriverParam[j].Driver_Version);
                        // Example: computers A and B both list driver X version 1.0. For A no root
                        // matches, so root "X (1.0)" is created with child A. For B that root is
                        // found at index 0, GetHostNodeIndex returns -1, and B is added as a
                        // second child. A computer listed twice gets no duplicate child.
                        if (DriverNodeindex == -1)
                        {
                            TreeNode rootnode = new TreeNode(parameters.HostPropertyList[i].Printer_DriverParam[j].DriverName + " (" + parameters.HostPropertyList[i].Printer_DriverParam[j].Driver_Version + ")", 2, 2);
                            treeView_Up_Process.Nodes.Add(rootnode);
                            TreeNode subchild = new TreeNode(parameters.HostPropertyList[i].HostName, 2, 2);
                            rootnode.Nodes.Add(subchild);
                        }
                        else
                        {
                            int hostnode = GetHostNodeIndex(parameters.HostPropertyList[i].HostName, DriverNodeindex);
                            if (hostnode == -1)
                            {
                                TreeNode subchild = new TreeNode(parameters.HostPropertyList[i].HostName, 2, 2);
                                treeView_Up_Process.Nodes[DriverNodeindex].Nodes.Add(subchild);
                            }
                        }
                    }

                    // One work item is queued per computer, right after that computer's nodes
                    // exist, because the worker searches the tree for its own computer's name. The
                    // worker's Invoke calls wait until this lambda returns, since the lambda
                    // itself runs on the UI thread.
                    dvu = new DVUpgradeThreadClass(i, parameters, treeView_Up_Process.Nodes, DVupgrade_progressBar, file);
                    dvu.CheckThread += new EventHandler(this.myPrivateEvHandler);
                    smartThreadPool.QueueWorkItem(new WorkItemCallback(dvu.PrinterUpgrade));
                }
            }));
        }

        /// <summary>
        /// Subscribed in the load handler; it stops the pool's threads when the application exits
        /// and ignores any exception from Shutdown.
        /// </summary>
        public void OnApplicationExit(object sender, EventArgs e)
        {
            try
            {
                smartThreadPool.Shutdown();
            }
            catch (Exception)
            {
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Acts only after SetButtonValue has run, that is, after every computer has reported.
            if (button2.Text == StringResource.StringResources.ok)
            {
                SaveFileDialog sf = new SaveFileDialog();
                sf.Title = StringResource.StringResources.Save_the_export;
                sf.CheckFileExists = false;
                sf.DefaultExt = ".txt";
                sf.Filter = StringResource.StringResources.txt_dialog_filter;
                sf.FilterIndex = 1;
                sf.RestoreDirectory = true;
                if (sf.ShowDialog() == DialogResult.OK)
                {
                    // Every computer has reported, so the shared writer is finished with.
                    file.Close();
                    System.IO.FileInfo f = new System.IO.FileInfo(savefilepath);
                    // Copies the temporary log to the chosen path, overwriting any existing file
                    // there.
                    f.CopyTo(sf.FileName, true);
                }
            }
        }

        /// <summary>
        /// Setting close before calling Close lets IFormClosing allow this close.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            close = true;
            Close();
        }

        private void IFormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancels title-bar and keyboard closes until button2 sets close. Closes for other
            // reasons, such as application exit or Windows shutdown, go through.
            if ((e.CloseReason == CloseReason.UserClosing) && (!close))
            {
                e.Cancel = true;
            }
        }

        private void DVUpgradeProcess_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closes the shared writer whenever the dialog closes, even if button1_Click has
            // already closed it.
            file.Close();
        }

    }
}
