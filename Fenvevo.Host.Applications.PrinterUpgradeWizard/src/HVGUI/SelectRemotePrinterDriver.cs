/*
 * Shows the printer drivers installed on each remote host as a checkable tree and checks the
 * user's selection before the wizard moves on. On load it may first fill the host list from the
 * selected hosts and authorize them in a modal loading window. A worker thread then builds the
 * tree through DisplayTree, pre-checks drivers already recorded in each host's
 * Printer_DriverParam, and counts checked drivers into drivercount. Next starts another thread
 * whose checks run on the UI thread: each host needs a checked driver, remote printer calls must
 * be supported, and getCheckedList brings Printer_DriverParam in line with the tree while looking
 * each new driver up on its host. The result reaches the parent form as NextClickEventArgs with
 * AllowProceed true or false, and lbMsg's visibility both marks busy work and switches the
 * parent's Next button.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using Fenvevo.Core.Workbench;

using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Data.DeviceData;
using Fenvevo.Device.Data.DeviceInfoData;

using Fenvevo.Host.Data.HostInfoData;
using Fenvevo.Host.HostController;
using Fenvevo.Host.Applications.PrinterUpgradeWizard.StringResource;
using Fenvevo.Host.Applications.PrinterUpgradeWizard.HVGUI.FromHostView;
using Fenvevo.Host.Applications.PrinterUpgradeWizard.HVGUI.FromDeviceView;
using Fenvevo.Host.Applications.DriverManager;
using Fenvevo.Host.Applications.HostPolling;
using Fenvevo.Host.Applications.HostInfo;
using log4net;

namespace Fenvevo.Host.Applications.PrinterUpgradeWizard.HVGUI
{
	internal class SelectRemotePrinterDriver : PrinterUpgradeControl
	{
        /// <summary>
        /// Number of checked driver nodes, kept by treeView_upgrade_AfterCheck and recomputed from
        /// scratch at the end of BackgroundThread; Next is disabled whenever it drops to zero or
        /// below. Being static, it is one value shared by every instance of this control.
        /// </summary>
        public static int drivercount = 0;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TreeView treeView_upgrade;
        /// <summary>
        /// Progress indicator in the top panel; getCheckedList moves it to the index of each host
        /// it reaches and switches its loading style once the last host is done.
        /// </summary>
        private SimpleProgress progress;
        /// <summary>
        /// Busy label in the center panel; every change of its visibility runs
        /// lbMsg_VisibleChanged, so showing it disables the parent's Next button and hiding it
        /// enables Next again.
        /// </summary>
        private System.Windows.Forms.Label lbMsg;
        log4net.ILog logger = log4net.LogManager.GetLogger("fenvevo.log");
        /// <summary>
        /// Host names that puc.IsHostAuthorized rejected; HostAuthorizationProcess compares its
        /// count with the host list to choose its result code.
        /// </summary>
        List<string> authcount = new List<string>();
        public SelectRemotePrinterDriver()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			                // The wizard's Next and Back events are routed to this control's
			                // handlers; Next only starts a background check, and the answer comes
			                // back later through buttonNextClickExecuted.
			                NextClick += new EventHandler<NextClickEventArgs>(buttonNext_Click);
			                BackClick += new EventHandler<EventArgs>(buttonBack_Click);
		}
       
		void buttonBack_Click(object sender, System.EventArgs e)
		{
			
		}		
		/// <summary>
		/// Forwards a validation result to the parent's NextClickExecuted, cast to the parent type
		/// that matches SourceType; both casts and the call assume the parent form is of that type.
		/// </summary>
		private void buttonNextClickExecuted(object sender, NextClickEventArgs e)				
		{		    
            if (parameters.SourceType == SourceType.DeviceView)
            {				
                ((BaseDeviceViewUpgrade)this.ParentForm).NextClickExecuted(this, e);
            }
            if (parameters.SourceType == SourceType.HostView)
            {				
                ((BaseHostUpgradeDlg)this.ParentForm).NextClickExecuted(this, e);
            }
        }
        /// <summary>
        /// Hides lbMsg and posts AllowProceed = false after the check ends with an exception.
        /// </summary>
        private void PostValidationRefused()
        {
            // BeginInvoke throws InvalidOperationException when the control has no window handle,
            // for example after the form closed; the refusal is then dropped.
            try
            {
                this.BeginInvoke(new MethodInvoker(delegate()
                {
                    // The queued delegate can run after the control has left its form, and then
                    // there is nobody to notify.
                    if (this.ParentForm == null)
                    {
                        return;
                    }
                    HideLabelToUI();
                    NextClickEventArgs args = new NextClickEventArgs();
                    args.AllowProceed = false;
                    // The parent's NextClickExecuted is called only when it is set, matching the
                    // checks made for every other post in buttonNextExecute.
                    if ((parameters.SourceType == SourceType.DeviceView && ((BaseDeviceViewUpgrade)this.ParentForm).NextClickExecuted != null)
                        || (parameters.SourceType == SourceType.HostView && ((BaseHostUpgradeDlg)this.ParentForm).NextClickExecuted != null))
                    {
                        buttonNextClickExecuted(this, args);
                    }
                }));
            }
            catch (InvalidOperationException)
            {
            }
        }
        /// <summary>
        /// Clears the check box of every host node and of its direct driver children; deeper nodes
        /// keep their state. These programmatic changes raise AfterCheck with
        /// TreeViewAction.Unknown, which treeView_upgrade_AfterCheck ignores, so drivercount keeps
        /// its value.
        /// </summary>
        private void UncheckAllNodes()
        {
            foreach(TreeNode trenode in treeView_upgrade.Nodes){
                if(trenode.GetNodeCount(true)>0){
            foreach(TreeNode child in trenode.Nodes){
                child.Checked=false;
            }
                }
                    trenode.Checked=false;
            }
        }
		/// <summary>
		/// Starts on the worker thread and runs the checks on the UI thread through Invoke. The checks happen in this order: every host has a checked
		/// driver, every host supports remote printer calls, and getCheckedList accepts every
		/// selection. The first failure posts AllowProceed = false and returns. Only full success
		/// posts true. An exception ends the check and posts AllowProceed = false.
		/// </summary>
		void buttonNextExecute()		
		{
		    // Sets the worker's UI culture to its formatting culture, which buttonNext_Click
		    // copied from the UI thread.
		    Thread.CurrentThread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentCulture;			              
          try
		    {
                // Everything below runs inside one Invoke on the UI thread; nested Invoke calls
                // from there run at once, while each BeginInvoke is queued and runs only after
                // this delegate returns.
                this.Invoke(new MethodInvoker(delegate()
                {
                // The checks run on the UI thread. Showing lbMsg also disables Next through
                // lbMsg_VisibleChanged while the check runs.
                this.Invoke(new AddLabel(AddLabelToUI));
                for (int i = 0; i < treeView_upgrade.Nodes.Count; i++)
			    {
                    bool isChecked = false;
                    // Stops at the first checked node under the host, so a host with ten drivers
                    // and the first one checked needs only one test.
                    for (int j = 0; j < treeView_upgrade.Nodes[i].Nodes.Count; j++)
                    {
                        if (treeView_upgrade.Nodes[i].Nodes[j].Checked == true)
                        {
                            isChecked = true;
                            break;
                        }
                        // A third tree level is also scanned, so a checked node beneath a driver
                        // node counts for its host as well.
                        for (int k = 0; k < treeView_upgrade.Nodes[i].Nodes[j].Nodes.Count; k++)
                        {
                            if (treeView_upgrade.Nodes[i].Nodes[j].Nodes[k].Checked == true)
                            {
                                isChecked = true;
                                break;
                            }
                        }
                        if (isChecked == true)
                        {
                            break;
                        }
                    }
			        // The first host with nothing checked ends the whole check; later hosts are
			        // not examined and nothing else is posted.
			        if(isChecked==false)
			        {
                              lbMsg.Invoke(new AddLabel(HideLabelToUI));                        
			            // The Next button is looked up by control name in the parent form; a
			            // missing button yields null and the resulting NullReferenceException
			            // lands in the catch below.
			            this.ParentForm.Controls["buttonNext"].Enabled = false;
			            if (parameters.SourceType == SourceType.DeviceView)
				        {
					
					            BaseDeviceViewUpgrade frmDeviceview = (BaseDeviceViewUpgrade)this.ParentForm;
                                frmDeviceview.Enabled = false;                               
					            // The host node's text, which is the host name, is put into the
					            // localized prompt.
					            string message=string.Format(StringResources.pls_select_printerdriver,treeView_upgrade.Nodes[i].Text);
					
					            // The dialog is disabled while the message box is up and enabled
					            // again once the user closes it.
					            System.Windows.Forms.MessageBox.Show(frmDeviceview, message, WorkbenchForm.Instance.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
					            frmDeviceview.Enabled = true;
					            if (((BaseDeviceViewUpgrade)this.ParentForm).NextClickExecuted != null)
                         	    {			
					            NextClickEventArgs args = new NextClickEventArgs(  );
					            args.AllowProceed = false;
					            // Queued rather than called, so the refusal reaches the parent
					            // only after this Invoke delegate has finished.
					            this.BeginInvoke(new NextClickExecutedDelegate(buttonNextClickExecuted), new object[] { this, args });
				                 }
				         }
                        if (parameters.SourceType == SourceType.HostView)
				        {
				              BaseHostUpgradeDlg frmHostview = (BaseHostUpgradeDlg)this.ParentForm;
                                frmHostview.Enabled = false;
					            string message=string.Format(StringResources.pls_select_printerdriver,treeView_upgrade.Nodes[i].Text);
					            System.Windows.Forms.MessageBox.Show(frmHostview, message, WorkbenchForm.Instance.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
					            frmHostview.Enabled = true;
					            if (((BaseHostUpgradeDlg)this.ParentForm).NextClickExecuted != null)
                         	    {			
					            NextClickEventArgs args = new NextClickEventArgs(  );
					            args.AllowProceed = false;
					            this.BeginInvoke(new NextClickExecutedDelegate(buttonNextClickExecuted), new object[] { this, args });
				                 }
					
					            // Only the host-view branch returns focus to the dialog after the
					            // message box.
					            frmHostview.Focus();
				         }
				        return;
			        }
			    }               

              
			// Asks each host in HostPropertyList whether it supports remote printer calls; one
			// host answering false refuses the step for every host.
			for (int i = 0; i < parameters.HostPropertyList.Count; i++)
			{
                                        
					    bool isremoteprintersupported = puc.IsRPCsupported(parameters.HostPropertyList[i].HostName);
					    if (isremoteprintersupported == false)
					    {                        
                            lbMsg.Invoke(new AddLabel(HideLabelToUI));                            
						    if (parameters.SourceType == SourceType.DeviceView)
						    {
							    BaseDeviceViewUpgrade frmDeviceview = (BaseDeviceViewUpgrade)this.ParentForm;
                                // Disables the form around ShowErrorMessage, then enables it
                                // again; a nested Invoke on the UI thread runs synchronously.
                                this.Invoke((MethodInvoker)delegate { frmDeviceview.Enabled = false; ShowErrorMessage(); frmDeviceview.Enabled = true; });
							    if (((BaseDeviceViewUpgrade)this.ParentForm).NextClickExecuted != null)
                                {									
						            NextClickEventArgs args = new NextClickEventArgs(  );
					                args.AllowProceed = false;
					                this.BeginInvoke(new NextClickExecutedDelegate(buttonNextClickExecuted), new object[] { this, args });
								}								
							    // Queued after the AllowProceed = false post, so the parent is
							    // told of the refusal before the form closes.
							    this.BeginInvoke((MethodInvoker)delegate { frmDeviceview.Close(); });
						    } 
                            if (parameters.SourceType == SourceType.HostView)
						    {
							    BaseHostUpgradeDlg frmHostview = (BaseHostUpgradeDlg)this.ParentForm;
                                this.Invoke((MethodInvoker)delegate { frmHostview.Enabled = false; ShowErrorMessage(); frmHostview.Enabled = true; });
							    if (((BaseHostUpgradeDlg)this.ParentForm).NextClickExecuted != null)
                                {									
						            NextClickEventArgs args = new NextClickEventArgs(  );
					                args.AllowProceed = false;
					                this.BeginInvoke(new NextClickExecutedDelegate(buttonNextClickExecuted), new object[] { this, args });
								}							
							    this.BeginInvoke((MethodInvoker)delegate { frmHostview.Close(); });
						    }
						return;
					    }
                
			}              
                // Cleared before getCheckedList, which sets it as soon as any selected driver
                // turns out not to be supported.
                parameters.NotSupported_Driver = false;
                // Starts at the first host node; getCheckedList then recurses through the rest. An
                // empty tree makes Nodes[0] throw, and the catch below posts AllowProceed = false.
                getCheckedList(treeView_upgrade.Nodes[0],0);
                if (parameters.NotSupported_Driver == true)
                {
                    lbMsg.Invoke(new AddLabel(HideLabelToUI));
                    if (parameters.SourceType == SourceType.DeviceView)
                    {
                        BaseDeviceViewUpgrade frmDeviceView = (BaseDeviceViewUpgrade)this.ParentForm;
                        ShowNotSupportedErrorMessage();
                        // The selection is cleared after the message, so the user has to choose
                        // again.
                        UncheckAllNodes();
                        if (((BaseDeviceViewUpgrade)this.ParentForm).NextClickExecuted != null)
                        {
                            NextClickEventArgs args = new NextClickEventArgs();
                            args.AllowProceed = false;
                            this.BeginInvoke(new NextClickExecutedDelegate(buttonNextClickExecuted), new object[] { this, args });
                        }
                        return;
                    }
                    if (parameters.SourceType == SourceType.HostView)
                    {
                        BaseHostUpgradeDlg frmDeviceView = (BaseHostUpgradeDlg)this.ParentForm;
                        ShowNotSupportedErrorMessage();
                        UncheckAllNodes();
                        if (((BaseHostUpgradeDlg)this.ParentForm).NextClickExecuted != null)
                        {
                            NextClickEventArgs args = new NextClickEventArgs();
                            args.AllowProceed = false;
                            this.BeginInvoke(new NextClickExecutedDelegate(buttonNextClickExecuted), new object[] { this, args });
                        }
                        return;
                    }
                }
                     // Reached only when all three checks passed: the label is hidden and
                     // AllowProceed = true is posted.
                     lbMsg.Invoke(new AddLabel(HideLabelToUI));
                if (parameters.SourceType == SourceType.DeviceView)
                {
                        if (((BaseDeviceViewUpgrade)this.ParentForm).NextClickExecuted != null)
                        {
                            NextClickEventArgs args = new NextClickEventArgs();
                            args.AllowProceed = true;
                            this.BeginInvoke(new NextClickExecutedDelegate(buttonNextClickExecuted), new object[] { this, args });
                        }
                }
                if (parameters.SourceType == SourceType.HostView)
                {
                    if (((BaseHostUpgradeDlg)this.ParentForm).NextClickExecuted != null)
                    {
                        NextClickEventArgs args = new NextClickEventArgs();
                        args.AllowProceed = true;
                        this.BeginInvoke(new NextClickExecutedDelegate(buttonNextClickExecuted), new object[] { this, args });
                    }
                }
                }));
            }
			catch (NullReferenceException)
			{
                PostValidationRefused();
                return;
            }
            catch (Exception) 
            { 
                PostValidationRefused();
                return; 
            }
        }

        /// <summary>
        /// Validation queries remote hosts and is started from its own thread. Both cultures are copied
        /// so its messages match the UI language.
        /// </summary>
        void buttonNext_Click(object sender, NextClickEventArgs e)	
		{			
			// buttonNextExecute's first act is a blocking Invoke, so none of its work can start
			// before this handler has returned.
			Thread t = new Thread(buttonNextExecute);
            t.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
            t.CurrentCulture = Thread.CurrentThread.CurrentCulture;
			t.Start();
            // Runs before the checks start, because the worker's Invoke waits for this handler;
            // the checks then show the label again through AddLabelToUI.
            lbMsg.Visible = false;
		}
		
		/// <summary>
		/// Back is offered only when the wizard was opened from the device view, the same case in
		/// which PrevStepType names a previous step.
		/// </summary>
		public override bool BackButtonEnable
		{
			get {
				if (this.parameters.SourceType != SourceType.DeviceView)
				{
					return false;
				}
				
				return true;
			}
		}		
		
        public override Type NextStepType
		{
			get {				                
				// The next step is the same whichever view started the wizard.
				return typeof(HVSelectDriverINF);
			}
		}
		
		public override Type PrevStepType
		{
			get {
				// In the host view there is no previous step, so null is returned.
				if(parameters.SourceType == SourceType.DeviceView)
				{
				return typeof(HostList);		
				}
				return null;
			}
		}
		/// <summary>
		/// These helpers only change lbMsg.Visible, and lbMsg_VisibleChanged then switches Next;
		/// ShowLoading/HideLoading behave the same as AddLabelToUI/HideLabelToUI.
		/// </summary>
		public void HideLabelToUI()
            {                
                lbMsg.Visible = false;                
            }
        public void AddLabelToUI()
            {                
                lbMsg.Visible = true;
                lbMsg.Show();
            }
        public void ShowLoading()
            {                
                lbMsg.Visible = true;                
            }
        public void HideLoading()
            {                
                lbMsg.Visible = false;                
            }

        /// <summary>
        /// Syncs one host's Printer_DriverParam with the checked driver nodes under hostnodes, then
        /// calls itself for the host node at hostindex + 1 until every host node is done. An
        /// unchecked driver's existing entry is removed, and a checked driver without an entry is
        /// looked up on the host and added. Any unsupported driver sets
        /// parameters.NotSupported_Driver and returns at once, so later drivers and hosts are
        /// skipped and the progress style is not switched.
        /// </summary>
        public void getCheckedList(TreeNode hostnodes, int hostindex)
        {
            // A null node skips the driver loop but still lets the recursion move on to the next
            // host.
            if (hostnodes != null)
            {
                for (int i = 0; i < hostnodes.Nodes.Count; i++)
                {
                    PrinterDriverParam param = new PrinterDriverParam();
                    int j = 0;
                    // Finds the host by node text; with no match j ends equal to Count, and the
                    // indexing below then throws.
                    for (j = 0; j < parameters.HostPropertyList.Count; j++)
                    {
                        if (parameters.HostPropertyList[j].HostName == hostnodes.Text)
                        {
                            break;
                        }
                    }
                    int index = j;
                    int hostlistcount = parameters.HostPropertyList.Count;
                    bool isNodePresent = false;
                    // An existing entry with the same name is kept if its node is checked and
                    // removed if it is unchecked; isNodePresent is true in both cases.
                    for (int k = 0; k < parameters.HostPropertyList[j].Printer_DriverParam.Count; k++)
                    {
                        if (hostnodes.Nodes[i].Text == parameters.HostPropertyList[j].Printer_DriverParam[k].DriverName)
                        {
                            logger.Debug("HM printerupgrade from host view selected list"+hostnodes.Nodes[i].Text);
                            isNodePresent = true;
                            if (hostnodes.Nodes[i].Checked == true)
                            {
                                break;
                            }
                            else
                            {
                                parameters.HostPropertyList[j].Printer_DriverParam.RemoveAt(k);                
                                
                                break;
                            }
                        }
                    }
                    // In the device view, an entry that is still checked and already categorized
                    // eOTHER (not supported) blocks proceeding.
                    if (parameters.SourceType == SourceType.DeviceView)
                    {
                        // After a removal the name is normally gone from the list, so in practice
                        // this refuses only an entry that stayed because its node is checked.
                        if (isNodePresent == true)
                        {
                            for (int p = 0; p < parameters.HostPropertyList[j].Printer_DriverParam.Count; p++)
                            {
                                if (hostnodes.Nodes[i].Text == parameters.HostPropertyList[j].Printer_DriverParam[p].DriverName && parameters.HostPropertyList[j].Printer_DriverParam[p].DriverCategory == Fenvevo.Host.HostController.HostController.EDriverCategory.eOTHER)
                                {
                                    parameters.NotSupported_Driver = true;
                                    return;
                                }
                            }
                        }
                    }
                    // Only checked drivers that have no entry yet are looked up on the host;
                    // already recorded drivers are left as they are.
                    if (hostnodes.Nodes[i].Checked == true)
                    {
                        
                        if (isNodePresent == true)
                        {
                            continue;
                        }
                        else
                        {
                            param.DriverName = hostnodes.Nodes[i].Text;
                            // Bit_Type true marks a 32-bit host, as set from
                            // StringResources.thirtytwo in the load handler, so the new entry is
                            // x86; false gives x64.
                            bool modelbittype = parameters.HostPropertyList[j].Bit_Type;                         
                           if (modelbittype == true)
                            {
                                param.Driver_Bit_Type = DriverType.x86.ToString();
                                param.Is32BitDriverPresent = true;
                                logger.Debug("HM printerupgrade from host view selected list Is32BitDriverPresent present");
                            }
                            else
                            {
                                param.Is64BitDriverPresent = true;
                                param.Driver_Bit_Type = DriverType.x64.ToString();
                                logger.Debug("HM printerupgrade from host view selected list Is64BitDriverPresent present");
                            }
                            logger.Debug("HM printerupgrade from host view selected list"+param.Driver_Bit_Type+"  "+param.DriverName);
                            // The primary list is fetched for the host's own architecture and the
                            // additional list for the same bit type string; the driver must appear
                            // in the primary list.
                            DriverList list1_ = puc.DriverList(hostnodes.Text, param.Driver_Bit_Type); //DriverList object
                            DriverList list2_ = puc.AdditionalDriverList(hostnodes.Text, param.Driver_Bit_Type);
                            bool isValidDriver = false;
                            // The first entry with a matching name gives the display version, the
                            // INF version and the category, which is cast between the two
                            // EDriverCategory enums.
                            for (int k = 0; k < list1_.Count; k++)
                            {
                                if (param.DriverName == list1_[k].DriverName)
                                {
                                    isValidDriver = true;
                                    param.Driver_Version = list1_[k].DisplayVersion;

                                    param.INF_Driver_Version32bit = list1_[k].Version;
                                    param.DriverCategory = (HostController.HostController.EDriverCategory)list1_[k].DriverCategory;    
                                    // A driver that is categorized eOTHER on the host marks the
                                    // selection as unsupported and ends the whole walk.
                                    if (list1_[k].DriverCategory == DriverObject.EDriverCategory.eOTHER)
                                    {
                                        parameters.NotSupported_Driver = true;
                                        return;
                                    }
                                    if (list1_[k].DriverCategory == DriverObject.EDriverCategory.eOTHER)
                                    {
                                        if (modelbittype)
                                        {
                                            param.Is64BitDriverPresent = false;
                                        }
                                        else
                                        {
                                            param.Is32BitDriverPresent = false;
                                        }
                                    }
                                    logger.Debug("HM printerupgrade from host view selected list" + param.Driver_Version + "  " + param.INF_Driver_Version32bit+"  "+param.DriverCategory.ToString()); 
                                break;
                                }
                            }
                            // A checked driver the host does not report in its primary list is
                            // treated as unsupported too.
                            if (!isValidDriver)
                             {
                                 parameters.NotSupported_Driver = true;
                                    return;
                            }
                            // A match in the additional list sets the other architecture's flag;
                            // for example, a 64-bit host with the driver in both lists ends with
                            // Is64BitDriverPresent and Is32BitDriverPresent both true.
                            for (int k = 0; k < list2_.Count; k++)
                            {
                                if (param.DriverName == list2_[k].DriverName)
                                {
                                    if (modelbittype)
                                    {
                                        param.Is64BitDriverPresent = true;
                                        break;
                                    }
                                    else
                                    {
                                        param.Is32BitDriverPresent = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    // DriverName is set only in the new-driver branch, so unchecked nodes and
                    // already recorded drivers add nothing here.
                    if (param.DriverName != null && param.DriverName != "")
                    {
                        parameters.HostPropertyList[j].Printer_DriverParam.Add(param);
                    }
                }
            }
            // Moves on to the next host node; with three hosts the calls go to indexes 0, 1 and 2,
            // and at index 3 the count is reached and the progress switches to ByCommand.
            hostindex++;          
            if (hostindex < treeView_upgrade.Nodes.Count)
            {
                progress.SetProgressPosition(hostindex);
                getCheckedList(treeView_upgrade.Nodes[hostindex],hostindex);
            }
            else
            {
                progress.SetLoadingStyle(ProgressLoadingStyle.ByCommand);
            }
        }

		/// <summary>
		/// Runs on the UI thread through Invoke from BackgroundThread and adds one host node per
		/// host with its installed drivers as children. Hosts reporting no printers are dropped
		/// from the host list first, which keeps tree nodes and list entries at the same indexes.
		/// Any exception is only logged.
		/// </summary>
		public void DisplayTree()		
		{
            try
            {
                bool hostRemoved = false;
                for (int i = 0; i < parameters.HostPropertyList.Count; i++)
			    {
                    // Each host is queried in turn, so one slow host delays the whole tree.
                    PrinterList printerList = puc.PrinterList(parameters.HostPropertyList[i].HostName);

                    if (printerList.Count == 0)
                    {
                        hostRemoved = true;
                        // After removing the host, decrementing i tests the entry that moved into
                        // its slot.
                        parameters.hostPropertyList.Remove(parameters.hostPropertyList[i]);
                        i--;
                        continue;
                    }
                    TreeNode hostNode = new TreeNode(parameters.HostPropertyList[i].HostName);
                    treeView_upgrade.Nodes.Add(hostNode);                    
				    for (int j = 0; j < printerList.Count; j++)
				    {
					    // Each printer list entry is read as a DriverObject and only its
					    // DriverName becomes node text.
					    TreeNode  child = new TreeNode(((DriverObject)printerList[j]).DriverName);
					    hostNode.Nodes.Add(child);
                       
				    }
			    }
                // With every host dropped there is nothing to choose, so the message is shown and
                // the parent form closes.
                if (parameters.hostPropertyList.Count == 0)
                {
                    if (parameters.SourceType == SourceType.DeviceView)
                    {
                        BaseDeviceViewUpgrade frmDeviceview = (BaseDeviceViewUpgrade)this.ParentForm;
                        frmDeviceview.Enabled = false;
                        System.Windows.Forms.MessageBox.Show(frmDeviceview, LocalizeManager.GetLocalized("no_printers_for_some_host1"), WorkbenchForm.Instance.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        frmDeviceview.Enabled = true;
                        frmDeviceview.Close();
                    }
                    if (parameters.SourceType == SourceType.HostView)
                    {
                        BaseHostUpgradeDlg frmDeviceview = (BaseHostUpgradeDlg)this.ParentForm;
                        frmDeviceview.Enabled = false;
                        System.Windows.Forms.MessageBox.Show(frmDeviceview, LocalizeManager.GetLocalized("no_printers_for_some_host1"), WorkbenchForm.Instance.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        frmDeviceview.Enabled = true;
                        frmDeviceview.Close();
                    }
                    return;
                }
                // If only some hosts were dropped, the user is told and the remaining hosts stay
                // in the tree.
                if (hostRemoved == true)
                {
                    System.Windows.Forms.MessageBox.Show(LocalizeManager.GetLocalized("no_printers_for_some_host"), WorkbenchForm.Instance.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }
            }
            catch (Exception ex)
            {
                logger.Debug("HM printerupgrade from host view selected list exception thrown"+ex.Message);
            }
		}

        /// <summary>
        /// ProcessDelegate of the loading window opened in the load handler; it checks each host
        /// and hands back a code in progress.Result: 0 all authorized, 1 a NullReferenceException,
        /// 2 some hosts refused, 3 all hosts refused. The parameter hides the SimpleProgress field
        /// of the same name.
        /// </summary>
        public void HostAuthorizationProcess(IProgressSender progress)
        {
            Thread.CurrentThread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentCulture;
            for (int i = 0; i < parameters.HostPropertyList.Count; i++)
            {
                try
                {
                    if (!puc.IsHostAuthorized(parameters.HostPropertyList[i].HostName))
                    {
                        authcount.Add(parameters.HostPropertyList[i].HostName);
                        logger.Debug("HM printerupgrade from host view host not authorized" + parameters.HostPropertyList[i].HostName);
                    }
                }
                catch (NullReferenceException)
                {
                    // A null reference while checking any host aborts the loop with result 1,
                    // which makes the load handler close the dialog.
                    progress.Result = 1;
                    progress.CloseProgress();
                    return;
                }
            }
            if (authcount.Count != 0)
            {
                string host;
                host = "";
                for (int i = 0; i < authcount.Count; i++)
                {
                    host = host + " " + authcount[i];
                }
                // For example, three hosts with one refused give 1 ≠ 3 and result 2, and three
                // refused give 3 = 3 and result 3.
                if (authcount.Count == parameters.HostPropertyList.Count)
                {
                    this.BeginInvoke(new ShowLabel(HideLoading));
                    progress.Result = 3;
                    progress.CloseProgress();
                }
                else
                {
                    this.BeginInvoke(new ShowLabel(HideLoading));
                    progress.Result = 2;
                    progress.CloseProgress();
                }
            }
            else
            {
                progress.Result = 0;
                progress.CloseProgress();
            }
            
        }
        /// <summary>
        /// Everything is deferred with BeginInvoke, so the hiding of lbMsg at the end of this
        /// handler runs first and the queued delegate then shows it again.
        /// </summary>
        private void SelectRemotePrinterDriver_Load(object sender, EventArgs e)
        {
            try
            {
                this.BeginInvoke(new MethodInvoker(delegate()
                {
                    lbMsg.Visible = true;                              
                    lbMsg.Invoke(new ShowLabel(ShowLoading));
                    treeView_upgrade.CheckBoxes = true; 
                    // Only the host view with an empty host list loads hosts and authorizes them
                    // here; with hosts already present the tree is built directly.
                    if (parameters.HostPropertyList.Count == 0 && parameters.SourceType != SourceType.DeviceView)
                    {
                        parameters.SourceType = SourceType.HostView;
                        List<HostValue> temphostlist = new List<HostValue>();
                        temphostlist = HostInfoManager.Instance.GetSelectedHosts();
                        List<string> hostlists = new List<string>();
                        for (int i = 0; i < temphostlist.Count; i++)
                        {
                            parameters.HostPropertyList.Add(new HostProperties(temphostlist[i].HostName));
                            // A bit type matching neither string leaves Bit_Type at its default
                            // value.
                            if (temphostlist[i].BitType == StringResources.thirtytwo)
                            {
                                parameters.HostPropertyList[i].Bit_Type = true;
                            }
                            if (temphostlist[i].BitType == StringResources.sixtyfour)
                            {
                                parameters.HostPropertyList[i].Bit_Type = false;
                            }
                        }

                        // The loading window runs HostAuthorizationProcess and is shown modally,
                        // with the wizard form disabled until it returns.
                        LoadingWindow dlg = new LoadingWindow();
                        try
                        {
                            
                            dlg.SetWindowCaption(LocalizeManager.GetLocalized("authorization"));
                            dlg.SetHeaderText(StringResources.wait_while_host_authorizing);                            
                            dlg.EnanleCancel = false;
                            dlg.ProcessDelegate = new ProgressRoutineDelegate(HostAuthorizationProcess);

                            dlg.SetProgressType(ProgressBarStyle.Marquee);
                            String columns = "MsProgressColumns";
                            dlg.SetColumns(columns.Split(';'));
                            BaseHostUpgradeDlg frmHostview = (BaseHostUpgradeDlg)this.ParentForm;
                            frmHostview.Enabled = false;
                            dlg.ShowDialog();
                            frmHostview.Enabled = true;
                            // No result at all is handled like a failure: an error is shown and
                            // the dialog closes.
                            if (dlg.Result == null)
                            {
                                ShowErrorMessage();
                                ((BaseHostUpgradeDlg)this.ParentForm).Close();
                                return;
                            }
                            // Result 2 shows the access-denied message before closing, while
                            // result 3 closes first and then shows its message, and result 1
                            // closes without a message.
                            if (dlg.Result != null && (int)(dlg.Result) == 2)
                            {
                                frmHostview.Enabled = false;
                                MessageBox.Show(LocalizeManager.GetLocalized("acess_denied"), WorkbenchForm.Instance.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                                frmHostview.Enabled = true;
                                ((BaseHostUpgradeDlg)this.ParentForm).Close();
                                return;
                            }
                            if (dlg.Result != null && (int)(dlg.Result) == 3)
                            {
                                ((BaseHostUpgradeDlg)this.ParentForm).Close();
                                    MessageBox.Show(StringResources.access_denied_to_all, WorkbenchForm.Instance.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                                return;
                            }
                            if (dlg.Result != null && (int)(dlg.Result) == 1)
                            {
                                ((BaseHostUpgradeDlg)this.ParentForm).Close();
                                return;
                            }
                            // Only result 0 leads on to building the tree below.
                            if (dlg.Result != null && (int)(dlg.Result) == 0)
                            {
                                dlg.CloseProgress();
                            }
                        }
                        catch (NullReferenceException)
                        {
                            this.BeginInvoke(new ShowLabel(HideLoading));
                            dlg.CloseProgress();
                            ((BaseHostUpgradeDlg)this.ParentForm).Close();
                            return;
                        }
                    }
                    
                    // The label stays visible while the background thread loads the tree;
                    // BackgroundThread hides it when it is done.
                    lbMsg.Visible = true;                    
                    try
                    {
                        // Tree loading queries the remote hosts, so it runs on its own thread and
                        // reaches the UI through Invoke.
                        Thread backgroundThread = new Thread(BackgroundThread);
                        backgroundThread.Start();
                    }
                    catch (NullReferenceException)
                    {
                        ShowNotSupportedErrorMessage();
                        ((BaseHostUpgradeDlg)this.ParentForm).Close();
                        return;
                    }
                    catch (Exception)
                    {
                        return;
                    }
                   
                }));
                lbMsg.Visible = false;
            }
            catch (Exception ex)
            {
                logger.Debug("HM printerupgrade from host view host exception from load" + ex.Message);
            }
            
        }

        /// <summary>
        /// Worker entry that builds the tree through DisplayTree, re-checks drivers already
        /// recorded for each host, and then recounts drivercount and sets Next from it. Every UI
        /// change goes through Invoke or BeginInvoke, and any exception is swallowed.
        /// </summary>
        public void BackgroundThread()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new ShowLabel(ShowLoading));
            }
            try
            {
                // Invoke blocks until DisplayTree has finished on the UI thread, so the tree is
                // complete before the next delegate reads it.
                this.Invoke(new InvokeProgressDelegate(DisplayTree));
                this.Invoke(new MethodInvoker(delegate()
                {
                for (int i = 0; i < treeView_upgrade.Nodes.Count; i++)
                {
                    // Node i and host i are paired by index, which holds because DisplayTree adds
                    // nodes in host-list order and drops hosts together with their nodes.
                    if (treeView_upgrade.Nodes[i].Text == parameters.HostPropertyList[i].HostName)
                    {
                        // A driver node is checked when its name matches an entry already in the
                        // host's Printer_DriverParam, for example from an earlier pass through
                        // this step.
                        for (int j = 0; j < treeView_upgrade.Nodes[i].Nodes.Count; j++)
                        {
                            for (int k = 0; k < parameters.HostPropertyList[i].Printer_DriverParam.Count; k++)
                            {
                                if (treeView_upgrade.Nodes[i].Nodes[j].Text == parameters.HostPropertyList[i].Printer_DriverParam[k].DriverName)
                                {
                                    treeView_upgrade.Nodes[i].Nodes[j].Checked = true;
                                }
                            }
                        }
                    }
                }
                for (int i = 0; i < treeView_upgrade.Nodes.Count; i++)
                {
                    bool ischilddrensetchicked = true;
                    for (int j = 0; j < treeView_upgrade.Nodes[i].Nodes.Count; j++)
                    {
                        if (treeView_upgrade.Nodes[i].Nodes[j].Checked == false)
                        {
                            ischilddrensetchicked = false;
                        }
                    }
                    // A host node is checked only when every driver under it is checked.
                    if (ischilddrensetchicked == true)
                    {
                        treeView_upgrade.Nodes[i].Checked = true;
                    }
                }
                for (int i = 0; i < parameters.HostPropertyList.Count; i++)
                {
                    int k = parameters.HostPropertyList[i].Printer_DriverParam.Count;
                    int l = parameters.HostPropertyList[i].AddlDriverParam.Count;

                }
                treeView_upgrade.ExpandAll();
                }));
                // Only queues the hiding of the label; the recount below runs through Invoke and
                // sets Next itself.
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new ShowLabel(HideLoading));
                }
                this.Invoke(new MethodInvoker(delegate()
                {
                // Programmatic checks raise AfterCheck with TreeViewAction.Unknown, so the count
                // is rebuilt here from the driver nodes rather than from the handler.
                drivercount = 0;
                Control.ControlCollection Parent = this.ParentForm.Controls;
                foreach (TreeNode hostnode in treeView_upgrade.Nodes)
                {
                    foreach (TreeNode node in hostnode.Nodes)
                    {
                        if (node.Checked)
                        {
                            // Any checked driver marks its host checked, even if other drivers of
                            // that host are not.
                            node.Parent.Checked = true;
                            drivercount++;

                        }
                    }
                }
                // No checked driver leaves Next disabled; otherwise Next is enabled and focused.
                if (drivercount <= 0)
                {
                    Parent["buttonNext"].Enabled = false;
                }
                else
                {
                    Parent["buttonNext"].Enabled = true;
                    Parent["buttonNext"].Focus();
                }
                }));

            }
            catch (Exception) 
            { 
                return; 
            }


        }

        private void treeView_upgrade_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Only user clicks and key presses are counted; the Checked changes made below raise
            // AfterCheck with TreeViewAction.Unknown and so neither recurse nor change the count
            // again.
            if (e.Action == TreeViewAction.ByMouse || e.Action == TreeViewAction.ByKeyboard)
            {
                Control.ControlCollection Parent = this.ParentForm.Controls;
                // Level 1 is a driver node; checking one adds one for itself plus one for each
                // unchecked child it checks, so a driver with no children moves the count from 0
                // to 1.
                if (e.Node.Level == 1)
                {
                    if (e.Node.Checked)
                    {
                        drivercount++;
                        Parent["buttonNext"].Enabled = true;
                        foreach (TreeNode node in e.Node.Nodes)
                        {
                            if (!node.Checked)
                            {
                                drivercount++;
                            }
                            node.Checked = e.Node.Checked;

                        }
                    }
                    else if (e.Node.Checked == false)
                    {
                        // Unchecking subtracts one for the node and one for each child that was
                        // checked, and Next is disabled once the count reaches zero or below.
                        drivercount--;
                        foreach (TreeNode node in e.Node.Nodes)
                        {
                            if (node.Checked)
                            {
                                drivercount--;
                            }
                            node.Checked = e.Node.Checked;
                        }
                        if (drivercount <= 0)
                        {
                            Parent["buttonNext"].Enabled = false;
                        }
                    }
                    // The host node follows the last driver the user touched, so unchecking one
                    // driver unchecks its host even while siblings stay checked.
                    e.Node.Parent.Checked = e.Node.Checked;
                }
                else
                {
                    // A host node (level 0) adjusts the count by one for each child whose state
                    // changes; for a host with three drivers and one checked, checking the host
                    // adds two.
                    foreach (TreeNode node in e.Node.Nodes)
                    {
                        if (node.Checked && e.Node.Checked == false)
                        {
                            drivercount--;
                        }
                        else if (!node.Checked && e.Node.Checked)
                        {
                            drivercount++;
                        }
                        node.Checked = e.Node.Checked;
                    }
                    if (drivercount <= 0)
                    {
                        Parent["buttonNext"].Enabled = false;
                    }
                    else
                    {
                        Parent["buttonNext"].Enabled = true;
                    }                    
                }
            }
        }

        /// <summary>
        /// Next follows the label's visibility alone: disabled while it shows and enabled and
        /// selected when it hides, whatever drivercount is; the first check in buttonNextExecute
        /// still refuses a host with nothing checked.
        /// </summary>
        private void lbMsg_VisibleChanged(object sender, EventArgs e)
        {
            Control.ControlCollection Parent = this.ParentForm.Controls;
            if (lbMsg.Visible == true)
            {
                Parent["buttonNext"].Enabled = false;
            }
            else
            {
                Parent["buttonNext"].Enabled = true;
                Parent["buttonNext"].Select();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the progress control goes into the top panel and the label and tree
        /// into the center panel, and the AfterCheck, VisibleChanged and Load handlers are wired
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectRemotePrinterDriver));
            this.treeView_upgrade = new System.Windows.Forms.TreeView();
            this.progress = new SimpleProgress();
            this.lbMsg = new System.Windows.Forms.Label();
            this.panelBaseTop.SuspendLayout();
            this.panelBaseCenter.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBaseTop
            // 
            this.panelBaseTop.Controls.Add(this.progress);
            this.panelBaseTop.Controls.SetChildIndex(this.labelBaseTopCaption, 0);
            this.panelBaseTop.Controls.SetChildIndex(this.labelBaseTopDescription, 0);
            this.panelBaseTop.Controls.SetChildIndex(this.progress, 0);
            // 
            // labelBaseTopDescription
            // 
            resources.ApplyResources(this.labelBaseTopDescription, "labelBaseTopDescription");
            // 
            // labelBaseTopCaption
            // 
            resources.ApplyResources(this.labelBaseTopCaption, "labelBaseTopCaption");
            // 
            // panelBaseCenter
            // 
            this.panelBaseCenter.Controls.Add(this.lbMsg);
            this.panelBaseCenter.Controls.Add(this.treeView_upgrade);
            this.panelBaseCenter.Controls.SetChildIndex(this.labelBasePanelDescription, 0);
            this.panelBaseCenter.Controls.SetChildIndex(this.treeView_upgrade, 0);
            this.panelBaseCenter.Controls.SetChildIndex(this.lbMsg, 0);
            // 
            // labelBasePanelDescription
            // 
            resources.ApplyResources(this.labelBasePanelDescription, "labelBasePanelDescription");
            // 
            // treeView_upgrade
            // 
            resources.ApplyResources(this.treeView_upgrade, "treeView_upgrade");
            this.treeView_upgrade.Name = "treeView_upgrade";
            this.treeView_upgrade.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView_upgrade_AfterCheck);
            // 
            // progress
            // 
            this.progress.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.progress, "progress");
            this.progress.Name = "progress";
            // 
            // lbMsg
            // 
            resources.ApplyResources(this.lbMsg, "lbMsg");
            this.lbMsg.BackColor = System.Drawing.SystemColors.Control;
            this.lbMsg.Name = "lbMsg";
            this.lbMsg.VisibleChanged += new System.EventHandler(this.lbMsg_VisibleChanged);
            // 
            // SelectRemotePrinterDriver
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "SelectRemotePrinterDriver";
            this.Load += new System.EventHandler(this.SelectRemotePrinterDriver_Load);
            this.panelBaseTop.ResumeLayout(false);
            this.panelBaseCenter.ResumeLayout(false);
            this.panelBaseCenter.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Parameterless delegate types used to pass the label and tree helpers to Invoke and
        /// BeginInvoke.
        /// </summary>
        public delegate void AddLabel();
        public delegate void HideLabel();
        public delegate void InvokeProgressDelegate();
        /// <summary>
        /// Matches buttonNextClickExecuted, so BeginInvoke can pass the sender and the arguments as
        /// an object array.
        /// </summary>
        private delegate void NextClickExecutedDelegate(object sender, NextClickEventArgs args);
        public delegate void ShowLabel();
    }
}
