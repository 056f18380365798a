/*
 * Lets the user pick one directory container as the discovery scope from a tree that loads lazily.
 * Each node's Tag holds its DirectoryEntry. The entry's Path keys the running loader in
 * hashBWInsertNodes and is the value written to SelectedAdGroup. Expanding a node starts a
 * BackgroundWorker that enumerates children off the UI thread and reports each one, and the UI
 * thread then adds it with a placeholder child so it shows an expand box. ParentWizard must be set
 * before SetData, selection changes or checkNext run, because each of them calls EnableNextButton.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Data;
using ICSharpCode.Core;
using Fenvevo.Host.Services.HostDiscovery;
using log4net;
using System.DirectoryServices;

namespace Fenvevo.Host.Applications.HostDiscoveryApp.Gui
{
    public partial class DiscoverySelAdGroupControl : UserControl, IDiscoveryStep
    {
        ILog logger = LogManager.GetLogger("fenvevo.log");
        /// <summary>
        /// Maps an entry path to the BackgroundWorker loading its children, so that collapse or
        /// disposal can cancel that worker.
        /// </summary>
        Hashtable hashBWInsertNodes = new Hashtable();

        private bool adTreeInitialized = false;
        private DiscoveryWizard parentWizard;
        private const string LOADING_MARKER = " ...";
        /// <summary>
        /// Counts checkNext calls; only calls after the first one rebuild the tree.
        /// </summary>
        private int loadNum = 0;
        /// <summary>
        /// Set while ProgressChanged expands a node itself, so that tView_BeforeExpand ignores that
        /// expansion instead of clearing the node and starting another load.
        /// </summary>
        private bool lockExpander = false;

        public DiscoverySelAdGroupControl()
        {
            InitializeComponent();

            // A directory failure is logged and leaves adTreeInitialized false, which callers read
            // through AdInitialized, rather than failing construction.
            try
            {
                InitTreeView();
                adTreeInitialized = true;
            }
            catch (Exception e)
            {
                logger.Warn("DiscoverySelAdGroupControl failed to init AD groups... " + e);
                logger.Warn(e.StackTrace);
            }

            this.Disposed += new EventHandler(DiscoverySelAdGroupControl_Disposed);
        }



        /// <summary>
        /// Cancellation is only a request: each worker notices it at its next CancellationPending
        /// check.
        /// </summary>
        void DiscoverySelAdGroupControl_Disposed(object sender, EventArgs e)
        {
            try
            {
                if (hashBWInsertNodes != null)
                {
                    foreach (BackgroundWorker bw in hashBWInsertNodes.Values)
                    {
                        if (bw != null && bw.IsBusy)
                        {
                            bw.CancelAsync();
                        }
                    }
                }
            }
            catch { }
        }

        public DiscoveryWizard ParentWizard
        {
            get { return parentWizard; }
            set { parentWizard = value; }
        }

        public bool AdInitialized
        {
            get { return this.adTreeInitialized; }
        }


        private void InitTreeView()
        {
            logger.Debug("DiscoverySelAdGroupControl start to load active directory...");
            // The parameterless entry binds to the default directory root, and its name property
            // becomes the root node text.
            DirectoryEntry rootEntry = new DirectoryEntry();
            if (rootEntry != null)
            {
                tView.Nodes.Clear();
                tView.BeginUpdate();
                logger.Debug("DiscoverySelAdGroupControl insert root node...");
                TreeNode nodeA = tView.Nodes.Add(GetEntryProperty(rootEntry, "name"));
                nodeA.Tag = rootEntry;
                logger.Debug("DiscoverySelAdGroupControl insert child nodes...");
                // Children arrive later through ProgressChanged, so BeginUpdate and EndUpdate
                // cover only the root insert.
                LoadNodeAsync(nodeA);
                tView.EndUpdate();
            }
        }


        /// <summary>
        /// Runs on the worker thread and never touches the tree. Each qualifying child goes to the
        /// UI thread as a node, name and entry triple through ReportProgress. Only children that
        /// have children of their own are reported, so leaf entries never appear.
        /// </summary>
        private void InsertNodes(BackgroundWorker bw, TreeNode node)
        {
            try
            {

                if (bw.CancellationPending)
                {
                    return;
                }
                DirectoryEntry tempEntry = (DirectoryEntry)node.Tag;
                if (tempEntry != null && tempEntry.Path != null)
                {
                    logger.Debug("DiscoverySelAdGroupControl start to insert children of " + tempEntry.Path);
                }

                foreach (DirectoryEntry childEntry in tempEntry.Children)
                {
                    if (HasChild(childEntry))
                    {

                        logger.Debug("DiscoverySelAdGroupControl found child " + childEntry.Path);
                        string text = GetEntryProperty(childEntry, "name");

                        if (bw.CancellationPending)
                        {
                            return;
                        }

                        bw.ReportProgress(0, new object[] { node, text, childEntry });
                    }
                }
            }
            catch (Exception e)
            {
                logger.Error("DiscoverySelAdGroupControl.InsertNodes ", e);
                throw e;

            }

        }

        /// <summary>
        /// Returns true on the first child the enumeration yields and false for an entry that has
        /// none.
        /// </summary>
        private bool HasChild(DirectoryEntry entry)
        {
            if (entry != null && entry.Path != null)
            {
                logger.Debug("DiscoverySelAdGroupControl.HasChild: " + entry.Path);
            }
            foreach (object childEntry in entry.Children)
            {
                DirectoryEntry child = (DirectoryEntry)childEntry;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the first value of the property. An entry without that property makes the
        /// indexer throw, and InsertNodes logs and rethrows the exception.
        /// </summary>
        private string GetEntryProperty(DirectoryEntry entry, string name)
        {
            return entry.Properties[name][0].ToString();
        }

        #region IDiscoveryStep Members

        public void SetData(DiscoveryParam param)
        {
            parentWizard.EnableNextButton(tView.SelectedNode != null);
            tView.Focus();
        }

        /// <summary>
        /// Depth-first search of the nodes already loaded, looking for the one whose path equals
        /// group; the first match becomes selected. Subtrees that have not been loaded are not
        /// searched.
        /// </summary>
        private bool FindMatchedNode(TreeNode node, string group)
        {

            DirectoryEntry tempEntry = (DirectoryEntry)node.Tag;
            if (group == tempEntry.Path)
            {
                tView.SelectedNode = node;
                return true;
            }

            foreach (TreeNode tNode in node.Nodes)
            {
                if (FindMatchedNode(tNode, group))
                {
                    return true;
                }
            }
            return false;

        }

        /// <summary>
        /// With nothing selected, a message box is shown and the wizard cannot advance. Choosing
        /// the root node stores the root path, not an empty group.
        /// </summary>
        public bool GetData(DiscoveryParam param)
        {
            if (tView.SelectedNode == null)
            {
                MessageBox.Show(this, ResourceService.GetString("select_ad_msg"),
                    parentWizard.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            DirectoryEntry tempEntry = (DirectoryEntry)tView.SelectedNode.Tag;
            param.SelectedAdGroup = tempEntry.Path;
            return true;
        }

        public string GetInstruction1()
        {
            return ResourceService.GetString("ad_instruction_1");
        }

        public string GetInstruction2()
        {
            return ResourceService.GetString("ad_instruction_2");
        }

        public bool ShowingExcludedHost()
        {
            return false;
        }

        #endregion



        /// <summary>
        /// Each expansion reloads from the directory: old children or the placeholder are dropped,
        /// and the marker stays appended until the loader completes.
        /// </summary>
        private void tView_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            if(lockExpander){
                return;
            }
            e.Node.Nodes.Clear();
            e.Node.Text += LOADING_MARKER;
            LoadNodeAsync(e.Node);
        }

        /// <summary>
        /// Removing the key lets the next expansion start a fresh loader. The single placeholder
        /// keeps the expand box visible.
        /// </summary>
        private void tView_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {
            string key = ((DirectoryEntry)e.Node.Tag).Path;
            if(hashBWInsertNodes.ContainsKey(key)){
                ((BackgroundWorker)hashBWInsertNodes[key]).CancelAsync();
                hashBWInsertNodes.Remove(key);
            }

            TreeNode node = e.Node;
            if (node != null && node.Text.EndsWith(LOADING_MARKER))
            {
                node.Text = node.Text.Substring(0, node.Text.Length - LOADING_MARKER.Length);
            }

            node.Nodes.Clear();
            node.Nodes.Add(new TreeNode("dump"));
        }



        private void tView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            parentWizard.EnableNextButton(tView.SelectedNode != null);
        }


        /// <summary>
        /// If this path already has a loader, the call returns at once, so repeated expands while
        /// loading start no duplicate.
        /// </summary>
        private void LoadNodeAsync(TreeNode node)
        {
            BackgroundWorker bwInsertNodes = new BackgroundWorker();

            string key = ((DirectoryEntry)node.Tag).Path;
            if (hashBWInsertNodes.ContainsKey(key))
            {
                return;
            }

            hashBWInsertNodes.Add(key, bwInsertNodes);
            bwInsertNodes.WorkerReportsProgress = true;
            bwInsertNodes.WorkerSupportsCancellation = true;

            bwInsertNodes.ProgressChanged += new ProgressChangedEventHandler(bwInsertNodes_ProgressChanged);
            bwInsertNodes.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bwInsertNodes_RunWorkerCompleted);
            bwInsertNodes.DoWork += new DoWorkEventHandler(bwInsertNodes_DoWork);
            bwInsertNodes.RunWorkerAsync(node);
        }

        /// <summary>
        /// Setting e.Cancel makes RunWorkerCompleted see Cancelled and skip its cleanup, which the
        /// collapse handler has already done.
        /// </summary>
        private void bwInsertNodes_DoWork(object sender, DoWorkEventArgs e)
        {
            if (((BackgroundWorker)sender).CancellationPending)
            {
                e.Cancel = true;
                return;
            }
            TreeNode node = (TreeNode)e.Argument;
            InsertNodes((BackgroundWorker)sender, node);

            if (((BackgroundWorker)sender).CancellationPending)
            {
                e.Cancel = true;
                return;
            }

            e.Result = node;
        }

      
        /// <summary>
        /// On success, the marker is stripped and the key is removed so the node can be reloaded.
        /// If the worker threw, reading Result throws, and the empty catch leaves both the marker
        /// and the key in place.
        /// </summary>
        private void bwInsertNodes_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if(e.Cancelled){
                return;
            }

            try
            {
                TreeNode node = (TreeNode)e.Result;
                if (node != null && node.Text.EndsWith(LOADING_MARKER))
                {
                    node.Text = node.Text.Substring(0, node.Text.Length - LOADING_MARKER.Length);
                }
                if(hashBWInsertNodes.ContainsValue((BackgroundWorker)sender)){
                    hashBWInsertNodes.Remove(((DirectoryEntry)node.Tag).Path);
                }
            }
            catch { }
        }

        /// <summary>
        /// Runs on the UI thread. Each reported child gets a placeholder so it can be expanded, and
        /// the parent is expanded under lockExpander so children appear as they arrive.
        /// </summary>
        private void bwInsertNodes_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                if (((BackgroundWorker)sender).CancellationPending)
                {
                    return;
                }
                TreeNode node = (TreeNode)((Object[])e.UserState)[0];
                string text = (string)((Object[])e.UserState)[1];
                DirectoryEntry childEntry = (DirectoryEntry)((Object[])e.UserState)[2];
                logger.Debug("DiscoverySelAdGroupControl.bwInsertNodes_ProgressChanged() insert child: " + text);
                TreeNode newNode = node.Nodes.Add(text);
                newNode.Tag = childEntry;
                newNode.Nodes.Add(new TreeNode("dump"));
                lockExpander = true;
                node.Expand();
                lockExpander = false;
            }
            catch { }
        }

        /// <summary>
        /// For example, the first call finds loadNum 0, only updates the Next button and sets
        /// loadNum to 1. Every later call reloads the tree from the root first.
        /// </summary>
        public void checkNext()
        {
            if (loadNum > 0)
            {
                try
                {
                    InitTreeView();
                    adTreeInitialized = true;
                }
                catch (Exception e)
                {
                    logger.Warn("DiscoverySelAdGroupControl failed to init AD groups... " + e);
                    logger.Warn(e.StackTrace);
                }
                this.Disposed += new EventHandler(DiscoverySelAdGroupControl_Disposed);

                
            }
            loadNum++;
            parentWizard.EnableNextButton(tView.SelectedNode != null);
        }

    }
}
