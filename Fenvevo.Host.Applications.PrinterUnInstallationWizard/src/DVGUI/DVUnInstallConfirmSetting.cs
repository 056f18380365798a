/*
 * Runs the confirmation page of a wizard that uninstalls selected printer drivers from hosts. On
 * load it opens a modal loading window that runs HostAuthorizationProcess. That method checks each
 * selected host and fills parameters.HostPropertyList with the driver and its printer names, then
 * reports a numeric result that the load handler maps to an error or to continuing. On success a
 * background thread records each host's bitness and builds a driver-to-host tree. While lbMsg is
 * visible, the parent's Next button stays disabled. When Next is pressed, buttonNext_Click uses
 * the stored bitness to confirm RPC support and that the driver is present on every host.
 */
using System;
using System.Windows.Forms;
using Controls = System.Windows.Forms.Control;
using ICSharpCode.Core;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using System.Collections.Generic;
using Fenvevo.Host.HostController;
using System.Threading;
using Fenvevo.Core.Workbench;
using Fenvevo.Host.Applications.HostInfo;
using Fenvevo.Host.Applications.PrinterUnInstallationWizard.Resources;
using Fenvevo.Host.Data.HostInfoData;
using log4net;

namespace Fenvevo.Host.Applications.PrinterUnInstallationWizard.DVGUI
{
    /// <summary>
    /// Handles all the uninstallation process of all the host devices present for the 
    /// selected drivers in derverview.
    /// </summary> 
    internal class DVUnInstallConfirmSetting : BaseDVUnInstallControl
    {
        /// <summary>
        /// Required designer variable
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Top-level nodes are driver names and their children are host names; lookups match on the
        /// node Text.
        /// </summary>
        private System.Windows.Forms.TreeView treeViewUnInstall;
        /// <summary>
        /// Its visibility controls the parent's Next button through lbMsg_VisibleChanged: Next is
        /// disabled while the label is visible and enabled when it is hidden.
        /// </summary>
        private System.Windows.Forms.Label lbMsg;
        /// <summary>
        /// Host names refused authorization by HostAuthorizationProcess; a host selected for two
        /// drivers is added twice.
        /// </summary>
        List<string> authcount = new List<string>();
        private log4net.ILog logger = LogManager.GetLogger("fenvevo.log");
        /// <summary>
        /// Basic Empty Constructor
        /// </summary>
        public DVUnInstallConfirmSetting()
        {
            // The base class raises NextClick and BackClick from its public buttonNext_click and
            // buttonBack_click, so these subscriptions connect the wizard buttons to this page.
            InitializeComponent();
            NextClick += new EventHandler<NextClickEventArgs>(buttonNext_Click);
            BackClick += new EventHandler<EventArgs>(buttonBack_Click);
        }
        /// <summary>
        /// When the user press back.
        /// </summary>
        /// <param name="sender">Object requesting information</param>
        /// <param name="e">Default paramenter for back click event callbacks.</param>
        private void buttonBack_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// When the user press next.
        /// </summary>
        /// <param name="sender">Object requesting information</param>
        /// <param name="e">NextClickEventArgs parameter contains information about the next button.</param>
        private void buttonNext_Click(object sender, NextClickEventArgs e)
        {
            // The first host that fails a check stops the loop, sets AllowProceed to false so the
            // wizard does not advance, and closes the parent dialog.
            for (int HostCount = 0; HostCount < parameters.HostPropertyList.Count; HostCount++)
            {
                if (!huc.IsRPCsupported(parameters.HostPropertyList[HostCount].HostName))
                {
                    ShowErrorMessage();
                    e.AllowProceed = false;
                    ((BaseDVUnInstallationDlg)this.ParentForm).Close();
                    return;
                }

                for (int PrinterDriverCount = 0; PrinterDriverCount < parameters.HostPropertyList[HostCount].PrinterDriverProperties.Count; PrinterDriverCount++)
                {
                    // Bit_Type was set by BackgroundThread; it selects the true or false form of
                    // IsDriverInstalled for this host.
                    DriverObject driverToCheck = new DriverObject();
                    if (parameters.HostPropertyList[HostCount].Bit_Type)
                    {
                        driverToCheck = huc.IsDriverInstalled(parameters.HostPropertyList[HostCount].HostName, parameters.HostPropertyList[HostCount].PrinterDriverProperties[PrinterDriverCount].DriverName, true);
                    }

                    else
                    {
                        driverToCheck = huc.IsDriverInstalled(parameters.HostPropertyList[HostCount].HostName, parameters.HostPropertyList[HostCount].PrinterDriverProperties[PrinterDriverCount].DriverName, false);
                    }
                    // A null result is treated as the driver not being installed on this host.
                    if (driverToCheck == null)
                    {
                        ShowErrorMessage();
                        e.AllowProceed = false;
                        ((BaseDVUnInstallationDlg)this.ParentForm).Close();
                        return;
                    }

                }


            }
        }
        #region Wizard handling methods
        /// <summary>
        ///Getting driver installation control class assigned to next step.
        /// </summary>
        public override Type NextStepType
        {
            // Returns null both here and in PrevStepType, as the base class does, so this page
            // names no step in either direction.
            get
            {
                return null;

            }
        }
        /// <summary>
        /// Getting control class assigned to prevoius step.
        /// </summary>
        public override Type PrevStepType
        {
            get
            {
                return null;

            }
        }
        #endregion

        #region Progress Method

        /// <summary>
        /// Hide label to object on invoke.
        /// </summary>
        public void HideLabelToUI()
        {
            // Changing Visible raises lbMsg_VisibleChanged, which enables and focuses Next when
            // the label is hidden.
            lbMsg.Visible = false;
        }
        /// <summary>
        /// AddLabel to object on invoke.
        /// </summary>
        public void AddLabelToUI()
        {
            lbMsg.Visible = true;
        }
        /// <summary>
        /// HostAuthorizationProcess for opening the loading window.
        /// </summary>
        /// <param name="progress">for getting the IProgressSender event.</param>
        public void HostAuthorizationProcess(IProgressSender progress)
        {
            // Invoke runs the label change on the control's own thread; the visible label disables
            // Next while authorization runs.
            this.Invoke(new AddLabel(AddLabelToUI));
            List<DriverValue> finalEvents = new List<DriverValue>();
            // Has one entry per selected driver and host pair, so one host may appear several
            // times.
            finalEvents = HostInfoManager.Instance.GetSelectedDrivers();
            
            for (int i = 0; i < finalEvents.Count; i++)
            {                
                // The entry is added before the authorization check, so HostPropertyList[i]
                // matches finalEvents[i] when the list starts empty. Refused hosts keep an entry
                // with no drivers, which is why authcount is later compared with this list's
                // count.
                parameters.HostPropertyList.Add(new HostProperties(finalEvents[i].HostName));

                // Getting host authorization.
                try
                {
                    // A NullReferenceException here or in PrinterDriverList ends the whole run
                    // with result 1.
                    if (!huc.IsHostAuthorized(finalEvents[i].HostName))
                    {
                        authcount.Add(finalEvents[i].HostName);
                        logger.Debug("HM printeruninstallation from driver view host not authorized" + finalEvents[i].HostName);
                        continue;
                    }
                }
                catch (NullReferenceException)
                {
                    progress.Result = 1;
                    progress.CloseProgress();
                    return;
                }

                PrinterDriverParameters printerDriverProperties = new PrinterDriverParameters();
                PrinterList printerList = new PrinterList();

                printerDriverProperties.DriverName = finalEvents[i].DriverName;
                try
                {
                    // The cursor is saved and put back after PrinterDriverList returns, so the
                    // control keeps the cursor it had before the call.
                    Cursor tempCursor = Cursor;

                    printerList = huc.PrinterDriverList(finalEvents[i].HostName);

                    this.Cursor = tempCursor;

                }
                catch (NullReferenceException)
                {
                    progress.Result = 1;
                    progress.CloseProgress();
                    return;
                }
                bool driverExists = false;
                DriverList driverList = new DriverList();
                // The host's bitness picks which driver list is fetched to look for the selected
                // driver.
                if (huc.Ishost32bit(finalEvents[i].HostName))
                {
                    driverList = huc.DriverList(finalEvents[i].HostName, true);
                }
                else
                {
                    driverList = huc.DriverList(finalEvents[i].HostName, false);
                }
                for (int j = 0; j < driverList.Count; j++)
                {
                    // Compares names with ordinal, case-sensitive string equality and keeps
                    // scanning after a match.
                    if (driverList[j].DriverName == finalEvents[i].DriverName)
                    {
                        logger.Debug("HM printeruninstallation from driver view driver list"+ finalEvents[i].DriverName + finalEvents[i].HostName);
                        driverExists = true;
                    }
                }
                // A driver missing on any authorized host ends the run with result 4, even if
                // earlier hosts were already filled in.
                if (!driverExists)
                {
                    logger.Debug("HM printeruninstallation from driver view driver list" + finalEvents[i].DriverName + finalEvents[i].HostName);
                    progress.Result = 4;
                    progress.CloseProgress();
                    return;
                }
                for (int k = 0; k < printerList.Count; k++)
                {
                    // Collects every printer on the host that uses the selected driver; no match
                    // leaves PrinterNames empty.
                    if (((DriverObject)printerList[k]).DriverName == finalEvents[i].DriverName)
                    {
                        printerDriverProperties.PrinterNames.Add(printerList[k].PrinterName);
                        logger.Debug("HM printeruninstallation from driver view printer for slected driver" + printerList[k].PrinterName ); 
                    }

                }
                // Attaches this driver and its printers to the host entry added at the top of this
                // iteration.
                parameters.HostPropertyList[i].PrinterDriverProperties.Add(printerDriverProperties);

            }
            // Checked once every host has been tried. Result 3 means every host was denied;
            // otherwise the result is 2.
            if (authcount.Count != 0)
            {
                // For example, with three entries and all three hosts refused, the result is 3;
                // with one of the three refused, it is 2.
                if (authcount.Count == parameters.HostPropertyList.Count)
                {                        
                    progress.CloseProgress();
                    progress.Result = 3;
                    return;
                }
                progress.Result = 2;
                progress.CloseProgress();
                return;

            }

            //Load Complete for loading dialog.
            progress.Result = 0;
            // After result 0 the label is hidden, but the load handler shows it again before it
            // starts BackgroundThread.
            progress.CloseProgress();
            lbMsg.Invoke(new AddLabel(HideLabelToUI));
            return;

            

        }


        #endregion
        
        public delegate void InvokeProgressDelegate();
        /// <summary>
        /// When user control loads, authorizes the hosts in a loading window and fills the tree.
        /// </summary> 
        /// <param name="sender">Object requesting information</param>
        /// <param name="e">Parameter for default event.</param>
        private void DVUnInstallConfirmSetting_Load(object sender, EventArgs e)
        {
            // This try covers only the BeginInvoke call; exceptions thrown later inside the queued
            // delegate are not caught by it.
            try
            {
                // BeginInvoke queues the work on the message loop, so the Load handler returns
                // before the modal loading window opens.
                this.BeginInvoke(
                     (MethodInvoker)delegate
                     {
                         LoadingWindow progressDialog = new LoadingWindow();
                         try
                         {
                             progressDialog.SetWindowCaption(LocalizeManager.GetLocalized("authorization"));
                             progressDialog.SetHeaderText(StringResources.wait_while_host_authorizing);
                             // The loading window runs HostAuthorizationProcess and exposes the
                             // progress.Result value it sets as its own Result.
                             progressDialog.ProcessDelegate = new ProgressRoutineDelegate(HostAuthorizationProcess);
                             progressDialog.SetProgressType(ProgressBarStyle.Marquee);
                             string columns = "MsProgressColumns";
                             // The literal contains no semicolon, so Split gives a one-element
                             // array.
                             progressDialog.SetColumns(columns.Split(';'));
                             // With cancel disabled, the window closes only when
                             // HostAuthorizationProcess calls CloseProgress.
                             progressDialog.EnanleCancel = false;
                             // Requires this control to be hosted in a BaseDVUnInstallationDlg;
                             // the parent is disabled while ShowDialog blocks and enabled again
                             // after it returns.
                             BaseDVUnInstallationDlg parent = (BaseDVUnInstallationDlg)this.ParentForm;
                             parent.Enabled = false; //parent window
                             progressDialog.ShowDialog();
                             parent.Enabled = true;
                             //if the loading window returned no result
                             if (progressDialog.Result == null)
                             {
                                 ((BaseDVUnInstallationDlg)this.ParentForm).Close();
                                 return;
                             }
                             //if the driver was not found on the host
                             else if (progressDialog.Result != null && ((int)progressDialog.Result) == 4)
                             {
                                 ShowErrorMessage();
                                 ((BaseDVUnInstallationDlg)this.ParentForm).Close();
                                 return;
                             }
                             //if access is denied to some hosts
                             else if (progressDialog.Result != null && ((int)progressDialog.Result) == 2)
                             {                                
                                 // Even partial refusal closes the wizard after the message; only
                                 // result 0 continues to the tree.
                                 MessageBox.Show(LocalizeManager.GetLocalized("acess_denied"), WorkbenchForm.Instance.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                ((BaseDVUnInstallationDlg)this.ParentForm).Close();
                                 return;
                             }
                             //if access is denied to all hosts
                             else if (progressDialog.Result != null && ((int)progressDialog.Result) == 3)
                             {
                                ((BaseDVUnInstallationDlg)this.ParentForm).Close();
                                // Here the close is requested first and the message is shown
                                // afterwards, on top of the closing dialog.
                                MessageBox.Show(StringResources.access_denied_to_all, WorkbenchForm.Instance.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                             }
                             //if an exception occurred
                             else if (progressDialog.Result != null && ((int)progressDialog.Result) == 1)
                             {
                                 ((BaseDVUnInstallationDlg)this.ParentForm).Close();
                                 return;
                             }
                             //if user process culminates into success
                             else if (progressDialog.Result != null && ((int)progressDialog.Result) == 0)
                             {
                                 // Only the success path falls through to the code below that
                                 // fills the tree.
                                 progressDialog.CloseProgress();
                             }
                         }
                         catch (NullReferenceException)
                         {
                             // A NullReferenceException while setting up or reading the loading
                             // window closes both the loading window and the wizard.
                             progressDialog.CloseProgress();
                             ((BaseDVUnInstallationDlg)this.ParentForm).Close();
                             return;
                         }
                         // Disables Next until BackgroundThread hides the label again.
                         this.lbMsg.Visible = true;

                         //alloting to background thread
                         ThreadStart level = new ThreadStart(BackgroundThread);
                         // The tree is built off the UI thread; node additions are sent back
                         // through BeginInvoke.
                         Thread backgroundthread = new Thread(level);
                         backgroundthread.Start();
                     }
                     );
                
            }
            catch (Exception)
            {

            }


        }
        /// <summary>
        ///Supports the gui of driverview.
        /// </summary>
        public delegate void AddLabel();
        /// <summary>
        /// Reads the host entries filled in by HostAuthorizationProcess, stores each host's bitness
        /// for buttonNext_Click, and queues tree updates to the UI thread. When it finishes it
        /// hides lbMsg, which enables Next.
        /// </summary>
        public void BackgroundThread()
        {
            try
            {
                this.Invoke(new AddLabel(AddLabelToUI));
                for (int i = 0; i < parameters.HostPropertyList.Count; i++)
                {
                    // Bit_Type must be set here before Next is pressed, because buttonNext_Click
                    // reads it.
                    parameters.HostPropertyList[i].Bit_Type = huc.Ishost32bit(parameters.HostPropertyList[i].HostName);
                    huc.DriverList(parameters.HostPropertyList[i].HostName, parameters.HostPropertyList[i].Bit_Type);
                    huc.AdditionalDriverList(parameters.HostPropertyList[i].HostName, parameters.HostPropertyList[i].Bit_Type);
                    for (int j = 0; j < parameters.HostPropertyList[i].PrinterDriverProperties.Count; j++)
                    {
                        TreeNode treeNodeSelect = null;
                        // Checks only top-level nodes; the last driver node with matching text
                        // wins.
                        for (int k = 0; k < treeViewUnInstall.Nodes.Count; k++)
                        {
                            if (treeViewUnInstall.Nodes[k].Text == parameters.HostPropertyList[i].PrinterDriverProperties[j].DriverName)
                            {
                                treeNodeSelect = treeViewUnInstall.Nodes[k];
                            }
                        }
                        // A new driver node is queued only when no matching node is found yet.
                        if (treeNodeSelect == null)
                        {
                            TreeNode driverParentNode = new TreeNode(parameters.HostPropertyList[i].PrinterDriverProperties[j].DriverName);
                            if (treeViewUnInstall.InvokeRequired)
                            {
                                // BeginInvoke calls run on the UI thread in the order they were
                                // queued, so the driver node is added before the host node queued
                                // next to it.
                                this.treeViewUnInstall.BeginInvoke(new AddToDriverNode(AddingToDriverNode), new object[] { driverParentNode });
                            }
                        }
                        // The host node is queued with the driver name; AddingToDriveSubNode finds
                        // its parent on the UI thread.
                        if (treeViewUnInstall.InvokeRequired)
                        {
                            TreeNode driverChildNode = new TreeNode(parameters.HostPropertyList[i].HostName);
                            this.treeViewUnInstall.BeginInvoke(new AddToDriverSubNode(AddingToDriveSubNode), new object[] { driverChildNode, parameters.HostPropertyList[i].PrinterDriverProperties[j].DriverName });
                            
                       }
                    }

                }

                // Hiding the label raises lbMsg_VisibleChanged on the UI thread, which enables and
                // focuses Next.
                lbMsg.Invoke(new AddLabel(HideLabelToUI));

            }
            catch (Exception e)
            {
                // Exceptions are logged at Debug level and swallowed; if one happens before the
                // label is hidden, Next stays disabled.
                logger.Debug("HM printeruninstallation from driver view exception from background thread" + e.Message);
            }
        }
        /// <summary>
        /// Adds a driver node to the tree.
        /// </summary>
        /// <param name="tnode">Tree node to be added</param>
        private delegate void AddToDriverNode(TreeNode tnode);
        /// <summary>
        /// Runs on the UI thread through BeginInvoke; ExpandAll keeps every driver's hosts visible.
        /// </summary>
        private void AddingToDriverNode(TreeNode tnode)
        {
            treeViewUnInstall.Nodes.Add(tnode);
            treeViewUnInstall.ExpandAll();
        }
        /// <summary>
        /// Adds a host node below the node of its driver.
        /// </summary>
        /// <param name="tnode">Tree node to be added</param>
        /// <param name="nc">Drivername</param>
        private delegate void AddToDriverSubNode(TreeNode tnode, string nc);
        /// <summary>
        /// Adds the host under the first top-level node whose text equals the driver name; if no
        /// such node exists, the host node is not added.
        /// </summary>
        private void AddingToDriveSubNode(TreeNode tnode, string drivername)
        {
            for (int k = 0; k < treeViewUnInstall.Nodes.Count; k++)
            {
                if (treeViewUnInstall.Nodes[k].Text == drivername)
                {
                    treeViewUnInstall.Nodes[k].Nodes.Add(tnode);
                    treeViewUnInstall.ExpandAll();
                    break;
                }
            }
        }
        /// <summary>
        /// Invoked when the visibility of the message label changes.
        /// </summary>
        /// <param name="sender">represents the sender.</param>
        /// <param name="e">represents the EventArgs.</param>
        private void lbMsg_VisibleChanged(object sender, EventArgs e)
        {
            //Find the 'Next' button on Parent Windows
            Controls.ControlCollection ctrlCollect = this.ParentForm.Controls;
            // The Controls indexer finds the parent form's direct child whose Name is
            // "buttonNext"; the button is disabled while the label shows, and enabled and focused
            // once it is hidden.
            if (lbMsg.Visible == true)
            {
                ctrlCollect["buttonNext"].Enabled = false;
            }
            else
            {
                ctrlCollect["buttonNext"].Enabled = true;
                ctrlCollect["buttonNext"].Select();
            }

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DVUnInstallConfirmSetting));
            this.treeViewUnInstall = new System.Windows.Forms.TreeView();
            this.lbMsg = new System.Windows.Forms.Label();
            this.panelBaseTop.SuspendLayout();
            this.panelBaseCenter.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBaseTop
            // 
            resources.ApplyResources(this.panelBaseTop, "panelBaseTop");
            // 
            // labelBaseTopCaption
            // 
            resources.ApplyResources(this.labelBaseTopCaption, "labelBaseTopCaption");
            // 
            // panelBaseCenter
            // 
            this.panelBaseCenter.Controls.Add(this.lbMsg);
            this.panelBaseCenter.Controls.Add(this.treeViewUnInstall);
            resources.ApplyResources(this.panelBaseCenter, "panelBaseCenter");
            this.panelBaseCenter.Controls.SetChildIndex(this.labelBasePanelDescription, 0);
            this.panelBaseCenter.Controls.SetChildIndex(this.treeViewUnInstall, 0);
            this.panelBaseCenter.Controls.SetChildIndex(this.lbMsg, 0);
            // 
            // labelBasePanelDescription
            // 
            resources.ApplyResources(this.labelBasePanelDescription, "labelBasePanelDescription");
            // 
            // treeViewUnInstall
            // 
            resources.ApplyResources(this.treeViewUnInstall, "treeViewUnInstall");
            this.treeViewUnInstall.Name = "treeViewUnInstall";
            // 
            // lbMsg
            // 
            resources.ApplyResources(this.lbMsg, "lbMsg");
            this.lbMsg.BackColor = System.Drawing.SystemColors.Control;
            this.lbMsg.Name = "lbMsg";
            this.lbMsg.VisibleChanged += new System.EventHandler(this.lbMsg_VisibleChanged);
            // 
            // DVUnInstallConfirmSetting
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "DVUnInstallConfirmSetting";
            this.Load += new System.EventHandler(this.DVUnInstallConfirmSetting_Load);
            this.panelBaseTop.ResumeLayout(false);
            this.panelBaseCenter.ResumeLayout(false);
            this.panelBaseCenter.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
