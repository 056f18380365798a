/*
 * Runs one computer's printer driver upgrades on a pool thread and records each outcome both in
 * the shared progress tree and in a text log. PrinterUpgrade walks the driver root nodes and finds
 * the child named for this computer. For each of the computer's drivers whose name starts that
 * root's text, it installs the 32-bit and/or 64-bit package through its PrinterUpgradeController.
 * Each outcome is appended to a local log string and added as a result node under the computer's
 * node, by invoking AddSubChildNode on the tree's UI thread. At the end, the whole block goes to
 * the writer shared by all instances in a single WriteLine, and CheckThread fires so the form can
 * count finished computers.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Host.HostController;

namespace Fenvevo.Host.Applications.PrinterUpgradeWizard
{
    class DVUpgradeThreadClass
    {
        /// <summary>
        /// Index into parameters.HostPropertyList that selects the one computer this instance
        /// upgrades.
        /// </summary>
        private int hostpropertyindex;
        private PrinterUpgradeParam parameters;
        private ProgressBar upgradeprogressbar;

        /// <summary>
        /// The progress tree's root collection: one node per driver and version, each with a child
        /// per computer.
        /// </summary>
        private TreeNodeCollection rootnode;
        /// <summary>
        /// Built in the constructor for this computer's name and reused for every install call.
        /// </summary>
        private PrinterUpgradeController puc;

        /// <summary>
        /// Shared with the form and every other instance; it receives this computer's block once,
        /// either at the end of the loop or from the catch.
        /// </summary>
        System.IO.StreamWriter file;


        public DVUpgradeThreadClass(int _hostpropertyindex, PrinterUpgradeParam param, TreeNodeCollection _rootnode, ProgressBar dv_upgradeProgressbar, System.IO.StreamWriter _file)
        {
            hostpropertyindex = _hostpropertyindex;
            parameters = param;
            rootnode = _rootnode;
            upgradeprogressbar = dv_upgradeProgressbar;
            puc = new PrinterUpgradeController(parameters.HostPropertyList[hostpropertyindex].HostName);
            file = _file;
        }

        /// <summary>
        /// Raised once, after the log block has been written and flushed. It is also raised when
        /// the upgrade loop throws, after the entries built so far have been written.
        /// </summary>
        public event EventHandler CheckThread;

        /// <summary>
        /// Matches the work-item callback signature; state is not read, and every path returns
        /// null.
        /// </summary>
        public object PrinterUpgrade(object state)
        {
            // Collects this computer's log entries. Each entry is a tab, then
            // computer\bitness\driver, then \outcome and a "\r".
            string statusLog = "";
            // logWritten and notified stop the catch block from writing the log or raising
            // CheckThread a second time when the failure comes after that step.
            bool logWritten = false;
            bool notified = false;
            try
            {

                for (int i = 0; i < rootnode.Count; i++)
                {
                    for (int j = 0; j < rootnode[i].Nodes.Count; j++)
                    {

                        // Only the child whose text is this computer's name is handled; the other
                        // children belong to other computers' work items.
                        if (rootnode[i].Nodes[j].Text == parameters.HostPropertyList[hostpropertyindex].HostName)
                        {
                            for (int k = 0; k < parameters.HostPropertyList[hostpropertyindex].Printer_DriverParam.Count; k++)
                            {
                                // Root text is "DriverName (version)", so an ordinal prefix test
                                // on DriverName finds the roots built for driver k.
                                if (rootnode[i].Text.StartsWith(parameters.HostPropertyList[hostpropertyindex].Printer_DriverParam[k].DriverName, StringComparison.Ordinal))
                                {
                                    if (parameters.HostPropertyList[hostpropertyindex].Printer_DriverParam[k].Is32BitDriverPresent)
                                    {
                                        // The leading "\n" is left out only when the match is at
                                        // the first root, first child and first driver, so that
                                        // entry starts the block; every later 32-bit entry starts
                                        // on a new line. Example for computer H with driver D at
                                        // that position and result 0: tab,
                                        // "H\<32-bit>\D\<upgraded> <32-bit>", then "\r".
                                        if ((j == 0) && (k == 0) && (i == 0))
                                        {
                                            statusLog = statusLog + "\t" + parameters.HostPropertyList[hostpropertyindex].HostName + "\\" + StringResource.StringResources.x_thirtytwo_bit + "\\" + parameters.HostPropertyList[hostpropertyindex].Printer_DriverParam[k].DriverName;
                                        }
                                        else
                                        {
                                            statusLog = statusLog + "\n\t" + parameters.HostPropertyList[hostpropertyindex].HostName + "\\" + StringResource.StringResources.x_thirtytwo_bit + "\\" + parameters.HostPropertyList[hostpropertyindex].Printer_DriverParam[k].DriverName;
                                        }
                                        // The 32-bit install uses Inf_Filepath. The returned code
                                        // selects one of the branches below, which differ only in
                                        // log text, node text and node image.
                                        int responseID = puc.DriverInstallation(parameters.HostPropertyList[hostpropertyindex].HostName, parameters.HostPropertyList[hostpropertyindex].Printer_DriverParam[k].DriverName, parameters.HostPropertyList[hostpropertyindex].Printer_DriverParam[k].Inf_Filepath, StringResource.StringResources.x_thirtytwo_bit, true);
                                        // On success the log records the upgrade. The node uses
                                        // image 0, the ready/OK image in the designer's list, and
                                        // shows the old Driver_Version and the display version
                                        // read from the INF file as "(old->new)".
                                        if (responseID == 0)
                                        {
                                            statusLog = statusLog + "\\" + StringResource.StringResources.driver_upgraded + " " + StringResource.StringResources.x_thirtytwo_bit + "\r";
                                            TreeNode subchild = new TreeNode(StringResource.StringResources.driver_upgraded + " " + StringResource.StringResources.x_thirtytwo_bit + " (" + parameters.HostPropertyList[hostpropertyindex].Printer_DriverParam[k].Driver_Version + "->" + HostController.HostController.Instance.GetInfDisplayVersion(parameters.HostPropertyList[hostpropertyindex].Printer_DriverParam[k].Inf_Filepath) + ")", 0, 0);
                                            // From the pool thread InvokeRequired is true, so the
                                            // node is added on the UI thread under
                                            // rootnode[i].Nodes[j], this computer's node. Invoke
                                            // returns only after the node has been added.
                                            if (rootnode[i].TreeView.InvokeRequired)
                                            {
                                                AddToTreeNode d = new AddToTreeNode(AddSubChildNode);
                                                rootnode[i].TreeView.Invoke(d, new object[] { subchild, i, j });
                                            }
                                        }
                                        else if (responseID == 9999)
                                        {
                                            // Code 9999 logs the generic failure text, but labels
                                            // the node with the localized "busystatus" string and
                                            // image 1, the critical image.
                                            statusLog = statusLog + "\\" + StringResource.StringResources.driver_upgrade_failed + " " + StringResource.StringResources.x_thirtytwo_bit + "\r";
                                            TreeNode subchild = new TreeNode(LocalizeManager.GetLocalized("busystatus") + " " + StringResource.StringResources.x_thirtytwo_bit, 1, 1);
                                            if (rootnode[i].TreeView.InvokeRequired)
                                            {
                                                AddToTreeNode d = new AddToTreeNode(AddSubChildNode);
                                                rootnode[i].TreeView.Invoke(d, new object[] { subchild, i, j });
                                            }
                                        }
                                        else if ((responseID == 18) || (responseID == 578))
                                        {
                                            // Codes 18 and 578 share a branch: the log gets the
                                            // generic failure text and the node gets the localized
                                            // "driver_upgrade_failed1" text.
                                            statusLog = statusLog + "\\" + StringResource.StringResources.driver_upgrade_failed + " " + StringResource.StringResources.x_thirtytwo_bit + "\r";
                                            TreeNode subchild = new TreeNode(LocalizeManager.GetLocalized("driver_upgrade_failed1") + " " + StringResource.StringResources.x_thirtytwo_bit, 1, 1);
                                            if (rootnode[i].TreeView.InvokeRequired)
                                            {
                                                AddToTreeNode d = new AddToTreeNode(AddSubChildNode);
                                                rootnode[i].TreeView.Invoke(d, new object[] { subchild, i, j });
                                            }
                                        }
                                        else if (responseID == 2)
                                        {
                                            // Code 2 is the only failure whose log text differs
                                            // from the generic one: it uses the localized
                                            // "new_string_for_unsigned" string with the bitness in
                                            // parentheses.
                                            statusLog = statusLog + "\\" + LocalizeManager.GetLocalized("new_string_for_unsigned") + "(" + StringResource.StringResources.x_thirtytwo_bit + ")\r";
                                            TreeNode subchild = new TreeNode(LocalizeManager.GetLocalized("new_string_for_unsigned") + " " + StringResource.StringResources.x_thirtytwo_bit, 1, 1);
                                            if (rootnode[i].TreeView.InvokeRequired)
                                            {
                                                AddToTreeNode d = new AddToTreeNode(AddSubChildNode);
                                                rootnode[i].TreeView.Invoke(d, new object[] { subchild, i, j });
                                            }
                                        }
                                        else
                                        {
                                            // Any other code, including negative or unlisted ones,
                                            // gets the generic failure text in both the log and
                                            // the node.
                                            statusLog = statusLog + "\\" + StringResource.StringResources.driver_upgrade_failed + " " + StringResource.StringResources.x_thirtytwo_bit + "\r";
                                            TreeNode subchild = new TreeNode(StringResource.StringResources.driver_upgrade_failed + " " + StringResource.StringResources.x_thirtytwo_bit, 1, 1);
                                            if (rootnode[i].TreeView.InvokeRequired)
                                            {
                                                AddToTreeNode d = new AddToTreeNode(AddSubChildNode);
                                                rootnode[i].TreeView.Invoke(d, new object[] { subchild, i, j });
                                            }
                                        }
                                    }
                                    // Checked independently of the 32-bit flag, so a driver with
                                    // both packages gets two installs and two result nodes, 32-bit
                                    // first.
                                    if (parameters.HostPropertyList[hostpropertyindex].Printer_DriverParam[k].Is64BitDriverPresent)
                                    {

                                        // Unlike the 32-bit path, the install runs before the
                                        // entry header is appended, uses Inf_Filepath64, and the
                                        // header starts with a tab but no newline.
                                        int responseID = puc.DriverInstallation(parameters.HostPropertyList[hostpropertyindex].HostName, parameters.HostPropertyList[hostpropertyindex].Printer_DriverParam[k].DriverName, parameters.HostPropertyList[hostpropertyindex].Printer_DriverParam[k].Inf_Filepath64, StringResource.StringResources.x_sixtyfour_bit, true);
                                        statusLog = statusLog + "\t" + parameters.HostPropertyList[hostpropertyindex].HostName + "\\" + StringResource.StringResources.x_sixtyfour_bit + "\\" + parameters.HostPropertyList[hostpropertyindex].Printer_DriverParam[k].DriverName;
                                        if (responseID == 0)
                                        {
                                            statusLog = statusLog + "\\" + StringResource.StringResources.driver_upgraded + " " + StringResource.StringResources.x_sixtyfour_bit + "\r";
                                            // The new version shown here is read from
                                            // Inf_Filepath64, the file just installed.
                                            TreeNode subchild = new TreeNode(StringResource.StringResources.driver_upgraded + " " + StringResource.StringResources.x_sixtyfour_bit + " (" + parameters.HostPropertyList[hostpropertyindex].Printer_DriverParam[k].Driver_Version + "->" + HostController.HostController.Instance.GetInfDisplayVersion(parameters.HostPropertyList[hostpropertyindex].Printer_DriverParam[k].Inf_Filepath64) + ")", 0, 0);
                                            if (rootnode[i].TreeView.InvokeRequired)
                                            {
                                                AddToTreeNode d = new AddToTreeNode(AddSubChildNode);
                                                rootnode[i].TreeView.Invoke(d, new object[] { subchild, i, j });
                                            }
                                        }
                                        else if (responseID == 9999)
                                        {
                                            // Same mapping of codes to texts as the 32-bit
                                            // branches, with the 64-bit label.
                                            statusLog = statusLog + "\\" + StringResource.StringResources.driver_upgrade_failed + " " + StringResource.StringResources.x_sixtyfour_bit + "\r";
                                            TreeNode subchild = new TreeNode(LocalizeManager.GetLocalized("busystatus") + " " + StringResource.StringResources.x_sixtyfour_bit, 1, 1);
                                            if (rootnode[i].TreeView.InvokeRequired)
                                            {
                                                AddToTreeNode d = new AddToTreeNode(AddSubChildNode);
                                                rootnode[i].TreeView.Invoke(d, new object[] { subchild, i, j });
                                            }
                                        }
                                        else if ((responseID == 18) || (responseID == 578))
                                        {
                                            statusLog = statusLog + "\\" + StringResource.StringResources.driver_upgrade_failed + " " + StringResource.StringResources.x_sixtyfour_bit + "\r";
                                            TreeNode subchild = new TreeNode(LocalizeManager.GetLocalized("driver_upgrade_failed1") + " " + StringResource.StringResources.x_sixtyfour_bit,1,1);
                                            if (rootnode[i].TreeView.InvokeRequired)
                                            {
                                                AddToTreeNode d = new AddToTreeNode(AddSubChildNode);
                                                rootnode[i].TreeView.Invoke(d, new object[] { subchild, i, j });
                                            }
                                        }
                                        else if (responseID == 2)
                                        {
                                            statusLog = statusLog + "\\" + LocalizeManager.GetLocalized("new_string_for_unsigned") + "(" + StringResource.StringResources.x_sixtyfour_bit + ")\r";
                                            TreeNode subchild = new TreeNode(LocalizeManager.GetLocalized("new_string_for_unsigned") + " " + StringResource.StringResources.x_sixtyfour_bit, 1, 1);
                                            if (rootnode[i].TreeView.InvokeRequired)
                                            {
                                                AddToTreeNode d = new AddToTreeNode(AddSubChildNode);
                                                rootnode[i].TreeView.Invoke(d, new object[] { subchild, i, j });
                                            }
                                        }                                       
                                        else
                                        {
                                            statusLog = statusLog + "\\" + StringResource.StringResources.driver_upgrade_failed + " " + StringResource.StringResources.x_sixtyfour_bit + "\r";
                                            TreeNode subchild = new TreeNode(StringResource.StringResources.driver_upgrade_failed + " " + StringResource.StringResources.x_sixtyfour_bit, 1, 1);
                                            if (rootnode[i].TreeView.InvokeRequired)
                                            {
                                                AddToTreeNode d = new AddToTreeNode(AddSubChildNode);
                                                rootnode[i].TreeView.Invoke(d, new object[] { subchild, i, j });
                                            }
                                        }
                                    }
                                }
                            }
                        }

                    }

                }
                // One WriteLine per computer keeps that computer's entries together in the shared
                // file. The flush comes before CheckThread, so the temp file already holds this
                // block when the form counts the computer as done.
                file.WriteLine(statusLog);
                file.Flush();
                // Set only after the flush succeeds; if WriteLine or Flush throws, the catch tries
                // once more with whatever statusLog holds.
                logWritten = true;
                if (CheckThread != null)
                {
                    // Set before the handler runs, so if a handler throws, the catch does not
                    // raise CheckThread again, which would make the form count this computer
                    // twice.
                    notified = true;
                    CheckThread(this, EventArgs.Empty);
                }
            }
            catch (Exception)
            {
                // A failure partway through the loop still writes the entries built so far.
                // Exceptions from this attempt are ignored so the notification below still
                // happens.
                try
                {
                    if (!logWritten)
                    {
                        file.WriteLine(statusLog);
                        file.Flush();
                    }
                }
                catch (Exception)
                {
                }
                try
                {
                    // Raising the event here keeps the form's count moving after a failure;
                    // without it, the count could not reach the number of computers and the dialog
                    // would stay unfinished.
                    if (!notified && CheckThread != null)
                    {
                        CheckThread(this, EventArgs.Empty);
                    }
                }
                catch (Exception)
                {
                }
            }
            return null;
        }

        /// <summary>
        /// Matches AddSubChildNode so it can be passed to Control.Invoke, with the node and both
        /// indexes in an object array.
        /// </summary>
        private delegate void AddToTreeNode(TreeNode tnode, int x, int y);

        /// <summary>
        /// Runs on the UI thread. nc is the driver root index and snc the computer's index under
        /// it; the node is appended and that computer's branch expanded, so results show as they
        /// arrive.
        /// </summary>
        private void AddSubChildNode(TreeNode tnode, int nc, int snc)
        {
            rootnode[nc].Nodes[snc].Nodes.Add(tnode);
            rootnode[nc].Nodes[snc].ExpandAll();
        }

    }
}
