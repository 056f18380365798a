/*
 * Uninstalls, for one host taken from the wizard's parameters, the printers and drivers named by
 * the root nodes of a tree. It reports each outcome as a child node in that tree and as one text
 * record written through LogWriter. PrinterUnInstall walks the root nodes. For an ordinary node,
 * it finds the driver with the node's name, uninstalls every printer of that driver, and then
 * uninstalls the driver itself if it is checked. For the additional-driver node, it matches each
 * child to an additional driver name and uninstalls that driver. Tree changes are posted to the UI
 * thread with BeginInvoke onto InvokeMethod or InvokeAddlMethod, and CheckThread is raised when
 * the method ends.
 */
using System;
using System.Windows.Forms;

using Fenvevo.Host.Applications.PrinterUnInstallationWizard.Resources;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Core.Workbench;
using Fenvevo.Host.Applications.PrinterUnInstallationWizard.DVGUI;

namespace Fenvevo.Host.Applications.PrinterUnInstallationWizard
{
    class HVUnInstallThreadClass
    {
        #region Global Declarations

        static object progressLock = new object();

        /// <summary>
        /// Index into parameters.HostPropertyList that picks the one host this instance handles;
        /// every lookup in PrinterUnInstall goes through it.
        /// </summary>
        private int hostpropertyindex;
        private UnInstallationParam parameters;
        private ProgressBar Unistallprogressbar;
        /// <summary>
        /// Root nodes of the tree. Their positions are passed as indexes to the invoke methods, so
        /// the collection must keep its order while the work runs.
        /// </summary>
        private TreeNodeCollection rootnode;
        private TreeNode printernode;
        /// <summary>
        /// Created in the constructor with this instance's host name.
        /// </summary>
        private PrinterUnInstallController huc;
        /// <summary>
        /// Target passed to LogWriter.WriteLog for this host's record.
        /// </summary>
        private string file;

        /// <summary>
        /// Raised once per PrinterUnInstall call, on the thread that ran it, after the log record
        /// has been written or has failed.
        /// </summary>
        public event EventHandler CheckThread;

        #endregion

        #region Constructor
        /// <summary>
        /// The constructor already reads HostPropertyList[i], so i must be a valid index into that
        /// list or construction fails.
        /// </summary>
        public HVUnInstallThreadClass(int i, UnInstallationParam param, TreeNodeCollection _rootnode, ProgressBar Uninstall_progressbar, string _file)
        {
            hostpropertyindex = i;
            rootnode = _rootnode;
            parameters = param;
            Unistallprogressbar = Uninstall_progressbar;
            huc = new PrinterUnInstallController(parameters.HostPropertyList[hostpropertyindex].HostName);
            file = _file;
        }
        #endregion

        #region PrinterUnInstall
        /// <summary>
        /// The object(object) signature suits a thread-pool work item. state is ignored and the
        /// method always returns null. Any exception is swallowed; CheckThread is raised either way.
        /// </summary>
        public object PrinterUnInstall(Object state)
        {
            // Builds one record. Each root node starts a new line with the host name and bit
            // label, and backslashes separate the items. Example: host H1 with Bit_Type true,
            // driver node D and a failing printer P gives "H1\<32-bit text>\P\D\<printer failed
            // text>".
            string appendtext = "";

            try
            {
                for (int x1 = 0; x1 < rootnode.Count; x1++)
                {
                    // A newline goes before every root node's section except the first.
                    if (appendtext != "")
                    {
                        appendtext = appendtext + "\n";
                    }
                    appendtext = appendtext + parameters.HostPropertyList[hostpropertyindex].HostName;
                    // Bit_Type true selects the x_thirtytwo_bit text; false selects
                    // x_sixtyfour_bit.
                    if (parameters.HostPropertyList[hostpropertyindex].Bit_Type)
                    {
                        appendtext = appendtext + "\\" + LocalizeManager.GetLocalized("x_thirtytwo_bit");
                    }
                    else
                    {
                        appendtext = appendtext + "\\" + LocalizeManager.GetLocalized("x_sixtyfour_bit");
                    }
                    if (rootnode[x1].Text != StringResources.addl_driver)
                    {
                        for (int i = 0; i < parameters.HostPropertyList[hostpropertyindex].PrinterDriverProperties.Count; i++)
                        {
                            for (int k = 0; k < parameters.HostPropertyList[hostpropertyindex].PrinterDriverProperties[i].PrinterNames.Count; k++)
                            {
                                // The node matches by driver name, so a root node that matches no
                                // driver adds only the host prefix to the record.
                                if (rootnode[x1].Text == parameters.HostPropertyList[hostpropertyindex].PrinterDriverProperties[i].DriverName)
                                {
                                    appendtext = appendtext + "\\" + parameters.HostPropertyList[hostpropertyindex].PrinterDriverProperties[i].PrinterNames[k] + "\\" + parameters.HostPropertyList[hostpropertyindex].PrinterDriverProperties[i].DriverName;
                                    // Uninstalls one printer of the matched driver on this host. A
                                    // return of 0 is success and adds no result node.
                                    int printervar = huc.printerUnInstallation(parameters.HostPropertyList[hostpropertyindex].HostName, parameters.HostPropertyList[hostpropertyindex].PrinterDriverProperties[i].PrinterNames[k], false);
                                    if (printervar != 0)
                                    {
                                        // 9999 is shown with the busystatus text; any other
                                        // nonzero code is shown as a printer failure.
                                        if (printervar == 9999)
                                        {
                                            // BeginInvoke posts the node addition to the tree's UI
                                            // thread without waiting. When InvokeRequired is
                                            // false, no node is added.
                                            if (rootnode[x1].TreeView.InvokeRequired)
                                            {
                                                appendtext = appendtext + "\\" + LocalizeManager.GetLocalized("busystatus") + "\r\n";
                                                // Image index 1 marks problem outcomes. A driver
                                                // success node uses the default image, and an
                                                // additional-driver success uses index 0.
                                                TreeNode tnode = new TreeNode(LocalizeManager.GetLocalized("busystatus"), 1, 1);
                                                rootnode[x1].TreeView.BeginInvoke(new InvokeDelegate(InvokeMethod), new object[] { tnode, x1 });
                                            }
                                        }
                                        else
                                        {
                                            appendtext = appendtext + "\\" + StringResources.un_Installed_printerfailed;
                                            if (rootnode[x1].TreeView.InvokeRequired)
                                            {
                                                TreeNode tnode = new TreeNode(StringResources.un_Installed_printerfailed, 1, 1);
                                                rootnode[x1].TreeView.BeginInvoke(new InvokeDelegate(InvokeMethod), new object[] { tnode, x1 });
                                            }
                                        }
                                    }
                                }
                            }

                            // Runs after every printer of the driver has been attempted, whatever
                            // their results, and only when DriverChecked is set.
                            if (parameters.HostPropertyList[hostpropertyindex].PrinterDriverProperties[i].DriverChecked && (rootnode[x1].Text == parameters.HostPropertyList[hostpropertyindex].PrinterDriverProperties[i].DriverName))
                            {
                                // Argument order is driver name then host, the reverse of
                                // printerUnInstallation.
                                int drivervar = huc.driverUnInstallation(parameters.HostPropertyList[hostpropertyindex].PrinterDriverProperties[i].DriverName, parameters.HostPropertyList[hostpropertyindex].HostName);
                                if (drivervar == 0)
                                {
                                    if (rootnode[x1].TreeView.InvokeRequired)
                                    {
                                        appendtext = appendtext + "\\" + StringResources.un_installed_driver;
                                        TreeNode tnode = new TreeNode(StringResources.un_installed_driver);
                                        rootnode[x1].TreeView.BeginInvoke(new InvokeDelegate(InvokeMethod), new object[] { tnode, x1 });
                                    }
                                }
                                else if (drivervar == 9999)
                                {
                                    appendtext = appendtext + "\\" + LocalizeManager.GetLocalized("busystatus");
                                    if (rootnode[x1].TreeView.InvokeRequired)
                                    {
                                        TreeNode tnode = new TreeNode(LocalizeManager.GetLocalized("busystatus"), 1, 1);
                                        rootnode[x1].TreeView.BeginInvoke(new InvokeDelegate(InvokeMethod), new object[] { tnode, x1 });
                                    }
                                }
                                else if (drivervar == 3001)
                                {
                                    appendtext = appendtext + "\\" + LocalizeManager.GetLocalized("driver_in_use");
                                    if (rootnode[x1].TreeView.InvokeRequired)
                                    {
                                        TreeNode tnode = new TreeNode(StringResources.driver_in_use, 1, 1);
                                        rootnode[x1].TreeView.BeginInvoke(new InvokeDelegate(InvokeMethod), new object[] { tnode, x1 });
                                    }
                                }
                                else
                                {
                                    appendtext = appendtext + "\\" + StringResources.un_Installed_driverfailed;
                                    if (rootnode[x1].TreeView.InvokeRequired)
                                    {
                                        TreeNode tnode = new TreeNode(StringResources.un_Installed_driverfailed, 1, 1);
                                        rootnode[x1].TreeView.BeginInvoke(new InvokeDelegate(InvokeMethod), new object[] { tnode, x1 });
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Under the additional-driver root, each child node names one additional
                        // driver.
                        TreeNodeCollection pnode = rootnode[x1].Nodes;
                        for (int j = 0; j < pnode.Count; j++)
                        {
                            for (int i = 0; i < parameters.HostPropertyList[hostpropertyindex].AdditionalDriverNames.Count; i++)
                            {
                                if (pnode[j].Text == parameters.HostPropertyList[hostpropertyindex].AdditionalDriverNames[i])
                                {
                                    // Each child is compared against every additional driver name,
                                    // and the uninstall runs for each name that matches.
                                    int addlvar = huc.Add_driverUnInstallation(parameters.HostPropertyList[hostpropertyindex].AdditionalDriverNames[i], parameters.HostPropertyList[hostpropertyindex].HostName);
                                    if (addlvar == 0)
                                    {
                                        appendtext = appendtext + "\\" + parameters.HostPropertyList[hostpropertyindex].AdditionalDriverNames[i] + "\\" + StringResources.un_installed_addldriver;
                                        if (pnode[j].TreeView.InvokeRequired)
                                        {
                                            TreeNode tnode = new TreeNode(StringResources.un_installed_addldriver, 0, 0);
                                            // Passes x1 and j so the result node goes under this
                                            // child, not under the root node.
                                            pnode[j].TreeView.BeginInvoke(new InvokeAddlDelegate(InvokeAddlMethod), new object[] { tnode, x1, j });
                                        }
                                    }
                                    else
                                    {
                                        appendtext = appendtext + "\\" + parameters.HostPropertyList[hostpropertyindex].AdditionalDriverNames[i] + "\\" + StringResources.un_installed_addldriverfailed;
                                        if (pnode[j].TreeView.InvokeRequired)
                                        {
                                            TreeNode tnode = new TreeNode(StringResources.un_installed_addldriverfailed, 1, 1);
                                            pnode[j].TreeView.BeginInvoke(new InvokeAddlDelegate(InvokeAddlMethod), new object[] { tnode, x1, j });
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Written once per host, after all root nodes are processed. On an exception the
                // text collected so far is written with the error text appended.
                LogWriter.WriteLog(file, appendtext);
            }
            catch (Exception ex)
            {
                try
                {
                    // The inner try lets a failing log write be ignored, so CheckThread is still
                    // raised after an error.
                    LogWriter.WriteLog(file, appendtext + "\\" + ex.Message);
                }
                catch (Exception) { }
            }
            // The event field is null when nothing has subscribed.
            if (CheckThread != null)
            {
                CheckThread(this, EventArgs.Empty);
            }
            return null;
           
        }
        #endregion

        #region AddSubNode
        private delegate void AddToTreeNode(TreeNode tnode, int x);

        private void AddSubNode(TreeNode tnode, int x)
        {
            (rootnode[x]).Nodes.Add(tnode);
            rootnode[x].TreeView.ExpandAll();
        }
        #endregion

        #region SetProgressBarControl
        private delegate void SetProgressBarControl();
        #endregion

        #region InvokeMethod
        /// <summary>
        /// Signature matches InvokeMethod so it can be wrapped for BeginInvoke.
        /// </summary>
        public delegate void InvokeDelegate(TreeNode tnode, int x);

        /// <summary>
        /// Runs on the UI thread through BeginInvoke. It adds the result node under root node x and
        /// expands the whole tree so the node is visible.
        /// </summary>
        public void InvokeMethod(TreeNode tnode, int x)
        {
            rootnode[x].Nodes.Add(tnode);
            rootnode[x].TreeView.ExpandAll();
        }
        #endregion
      
        #region InvokeAddlMethod
        public delegate void InvokeAddlDelegate(TreeNode tnode, int x, int y);

        /// <summary>
        /// Adds the result node under child y of root node x, then expands the tree.
        /// </summary>
        public void InvokeAddlMethod(TreeNode tnode, int x, int y)
        {
            rootnode[x].Nodes[y].Nodes.Add(tnode);
            rootnode[x].Nodes[y].TreeView.ExpandAll();
        }
        #endregion

    }
}
