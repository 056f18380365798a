/*
 * Removes printers and drivers from one host per work item and records the outcome as tree nodes
 * and as a line in a shared log file. DVUnInstallThreadClass.PrinterUnInstall walks the shared
 * tree for driver nodes holding a child for its host, uninstalls that host's printers on the
 * driver and then the driver itself through a PrinterUnInstallController, and builds one
 * tab-separated log string. Result nodes are posted to the UI thread with BeginInvoke. When the
 * walk ends, normally or by exception, the log is appended through LogWriter and CheckThread is
 * raised.
 */
using System;
using System.Windows.Forms;
using ICSharpCode.Core;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Host.Applications.HostInfo;
using Fenvevo.Host.Applications.PrinterUnInstallationWizard.Resources;
using System.IO;

namespace Fenvevo.Host.Applications.PrinterUnInstallationWizard
{
    public enum DriverType
    {
        x86 = 0,
        x64 = 1,
    }
    public enum SourceType
    {
        HostView = 0,
        DeviceView = 1,
    }
}

namespace Fenvevo.Host.Applications.PrinterUnInstallationWizard.DVGUI
{
    /// <summary>
    /// One instance per host, created and queued by the progress form; it holds the shared tree
    /// nodes and the temporary log path it was given.
    /// </summary>
    class DVUnInstallThreadClass
    {
        /// <summary>
        /// Raised at the end of PrinterUnInstall on the pool thread; the form's handler counts
        /// these completions.
        /// </summary>
        public event EventHandler CheckThread;
        private UnInstallationParam parameters;
        /// <summary>
        /// Index into parameters.HostPropertyList selecting this worker's host.
        /// </summary>
        private int hostindex;
        private System.Windows.Forms.TreeNodeCollection nodes;
        private System.Windows.Forms.ProgressBar dv_uninstallbar;
        /// <summary>
        /// Controller bound to this host's name in the constructor and used for every printer and
        /// driver call of this work item.
        /// </summary>
        private PrinterUnInstallController huc;
        /// <summary>
        /// Path of the temporary log file shared with the form and the other workers.
        /// </summary>
        private string file;
        public DVUnInstallThreadClass(UnInstallationParam param, int hostindex, System.Windows.Forms.TreeNodeCollection nodes, System.Windows.Forms.ProgressBar dv_uninstallbar, string _file)
        {
            this.parameters = param;
            this.hostindex = hostindex;
            this.nodes = nodes;
            this.dv_uninstallbar = dv_uninstallbar;
            huc = new PrinterUnInstallController(parameters.HostPropertyList[hostindex].HostName);
            file = _file;
        }
        /// <summary>
        /// Work-item callback for SmartThreadPool; state is not used and null is returned. It runs
        /// on a pool thread and changes the tree only through BeginInvoke, while reading node text
        /// and counts directly when matching.
        /// </summary>
        public object PrinterUnInstall(object state)
        {
            // Accumulates this host's entries; each entry starts with a tab, so the whole host
            // ends up on one line of the log file.
            string log = "";
            try
            {
                // Matches each top-level driver node against the host's driver list, then finds
                // the child named after this host; only that pair is processed.
                for (int nc = 0; nc < this.nodes.Count; nc++)
                {
                    for (int i = 0; i < parameters.HostPropertyList[hostindex].PrinterDriverProperties.Count; i++)
                    {
                        if (this.nodes[nc].Text == parameters.HostPropertyList[hostindex].PrinterDriverProperties[i].DriverName)
                        {
                            for (int temp = 0; temp < this.nodes[nc].Nodes.Count; temp++)
                            {
                                if (this.nodes[nc].Nodes[temp].Text == parameters.HostPropertyList[hostindex].HostName)
                                {  
                                    // A driver with no printers is logged with the no_printers
                                    // text and gets a child node with image index 2; the driver
                                    // removal below still runs.
                                    if (parameters.HostPropertyList[hostindex].PrinterDriverProperties[i].PrinterNames.Count == 0)
                                    {
                                        log = log + "\t" + parameters.HostPropertyList[hostindex].HostName;
                                       
                                        // Bit_Type true selects the x_thirtytwo_bit label key and
                                        // false the x_sixtyfour_bit key.
                                        if (parameters.HostPropertyList[hostindex].Bit_Type)
                                        {
                                            log = log + "\\" + LocalizeManager.GetLocalized("x_thirtytwo_bit");
                                        }
                                        else
                                        {
                                            log = log + "\\" + LocalizeManager.GetLocalized("x_sixtyfour_bit");
                                        }
                                        log = log + "\\" + parameters.HostPropertyList[hostindex].PrinterDriverProperties[i].DriverName + "\\" + StringResources.no_printers;
                                            
                                        System.Windows.Forms.TreeNode tn = new System.Windows.Forms.TreeNode(StringResources.no_printers, 2, 2);
                                        if (this.nodes[nc].Nodes[temp].TreeView.InvokeRequired)
                                        {
                                            // BeginInvoke queues AddSubNode on the UI thread
                                            // without waiting, so the node appears after this
                                            // worker has moved on.
                                            this.nodes[nc].Nodes[temp].TreeView.BeginInvoke(new AddToTreeNode(AddSubNode), tn, nc, temp);
                                        }

                                    }
                                    // Example entry for printer P1 on driver D1 of host H: a tab,
                                    // then H, the bitness label, P1 and D1 joined by backslashes;
                                    // a failure appends P1, D1 and the failure text again.
                                    for (int j = 0; j < parameters.HostPropertyList[hostindex].PrinterDriverProperties[i].PrinterNames.Count; j++)
                                    {
                                        log = log + "\t" + parameters.HostPropertyList[hostindex].HostName;
                                        
                                        if (parameters.HostPropertyList[hostindex].Bit_Type)
                                        {
                                            log = log + "\\" + LocalizeManager.GetLocalized("x_thirtytwo_bit");
                                        }
                                        else
                                        {
                                            log = log + "\\" + LocalizeManager.GetLocalized("x_sixtyfour_bit");
                                        }

                                        log = log + "\\" + parameters.HostPropertyList[hostindex].PrinterDriverProperties[i].PrinterNames[j] + "\\" + parameters.HostPropertyList[hostindex].PrinterDriverProperties[i].DriverName;
                                        // Result 0 adds nothing more; 9999 is shown with the
                                        // busystatus text and the printer name, and any other
                                        // nonzero value as a failed printer removal, both with
                                        // image index 1.
                                        int res = huc.printerUnInstallation(parameters.HostPropertyList[hostindex].HostName, parameters.HostPropertyList[hostindex].PrinterDriverProperties[i].PrinterNames[j], false);
                                        if (res != 0)
                                        {
                                            if (res == 9999)
                                            {
                                                log = log + "\\" + parameters.HostPropertyList[hostindex].PrinterDriverProperties[i].PrinterNames[j] + "\\" +  parameters.HostPropertyList[hostindex].PrinterDriverProperties[i].DriverName + "\\" + LocalizeManager.GetLocalized("busystatus");

                                                System.Windows.Forms.TreeNode tn = new System.Windows.Forms.TreeNode(LocalizeManager.GetLocalized("busystatus") + " - " + parameters.HostPropertyList[hostindex].PrinterDriverProperties[i].PrinterNames[j], 1, 1);
                                                if (this.nodes[nc].Nodes[temp].TreeView.InvokeRequired)
                                                {
                                                    this.nodes[nc].Nodes[temp].TreeView.BeginInvoke(new AddToTreeNode(AddSubNode), tn, nc, temp);
                                                }
                                            }
                                            else
                                            {
                                                log = log + "\\" + parameters.HostPropertyList[hostindex].PrinterDriverProperties[i].PrinterNames[j] + "\\" + parameters.HostPropertyList[hostindex].PrinterDriverProperties[i].DriverName + "\\" + StringResources.un_Installed_printerfailed;

                                                System.Windows.Forms.TreeNode tn = new System.Windows.Forms.TreeNode(StringResources.un_Installed_printerfailed, 1, 1);
                                                if (this.nodes[nc].Nodes[temp].TreeView.InvokeRequired)
                                                {
                                                    this.nodes[nc].Nodes[temp].TreeView.BeginInvoke(new AddToTreeNode(AddSubNode), tn, nc, temp);
                                                }
                                            }
                                        }
                                    }
                                    // The driver removal returns a comma-separated string: the
                                    // first field is the driver result and the optional second the
                                    // additional driver result. Example: "0,9999" gives driver "0"
                                    // and addldriver "9999"; three or more fields leave both
                                    // empty, so nothing is logged or shown for the driver.
                                    string driretunvalue = huc.dv_UnInstallation(parameters.HostPropertyList[hostindex].PrinterDriverProperties[i].DriverName, parameters.HostPropertyList[hostindex].HostName);
                                    string driver = "";
                                    string addldriver = "";
                                    string[] arr = driretunvalue.Split(',');
                                    // Both Bit_Type branches split the result the same way.
                                    if (parameters.HostPropertyList[hostindex].Bit_Type)
                                    {
                                        if (arr.Length == 1)
                                        {
                                            driver = arr[0];
                                        }
                                        else if (arr.Length == 2)
                                        {
                                            driver = arr[0];
                                            addldriver = arr[1];
                                        }
                                    }
                                    else
                                    {
                                        if (arr.Length == 1)
                                        {
                                            driver = arr[0];
                                        }
                                        else if (arr.Length == 2)
                                        {
                                            driver = arr[0];
                                            addldriver = arr[1];
                                        }
                                    }
                                    if (driver != "")
                                    {
                                        // "0" is reported as removed with image index 0; "9999" as
                                        // busy, and any value other than "3001", as failed, both
                                        // with image index 1.
                                        if (driver.Equals("0"))
                                        {
                                            log = log + "\\" + StringResources.un_installed_driver;

                                            System.Windows.Forms.TreeNode tn = new System.Windows.Forms.TreeNode(StringResources.un_installed_driver,0,0);
                                            if (this.nodes[nc].TreeView.InvokeRequired)
                                            {
                                                this.nodes[nc].TreeView.BeginInvoke(new AddToTreeNode(AddSubNode), tn, nc, temp);
                                            }
                                        }
                                        else if (driver.Equals("9999"))
                                        {
                                            log = log + "\\" + LocalizeManager.GetLocalized("busystatus");

                                            System.Windows.Forms.TreeNode tn = new System.Windows.Forms.TreeNode(LocalizeManager.GetLocalized("busystatus"), 1, 1);
                                            if (this.nodes[nc].TreeView.InvokeRequired)
                                            {
                                                this.nodes[nc].TreeView.BeginInvoke(new AddToTreeNode(AddSubNode), tn, nc, temp);
                                            }
                                        }
                                        else if (driver.Equals("3001"))
                                        {
                                            // Logs driver_in_use, then adds one extra entry per
                                            // printer from the second onward. Example: printers
                                            // P1, P2, P3 give extra entries for P2 and P3.
                                            log = log + "\\" + LocalizeManager.GetLocalized("driver_in_use");
                                           
                                            for (int j = 1; j < parameters.HostPropertyList[hostindex].PrinterDriverProperties[i].PrinterNames.Count; j++)
                                            {
                                                log = log + "\t" + parameters.HostPropertyList[hostindex].HostName + "\\" + LocalizeManager.GetLocalized(parameters.HostPropertyList[hostindex].Bit_Type ? "x_thirtytwo_bit" : "x_sixtyfour_bit") + "\\" + parameters.HostPropertyList[hostindex].PrinterDriverProperties[i].PrinterNames[j] + "\\" + parameters.HostPropertyList[hostindex].PrinterDriverProperties[i].DriverName + "\\" + LocalizeManager.GetLocalized("driver_in_use");
                                            }

                                            System.Windows.Forms.TreeNode tn = new System.Windows.Forms.TreeNode(StringResources.driver_in_use, 1, 1);
                                            if (this.nodes[nc].TreeView.InvokeRequired)
                                            {
                                                this.nodes[nc].TreeView.BeginInvoke(new AddToTreeNode(AddSubNode), tn, nc, temp);
                                            }
                                        }
                                        else
                                        {
                                            log = log + "\\" + StringResources.un_Installed_driverfailed;

                                            System.Windows.Forms.TreeNode tn = new System.Windows.Forms.TreeNode(StringResources.un_Installed_driverfailed, 1, 1);
                                            this.nodes[nc].TreeView.BeginInvoke(new AddToTreeNode(AddSubNode), tn, nc, temp);
                                        }
                                    }
                                    if (addldriver != "")
                                    {
                                        // Additional-driver nodes are built without image indexes,
                                        // unlike the driver nodes.
                                        if (addldriver.Equals("0"))
                                        {
                                            log = log + "\\" + StringResources.un_installed_addldriver;

                                            System.Windows.Forms.TreeNode tn = new System.Windows.Forms.TreeNode(StringResources.un_installed_addldriver);
                                            if (this.nodes[nc].TreeView.InvokeRequired)
                                            {
                                                this.nodes[nc].TreeView.BeginInvoke(new AddToTreeNode(AddSubNode), tn, nc, temp);
                                            }
                                        }
                                        else if (addldriver.Equals("9999"))
                                        {
                                            log = log + "\\" + LocalizeManager.GetLocalized("busystatus");

                                            System.Windows.Forms.TreeNode tn = new System.Windows.Forms.TreeNode(LocalizeManager.GetLocalized("busystatus"));
                                            if (this.nodes[nc].TreeView.InvokeRequired)
                                            {
                                                this.nodes[nc].TreeView.BeginInvoke(new AddToTreeNode(AddSubNode), tn, nc, temp);
                                            }
                                        }
                                        else
                                        {
                                            log = log + "\\" + StringResources.un_installed_addldriverfailed;
                                            
                                            System.Windows.Forms.TreeNode tn = new System.Windows.Forms.TreeNode(StringResources.un_installed_addldriverfailed);
                                            if (this.nodes[nc].TreeView.InvokeRequired)
                                            {
                                                this.nodes[nc].TreeView.BeginInvoke(new AddToTreeNode(AddSubNode), tn, nc, temp);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // This is reached only when nothing threw; on an exception the block collected so
                // far is written with the error text appended.
                LogWriter.WriteLog(file, log);
            }
            catch (Exception ex)
            {
                // Failures while writing the error line are swallowed so CheckThread is still
                // raised.
                try
                {
                    LogWriter.WriteLog(file, log + "\\" + ex.Message);
                }
                catch (Exception) { }
            }
            // Raised once per work item after success or failure, which lets the form's counter
            // reach the host count.
            if (CheckThread != null)
                CheckThread(this, EventArgs.Empty);
            return null;
        }
        /// <summary>
        /// Signature used with BeginInvoke to post AddSubNode with the new node and the two
        /// positions.
        /// </summary>
        delegate void AddToTreeNode(System.Windows.Forms.TreeNode tnode, int nc, int temp);
        /// <summary>
        /// Finds the host node again by position when the queued call runs on the UI thread, so nc
        /// and temp must still address the same node then; ExpandAll opens the whole tree to show
        /// the new result.
        /// </summary>
        private void AddSubNode(System.Windows.Forms.TreeNode tnode, int nc, int temp)
        {
            this.nodes[nc].Nodes[temp].Nodes.Add(tnode);
            this.nodes[nc].Nodes[temp].TreeView.ExpandAll();
        }
        delegate void AddToDriverNode(System.Windows.Forms.TreeNode tnode, int nc);
        /// <summary>
        /// Adds a node directly under the driver node at position nc; temp is not used.
        /// </summary>
        private void AddingToDriverNode(System.Windows.Forms.TreeNode tnode, int nc, int temp)
        {
            this.nodes[nc].Nodes.Add(tnode);
            this.nodes[nc].TreeView.ExpandAll();
        }
    }
    /// <summary>
    /// Serialises log appends from all worker threads.
    /// </summary>
    class LogWriter
    {
        /// <summary>
        /// Static, so one lock covers every caller in the process.
        /// </summary>
        private static object writer_Lock = new object();
        public static void WriteLog(string fileName, string log)
        {
            lock (writer_Lock)
            {
                // Opens the file in append mode for each call and closes it afterwards, so no
                // handle is kept between writes; WriteLine ends each host's block with a line
                // break.
                StreamWriter file = new StreamWriter(fileName, true);
                file.WriteLine(log);
                file.Flush();
                file.Close();
            }
        }
    }
}
