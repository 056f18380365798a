/*
 * Builds the first page of a printer-driver uninstall wizard opened from the device view. It works
 * out which hosts have drivers for the models of the selected devices and lets the user tick the
 * hosts to continue with. On first load, HostList_Load runs HostAuthorizationProcess under a modal
 * LoadingWindow. That routine refreshes connected hosts, waits for polling, fills
 * parameters.AvailableHosts through getdeviceList and checks authorization, then returns a result
 * code. HostList_Load turns the code into a message or closes the parent dialog. gethostList shows
 * the hosts with their bit type, and the Next handler rebuilds parameters.HostPropertyList from
 * the ticked rows.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Threading;
using System.Collections.Generic;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
using Fenvevo.Core.Workbench;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Core.Services.Resources;
using Fenvevo.Host.Applications.PrinterUnInstallationWizard.HVGUI;
using Fenvevo.Device.Applications.DeviceInfo;
using Fenvevo.Host.Applications.PrinterUnInstallationWizard.DVGUI;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Host.Applications.HostInfo;
using Fenvevo.Host.Data.HostInfoData;
using Fenvevo.Host.Controller;
using Fenvevo.Core.Workspace;
using Fenvevo.Host.Applications.PrinterUnInstallationWizard.Resources;

namespace Fenvevo.Host.Applications.PrinterUnInstallationWizard.HVGUI.FromDeviceView
{
    /// <summary>
    /// Wizard step with no previous page and SelectRemotePrinter as the next one. Its state lives
    /// in the inherited parameters object shared with later steps.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]

    class HostList : BaseHostUnInstallControl
    {
        /// <summary>
        /// True only while getList_ColumnClick runs, so check events raised during the re-sort
        /// leave the Next button alone.
        /// </summary>
        private bool sortingSkip = false;
        private Control.ControlCollection ctrl;
        private System.ComponentModel.IContainer components = null;
        private ListView getList;
        private Label lbMsg;
        private ImageList imageList1;
        /// <summary>
        /// Index of the column the user last sorted by. -1 means none yet, so the first click on
        /// any column sorts ascending.
        /// </summary>
        private int sortColumn = -1;
        /// <summary>
        /// Names of hosts that failed the authorization check. Their count is compared with the
        /// host count to choose result 2 or 3.
        /// </summary>
        private List<string> authcount = new List<string>();

        public HostList()
        {
            InitializeComponent();
            NextClick += new System.EventHandler<NextClickEventArgs>(buttonNext_Click);
            BackClick += new System.EventHandler<System.EventArgs>(buttonBack_Click);
            this.getList.ColumnClick += new ColumnClickEventHandler(getList_ColumnClick);
        }
        private void buttonBack_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// With nothing ticked, or with any ticked host failing huc.IsRPCsupported, the step sets
        /// AllowProceed to false. The RPC case also closes the parent dialog.
        /// </summary>
        private void buttonNext_Click(object sender, NextClickEventArgs e)
        {
            if (getList.CheckedItems.Count == 0)
            {
                e.AllowProceed = false;
                MessageBox.Show(this.ParentForm, StringResources.select_a_host,
                    WorkspaceManager.Instance.ApplicationName, MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
                return;
            }
            ListView.CheckedListViewItemCollection itemlist = this.getList.CheckedItems;
            foreach (ListViewItem item in itemlist)
            {
                if (!huc.IsRPCsupported(item.Text))
                {
                    this.lbMsg.Visible = false;
                    this.ShowErrorMessage();
                    e.AllowProceed = false;
                    ((BaseDeviceUnInstallDlg)this.ParentForm).Close();
                    return;
                }
            }
            // Drops HostPropertyList entries whose host is no longer ticked and refreshes Bit_Type
            // for the rest; j-- re-reads the same index after a removal. Example: with list
            // [A,B,C] and A and C ticked, B is removed at j=1. j drops to 0 and then rises to 1,
            // so C, now at index 1, is still checked.
            for (int j = 0; j < this.parameters.HostPropertyList.Count && this.parameters.HostPropertyList.Count > 0; j++)
            {
                bool hostfound = false;
                foreach (ListViewItem item in itemlist)
                {
                    if (item.Text == (parameters.HostPropertyList[j].HostName))
                    {
                        // The second column holds the text written by gethostList, so Bit_Type
                        // becomes true for x86 and false for anything else.
                        if (item.SubItems[1].Text == DriverType.x86.ToString())
                        {
                            this.parameters.HostPropertyList[j].Bit_Type = true;
                        }
                        else
                        {
                            this.parameters.HostPropertyList[j].Bit_Type = false;
                        }
                        hostfound = true;
                        break;
                    }
                }
                if (!hostfound)
                {
                    this.parameters.HostPropertyList.Remove(this.parameters.HostPropertyList[j]);
                    j--;
                }
            }
            // Adds an entry for each ticked host that also appears in AvailableHosts, then sets
            // its Bit_Type again.
            foreach (ListViewItem item in itemlist)
            {
                bool hostpropertyexists = false;
                for (int j = 0; j < this.parameters.HostPropertyList.Count; j++)
                {
                    if (item.Text == (parameters.HostPropertyList[j].HostName))
                    {
                        hostpropertyexists = true;
                        break;
                    }
                }
                for (int j = 0; j < this.parameters.AvailableHosts.Count; j++)
                {
                    if (this.parameters.AvailableHosts[j].HostName == item.Text)
                    {
                        if (hostpropertyexists == false)
                        {
                            this.parameters.HostPropertyList.Add(new HostProperties(item.Text));
                        }
                        for (int k = 0; k < this.parameters.HostPropertyList.Count; k++)
                        {
                            if (this.parameters.HostPropertyList[k].HostName == item.Text)
                            {
                                if (item.SubItems[1].Text == DriverType.x86.ToString())
                                {
                                    this.parameters.HostPropertyList[k].Bit_Type = true;
                                }
                                else
                                {
                                    this.parameters.HostPropertyList[k].Bit_Type = false;
                                }
                                // Driver rows are copied from AvailableHosts only when the entry
                                // has none. An entry that already carries driver parameters keeps
                                // them along with their DriverChecked flags.
                                if (this.parameters.HostPropertyList[k].PrinterDriverProperties.Count == 0)
                                {
                                    for (int n = 0; n < this.parameters.AvailableHosts[j].PrinterDriverProperties.Count; n++)
                                    {
                                        PrinterDriverParameters param = new PrinterDriverParameters();
                                        param.DriverName = this.parameters.AvailableHosts[j].PrinterDriverProperties[n].DriverName;
                                        param.DriverChecked = this.parameters.AvailableHosts[j].PrinterDriverProperties[n].DriverChecked;
                                        param.PrinterNames = this.parameters.AvailableHosts[j].PrinterDriverProperties[n].PrinterNames;
                                        this.parameters.HostPropertyList[k].PrinterDriverProperties.Add(param);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Back is not offered on this page.
        /// </summary>
        public override bool BackButton
        {
            get
            {
                return false;
            }
        }

        public override Type NextStepType
        {
            get
            {
                return typeof(SelectRemotePrinter);
            }
        }

        public override Type PrevStepType
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Progress routine run by LoadingWindow, which reports through progress.Result. The codes
        /// are: -1 when no host has a matching driver, 1 on a NullReferenceException during the
        /// authorization check, 3 when every host is unauthorized, 2 when some are, and 0 when all
        /// are authorized. Each return path calls CloseProgress.
        /// </summary>
        public void HostAuthorizationProcess(IProgressSender progress)
        {
            GlobalEventArgs globalEventArgs = new GlobalEventArgs("MyEvent");
            // The session string returned by the refresh is the key used to ask the polling
            // manager whether that refresh is still running.
            string session = GetHostStatus();
            long waitedMs = 0;
            // Checks once per second and gives up once the counter passes 600000 ms, that is after
            // 601 sleeps. It then continues with whatever host data is present.
            while (Host.Services.HostPolling.PollingManager.Instance.HasOngoingPolling(session))
            {
                Thread.Sleep(1000);
                waitedMs += 1000;
                if (waitedMs > 600000)
                {
                    break;
                }
            }
            this.getdeviceList();
            if (parameters.AvailableHosts.Count == 0)
            {
                progress.Result = -1;
                progress.CloseProgress();
                return;
            }
            // Only failures are recorded. A host whose check throws NullReferenceException stops
            // the whole check with result 1.
            for (int i = 0; i < parameters.AvailableHosts.Count; i++)
            {
                try
                {
                    if (!huc.IsHostAuthorized(parameters.AvailableHosts[i].HostName))
                    {
                        this.authcount.Add(parameters.AvailableHosts[i].HostName);
                    }
                }
                catch (NullReferenceException)
                {
                    progress.Result = 1;
                    progress.CloseProgress();
                    return;
                }
            }
            if (this.authcount.Count != 0)
            {
                if (this.authcount.Count == parameters.AvailableHosts.Count)
                {
                    progress.Result = 3;
                    progress.CloseProgress();
                    return;
                }
                this.lbMsg.Visible = false;
                progress.Result = 2;
                progress.CloseProgress();
                return;
            }
            progress.Result = 0;
            progress.CloseProgress();
            return;
        }
        /// <summary>
        /// Fills parameters.AvailableHosts with each host that has a driver matching the model of a
        /// selected device. Device models come from MODEL_NAME, and driver models come from
        /// huc.GetModelFromDriver on each driver name.
        /// </summary>
        public void getdeviceList()
        {
            List<string> SelectedDevices = WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds;
            Hashtable table = new Hashtable();
            // Keyed by model name, so several selected devices of the same model collapse into one
            // key.
            foreach (string deviceid in SelectedDevices)
            {
                table[DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceid, "MODEL_NAME")] = DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceid, "IP_ADDRESS");
            }
            ICollection key = table.Keys;

            List<DriverValue> Alldrivers = new List<DriverValue>();
            Alldrivers = HostInfoManager.Instance.GetAllDrivers();
            Hashtable driversList = new Hashtable();
            // Groups driver names by trimmed model name, with no duplicate names per model. The
            // second add runs only for an existing key whose list lacks this driver.
            for (int i = 0; i < Alldrivers.Count; i++)
            {
                string modelname = huc.GetModelFromDriver(Alldrivers[i].DriverName).Trim();
                List<string> tempDrivers;
                if (driversList == null || !(driversList.ContainsKey(modelname)))
                {
                    tempDrivers = new List<string>();
                    tempDrivers.Add(Alldrivers[i].DriverName);
                }
                else
                {
                    tempDrivers = (List<string>)driversList[modelname];
                }
                driversList[modelname.Trim()] = tempDrivers;
                if (driversList.ContainsKey(modelname) && (!(tempDrivers.Contains(Alldrivers[i].DriverName))))
                {
                    tempDrivers.Add(Alldrivers[i].DriverName);
                    driversList[modelname.Trim()] = tempDrivers;
                }
            }
            // Example: a selected device of model M1, with drivers D1 on H1, D1 on H2 and D2 on
            // H1, where D1 maps to M1 and D2 to M2. H1 gets a D1 entry, H2 is created and gets D1,
            // and D2 is ignored.
            foreach (var k in key)
            {
                if (driversList.ContainsKey((string)k))
                {
                    for (int i = 0; i < Alldrivers.Count; i++)
                    {
                        List<string> tmpdrivers = (List<string>)driversList[k];
                        if (driversList.ContainsValue(tmpdrivers) && tmpdrivers.Contains(Alldrivers[i].DriverName))
                        {
                            bool ishostadded = false;
                            for (int j = 0; j < parameters.AvailableHosts.Count; j++)
                            {
                                // Each match adds a new PrinterDriverParameters with DriverChecked
                                // set and the driver name as its only printer name.
                                if (parameters.AvailableHosts[j].HostName == (Alldrivers[i].HostName))
                                {
                                    ishostadded = true;
                                    PrinterDriverParameters pdp = new PrinterDriverParameters();
                                    pdp.DriverName = Alldrivers[i].DriverName;
                                    pdp.PrinterNames.Add(Alldrivers[i].DriverName);
                                    pdp.DriverChecked = true;
                                    parameters.AvailableHosts[j].PrinterDriverProperties.Add(pdp);
                                }
                            }
                            // If the host is not listed yet, it is appended, and the loop below
                            // finds it to attach the driver.
                            if (ishostadded == false)
                            {
                                parameters.AvailableHosts.Add(new HostProperties(Alldrivers[i].HostName));
                                for (int j = 0; j < parameters.AvailableHosts.Count; j++)
                                {
                                    if (parameters.AvailableHosts[j].HostName == (Alldrivers[i].HostName))
                                    {
                                        PrinterDriverParameters pdp = new PrinterDriverParameters();
                                        pdp.DriverName = Alldrivers[i].DriverName;
                                        pdp.PrinterNames.Add(Alldrivers[i].DriverName);
                                        pdp.DriverChecked = true;
                                        parameters.AvailableHosts[j].PrinterDriverProperties.Add(pdp);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Fills the list from AvailableHosts, appending items without clearing them. Columns are
        /// created with the first host, and each host's Bit_Type is looked up again through
        /// huc.Ishost32bit and shown as x86 or x64.
        /// </summary>
        public void gethostList()
        {
            List<HostValue> Allhosts = new List<HostValue>();
            Allhosts = HostInfoManager.Instance.GetAllHosts();
            getList.View = System.Windows.Forms.View.Details;
            getList.CheckBoxes = true;
            getList.Sorting = System.Windows.Forms.SortOrder.Ascending;
            getList.Visible = true;
            getList.FullRowSelect = true;
            for (int j = 0; j < parameters.AvailableHosts.Count; j++)
            {
                if (getList.Columns.Count == 0)
                {
                    getList.Columns.Add(StringResources.hostname, 150, HorizontalAlignment.Left);
                    getList.Columns.Add(StringResources.bitytpe, 100, HorizontalAlignment.Left);
                }
                ListViewItem item = new ListViewItem(parameters.AvailableHosts[j].HostName);
               parameters.AvailableHosts[j].Bit_Type=huc.Ishost32bit(parameters.AvailableHosts[j].HostName);
                if (parameters.AvailableHosts[j].Bit_Type)
                {
                    item.SubItems.Add(DriverType.x86.ToString());
                }
                else
                {
                    item.SubItems.Add(DriverType.x64.ToString());
                }
                getList.Items.Add(item);
            }
        }
        /// <summary>
        /// Asks HostInfoManager to refresh only the hosts marked connected, and returns the session
        /// string from that refresh.
        /// </summary>
        public string GetHostStatus()
        {
            List<HostValue> list = HostInfoManager.Instance.GetAllHosts();
            List<String> hostNames = new List<string>();
            foreach (HostValue hostValue in list)
            {
                if (hostValue.IsConnected)
                {
                    hostNames.Add(hostValue.HostName);
                }
            }
            return HostInfoManager.Instance.RefreshHosts(hostNames);
        }

        /// <summary>
        /// Reuses AvailableHosts when it is already filled and re-ticks the hosts named in
        /// HostPropertyList; otherwise it runs the authorization. Hiding lbMsg at the end enables
        /// Next through lbMsg_VisibleChanged.
        /// </summary>
        private void HostList_Load(object sender, EventArgs e)
        {
            lbMsg.Visible = true;
            this.parameters.SourceType = SourceType.DeviceView;
            if (parameters.AvailableHosts.Count != 0)
            {
                this.gethostList();
                for (int i = 0; i <this.parameters.HostPropertyList.Count; i++)
                {
                    for(int j=0;j<getList.Items.Count;j++)
                    {
                        if(getList.Items[j].Text==this.parameters.HostPropertyList[i].HostName)
                        {
                            getList.Items[j].Checked = true;
                        }
                    }
                }
             }
            else
            {
                // The LoadingWindow runs only while the list has no rows.
                if (getList.Items.Count == 0)
                {
                    LoadingWindow loadingForm = new LoadingWindow();
                    try
                    {
                        loadingForm.SetWindowCaption(LocalizeManager.GetLocalized("authorization"));
                        loadingForm.SetHeaderText(StringResources.wait_while_host_authorizing);
                        loadingForm.EnanleCancel = false;
                        loadingForm.ProcessDelegate = new ProgressRoutineDelegate(this.HostAuthorizationProcess);
                        loadingForm.SetProgressType(ProgressBarStyle.Marquee);
                        String columns = "MsProgressColumns";
                        loadingForm.SetColumns(columns.Split(';'));
                        Form ownerForm = (BaseDeviceUnInstallDlg)this.ParentForm;
                        // The owner is disabled while the progress window is modal and re-enabled
                        // before the result is read.
                        ownerForm.Enabled = false;
                        loadingForm.ShowDialog();
                        ownerForm.Enabled = true;
                        // The result codes come from HostAuthorizationProcess. A null result
                        // closes the dialog, and only 0 falls through to building the list.
                        if (loadingForm.Result == null)
                        {
                            ((BaseDeviceUnInstallDlg)this.ParentForm).Close();
                            return;
                        }
                        else if ((loadingForm.Result != null ) && (int)loadingForm.Result == -1)
                        {
                            lbMsg.Visible = false;
                            MessageBox.Show(StringResources.not_installed,
                                          WorkspaceManager.Instance.ApplicationName, MessageBoxButtons.OK,
                                          MessageBoxIcon.Hand);
                            ((BaseDeviceUnInstallDlg)this.ParentForm).Close();
                            return;
                        }
                        else if ((loadingForm.Result != null ) && (int)loadingForm.Result == 2)
                        {
                            MessageBox.Show(LocalizeManager.GetLocalized("acess_denied"), 
                                            WorkspaceManager.Instance.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                             ((BaseDeviceUnInstallDlg)this.ParentForm).Close();
                             return;
                        }
                        else if ((loadingForm.Result != null ) && (int)loadingForm.Result == 3)
                        {

                            ((BaseDeviceUnInstallDlg)this.ParentForm).Close();
                            // For result 3 the dialog is closed before the message is shown.
                            MessageBox.Show(StringResources.access_denied_to_all, 
                                            WorkbenchForm.Instance.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                             return;
                        }
                        else if ((loadingForm.Result != null ) && (int)loadingForm.Result == 1)
                        {
                            ((BaseDeviceUnInstallDlg)this.ParentForm).Close();
                            return;
                        }
                        else if ((loadingForm.Result!=null) && (int)loadingForm.Result == 0)
                        {
                            loadingForm.CloseProgress();
                        }
                    }
                    catch (NullReferenceException)
                    {
                        // A NullReferenceException raised while loading closes the dialog instead
                        // of showing the list.
                        lbMsg.Visible = false;
                        ((BaseDeviceUnInstallDlg)this.ParentForm).Close();
                        return;
                    }          
               }
                this.gethostList();
            }
            lbMsg.Visible = false;
        }

        /// <summary>
        /// Next is enabled exactly when lbMsg is hidden. The button is looked up by name in the
        /// parent form's Controls, so the parent must hold a control named buttonNext at its top
        /// level.
        /// </summary>
        private void lbMsg_VisibleChanged(object sender, EventArgs e)
        {
            Control.ControlCollection ctrl;
            ctrl = this.ParentForm.Controls;
            if (lbMsg.Visible)
            {
                ctrl["buttonNext"].Enabled = false;
                return;
            }
            else
            {
                ctrl["buttonNext"].Enabled = true;
                return;
            }
        }

        /// <summary>
        /// Clicking the same column again flips the order, while a new column starts ascending.
        /// </summary>
        private void getList_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            sortingSkip = true;

            if (e.Column != sortColumn)
            {
                sortColumn = e.Column;
                getList.Sorting = SortOrder.Ascending;
            }
            else
            {
                if (getList.Sorting == SortOrder.Ascending)
                    getList.Sorting = SortOrder.Descending;
                else
                    getList.Sorting = SortOrder.Ascending;
            }
            getList.Sort();

            // Attaches imageList1 to the header so the column format set below can show its
            // images.
            IntPtr hWnd = SendMessage(this.getList.Handle, LVM_GETHEADER, 0, 0);
            SendMessage(hWnd, HDM_SETIMAGELIST, 0, this.imageList1.Handle);

            // The mask limits LVM_SETCOLUMN to the format and image fields. iImage -1 clears the
            // arrow on every other column.
            LVCOLUMN lvc = default(LVCOLUMN);
            lvc.mask = LVCF_FMT | LVCF_IMAGE;
            lvc.fmt = LVCFMT_IMAGE | LVCFMT_BITMAP_ON_RIGHT;
            lvc.iImage = -1;

            for (int i = 0; i < getList.Columns.Count; i++)
            {
                if (i != e.Column)
                {
                    SendMessage(this.getList.Handle, LVM_SETCOLUMN, (uint)i, ref lvc);
                }
            }
            // imageList1 holds the descending arrow at index 0 and the ascending one at index 1,
            // as keyed in InitializeComponent.
            if (getList.Sorting == SortOrder.Ascending)
            {
                lvc.iImage = 1;
            }
            else
            {
                lvc.iImage = 0;
            }
            lvc.pszText = IntPtr.Zero;
            lvc.cchTextMax = 0;
            lvc.cx = 0;
            lvc.iSubItem = 0;
            lvc.iOrder = 0;
            SendMessage(this.getList.Handle, LVM_SETCOLUMN, (uint)e.Column, ref lvc);

            // The comparer reads the clicked column's sub-item text, so sorting by column 1 orders
            // rows by the x64/x86 strings.
            getList.ListViewItemSorter = new ListViewItemComparerDV(e.Column, getList.Sorting);
            sortingSkip = false;
        }
        /// <summary>
        /// Next follows the tick count: enabled with at least one ticked host and disabled with
        /// none. The handler is skipped while sorting and before the control has a parent form.
        /// </summary>
        private void getList_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (!sortingSkip)
            {
                if (this.ParentForm != null)
                {
                    ctrl = this.ParentForm.Controls;
                    if (getList.CheckedItems.Count == 0)
                    {
                        ctrl["buttonNext"].Enabled = false;
                        return;
                    }
                    else
                    {
                        ctrl["buttonNext"].Enabled = true;
                        return;
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HostList));
            this.getList = new System.Windows.Forms.ListView();
            this.lbMsg = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panelBaseTop.SuspendLayout();
            this.panelBaseCenter.SuspendLayout();
            this.SuspendLayout();
            resources.ApplyResources(this.labelBaseTopDescription, "labelBaseTopDescription");
            resources.ApplyResources(this.labelBaseTopCaption, "labelBaseTopCaption");
            this.panelBaseCenter.Controls.Add(this.lbMsg);
            this.panelBaseCenter.Controls.Add(this.getList);
            this.panelBaseCenter.Controls.SetChildIndex(this.labelBasePanelDescription, 0);
            this.panelBaseCenter.Controls.SetChildIndex(this.getList, 0);
            this.panelBaseCenter.Controls.SetChildIndex(this.lbMsg, 0);
            resources.ApplyResources(this.labelBasePanelDescription, "labelBasePanelDescription");
            resources.ApplyResources(this.getList, "getList");
            this.getList.Name = "getList";
            this.getList.UseCompatibleStateImageBehavior = false;
            this.getList.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.getList_ItemChecked);
            resources.ApplyResources(this.lbMsg, "lbMsg");
            this.lbMsg.BackColor = System.Drawing.SystemColors.Control;
            this.lbMsg.Name = "lbMsg";
            this.lbMsg.VisibleChanged += new System.EventHandler(this.lbMsg_VisibleChanged);
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Column Sort Descending.png");
            this.imageList1.Images.SetKeyName(1, "Column Sort Ascending.png");
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "HostList";
            this.Load += new System.EventHandler(this.HostList_Load);
            this.panelBaseTop.ResumeLayout(false);
            this.panelBaseCenter.ResumeLayout(false);
            this.panelBaseCenter.PerformLayout();
            this.ResumeLayout(false);
        }

        #region  DllImports, Delegates and Structs

        /// <summary>
        /// Three overloads of the same user32 entry point that differ only in how lParam is
        /// marshalled: as a number, a handle, or an LVCOLUMN passed by reference.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, uint wParam, uint lParam);

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, uint wParam, IntPtr lParam);

        [DllImport("User32", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
        public static extern IntPtr SendMessage(IntPtr hWnd, uint msg, uint wParam, ref LVCOLUMN lParam);

        /// <summary>
        /// Win32 list-view and header message codes and column flags used by getList_ColumnClick.
        /// </summary>
        public const uint LVM_GETHEADER = 0x101F;
        public const uint LVM_GETCOLUMN = 0x1019;
        public const uint HDM_SETIMAGELIST = 0x1208;
        public const uint LVM_SETCOLUMN = 0x101A;
        public const uint LVCF_FMT = 0x0001;
        public const uint LVCF_IMAGE = 0x0010;
        public const int LVCFMT_IMAGE = 0x0800;
        public const int LVCFMT_BITMAP_ON_RIGHT = 0x1000;

        /// <summary>
        /// Delegate for invoking showLabel
        /// </summary>
        public delegate void ShowLabel();
        /// <summary>
        /// Delegate for invoking InvokeProgress
        /// </summary>
        public delegate void InvokeProgressDelegate();

        /// <summary>
        /// Managed copy of the Win32 LVCOLUMN structure. Field order and types must match it for
        /// LVM_SETCOLUMN to read mask, fmt and iImage correctly.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 8)]
        public struct LVCOLUMN
        {
            public uint mask;
            public int fmt;
            public int cx;
            public IntPtr pszText;
            public int cchTextMax;
            public int iSubItem;
            public int iImage;
            public int iOrder;
        }
        #endregion
    }
    /// <summary>
    /// Orders ListView rows by the text of one sub-item using String.Compare; Descending reverses
    /// the sign.
    /// </summary>
    class ListViewItemComparerDV : IComparer
    {
        private int col;
        private SortOrder order;
        public ListViewItemComparerDV()
        {
            col = 0;
            order = SortOrder.Ascending;
        }
        public ListViewItemComparerDV(int column, SortOrder order)
        {
            col = column;
            this.order = order;
        }
        /// <summary>
        /// Example: with column 0 ascending, comparing host "A" with "B" gives a negative value.
        /// Descending makes it positive, so "B" comes first.
        /// </summary>
        public int Compare(object x, object y)
        {
            int returnVal = -1;
            returnVal = String.Compare(((ListViewItem)x).SubItems[col].Text,
                                    ((ListViewItem)y).SubItems[col].Text);
            if (order == SortOrder.Descending)
                returnVal *= -1;
            return returnVal;
        }
    }
}
