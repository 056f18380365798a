/*
 * Implements the wizard step where the user picks which printers, printer drivers and additional
 * drivers to uninstall from one or more remote hosts, shown as a checkbox tree of host, driver and
 * printer nodes. On load the step gathers the hosts (from the current host selection when none
 * were passed in) and, outside the device view, runs an authorization check in a loading window.
 * It then starts a worker thread that has DisplayTree build the tree on the UI thread, re-applies
 * any selection already stored in the shared parameters, and expands the tree. The AfterCheck
 * handler cascades checks between levels and keeps the static drivercount, which decides whether
 * Next is enabled. On Next, the step checks that each host has a selection and supports RPC, then
 * getCheckedList writes the checked nodes back into each HostProperties entry for the
 * UnInstallConfirmSettings step.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Host.Applications.PrinterUnInstallationWizard.Resources;
using Fenvevo.Host.HostController;
using Fenvevo.Host.Applications.HostInfo;
using Fenvevo.Host.Data.HostInfoData;
using Fenvevo.Host.Applications.PrinterUnInstallationWizard.HVGUI.FromDeviceView;
using log4net;
using Fenvevo.Device.DeviceInfo.PortMonitor;


namespace Fenvevo.Host.Applications.PrinterUnInstallationWizard
{
	/*
	 * This class includes the functionality to select the printers to be uninstalled from HVGUI Printer UnInstallation wizard. 
	 */
	internal partial class SelectRemotePrinter : BaseHostUnInstallControl
	{
        #region #Delegates
        /// <summary>
        /// Signature used by BackgroundThread to run DisplayTree synchronously on the UI thread
        /// through Invoke.
        /// </summary>
        public delegate void InvokeProgressDelegate();
        #endregion
        //Logger instance
        private ILog logger = LogManager.GetLogger("fenvevo.log");

        //#Members

        //Number of checked drivers and printers
        public static int drivercount;

        //Contains List of additional authorized hosts
        private List<string> authcount = new List<string>();

		/*
		 * This constructor initializes the SelectRemotePrinter form and asociates its button click events to it.
		 */
		public SelectRemotePrinter()
		{
			InitializeComponent();

			// Next triggers validation and the write-back of the selection into parameters. The
			// Back handler is empty, so nothing is saved or undone when Back is clicked from this
			// step.
			NextClick += new EventHandler<NextClickEventArgs>(buttonNext_Click);
			BackClick += new EventHandler<EventArgs>(buttonBack_Click);
		}

		/*
		 * This event handler handles the back button click of the printer selection step.
		 */
		#region #Back button handler
		private void buttonBack_Click(object sender, EventArgs e)
		{
		}
		#endregion

		/*
		 * This event handler handles the operation while button next is clicked. It checks that a selection
		 * was made for every host and that every host supports RPC, then calls the getCheckedList method
		 * to store the selection.
		 */
		#region #Next button handler
		private void buttonNext_Click(object sender, NextClickEventArgs e)
		{

            // Check if any node is checked, if not alert the user with "please select any printer driver".
            for (int printerDriverIndex = 0; printerDriverIndex < this.treeViewPrinterDriver.Nodes.Count; printerDriverIndex++)
            {
                // isChecked records whether this host has at least one checked driver node (level
                // 1) or printer node (level 2). The host node's own check state is not considered.
                bool isChecked = false;
                for (int printerIndex = 0; printerIndex < this.treeViewPrinterDriver.Nodes[printerDriverIndex].Nodes.Count; printerIndex++)
                {

                    // A checked driver node is enough, even if none of its printers are checked,
                    // so the search for this host stops here.
                    if (treeViewPrinterDriver.Nodes[printerDriverIndex].Nodes[printerIndex].Checked)
                    {
                        isChecked = true;
                        break;
                    }
                    for (int driverIndex = 0; driverIndex < treeViewPrinterDriver.Nodes[printerDriverIndex].Nodes[printerIndex].Nodes.Count; driverIndex++)
                    {
                        if (treeViewPrinterDriver.Nodes[printerDriverIndex].Nodes[printerIndex].Nodes[driverIndex].Checked)
                        {
                            isChecked = true;
                            break;
                        }
                    }
                    // The inner break only leaves the child loop, so this test is what carries the
                    // result out of the driver loop.
                    if (isChecked)
                    {
                        break;
                    }
                }
                // The first host with nothing checked stops the step. The user sees that host's
                // name, the step is not left, and Next stays disabled until AfterCheck enables it
                // again.
                if (!isChecked)
                {
                    MessageBox.Show(string.Format(Resources.StringResources.select_printerdriver, this.treeViewPrinterDriver.Nodes[printerDriverIndex].Text), WorkbenchForm.Instance.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    e.AllowProceed = false;
                    // The Next button is looked up by its control name in the parent form's
                    // control collection.
                    ParentForm.Controls["buttonNext"].Enabled = false;
                    return;
                }
            }

            // Every host must support RPC. The first one that does not aborts the whole wizard,
            // closing whichever parent dialog type matches the source view, instead of only
            // staying on this step.
            for (int hostcount = 0; hostcount < parameters.HostPropertyList.Count; hostcount++)
            {
                if (!huc.IsRPCsupported(parameters.HostPropertyList[hostcount].HostName))
                {
                    
                    logger.Debug("HM Printeruninstallation host view prinetr seletion" + parameters.HostPropertyList[hostcount].HostName);
                    ShowErrorMessage();
                    e.AllowProceed = false;
                    if (parameters.SourceType == SourceType.DeviceView)
                    {
                        ((BaseDeviceUnInstallDlg)ParentForm).Close();
                    }
                    if (parameters.SourceType == SourceType.HostView)
                    {
                        ((BaseHostUnInstallDlg)ParentForm).Close();
                    }
                    return;
                }
            }
            // Starts at the first host node. getCheckedList recurses through the remaining host
            // nodes by index itself, so this single call covers the whole tree.
            getCheckedList(treeViewPrinterDriver.Nodes[0], 0);
        }
        #endregion

        /*
         * This attribute sets the BackButton attribute of the base class to true,
         * in case when source type is not from hosts.
         */
        #region #BackStepType attribute
        public override bool BackButton
        {
            get
            {
                // Only the device-view flow has a previous step (HostList, see PrevStepType), so
                // Back is offered only there.
                if (parameters.SourceType != SourceType.DeviceView)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }
        #endregion

       /*
		* This attribute is used for setting the NextStep attribute of the BaseHostUnInstalLControl class.
		* The next step is always the confirmation of the settings.
		*/
		#region #NextStep attribute
		public override Type NextStepType
		{
			get
			{
				return typeof(UnInstallConfirmSettings);
			}
		}
		#endregion

		/*
		 * This attribute is used for setting the PrevStep attribute of the BaseHostUnInstalLControl class.
		 * When the source type is from devices, the previous step is the host list; otherwise there is none.
		 */
		#region #PrevStepType attribute
		public override Type PrevStepType
		{
			get
			{
				if (parameters.SourceType == SourceType.DeviceView)
				{
					return typeof(HostList);
				}
				else
				{
					return null;
				}
			}
		}
		#endregion

       /**
        * This method updates the custom class object with the list of printers selected from the treeview for each host. 
        * @param hostnodes     TreeNode of the Hostname
        * @param hostindex     Index of the hostname node.
        * 
        * This function recusively updates the printerDriverProperties of host properties of Parameters object.
        */
        #region #getCheckedlist
        public void getCheckedList(TreeNode hostnodes, int hostindex)
        {

            // For one host node, builds one PrinterDriverParameters per child node that has a
            // checked driver or at least one checked printer, and stores it in the matching
            // HostProperties. Checked children of the additional-driver group node become that
            // host's AdditionalDriverNames instead. A null node is skipped, but the recursion
            // still advances.
            if (hostnodes != null)
            {
                for (int printerdriver = 0; printerdriver < hostnodes.Nodes.Count; printerdriver++)
                {
                    // New objects for each child node, so each driver's selection is collected
                    // separately.
                    List<string> additionaldriverlist = new List<string>();
                    PrinterDriverParameters pdriverparam = new PrinterDriverParameters();
                    // Finds the HostProperties entry whose HostName equals this node's text.
                    // DisplayTree created the node text from HostName, so the name is the only
                    // link between tree and parameters.
                    int hostcountindex = 0;
                    for (hostcountindex = 0; hostcountindex < parameters.HostPropertyList.Count; hostcountindex++)
                    {
                        if (parameters.HostPropertyList[hostcountindex].HostName == hostnodes.Text)
                        {
                            break;
                        }
                    }
                    // The additional-driver group node is only a container, so its own check is
                    // never recorded as a driver.
                    if (hostnodes.Nodes[printerdriver].Text != StringResources.addl_driver && hostnodes.Nodes[printerdriver].Checked)
                    {
                        pdriverparam.DriverName = hostnodes.Nodes[printerdriver].Text;
                        pdriverparam.DriverChecked = true;
                    }
                    // Example: driver D1 unchecked with P1 checked and P2 unchecked gives
                    // DriverName D1, DriverChecked false, PrinterNames [P1]. D1 checked with no
                    // printer checked gives D1, true, and an empty list.
                    foreach (TreeNode printer in hostnodes.Nodes[printerdriver].Nodes)
                        {
                            if (printer.Checked)
                            {
                                if (hostnodes.Nodes[printerdriver].Text != StringResources.addl_driver)
                                {
                                    pdriverparam.DriverName = hostnodes.Nodes[printerdriver].Text;
                                    pdriverparam.PrinterNames.Add(printer.Text);
                                }
                                else
                                {
                                    additionaldriverlist.Add(printer.Text);
                                }
                                logger.Debug("HM Printeruninstallation host view selected printers" + pdriverparam.DriverName + "  " + printer.Text);
                            }
                        }
                    
                        
                    // DriverName stays null when neither the driver nor any of its printers was
                    // checked, so unselected drivers produce no entry. Entries are appended, which
                    // is why BackgroundThread empties these lists after restoring them.
                    if (pdriverparam.DriverName != "" && pdriverparam.DriverName != null)
                    {
                        parameters.HostPropertyList[hostcountindex].PrinterDriverProperties.Add(pdriverparam);
                    }
                    // Assigned rather than appended, so this host's additional-driver list is
                    // replaced by the current selection, which may be an empty list.
                    if (hostnodes.Nodes[printerdriver].Text == StringResources.addl_driver)
                    {
                        parameters.HostPropertyList[hostcountindex].AdditionalDriverNames = additionaldriverlist;
                    }
                }
            }
            // The next node is chosen by index, whatever node was passed in. With 3 hosts, a call
            // with index 0 processes node 0, then calls itself with indices 1 and 2, and stops
            // when the index reaches 3.
            hostindex++;
            if (hostindex < treeViewPrinterDriver.Nodes.Count)
            {
                getCheckedList(treeViewPrinterDriver.Nodes[hostindex], hostindex);
            }
        }
        #endregion

        /*
         * This method authorizes wizard against all hosts
         * and reports through the progress result whether all, some or none of the hosts were authorized.
         * @param progress Device Installation Progress
         */
         #region #HostAuthorziationProcess
        public void HostAuthorizationProcess(IProgressSender progress)
        {
            // Runs as the loading window's ProcessDelegate. The UI culture is copied from the
            // formatting culture so resource lookups on this thread match it. The result codes
            // read by SelectRemotePrinter_Load are: 0 every host authorized, 1 a
            // NullReferenceException during the check, 2 some hosts refused, 3 every host refused.
            Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
            List<string> fail_hosts = new List<string>();
            for (int hostcount = 0; hostcount < parameters.HostPropertyList.Count; hostcount++)
            {
                // A NullReferenceException from any host's check ends the whole process at once
                // with result 1. Other exceptions are not caught here.
                try
                {

                    if (!huc.IsHostAuthorized(parameters.HostPropertyList[hostcount].HostName))
                    {
                        fail_hosts.Add(parameters.HostPropertyList[hostcount].HostName);
                        logger.Debug("HM printeruninstallation from host view host not authorized" + parameters.HostPropertyList[hostcount].HostName);

                    }
                }
                catch (NullReferenceException)
                {
                    progress.Result = 1;
                    progress.CloseProgress();
                    return;
                }

            }
            if (fail_hosts.Count != 0)
            {

                string host_string = "";
                for (int i = 0; i < fail_hosts.Count; i++)
                {

                    host_string = host_string + " " + fail_hosts[i];

                }
                // Every host was refused. The loading label is hidden, all hosts are removed from
                // HostPropertyList, and result 3 is reported.
                if (fail_hosts.Count == parameters.HostPropertyList.Count)
                {
                    this.BeginInvoke(new ShowLabel(HideLoading));

                    lbMsg.Visible = false;
                    // The step expression decrements and then increments i, so i stays 0 and each
                    // pass removes the first entry until the list is empty. With 3 hosts, three
                    // passes run and the count falls 3, 2, 1, 0.
                    for (int i = 0; i < parameters.HostPropertyList.Count; i--, i++)
                    {
                        parameters.HostPropertyList.RemoveAt(i);
                    }

                    progress.Result = 3;


                    progress.CloseProgress();
                    return;
                }
                else
                {
                    // Some but not all hosts were refused. The hosts stay in the list and result 2
                    // is reported, which the load handler treats as access denied.
                    lbMsg.Visible = false;
                    progress.Result = 2;
                    progress.CloseProgress();
                    return;
                }

            }
            // No host was refused, which includes the case of an empty host list.
            progress.Result = 0;

            progress.CloseProgress();
            return;

        }
        #endregion
        /// <summary>
        /// Signature used to queue ShowLoading and HideLoading on the UI thread with BeginInvoke.
        /// </summary>
        public delegate void ShowLabel();
        /*
         * This method displays the tree top down
         * 
         * Tree hierarchy
         * 
         * host
         *   |
         *   ---> printerDriver
         *   |         |
         *   |         ---> printer
         *   |
         *   ---> Additional PrinterDrivers
         *                 |
         *                 --->AdditionalDriver
         *                         
         */
        #region #displayTree
        public void DisplayTree()
        {
            // Runs on the UI thread, since BackgroundThread calls it through Invoke. For each host
            // it queries the bitness, printers, drivers and additional drivers through huc, then
            // adds one host node. Hosts that return nothing in all three lists are removed from
            // HostPropertyList instead. Any exception is swallowed, leaving the tree as far as it
            // was built.
            try
            {

                bool hostRemoved = false;
                for (int hostcount = 0; hostcount < parameters.HostPropertyList.Count; hostcount++)
                {
                    // The bitness is stored on the host and also passed to both driver queries.
                    bool bit_type = huc.Ishost32bit(parameters.HostPropertyList[hostcount].HostName);
                    parameters.HostPropertyList[hostcount].Bit_Type = bit_type;

                    // Get the list of printers on the host
                    PrinterList printerlist = huc.PrinterDriverList(parameters.HostPropertyList[hostcount].HostName);
                    //Get Additional driver list
                    DriverList Additionaldriverlist = huc.AdditionalDriverList(parameters.HostPropertyList[hostcount].HostName, bit_type);
                    //Get Printer driver list
                    DriverList driverlist = huc.DriverList(parameters.HostPropertyList[hostcount].HostName, bit_type);
                    // Removing an entry shifts the next host into this index, so hostcount is
                    // stepped back to avoid skipping it. hostRemoved triggers the partial-removal
                    // message after the loop.
                    if (printerlist.Count == 0 && Additionaldriverlist.Count == 0 && driverlist.Count == 0)
                    {
                        parameters.HostPropertyList.Remove(parameters.HostPropertyList[hostcount]);
                        hostcount--;
                        hostRemoved = true;
                    }
                    else
                    {
                        // Add the hostName node to the tree
                        TreeNode hostnode = new TreeNode(parameters.HostPropertyList[hostcount].HostName);
                        treeViewPrinterDriver.Nodes.Add(hostnode);

                        // Groups printers under their driver: the first printer with a given
                        // driver name creates the driver node, and later printers with that driver
                        // reuse it. Example: P1 and P2 on D1 and P3 on D2 give D1 with P1 and P2,
                        // and D2 with P3.
                        for (int printerDriver = 0; printerDriver < printerlist.Count; printerDriver++)
                        {
                            TreeNode printerDriverNode = null;
                            // Looks for an existing driver node with this printer's driver name
                            // under the top-level node named after this host.
                            for (int tn = 0; tn < treeViewPrinterDriver.Nodes.Count; tn++)
                            {
                                if (treeViewPrinterDriver.Nodes[tn].Text == parameters.HostPropertyList[hostcount].HostName)
                                {
                                    for (int pn = 0; pn < treeViewPrinterDriver.Nodes[tn].Nodes.Count; pn++)
                                    {
                                        if (treeViewPrinterDriver.Nodes[tn].Nodes[pn].Text == ((DriverObject)printerlist[printerDriver]).DriverName)
                                        {
                                            printerDriverNode = treeViewPrinterDriver.Nodes[tn].Nodes[pn];
                                        }
                                    }
                                }
                            }
                            if (printerDriverNode == null)
                            {
                                printerDriverNode = new TreeNode(((DriverObject)printerlist[printerDriver]).DriverName);
                                hostnode.Nodes.Add(printerDriverNode);
                            }

                            TreeNode printerNode = new TreeNode(printerlist[printerDriver].PrinterName);
                            printerDriverNode.Nodes.Add(printerNode);
                        }
                        // Drivers from the driver list that no printer uses are added as leaf
                        // nodes, so they can be selected on their own. Drivers already added from
                        // the printer list are not repeated. Continuing the example, a driver list
                        // of D1 and D3 adds only D3.
                        for (int printerDriver = 0; printerDriver < driverlist.Count; printerDriver++)
                        {
                            bool match = false;
                            for (int printersDriver = 0; printersDriver < printerlist.Count; printersDriver++)
                            {
                                if (driverlist[printerDriver].DriverName == ((DriverObject)printerlist[printersDriver]).DriverName)
                                {
                                    match = true;
                                    break;
                                }
                            }
                            if (match == false)
                            {
                                TreeNode printerDriverNode = new TreeNode(driverlist[printerDriver].DriverName);
                                hostnode.Nodes.Add(printerDriverNode);
                            }
                        }
                        //additional driver node
                        TreeNode additionalDriverNode = null;
                        // The group node is created only when there are additional drivers, and
                        // the loop below runs only in that case, so additionalDriverNode is never
                        // used while null.
                        if (Additionaldriverlist.Count > 0)
                        {
                            additionalDriverNode = new TreeNode(StringResources.addl_driver);
                            hostnode.Nodes.Add(additionalDriverNode);
                        }

                        for (int printerDriver = 0; printerDriver < Additionaldriverlist.Count; printerDriver++)
                        {
                            TreeNode printerDriverNode = new TreeNode(Additionaldriverlist[printerDriver].DriverName);
                            additionalDriverNode.Nodes.Add(printerDriverNode);
                        }
                    }
                }
                // If every host was removed there is nothing to show. The message is shown over
                // whichever parent dialog type matches the source view, and that dialog is then
                // closed.
                if (parameters.HostPropertyList.Count == 0)
                {
                    if (parameters.SourceType == SourceType.DeviceView)
                    {
                        BaseDeviceUnInstallDlg parentdlg = (BaseDeviceUnInstallDlg)ParentForm;
                        MessageBox.Show(parentdlg, LocalizeManager.GetLocalized("no_printers_for_some_host1"), WorkbenchForm.Instance.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        parentdlg.Close();
                    }
                    if (parameters.SourceType == SourceType.HostView)
                    {
                        BaseHostUnInstallDlg parentdlg = (BaseHostUnInstallDlg)ParentForm;
                        MessageBox.Show(parentdlg, LocalizeManager.GetLocalized("no_printers_for_some_host1"), WorkbenchForm.Instance.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        parentdlg.Close();
                    }
                    return;
                }
                else
                {
                    // Some hosts were dropped but others remain. The user is told, and the step
                    // continues with the remaining hosts.
                    if (hostRemoved)
                    {
                        MessageBox.Show(LocalizeManager.GetLocalized("no_printers_for_some_host"), WorkbenchForm.Instance.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

            }
            catch (Exception)
            {

            }
        }
        #endregion
        public delegate void HideLabel();

        /// <summary>
        /// Showing lbMsg disables Next through lbMsg_VisibleChanged. HideLoading reverses this, so
        /// the pair gates the step while the tree is loading.
        /// </summary>
        public void ShowLoading()
        {
            lbMsg.Visible = true;
        }

        public void HideLoading()
        {
            lbMsg.Visible = false;
        }

        /*
         * This event handler takes the selected hosts from the host information manager when started from hosts,
         * authorizes the wizard against them and starts the process of filling and expanding the tree.
         */

        #region #SelectHosts_Load
        private void SelectRemotePrinter_Load(object sender, EventArgs e)
        {
            // The body is queued with BeginInvoke, so it runs on the UI thread after this Load
            // handler has returned. Exceptions thrown inside the queued delegate are not caught by
            // this try, which only guards the queuing itself.
            try
            {
                this.BeginInvoke((MethodInvoker)delegate
                {

                    // The visible label keeps Next disabled for the whole time the step is
                    // loading.
                    lbMsg.Visible = true;
					treeViewPrinterDriver.CheckBoxes = true;
					// With no hosts passed in and a source other than the device view, the step
					// treats itself as opened from the host view. The source type is set to match,
					// and the hosts come from the current host selection.
					if (parameters.HostPropertyList.Count==0&&parameters.SourceType != SourceType.DeviceView)
                    {
                        parameters.SourceType = SourceType.HostView;
                        List<HostValue> hostlist = new List<HostValue>();
                        hostlist = HostInfoManager.Instance.GetSelectedHosts();
                        for (int hostcount = 0; hostcount < hostlist.Count; hostcount++)
                        {
                            parameters.HostPropertyList.Add(new HostProperties(hostlist[hostcount].HostName));
                        }
                    }
                    
                    // Authorization runs only outside the device view. The device-view flow goes
                    // straight to starting the tree-building thread.
                    if (parameters.SourceType != SourceType.DeviceView)
                    {
                        Device.Applications.CommonDeviceProperties.LoadingWindow loadingwindow1 = new Device.Applications.CommonDeviceProperties.LoadingWindow();
                        try
                        {
                            loadingwindow1.SetWindowCaption(LocalizeManager.GetLocalized("authorization"));
                            loadingwindow1.SetHeaderText(StringResources.wait_while_host_authorizing);
                            loadingwindow1.EnanleCancel=false;

                            // HostAuthorizationProcess runs as the loading window's process, and
                            // the Result code it sets decides below whether the wizard continues.
                            loadingwindow1.ProcessDelegate = new ProgressRoutineDelegate(HostAuthorizationProcess);
                            loadingwindow1.SetProgressType(ProgressBarStyle.Marquee);
                            string columns = "MsProgressColumns";
                            loadingwindow1.SetColumns(columns.Split(';'));

                            // The parent dialog is disabled while the modal loading window is
                            // shown and re-enabled after it returns. The cast expects the
                            // host-view dialog type.
                            BaseHostUnInstallDlg parentform = (BaseHostUnInstallDlg)ParentForm;
                            parentform.Enabled = false;
                            loadingwindow1.ShowDialog();
                            parentform.Enabled = true;
                            // Only result 0 (every host authorized) continues. A missing result
                            // and the codes 1, 2 and 3 each close the wizard, with an access
                            // message for 2 and 3.
                            if (loadingwindow1.Result == null)
                            {
                               
                                    ((BaseHostUnInstallDlg)ParentForm).Close();
                                    return;
                                
                            }
                            else if (loadingwindow1.Result != null && (int)loadingwindow1.Result == 2)
                            {
                                MessageBox.Show(LocalizeManager.GetLocalized("acess_denied"), WorkbenchForm.Instance.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                ((BaseHostUnInstallDlg)ParentForm).Close();
                                return;
                            }
                            else if (loadingwindow1.Result != null && (int)loadingwindow1.Result == 3)
                            {
                                ((BaseHostUnInstallDlg)ParentForm).Close();
                                MessageBox.Show(StringResources.access_denied_to_all, WorkbenchForm.Instance.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                            else if (loadingwindow1.Result != null && (int)loadingwindow1.Result == 1)
                            {
                                ((BaseHostUnInstallDlg)ParentForm).Close();
                                loadingwindow1.CloseProgress();
                                return;
                            }

                            // An empty host list, such as when no hosts were selected in the host
                            // view, also closes the wizard.
                            if (parameters.HostPropertyList.Count == 0)
                            {
                                loadingwindow1.CloseProgress();
                                ((BaseHostUnInstallDlg)ParentForm).Close();
                                return;
                            }
                        }
                        catch (NullReferenceException)
                        {
                            // A NullReferenceException during the authorization setup hides the
                            // loading label and closes the wizard.
                            lbMsg.Visible = false;
                            ((BaseHostUnInstallDlg)ParentForm).Close();
                            return;
                        }
                    }


                    /**
                     * During HVGUI UnInstallation, the below thread act as a background process to complete the remote printer successful enumeration.
                     */

                    try
                    {
                        // Tree building and selection restore run on a separate thread, which
                        // marshals its UI work back with Invoke and BeginInvoke. If starting it
                        // fails, the error is swallowed and lbMsg stays visible.
                        Thread thread = new Thread(new ThreadStart(BackgroundThread));
                        thread.Start();

                    }
                    catch (Exception)
                    {
                    }
                });
            }
            catch (Exception exp)
            {
                logger.Debug("HM Printeruninstallation host view load method excpetion thrown" + exp.Message);
                return;
            }
        }
        #endregion 
        /**
        * This thread function exand the treenodes of the user selected hist to choose the printers of user's interest.
        */

        #region #BackgroundThread
        public void BackgroundThread()
        {
            // Order matters. The label is shown, and the tree is built synchronously through
            // Invoke so the code below sees complete nodes. Stored selections are then re-applied
            // and rolled up, and finally the stored selections are cleared and the label is
            // hidden.
            this.BeginInvoke(new ShowLabel(ShowLoading));
            try
            {
                this.Invoke(new InvokeProgressDelegate(DisplayTree));
                for (int hostcount = 0; hostcount < parameters.HostPropertyList.Count; hostcount++)
                {

                    // Locates this host's top-level node by matching its text to the host name.
                    int index = 0;
                    for (index = 0; index < treeViewPrinterDriver.Nodes.Count; index++)
                    {
                        if (treeViewPrinterDriver.Nodes[index].Text == parameters.HostPropertyList[hostcount].HostName)
                        {
                            break;
                        }
                    }
                    // Re-checks the additional drivers that getCheckedList stored for this host
                    // earlier, matching them by name under the group node.
                    foreach (TreeNode hostnode in treeViewPrinterDriver.Nodes[index].Nodes)
                    {
                        if (hostnode.Text == StringResources.addl_driver)
                        {
                            for (int addldriver = 0; addldriver < parameters.HostPropertyList[hostcount].AdditionalDriverNames.Count; addldriver++)
                            {
                                foreach (TreeNode driver in hostnode.Nodes)
                                {
                                    if (driver.Text == parameters.HostPropertyList[hostcount].AdditionalDriverNames[addldriver])
                                    {
                                        driver.Checked = true;
                                    }
                                }
                            }
                        }
                    }
                    int driverindex = 0;
                    // Each stored driver entry is matched by name to a driver node under this
                    // host, and then its checked state and printers are restored.
                    for (int printerdriver = 0; printerdriver < parameters.HostPropertyList[hostcount].PrinterDriverProperties.Count; printerdriver++)
                    {
                        driverindex = 0;
                        for (driverindex = 0; driverindex < treeViewPrinterDriver.Nodes[index].Nodes.Count; driverindex++)
                        {
                            if (parameters.HostPropertyList[hostcount].PrinterDriverProperties[printerdriver].DriverName == treeViewPrinterDriver.Nodes[index].Nodes[driverindex].Text)
                            {
                                break;
                            }
                        }
                        TreeNodeCollection printerdrivernodecollection = treeViewPrinterDriver.Nodes[index].Nodes[driverindex].Nodes;
                        // A stored driver check restores the driver node. In the device view it
                        // also checks every printer of that driver and counts each one in
                        // drivercount.
                        if (parameters.HostPropertyList[hostcount].PrinterDriverProperties[printerdriver].DriverChecked)
                        {                            
                            treeViewPrinterDriver.Nodes[index].Nodes[driverindex].Checked = true;
                            if (parameters.SourceType == SourceType.DeviceView)
                            {
                                foreach (TreeNode printer in printerdrivernodecollection)
                                {
                                    printer.Checked = true;
									drivercount++;
                                }
                            }
                        }
                        // Printers named in the entry are checked and counted, so drivercount
                        // starts from the restored selection before the user changes anything.
                        foreach (TreeNode printer in printerdrivernodecollection)
                        {
                            for (int selectedprinter = 0; selectedprinter < parameters.HostPropertyList[hostcount].PrinterDriverProperties[printerdriver].PrinterNames.Count; selectedprinter++)
                            {
                                if (parameters.HostPropertyList[hostcount].PrinterDriverProperties[printerdriver].PrinterNames[selectedprinter] == printer.Text)
                                {
                                    printer.Checked = true;
                                    drivercount++;

                                }
                            }
                        }

                    }
                    //check checkbox status for drivers and printers and additional drivers with customized checkbox
                    for (int host = 0; host < treeViewPrinterDriver.Nodes.Count; host++)
                    {
                        // Rolls checks upward. An additional-driver group whose children are all
                        // checked is marked checked, and a host is marked checked only if every
                        // driver node and every printer below it is checked. These checks are set
                        // in code, so AfterCheck does not cascade them.
                        bool check = true;
                        for (int driver = 0; driver < treeViewPrinterDriver.Nodes[host].Nodes.Count; driver++)
                        {
                            if (treeViewPrinterDriver.Nodes[host].Nodes[driver].Text == StringResources.addl_driver)
                            {
                                bool check1 = true;
                                for (int addldriver = 0; addldriver < treeViewPrinterDriver.Nodes[host].Nodes[driver].Nodes.Count; addldriver++)
                                {
                                    if (treeViewPrinterDriver.Nodes[host].Nodes[driver].Nodes[addldriver].Checked == false)
                                    {
                                        check1 = false;
                                        break;
                                    }
                                }
                                if (check1)
                                {
                                    treeViewPrinterDriver.Nodes[host].Nodes[driver].Checked = true;
                                }
                            }
                            // Once rolled up, the group node is tested like a driver node, so an
                            // unchecked additional driver also keeps the host unchecked. Example:
                            // a host with D1 checked and P1 and P2 checked, but D3 unchecked,
                            // stays unchecked.
                            if (treeViewPrinterDriver.Nodes[host].Nodes[driver].Checked == false)
                            {
                                check = false;
                                break;
                            }
                            for (int printers = 0; printers < treeViewPrinterDriver.Nodes[host].Nodes[driver].Nodes.Count; printers++)
                            {
                                if (treeViewPrinterDriver.Nodes[host].Nodes[driver].Nodes[printers].Checked == false)
                                {
                                    check = false;
                                    break;
                                }
                            }
                        }
                        if (check)
                        {
                            treeViewPrinterDriver.Nodes[host].Checked = true;
                        }
                    }
                    // Expanded on the UI thread: Mono blocks when the worker scrolls the tree.
                    this.Invoke((MethodInvoker)treeViewPrinterDriver.ExpandAll);
                }
            }
            catch (Exception exp)
            {
                logger.Debug("HM Printeruninstallation host view exception" + exp.Message);
            }
            // Runs even after an exception. The stored selections now live in the tree, so they
            // are emptied. getCheckedList appends to PrinterDriverProperties on Next and would
            // otherwise duplicate entries.
            for (int hostcount = 0; hostcount < parameters.HostPropertyList.Count; hostcount++)
            {
                if (parameters.HostPropertyList[hostcount].PrinterDriverProperties.Count > 0)
                {
                    parameters.HostPropertyList[hostcount].PrinterDriverProperties.Clear();
                }
                if (parameters.HostPropertyList[hostcount].AdditionalDriverNames.Count > 0)
                {
                    parameters.HostPropertyList[hostcount].AdditionalDriverNames.Clear();
                }
            }
			// On this worker thread InvokeRequired holds, so HideLoading is queued on the UI
			// thread, which re-enables Next through lbMsg_VisibleChanged.
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new ShowLabel(HideLoading));
			}

		}
		#endregion

		/**
		 * This page creates the customized checkbox functionality to the treenode list.
		 */
		#region #AfterCheck
		private void treeViewPrinterDriver_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Cascades checks between levels and keeps drivercount, the tally used to enable Next.
            // Only mouse and keyboard actions are handled; checks set by code raise AfterCheck
            // with an unknown action, so the cascades below do not re-enter this logic. Levels are
            // 0 for a host, 1 for a driver or the additional-driver group, and 2 for a printer or
            // additional driver.
            ControlCollection controls = ParentForm.Controls;
            if (e.Action == TreeViewAction.ByMouse || e.Action == TreeViewAction.ByKeyboard)
            {
                if (e.Node.Level == 2)
                {
                    // Unchecking a printer also unchecks its driver. It subtracts one for the
                    // driver if the driver was checked, and one for the printer. Example: D1
                    // checked with P1 and P2 checked gives a count of 3, and unchecking P1 leaves
                    // 1. Next is disabled only when the count falls to 0 or below.
                    if (!e.Node.Checked)
                    {
                        if (e.Node.Parent.Checked)
                        {
                            drivercount--;
                        }
                        e.Node.Parent.Checked = false;
                        drivercount--;
                        if (drivercount <=0)
                        {
                            controls["buttonNext"].Enabled = false;
                        }
                    }
                    else if (e.Node.Checked)
                    {
                        // Checking a printer also checks its driver and its host. It adds one for
                        // the driver if the driver was unchecked, and one for the printer; the
                        // host is not counted.
                        if (!e.Node.Parent.Checked)
                        {
                            drivercount++;
                        }
                        e.Node.Parent.Checked = true;
                        drivercount++;
                        controls["buttonNext"].Enabled = true;
                        e.Node.Parent.Parent.Checked = true;
                    }
                }
                else if (e.Node.Level == 1)
                {
                    //If printer driver selected select all printers
                    if (e.Node.Checked)
                    {
                        // Checking a driver adds one for the driver and one for each printer that
                        // was unchecked, then checks the host and all the printers. Example: D1
                        // with two unchecked printers raises the count from 0 to 3.
                        drivercount++;
                        e.Node.Parent.Checked = true;
                        for (int child = 0; child < e.Node.Nodes.Count; child++)
                        {
                            if (e.Node.Nodes[child].Checked == false)
                            {
                                drivercount++;
                            }
                            e.Node.Nodes[child].Checked = true;
                        }
                        controls["buttonNext"].Enabled = true;
                    }
                    //If printer driver deselected deselect all printers
                    else if (e.Node.Checked == false)
                    {
                        // Unchecking a driver subtracts one for the driver and one for each
                        // printer that was checked. The host stays checked.
                        drivercount--;
                        for (int child = 0; child < e.Node.Nodes.Count; child++)
                        {
                            if (e.Node.Nodes[child].Checked)
                            {
                                drivercount--;
                            }
                            e.Node.Nodes[child].Checked = false;
                        }
                        if(drivercount<=0)
                        {
                            controls["buttonNext"].Enabled = false;
                        }
                    }

                }
                else
                {
                    //If host sleceted select all printers,drivers and additional  drivers
                    if (e.Node.Checked)
                    {
                        // Checking a host checks every driver and printer under it, adding one for
                        // each that was not already checked. The host itself is not counted.
                        for (int showhostDriver = 0; showhostDriver < e.Node.Nodes.Count; showhostDriver++)
                        {
                            if (e.Node.Nodes[showhostDriver].Checked == false)
                            {
                                drivercount++;
                            }
                            e.Node.Nodes[showhostDriver].Checked = true;
                            for (int showDriverPrinter = 0; showDriverPrinter < e.Node.Nodes[showhostDriver].Nodes.Count; showDriverPrinter++)
                            {
                                if (e.Node.Nodes[showhostDriver].Nodes[showDriverPrinter].Checked == false)
                                {
                                    drivercount++;
                                }
                                e.Node.Nodes[showhostDriver].Nodes[showDriverPrinter].Checked = true;
                            }

                        }
                        controls["buttonNext"].Enabled = true;

                    }
                    //If host deselected deselect all printers,drivers and additional  drivers
                    else if (e.Node.Checked == false)
                    {

                        // Unchecking a host clears every driver and printer under it, subtracting
                        // one for each that was checked.
                        for (int hidehostDriver = 0; hidehostDriver < e.Node.Nodes.Count; hidehostDriver++)
                        {
                            if (e.Node.Nodes[hidehostDriver].Checked)
                            {
                                drivercount--;
                            }
                            e.Node.Nodes[hidehostDriver].Checked = false;
                            for (int hidedriverPrinter = 0; hidedriverPrinter < e.Node.Nodes[hidehostDriver].Nodes.Count; hidedriverPrinter++)
                            {
                                if (e.Node.Nodes[hidehostDriver].Nodes[hidedriverPrinter].Checked)
                                {
                                    drivercount--;
                                }
                                e.Node.Nodes[hidehostDriver].Nodes[hidedriverPrinter].Checked = false;
                            }

                        }
                        if (drivercount <= 0)
                        {
                            controls["buttonNext"].Enabled = false;
                        }
                    }
                }
            }

        }
        #endregion

        /// <summary>
        /// Ties the Next button to the loading label: Next is disabled while lbMsg is shown, and
        /// enabled and focused when it is hidden. A NullReferenceException, such as when there is
        /// no parent form, is logged and ignored.
        /// </summary>
        private void lbMsg_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                ControlCollection controls = ParentForm.Controls; 
                if (lbMsg.Visible)
                {
                    controls["buttonNext"].Enabled = false;
                }
                else
                {
                    controls["buttonNext"].Enabled = true;
                    controls["buttonNext"].Select();
                }
            }
            catch (NullReferenceException exp)
            {
                logger.Debug("HM Printeruninstallation host view NullReferenceException" + exp.Message);
            }
        }
    }

    /// <summary>
    /// Shared wizard state: the hosts being processed, each with its selection, and the view the
    /// wizard was started from, which this step branches on repeatedly.
    /// </summary>
    internal class UnInstallationParam
    {
        List<HostProperties> availablehostlist = new List<HostProperties>();
        List<HostProperties> hostPropertyList = new List<HostProperties>();
        SourceType sourcetype;
        
        /// <summary>
        /// Hosts the wizard works on. DisplayTree and HostAuthorizationProcess remove entries from
        /// it, and getCheckedList fills in each entry's selection.
        /// </summary>
        public List<HostProperties> HostPropertyList
        {
            get { return hostPropertyList; }
            set { hostPropertyList = value; }
        }
        public List<HostProperties> AvailableHosts
        {
            get { return availablehostlist; }
            set { availablehostlist = value; }
        }
        public SourceType SourceType
        {
            get { return sourcetype; }
            set { sourcetype = value; }
        }
    } 

    /// <summary>
    /// One driver's selection on one host, built by getCheckedList and read back into the tree by
    /// BackgroundThread.
    /// </summary>
    public class PrinterDriverParameters
    {
        private string drivername;
        private List<string> printernames = new List<string>();
        private string additionaldriver;
        private bool driverchecked;
        private string drivertype;
        /// <summary>
        /// Left null when nothing under a driver node was checked. getCheckedList stores only
        /// entries whose name is neither null nor empty.
        /// </summary>
        public string DriverName
        {
            get { return drivername; }
            set { drivername = value; }
        }
        public List<string> PrinterNames
        {
            get { return printernames; }
            set { printernames = value; }
        }
        /// <summary>
        /// True when the driver node itself was checked, as opposed to only some of its printers.
        /// </summary>
        public bool DriverChecked
        {
            get { return driverchecked; }
            set { driverchecked = value; }
        }

        public string DriverType
        {
            get { return drivertype; }
            set { drivertype = value; }
        }
    }

    /// <summary>
    /// Per-host state: the name that links the host to its tree node, the bitness set by
    /// DisplayTree, and the selection written by getCheckedList.
    /// </summary>
    public class HostProperties
    {
        string hostname;
        public List<PrinterDriverParameters> printerdriverproperties = new List<PrinterDriverParameters>();
        bool bit_type;
        List<string> additionaldrivernames = new List<string>();
        public HostProperties(string hostname)
        {
            HostName = hostname;

        }
        public string HostName
        {
            get { return hostname; }
            set { hostname = value; }
        }
        /// <summary>
        /// Set by DisplayTree from huc.Ishost32bit before the driver lists are queried with the
        /// same value.
        /// </summary>
        public bool Bit_Type
        {
            get { return bit_type; }
            set { bit_type = value; }
        }
        /// <summary>
        /// Names of checked additional drivers. getCheckedList replaces the whole list, and
        /// BackgroundThread empties it after restoring the checks.
        /// </summary>
        public List<string> AdditionalDriverNames
        {
            get { return additionaldrivernames; }
            set { additionaldrivernames = value; }
        }
        public List<PrinterDriverParameters> PrinterDriverProperties
        {
            get { return printerdriverproperties; }
            set { printerdriverproperties = value; }
        }
    }
    
}
