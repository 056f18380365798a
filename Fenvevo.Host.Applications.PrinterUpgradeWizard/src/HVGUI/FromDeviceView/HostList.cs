/*
 * Wizard page that lists the hosts holding printer drivers for the models of the devices selected
 * in the workbench, and records which hosts the user checks. On load, when no hosts are known yet,
 * a modal progress window runs HostAuthorizationProcess. That method waits for host polling,
 * builds the host and driver table with getdeviceList and checks authorization, and its result
 * code decides whether the wizard closes. gethostList then fills the list view with one row per
 * host and its bit type. Pressing Next runs buttonNextExecute on a worker thread, which copies the
 * checked hosts and their drivers into parameters.HostPropertyList and reports back through the
 * parent form's NextClickExecuted. While lbMsg is visible, the parent's Next button stays
 * disabled.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;

using Fenvevo.Core.Workbench;
using Fenvevo.Core.Workspace;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.DeviceInfo;
using Fenvevo.Host.Applications.HostInfo;
using Fenvevo.Host.Applications.PrinterUpgradeWizard.StringResource;
using Fenvevo.Host.Data.HostInfoData;
using Fenvevo.Host.HostController;


namespace Fenvevo.Host.Applications.PrinterUpgradeWizard.HVGUI.FromDeviceView
{
    #region " Class : HostList "
    /// <summary>
    /// Wizard step used when the upgrade starts from the device view; it has no previous step and
    /// leads to SelectRemotePrinterDriver.
    /// </summary>
    internal class HostList : PrinterUpgradeControl
    {
        #region Delegate Method
        public delegate void InvokeProgressDelegate();//Delegate to show the progress bar
        /// <summary>
        /// Parameterless delegate used with Invoke or BeginInvoke to run AddLabelToUI or
        /// HideLabelToUI on the thread that owns the label.
        /// </summary>
        public delegate void AddLabel(); //delegate to invoke UI elements

        /// <summary>
        /// Win32 SendMessage with integer arguments; used to fetch the list view's header handle
        /// with LVM_GETHEADER.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, uint wParam, uint lParam);

        /// <summary>
        /// Overload that passes a handle as lParam, used to attach imageList1 to the header with
        /// HDM_SETIMAGELIST.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, uint wParam, IntPtr lParam);

        /// <summary>
        /// Managed mirror of the Win32 LVCOLUMN structure; field order and sequential layout must
        /// match the native definition because it is passed by reference to SendMessage.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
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
        };

        /// <summary>
        /// Overload that passes an LVCOLUMN by reference, used with LVM_SETCOLUMN to change a
        /// column's format and image.
        /// </summary>
        [DllImport("User32", CharSet = CharSet.Auto)]
        public extern static IntPtr SendMessage(IntPtr hWnd, uint msg, uint wParam, ref LVCOLUMN lParam);
        /// <summary>
        /// Common-controls message and flag values used by getList_ColumnClick to put a sort arrow
        /// image into the header.
        /// </summary>
        public const uint LVM_GETHEADER = 0x101F;
        public const uint LVM_GETCOLUMN = 0x1019;
        public const uint HDM_SETIMAGELIST = 0x1208;
        public const uint LVM_SETCOLUMN = 0x101A;
        public const uint LVCF_FMT = 0x0001;
        public const uint LVCF_IMAGE = 0x0010;
        public const int LVCFMT_IMAGE = 0x800;
        public const int LVCFMT_BITMAP_ON_RIGHT = 0x1000;

        #endregion
        /// <summary>
        /// Index of the column last sorted by a header click; -1 means none, so the first click on
        /// any column starts ascending.
        /// </summary>
        private int sortColumn = -1;
        /// <summary>
        /// Names of hosts for which IsHostAuthorized returned false; HostAuthorizationProcess
        /// compares its count with AvailableHosts to pick the result code. Entries are only ever
        /// added here, so a repeated run keeps the earlier names.
        /// </summary>
        List<string> authcount = new List<string>();

        #region " Constructor/Destructor "
        /// <summary>
        /// Wires the wizard's NextClick and BackClick events to this page's handlers after the
        /// designer controls exist.
        /// </summary>
        public HostList()
        {
            InitializeComponent();

            NextClick += (buttonNext_Click);
            BackClick += (buttonBack_Click);
        }
        /// <summary>
        /// Back does nothing here; BackButtonEnable returns false for this page.
        /// </summary>
        private void buttonBack_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Hiding the label raises lbMsg_VisibleChanged, which re-enables the parent's Next button.
        /// </summary>
        public void HideLabelToUI()
        {
            this.lbMsg.Visible = false;
        }

        /// <summary>
        /// Showing the label raises lbMsg_VisibleChanged, which disables the parent's Next button
        /// while work is in progress.
        /// </summary>
        public void AddLabelToUI()
        {
            this.lbMsg.Visible = true;
            this.lbMsg.Show();
        }

        /// <summary>
        /// Validates and commits the checked hosts on a worker thread. Every exit hides lbMsg and
        /// queues buttonNextClickExecuted with AllowProceed set. It is false when nothing is
        /// checked, when a host lacks RPC support, or when an exception occurs. It is true once
        /// HostPropertyList matches the checked rows. UI access goes through Invoke or BeginInvoke
        /// because buttonNext_Click starts this method on its own thread.
        /// </summary>
        void buttonNextExecute()
        {
            try
            {
                // Show the wait label first so the Next button stays disabled during the checks.
                this.Invoke(new AddLabel(this.AddLabelToUI));
                if (getList.CheckedItems.Count == 0)
                {
                    lbMsg.Invoke(new AddLabel(this.HideLabelToUI));
                    // The message box is shown on the UI thread with the parent form as owner, so
                    // it is modal to the wizard.
                    this.Invoke((MethodInvoker)delegate { MessageBox.Show(this.ParentForm, StringResources.select_a_host, WorkspaceManager.Instance.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information); });
                    // The result is reported only when the parent form has a NextClickExecuted
                    // subscriber.
                    if (((BaseDeviceViewUpgrade)this.ParentForm).NextClickExecuted != null)
                    {
                        NextClickEventArgs eventArgs = new NextClickEventArgs();
                        eventArgs.AllowProceed = false;
                        NextClickExecutedDelegate d = new NextClickExecutedDelegate(buttonNextClickExecuted);
                        // BeginInvoke queues the callback on the UI thread without blocking this
                        // worker.
                        BeginInvoke(d, this, eventArgs);
                    }
                    return;
                }
                ListView.CheckedListViewItemCollection clistitems = getList.CheckedItems;

                foreach (ListViewItem listItem in clistitems)
                {

                    // A NullReferenceException raised while checking one host is swallowed, and
                    // the loop goes on to the next checked host.
                    try
                    {
                        // Any checked host without RPC support aborts the step: the error is
                        // shown, proceeding is refused and the wizard form is closed.
                        if (!puc.IsRPCsupported(listItem.Text))
                        {

                            Form frm = (BaseDeviceViewUpgrade)this.ParentForm;
                            // The parent form stays disabled while the error is shown and is
                            // re-enabled by the queued delegate just before it is closed.
                            frm.Invoke((MethodInvoker)delegate { frm.Enabled = false; });
                            lbMsg.Invoke(new AddLabel(this.HideLabelToUI));
                            this.Invoke(new MethodInvoker(ShowErrorMessage));
                            if (((BaseDeviceViewUpgrade)this.ParentForm).NextClickExecuted != null)
                            {
                                NextClickEventArgs eventArgs = new NextClickEventArgs();
                                eventArgs.AllowProceed = false;
                                NextClickExecutedDelegate d = new NextClickExecutedDelegate(buttonNextClickExecuted);
                                BeginInvoke(d, this, eventArgs);
                            }
                            BeginInvoke((MethodInvoker)delegate { frm.Enabled = true; frm.Close(); });
                            return;
                        }
                    }
                    catch (NullReferenceException)
                    {


                    }

                }


                // Drops entries from HostPropertyList whose host is no longer checked. After a
                // removal, i is decremented so the element that shifted into slot i is examined
                // next. For example, with [A, B, C] and A and C checked, B is removed at i = 1, i
                // becomes 0, then 1 again, and C is kept.
                for (int i = 0; i < parameters.HostPropertyList.Count && parameters.HostPropertyList.Count > 0; i++)
                {

                    bool hostChecked = false;


                    foreach (ListViewItem listItem in clistitems)
                    {

                        if (listItem.Text == parameters.HostPropertyList[i].HostName)
                        {
                            hostChecked = true;
                            break;
                        }

                    }

                    if (hostChecked == false)
                    {

                        parameters.HostPropertyList.Remove(parameters.HostPropertyList[i]);
                        i--;
                    }
                }
                // Mark this run as coming from the device view before the host properties are
                // built.
                parameters.SourceType = SourceType.DeviceView;
                // For each checked row, make sure a HostProperties entry exists and fill its bit
                // type and driver list from the matching AvailableHosts entry.
                foreach (ListViewItem listItem in clistitems)
                {
                    // Records whether the host was already in HostPropertyList from an earlier
                    // pass, so it is not added twice.
                    bool ishostAvailable = false;

                    for (int j = 0; j < parameters.HostPropertyList.Count; j++)
                    {
                        if (listItem.Text == parameters.HostPropertyList[j].HostName)
                        {
                            ishostAvailable = true;
                            break;

                        }
                    }

                    // Only hosts present in AvailableHosts are added; a checked name with no match
                    // there is left out.
                    for (int mn = 0; mn < parameters.AvailableHosts.Count; mn++)
                    {
                        if (parameters.AvailableHosts[mn].HostName == listItem.Text)
                        {
                            if (ishostAvailable == false)
                            {
                                parameters.HostPropertyList.Add(new HostProperties(listItem.Text));
                            }

                            for (int i = 0; i < parameters.HostPropertyList.Count; i++)
                            {

                                if (parameters.HostPropertyList[i].HostName == listItem.Text)
                                {
                                    // Bit_Type becomes true only when the second column shows x86.
                                    // SubItems[1] exists only if gethostList added a bit-type
                                    // cell, which happens when the host had at least one driver;
                                    // otherwise the lookup throws and the outer catch reports
                                    // AllowProceed false.
                                    if (listItem.SubItems[1].Text == DriverType.x86.ToString()) parameters.HostPropertyList[i].Bit_Type = true;
                                    else parameters.HostPropertyList[i].Bit_Type = false;

                                    // Drivers are copied only into an empty list, so a host kept
                                    // from an earlier visit keeps its existing driver entries.
                                    if (parameters.HostPropertyList[i].Printer_DriverParam.Count == 0)
                                    {
                                        for (int j = 0; j < parameters.AvailableHosts[mn].Printer_DriverParam.Count; j++)
                                        {
                                            // A new PrinterDriverParam is built for each driver
                                            // instead of reusing the AvailableHosts instance.
                                            PrinterDriverParam driverlist = new PrinterDriverParam();
                                            driverlist.DriverName = parameters.AvailableHosts[mn].Printer_DriverParam[j].DriverName;
                                            driverlist.Driver_Version = parameters.AvailableHosts[mn].Printer_DriverParam[j].Driver_Version;
                                            driverlist.DriverCategory = parameters.AvailableHosts[mn].Printer_DriverParam[j].DriverCategory;
                                            // On a 64-bit host, drivers in the eOTHER category are always marked as having no 32-bit
                                            // driver. On a 32-bit host, the same categories get no
                                            // 64-bit driver.
                                            if (parameters.HostPropertyList[i].Bit_Type != true)
                                            {
                                                if (driverlist.DriverCategory == HostController.HostController.EDriverCategory.eOTHER)
                                                {
                                                    driverlist.Is32BitDriverPresent = false;
                                                }
                                                else
                                                {
                                                    driverlist.Is32BitDriverPresent = parameters.AvailableHosts[mn].Printer_DriverParam[j].Is32BitDriverPresent;
                                                }
                                            }
                                            else
                                                driverlist.Is32BitDriverPresent = parameters.AvailableHosts[mn].Printer_DriverParam[j].Is32BitDriverPresent;

                                            if (parameters.HostPropertyList[i].Bit_Type == true)
                                            {
                                                if (driverlist.DriverCategory == HostController.HostController.EDriverCategory.eOTHER)
                                                {
                                                    driverlist.Is64BitDriverPresent = false;
                                                }
                                                else
                                                {
                                                    driverlist.Is64BitDriverPresent = parameters.AvailableHosts[mn].Printer_DriverParam[j].Is64BitDriverPresent;
                                                }

                                            }
                                            else
                                                driverlist.Is64BitDriverPresent = parameters.AvailableHosts[mn].Printer_DriverParam[j].Is64BitDriverPresent;


                                            // The 32-bit INF version field is filled from the
                                            // general driver version.
                                            driverlist.INF_Driver_Version32bit = parameters.AvailableHosts[mn].Printer_DriverParam[j].Driver_Version;
                                            driverlist.Driver_Bit_Type = parameters.AvailableHosts[mn].Printer_DriverParam[j].Driver_Bit_Type;
                                            parameters.HostPropertyList[i].Printer_DriverParam.Add(driverlist);

                                        }
                                    }

                                }


                            }
                        }

                    }

                }
                // Success path: hide the label, which re-enables Next, then allow the wizard to
                // proceed.
                lbMsg.Invoke(new AddLabel(this.HideLabelToUI));
                if (((BaseDeviceViewUpgrade)this.ParentForm).NextClickExecuted != null)
                {
                    NextClickEventArgs eventArgs = new NextClickEventArgs();
                    eventArgs.AllowProceed = true;
                    NextClickExecutedDelegate d = new NextClickExecutedDelegate(buttonNextClickExecuted);
                    BeginInvoke(d, this, eventArgs);
                }


            }
            catch
            {
                // Any failure above ends here: the label is hidden asynchronously and the step is
                // refused. Exceptions raised while reporting are swallowed so the worker thread
                // does not end with an unhandled exception.
                try
                {
                    lbMsg.BeginInvoke(new AddLabel(this.HideLabelToUI));
                    if (((BaseDeviceViewUpgrade)this.ParentForm).NextClickExecuted != null)
                    {
                        NextClickEventArgs eventArgs = new NextClickEventArgs();
                        eventArgs.AllowProceed = false;
                        NextClickExecutedDelegate d = new NextClickExecutedDelegate(buttonNextClickExecuted);
                        BeginInvoke(d, this, eventArgs);
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Signature used to queue buttonNextClickExecuted through BeginInvoke.
        /// </summary>
        private delegate void NextClickExecutedDelegate(object sender, NextClickEventArgs args);

        /// <summary>
        /// Runs on the UI thread and forwards the result to the parent wizard form's
        /// NextClickExecuted.
        /// </summary>
        private void buttonNextClickExecuted(object sender, NextClickEventArgs e)
        {
            ((BaseDeviceViewUpgrade)this.ParentForm).NextClickExecuted.Invoke(this, e);
        }
        /// <summary>
        /// Starts buttonNextExecute on a new thread so the RPC checks do not block the UI. The
        /// current culture and UI culture are copied so that localized strings and formatting match
        /// the UI thread.
        /// </summary>
        void buttonNext_Click(Object sender, NextClickEventArgs e)
        {

            Thread thr = new Thread(new ThreadStart(this.buttonNextExecute));
            thr.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
            thr.CurrentCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
            thr.Start();

        }






        #endregion

        #region " Properties overridden "

        /// <summary>
        /// The Back button is disabled on this page.
        /// </summary>
        public override bool BackButtonEnable
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Checked hosts go on to the remote printer driver selection step.
        /// </summary>
        public override Type NextStepType
        {
            get
            {
                return typeof(SelectRemotePrinterDriver);


            }
        }
        /// <summary>
        /// Null marks this page as having no previous step.
        /// </summary>
        public override Type PrevStepType
        {
            get
            {
                return null;
            }
        }

        #endregion
        #region "getdeviceList"


        /// <summary>
        /// Builds parameters.AvailableHosts from the devices selected in the workbench. Selected
        /// devices are keyed by model name, so two devices of the same model give one entry. All
        /// drivers known to HostInfoManager are grouped by the model that puc.GetModelFromDriver
        /// derives from each name. For every selected model that has drivers, each driver of that
        /// model is appended as a PrinterDriverParam to the host reporting it, and the host entry
        /// is created if it does not exist yet. Calling this again appends the same drivers a
        /// second time.
        /// </summary>
        public void getdeviceList()
        {


            List<string> devids = WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds;
            System.Collections.Hashtable selectedDeviceList = new Hashtable();

            // A later device with the same model name overwrites the earlier entry's IP address;
            // only the keys are used below.
            foreach (string devid in devids)
                selectedDeviceList[DeviceInfo.Instance.GetDevicePropertyByDeviceId(devid, "MODEL_NAME")] = DeviceInfo.Instance.GetDevicePropertyByDeviceId(devid, "IP_ADDRESS");




            System.Collections.ICollection ils = selectedDeviceList.Keys;
            List<DriverValue> drivers = new List<DriverValue>();
            drivers = HostInfoManager.Instance.GetAllDrivers();

            // Maps a trimmed model name to the distinct driver names for that model. For example,
            // three drivers resolving to model M, two of them with the same name on different
            // hosts, give M with two names.
            Hashtable modelwiseDriver = new Hashtable();
            for (int j = 0; j < drivers.Count; j++)
            {
                string model = puc.GetModelFromDriver(drivers[j].DriverName).Trim();

                List<string> drivernames;

                // A new list already contains the current driver, so the Contains check below only
                // adds names to an existing list.
                if (modelwiseDriver != null && modelwiseDriver.ContainsKey(model))
                {
                    drivernames = (List<string>)modelwiseDriver[model];
                }
                else
                {
                    drivernames = new List<string>();
                    drivernames.Add(drivers[j].DriverName);
                }
                modelwiseDriver[model.Trim()] = drivernames;

                if (modelwiseDriver.ContainsKey(model))
                {
                    if (!drivernames.Contains(drivers[j].DriverName))
                    {
                        drivernames.Add(drivers[j].DriverName);
                        modelwiseDriver[model.Trim()] = drivernames;
                    }
                }

            }



            // Keys are model names; a model without any matching driver contributes no hosts.
            foreach (string selectedDevice in ils)
            {
                if (modelwiseDriver.ContainsKey(selectedDevice))
                {
                    for (int j = 0; j < drivers.Count; j++)
                    {
                        List<string> drivernames = (List<string>)modelwiseDriver[selectedDevice];

                        // Each driver entry whose name belongs to this model is attached to its
                        // own host, so a name shared by several hosts is added to each of them.
                        if (modelwiseDriver.ContainsValue(drivernames) && drivernames.Contains(drivers[j].DriverName))
                        {
                            bool hostFound = false;

                            for (int i = 0; i < parameters.AvailableHosts.Count; i++)
                            {


                                if (parameters.AvailableHosts[i].HostName == drivers[j].HostName)
                                {
                                    hostFound = true;
                                    PrinterDriverParam driverlist = new PrinterDriverParam();
                                    driverlist.DriverName = drivers[j].DriverName;
                                    driverlist.Driver_Version = drivers[j].DriverVersion;
                                    driverlist.DriverCategory = (HostController.HostController.EDriverCategory)drivers[j].Category;
                                    parameters.AvailableHosts[i].Printer_DriverParam.Add(driverlist);

                                }
                            }
                            // New host: append it, then search again to attach the driver to the
                            // entry just added.
                            if (hostFound == false)
                            {
                                parameters.AvailableHosts.Add(new HostProperties(drivers[j].HostName));

                                for (int i = 0; i < parameters.AvailableHosts.Count; i++)
                                {
                                    if (parameters.AvailableHosts[i].HostName == drivers[j].HostName)
                                    {
                                        PrinterDriverParam driverlist = new PrinterDriverParam();
                                        driverlist.DriverName = drivers[j].DriverName;
                                        driverlist.Driver_Version = drivers[j].DriverVersion;
                                        driverlist.DriverCategory = (HostController.HostController.EDriverCategory)drivers[j].Category;
                                        parameters.AvailableHosts[i].Printer_DriverParam.Add(driverlist);

                                    }
                                }


                            }
                        }
                    }
                }

            }
        }





        #endregion
        #region "HostAuthorizationProcess"

        /// <summary>
        /// Runs as the LoadingWindow's process routine. It waits while host polling for the refresh
        /// session is ongoing, checking once per second and giving up after about 600 seconds. It
        /// then builds AvailableHosts and checks each host's authorization. HostLoad reads these
        /// result codes: -1 means no host has a matching driver, 1 means a NullReferenceException
        /// during the check, 3 means every host is unauthorized, 2 means some are, and 0 means all
        /// are authorized.
        /// </summary>
        public void HostAuthorizationProcess(IProgressSender progress)
        {
            string session = GetHostStatus();
            long count = 0;
            while (Fenvevo.Host.Services.HostPolling.PollingManager.Instance.HasOngoingPolling(session))
            {
                Thread.Sleep(1000);
                count += 1000;
                // count grows by 1000 per sleep, so the loop breaks on the 601st second, when
                // count reaches 601000.
                if (count > 600000)
                {
                    break;
                }
            }
            getdeviceList();
            // No host holds a driver for the selected models.
            if (parameters.AvailableHosts.Count == 0)
            {
                progress.Result = -1;
                progress.CloseProgress();
                return;
            }
            for (int i = 0; i < parameters.AvailableHosts.Count; i++)
            {
                try
                {
                    if (!puc.IsHostAuthorized(parameters.AvailableHosts[i].HostName))
                    {
                        authcount.Add(parameters.AvailableHosts[i].HostName);

                    }
                }
                catch (NullReferenceException)
                {
                    progress.Result = 1;
                    progress.CloseProgress();
                    return;
                }

            }
            if (authcount.Count != 0)
            {
                // For example, 3 hosts with 3 unauthorized gives 3, and 3 hosts with 1
                // unauthorized gives 2.
                if (authcount.Count == parameters.AvailableHosts.Count)
                {
                    progress.Result = 3;
                    progress.CloseProgress();
                    return;
                }


                lbMsg.Visible = false;
                progress.Result = 2;
                progress.CloseProgress();
                return;
            }
            progress.Result = 0;
            progress.CloseProgress();
            return;

        }

        #endregion
        #region "gethostList"

        /// <summary>
        /// Adds one checkbox row per AvailableHosts entry to getList and sets each driver's
        /// bit-type fields. puc.Ishost32bit decides Bit_Type. Every driver of a 32-bit host is
        /// marked x86 with Is32BitDriverPresent, and every driver of a 64-bit host is marked x64
        /// with Is64BitDriverPresent. puc.AdditionalDriverList is then queried for that host and
        /// bit type, and a driver whose name appears there is also marked present for the other
        /// architecture.
        /// </summary>
        public void gethostList()
        {

            List<HostValue> hostlist = new List<HostValue>();
            hostlist = HostInfoManager.Instance.GetAllHosts();
            getList.View = View.Details;
            getList.CheckBoxes = true;
            getList.Sorting = System.Windows.Forms.SortOrder.Ascending;

            getList.Visible = true;
            getList.FullRowSelect = true;
            for (int i = 0; i < parameters.AvailableHosts.Count; i++)
            {

                ListViewItem item = null;
                item = new ListViewItem(parameters.AvailableHosts[i].HostName);
                parameters.AvailableHosts[i].Bit_Type = puc.Ishost32bit(parameters.AvailableHosts[i].HostName);

                for (int j = 0; j < parameters.AvailableHosts[i].Printer_DriverParam.Count; j++)
                {
                    // Columns are added once, on the first driver seen; a host with no drivers
                    // adds neither columns nor a bit-type cell.
                    if (getList.Columns.Count == 0)
                    {
                        getList.Columns.Add(StringResources.list_hostname, 150, HorizontalAlignment.Left);
                        getList.Columns.Add(StringResources.bittype, 100, System.Windows.Forms.HorizontalAlignment.Left);
                    }
                    // A bit-type cell is added per driver, so a host with three drivers has three
                    // identical cells; only SubItems[1] falls in the second column and is read by
                    // buttonNextExecute.
                    if (parameters.AvailableHosts[i].Bit_Type == true)
                    {
                        item.SubItems.Add(DriverType.x86.ToString());
                        parameters.AvailableHosts[i].Printer_DriverParam[j].Driver_Bit_Type = DriverType.x86.ToString();
                        parameters.AvailableHosts[i].Printer_DriverParam[j].Is32BitDriverPresent = true;
                    }
                    else
                    {
                        item.SubItems.Add(DriverType.x64.ToString());
                        parameters.AvailableHosts[i].Printer_DriverParam[j].Is64BitDriverPresent = true;
                        parameters.AvailableHosts[i].Printer_DriverParam[j].Driver_Bit_Type = DriverType.x64.ToString();

                    }
                    // The additional-driver lookup is repeated for each driver of the host.
                    DriverList driver_info = puc.AdditionalDriverList(parameters.AvailableHosts[i].HostName, parameters.AvailableHosts[i].Printer_DriverParam[j].Driver_Bit_Type);
                    for (int k = 0; k < driver_info.Count; k++)
                    {
                        // The first name match sets the other architecture's flag and stops the
                        // search.
                        if (parameters.AvailableHosts[i].Printer_DriverParam[j].DriverName == driver_info[k].DriverName)
                        {
                            if (parameters.AvailableHosts[i].Bit_Type == true)
                            {
                                parameters.AvailableHosts[i].Printer_DriverParam[j].Is64BitDriverPresent = true;
                                break;
                            }
                            else
                            {
                                parameters.AvailableHosts[i].Printer_DriverParam[j].Is32BitDriverPresent = true;
                                break;
                            }
                        }
                    }

                }
                getList.Items.Add(item);
            }
        }

        /// <summary>
        /// Asks HostInfoManager to refresh every connected host and returns the string it gives
        /// back, which HostAuthorizationProcess uses as the polling session to wait on.
        /// </summary>
        public string GetHostStatus()
        {
            List<HostValue> hostlist = HostInfoManager.Instance.GetAllHosts();

            List<string> hostnames = new List<string>();

            foreach (HostValue hosts in hostlist)
            {
                if (hosts.IsConnected)
                {
                    hostnames.Add(hosts.HostName);
                }
            }
            return HostInfoManager.Instance.RefreshHosts(hostnames);
        }
        #endregion
        #region " HostList_Load "

        /// <summary>
        /// When hosts are already known, the list is rebuilt and rows for hosts in HostPropertyList
        /// are checked again. Otherwise, if the list is empty, a modal LoadingWindow runs
        /// HostAuthorizationProcess while the wizard is disabled. Any result other than 0 closes
        /// the wizard, with a message for -1, 2 and 3, and a NullReferenceException also closes it.
        /// On 0 the list is filled. lbMsg is visible throughout, so Next stays disabled.
        /// </summary>
        private void HostList_Load(object sender, EventArgs e)
        {
            lbMsg.Visible = true;
            parameters.SourceType = SourceType.DeviceView;
            if (parameters.AvailableHosts.Count != 0)
            {
                gethostList();
                for (int i = 0; i < parameters.HostPropertyList.Count; i++)
                {
                    for (int j = 0; j < getList.Items.Count; j++)
                    {
                        // Matching is by exact host-name text; setting Checked raises
                        // getList_ItemChecked.
                        if (getList.Items[j].Text == parameters.HostPropertyList[i].HostName)
                        {
                            getList.Items[j].Checked = true;
                        }


                    }
                }

            }
            else
            {
                int count1 = parameters.HostPropertyList.Count;

                if (getList.Items.Count == 0)
                {
                    LoadingWindow progwin = new LoadingWindow();


                    try
                    {
                        progwin.SetWindowCaption(LocalizeManager.GetLocalized("authorization"));
                        progwin.SetHeaderText(StringResources.wait_while_host_authorizing);
                        progwin.EnanleCancel = false;
                        // The routine sets Result and closes the dialog itself through
                        // CloseProgress.
                        progwin.ProcessDelegate = new ProgressRoutineDelegate(this.HostAuthorizationProcess);
                        progwin.SetProgressType(System.Windows.Forms.ProgressBarStyle.Marquee);
                        progwin.SetColumns("MsProgressColumns".Split(';'));
                        Form frm = (BaseDeviceViewUpgrade)this.ParentForm;
                        frm.Enabled = false;
                        // ShowDialog blocks until the progress routine closes the window; the
                        // wizard form is disabled meanwhile.
                        progwin.ShowDialog();
                        frm.Enabled = true;

                        // Null means the routine never set a result; the wizard is closed.
                        if (progwin.Result == null)
                        {
                            ((BaseDeviceViewUpgrade)this.ParentForm).Close();
                            return;
                        }
                        if (progwin.Result != null && (int)progwin.Result == -1)
                        {
                            lbMsg.Visible = false;
                            MessageBox.Show(StringResources.not_installed, WorkspaceManager.Instance.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            ((BaseDeviceViewUpgrade)this.ParentForm).Close();
                            return;
                        }
                        if (progwin.Result != null && (int)progwin.Result == 2)
                        {
                            frm.Enabled = false;
                            MessageBox.Show(LocalizeManager.GetLocalized("acess_denied"), WorkbenchForm.Instance.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            frm.Enabled = true;
                            ((BaseDeviceViewUpgrade)this.ParentForm).Close();
                            return;
                        }
                        // For 3 the wizard is closed before the message is shown.
                        if (progwin.Result != null && (int)progwin.Result == 3)
                        {
                            ((BaseDeviceViewUpgrade)this.ParentForm).Close();
                            MessageBox.Show(StringResources.access_denied_to_all, WorkbenchForm.Instance.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        if (progwin.Result != null && (int)progwin.Result == 1)
                        {
                            ((BaseDeviceViewUpgrade)this.ParentForm).Close();
                            return;
                        }
                        if (progwin.Result != null && (int)progwin.Result == 0)
                        {
                            progwin.CloseProgress();
                        }
                    }
                    catch (NullReferenceException)
                    {
                        lbMsg.Visible = false;
                        ((BaseDeviceViewUpgrade)this.ParentForm).Close();
                        return;
                    }

                }
                // Runs both after a 0 result and when getList already had rows; in the latter case
                // the rows are appended to the existing ones.
                gethostList();

            }
            // Hiding the label re-enables the parent's Next button through lbMsg_VisibleChanged.
            lbMsg.Visible = false;

        }

        #endregion



        /// <summary>
        /// Ties the parent form's Next button to the label: disabled while lbMsg is visible,
        /// enabled when it is hidden. The lookup by key expects the parent form to have a direct
        /// child control named buttonNext.
        /// </summary>
        private void lbMsg_VisibleChanged(object sender, EventArgs e)
        {
            System.Windows.Forms.Control.ControlCollection ctrl = this.ParentForm.Controls;
            if (lbMsg.Visible == true)
            {
                ctrl["buttonNext"].Enabled = false;
            }
            else
            {
                ctrl["buttonNext"].Enabled = true;
            }
        }
        #region "Controls"
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Candidate hosts with checkboxes; column 0 holds the host name and column 1 the bit type.
        /// </summary>
        private System.Windows.Forms.ListView getList;
        /// <summary>
        /// Wait message; its visibility also drives the Next button state.
        /// </summary>
        private System.Windows.Forms.Label lbMsg;
        #endregion
        #region "ImageList"
#pragma warning disable 649
        /// <summary>
        /// Header sort images: index 0 is the descending image and index 1 the ascending one, as
        /// keyed in InitializeComponent.
        /// </summary>
        private ImageList imageList1;
#pragma warning restore 649
        #endregion
        #region "getList_ColumnClick"
        /// <summary>
        /// Column Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// 
        System.Windows.Forms.Control.ControlCollection ctrl = null;
        /// <summary>
        /// Set while a header click re-sorts the list, so getList_ItemChecked leaves the Next
        /// button alone during that time.
        /// </summary>
        private bool sortingSkip;

        /// <summary>
        /// Clicking the same column again toggles the sort order; clicking a new column starts
        /// ascending. The header arrow is then redrawn: every other column gets its image cleared,
        /// and the clicked one gets image 1 for ascending or 0 for descending. For example,
        /// clicking column 1 twice sorts ascending with the ascending image, then descending with
        /// the descending image.
        /// </summary>
        private void getList_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
        {
            sortingSkip = true;
            int ClickedCol = e.Column;
            if (e.Column != sortColumn)
            {
                sortColumn = e.Column;
                getList.Sorting = SortOrder.Ascending;
            }
            else if (getList.Sorting == SortOrder.Ascending)
                getList.Sorting = SortOrder.Descending;
            else
                getList.Sorting = SortOrder.Ascending;
            getList.Sort();

            // The header control is a separate window, and its handle is needed to give it the
            // image list.
            IntPtr hHeader = SendMessage(getList.Handle, LVM_GETHEADER, 0, 0);
            SendMessage(hHeader, HDM_SETIMAGELIST, 0, imageList1.Handle);

            LVCOLUMN lvColumn = new LVCOLUMN();
            lvColumn.mask = LVCF_FMT | LVCF_IMAGE;
            lvColumn.fmt = LVCFMT_IMAGE | LVCFMT_BITMAP_ON_RIGHT;
            // iImage -1 with LVCF_IMAGE set removes the arrow from the columns other than the
            // clicked one.
            lvColumn.iImage = -1;
            for (int ColNum = 0; ColNum < getList.Columns.Count; ColNum++)
            {

                if (ColNum != e.Column)
                {
                    SendMessage(getList.Handle, LVM_SETCOLUMN, (uint)ColNum, ref lvColumn);
                }
            }
            if (getList.Sorting == SortOrder.Ascending)
            {
                lvColumn.iImage = 1;
            }
            else
            {
                lvColumn.iImage = 0;
            }

            // Only fmt and iImage are applied because the mask lists just LVCF_FMT and LVCF_IMAGE;
            // the remaining fields are zeroed.
            lvColumn.pszText = (IntPtr)0;
            lvColumn.cchTextMax = 0;
            lvColumn.cx = 0;
            lvColumn.iSubItem = 0;
            lvColumn.iOrder = 0;

            SendMessage(getList.Handle, LVM_SETCOLUMN, (uint)e.Column, ref lvColumn);
            // Installs a comparer for the clicked column and current order; WinForms re-sorts the
            // items when ListViewItemSorter is assigned.
            this.getList.ListViewItemSorter = new ListViewItemComparerDV(e.Column, getList.Sorting);
            sortingSkip = false;

        }


        #endregion

        /// <summary>
        /// Enables the parent's Next button only while at least one host is checked. The event is
        /// ignored during a header-click sort and while the page has no parent form.
        /// </summary>
        private void getList_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (!sortingSkip && this.ParentForm != null)
            {
                this.ctrl = this.ParentForm.Controls;
                if (getList.CheckedItems.Count == 0)
                {
                    ctrl["buttonNext"].Enabled = false;
                }
                else
                {
                    ctrl["buttonNext"].Enabled = true;
                }

            }

        }



        #region " Dispose "
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region " InitializeComponent "
        /// <summary>
        /// Designer-generated layout; the ItemChecked, ColumnClick, VisibleChanged and Load
        /// handlers hooked up here drive the page's behavior.
        /// </summary>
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
            // 
            // panelBaseTop
            // 
            resources.ApplyResources(this.panelBaseTop, "panelBaseTop");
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
            this.panelBaseCenter.Controls.Add(this.getList);
            resources.ApplyResources(this.panelBaseCenter, "panelBaseCenter");
            this.panelBaseCenter.Controls.SetChildIndex(this.labelBasePanelDescription, 0);
            this.panelBaseCenter.Controls.SetChildIndex(this.getList, 0);
            this.panelBaseCenter.Controls.SetChildIndex(this.lbMsg, 0);
            // 
            // labelBasePanelDescription
            // 
            resources.ApplyResources(this.labelBasePanelDescription, "labelBasePanelDescription");
            // 
            // getList
            // 
            resources.ApplyResources(this.getList, "getList");
            this.getList.Name = "getList";
            this.getList.UseCompatibleStateImageBehavior = false;
            this.getList.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.getList_ItemChecked);
            this.getList.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.getList_ColumnClick);
            // 
            // lbMsg
            // 
            resources.ApplyResources(this.lbMsg, "lbMsg");
            this.lbMsg.BackColor = System.Drawing.SystemColors.Control;
            this.lbMsg.Name = "lbMsg";
            this.lbMsg.VisibleChanged += new System.EventHandler(this.lbMsg_VisibleChanged);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Column Sort Descending.png");
            this.imageList1.Images.SetKeyName(1, "Column Sort Ascending.png");
            // 
            // HostList
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "HostList";
            this.Load += new System.EventHandler(this.HostList_Load);
            this.panelBaseTop.ResumeLayout(false);
            this.panelBaseCenter.ResumeLayout(false);
            this.panelBaseCenter.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
    #endregion

    #region "ListViewItemComparer"
    /// <summary>
    /// Orders list rows by the text of one column using culture-sensitive String.Compare, negated
    /// for descending order.
    /// </summary>
    class ListViewItemComparerDV : IComparer
    {
        private int col;
        private SortOrder order;
        /// <summary>
        /// Defaults to column 0, ascending.
        /// </summary>
        public ListViewItemComparerDV()
        {
            col = 0;
            order = System.Windows.Forms.SortOrder.Ascending;
        }
        public ListViewItemComparerDV(int column, SortOrder order)
        {
            col = column;
            this.order = order;
        }
        /// <summary>
        /// Compare 
        /// </summary>
        public int Compare(object x, object y)
        {
            // For example, comparing "alpha" with "beta" gives a negative value, so alpha comes
            // first; with Descending the value becomes positive and beta comes first. Both items
            // must have a subitem at col.
            int returnVal = -1;

            returnVal = String.Compare(((System.Windows.Forms.ListViewItem)x).SubItems[col].Text,
                        ((System.Windows.Forms.ListViewItem)y).SubItems[col].Text);

            if (order == SortOrder.Descending)
                returnVal *= -1;

            return returnVal;
        }
    }

    #endregion
}
