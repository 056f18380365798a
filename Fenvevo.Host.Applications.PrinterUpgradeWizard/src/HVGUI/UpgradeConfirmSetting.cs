/*
 * Shows a wizard step that lists the chosen hosts and drivers with their INF versions and checks
 * them before the wizard may go on. Load writes the summary into a read-only text box. On Next, a
 * new thread runs buttonNextExecute, which shows a label that disables the parent's Next button.
 * For each host it checks RPC support, that each chosen driver name is in the host's printer list,
 * that the INF file exists and that the installed-driver query returns a result. The first failure
 * shows an error, reports AllowProceed false to the parent dialog and closes it; if all pass, the
 * label is hidden and AllowProceed true is reported.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using Fenvevo.Host.HostController;
using Fenvevo.Host.Applications.PrinterUpgradeWizard.HVGUI.FromDeviceView;
using Fenvevo.Host.Applications.PrinterUpgradeWizard.StringResource;


namespace Fenvevo.Host.Applications.PrinterUpgradeWizard.HVGUI
{
    /// <summary>
    /// Class for upgrade confirmation
    /// </summary>
    internal class UpgradeConfirmSetting : PrinterUpgradeControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Read-only; filled once in Load with the host and driver summary.
        /// </summary>
        private System.Windows.Forms.TextBox txbConfirm;
        /// <summary>
        /// Shown while the Next checks run; its VisibleChanged handler disables the parent's Next
        /// button while it is visible and enables it again when it is hidden.
        /// </summary>
        private System.Windows.Forms.Label lbMsg;

        /// <summary>
        /// the delegate for add label
        /// </summary>
        public delegate void AddLabel();

        /// <summary>
        /// the delegate for next event executed
        /// </summary>
        private delegate void NextClickExecutedDelegate(object sender, NextClickEventArgs args);

        /// <summary>
        /// Constructor
        /// </summary>
        public UpgradeConfirmSetting()
        {
            // NextClick and BackClick are events of the base class; hooking NextClick here routes
            // the wizard's Next into the checking thread.
            this.InitializeComponent();
            this.NextClick += new EventHandler<NextClickEventArgs>(this.buttonNext_Click);
            this.BackClick += new EventHandler<EventArgs>(this.buttonBack_Click);
        }

        /// <summary>
        /// Back event
        /// </summary>
        /// <param name="sender">click event sender</param>
        /// <param name="e">event EventArgs</param>
        private void buttonBack_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Method of next button execute
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event NextClickEventArgs</param>
        private void buttonNextClickExecuted(object sender, NextClickEventArgs e)
        {
            // Forwards the check result to the NextClickExecuted of whichever parent dialog
            // matches the source type; for any other source type nothing is forwarded. It runs on
            // the UI thread because callers queue it with BeginInvoke.
            if (this.parameters.SourceType == SourceType.DeviceView)
            {
                (this.ParentForm as BaseDeviceViewUpgrade).NextClickExecuted(this, e);
            }

            if (this.parameters.SourceType == SourceType.HostView)
            {
                (this.ParentForm as BaseHostUpgradeDlg).NextClickExecuted(this, e);
            }
        }

        /// <summary>
        /// method of hide label
        /// </summary>
        public void HideLabelToUI()
        {
            // Hiding raises VisibleChanged, which re-enables the parent's Next button.
            this.lbMsg.Visible = false;
        }

        /// <summary>
        /// method of show label
        /// </summary>
        public void AddLabelToUI()
        {
            // Showing raises VisibleChanged, which disables the parent's Next button so it cannot
            // be pressed again while the checks run.
            this.lbMsg.Visible = true;
            this.lbMsg.Show();
        }

        /// <summary>
        /// Method of next button execute
        /// </summary>
        private void buttonNextExecute()
        {
            // Runs on its own thread, not the UI thread, so every access to controls or to the
            // parent form goes through Invoke or BeginInvoke.
            try
            {
                // Invoke waits until the label is shown, so Next is already disabled when the
                // first remote check starts.
                this.Invoke(new AddLabel(this.AddLabelToUI));
                // Hosts are checked in list order and the method returns at the first failure, so
                // no later host is checked once one fails.
                for (int i = 0; i < this.parameters.HostPropertyList.Count; i++)
                {
                    
                    // First check per host: a host without RPC support ends the step before its
                    // printer list is queried.
                    if (!this.puc.IsRPCsupported(this.parameters.HostPropertyList[i].HostName))
                    {
                        if (this.parameters.SourceType == SourceType.DeviceView)
                        {
                            Form frm = (this.ParentForm as BaseDeviceViewUpgrade);
                            // Invoke is synchronous, so the parent is disabled and
                            // ShowErrorMessage has returned before the result is queued.
                            this.Invoke((MethodInvoker)delegate { frm.Enabled = false; this.ShowErrorMessage(); });
                            // The result is queued only when the parent has a NextClickExecuted
                            // handler attached.
                            if ((this.ParentForm as BaseDeviceViewUpgrade).NextClickExecuted != null)
                            {
                                NextClickEventArgs e = new NextClickEventArgs();
                                e.AllowProceed = false;
                                NextClickExecutedDelegate del = new NextClickExecutedDelegate(this.buttonNextClickExecuted);
                                // The result and the close below are both posted to the same UI
                                // thread with BeginInvoke, so the parent receives AllowProceed
                                // false before it is re-enabled and closed.
                                this.BeginInvoke(del, new object[] { this, e });
                            }

                            this.BeginInvoke((MethodInvoker)delegate { frm.Enabled = true; frm.Close(); });
                        }

                        if (this.parameters.SourceType == SourceType.HostView)
                        {
                            Form frm = (this.ParentForm as BaseHostUpgradeDlg);
                            this.Invoke((MethodInvoker)delegate { frm.Enabled = false; this.ShowErrorMessage(); });
                            if ((this.ParentForm as BaseHostUpgradeDlg).NextClickExecuted != null)
                            {
                                NextClickEventArgs e = new NextClickEventArgs();
                                e.AllowProceed = false;
                                NextClickExecutedDelegate del = new NextClickExecutedDelegate(this.buttonNextClickExecuted);
                                this.BeginInvoke(del, new object[] { this, e });   
                            }

                            this.BeginInvoke((MethodInvoker)delegate { frm.Enabled = true; frm.Close(); });
                        }

                        // Returns with the label still shown; the parent is closed by the delegate
                        // queued above.
                        return;
                    }

                    // The host's printer list is fetched once, and every chosen driver is matched
                    // against it by exact DriverName.
                    PrinterList printerListKind = this.puc.PrinterList(this.parameters.HostPropertyList[i].HostName);
                    foreach (var driverParam in this.parameters.HostPropertyList[i].Printer_DriverParam)
                    {
                        bool isExist = false;
                        // The scan does not stop at a match; isExist only records whether any
                        // entry matched. With chosen drivers A and B and a list holding only A, B
                        // fails and the step ends.
                        for (int j = 0; j < printerListKind.Count; j++)
                        {
                            if (driverParam.DriverName == printerListKind[j].DriverName)
                            {
                                isExist = true;
                            }
                        }

                        if (!isExist)
                        {
                            if (this.parameters.SourceType == SourceType.DeviceView)
                            {
                                Form frm = (this.ParentForm as BaseDeviceViewUpgrade);
                                this.Invoke((MethodInvoker)delegate { frm.Enabled = false; this.ShowErrorMessage(); });
                                if ((this.ParentForm as BaseDeviceViewUpgrade).NextClickExecuted != null)
                                {
                                    NextClickEventArgs e = new NextClickEventArgs();
                                    e.AllowProceed = false;
                                    NextClickExecutedDelegate del = new NextClickExecutedDelegate(this.buttonNextClickExecuted);
                                    this.BeginInvoke(del, new object[] { this, e });
                                }

                                this.BeginInvoke((MethodInvoker)delegate { frm.Enabled = true; frm.Close(); });
                            }

                            if (this.parameters.SourceType == SourceType.HostView)
                            {
                                Form frm = (this.ParentForm as BaseHostUpgradeDlg);
                                this.Invoke((MethodInvoker)delegate { frm.Enabled = false; this.ShowErrorMessage(); });
                                if ((this.ParentForm as BaseHostUpgradeDlg).NextClickExecuted != null)
                                {
                                    NextClickEventArgs e = new NextClickEventArgs();
                                    e.AllowProceed = false;
                                    NextClickExecutedDelegate del = new NextClickExecutedDelegate(this.buttonNextClickExecuted);
                                    this.BeginInvoke(del, new object[] { this, e });
                                }

                                this.BeginInvoke((MethodInvoker)delegate { frm.Enabled = true; frm.Close(); });
                            }

                            return;
                        }
                    }

                    // Second pass per driver: query whether it is installed and check that its INF
                    // file exists on this machine.
                    for (int j = 0; j < this.parameters.HostPropertyList[i].Printer_DriverParam.Count; j++)
                    {
                        DriverObject driverRemote = new DriverObject();
                        // Bit_Type selects both the flag passed to IsDriverInstalled and the INF
                        // path checked: true pairs Inf_Filepath with true, false pairs
                        // Inf_Filepath64 with false.
                        if (this.parameters.HostPropertyList[i].Bit_Type)
                        {
                            driverRemote = this.puc.IsDriverInstalled(this.parameters.HostPropertyList[i].HostName, this.parameters.HostPropertyList[i].Printer_DriverParam[j].DriverName, true);
                            FileInfo fi = new FileInfo(this.parameters.HostPropertyList[i].Printer_DriverParam[j].Inf_Filepath);

                            // FileInfo.Exists is false for a missing file and also for a path that
                            // names a directory.
                            if (!fi.Exists)
                            {
                                if (this.parameters.SourceType == SourceType.DeviceView)
                                {
                                    Form frm = (this.ParentForm as BaseDeviceViewUpgrade);
                                    this.Invoke((MethodInvoker)delegate { frm.Enabled = false; this.ShowErrorMessage(); });
                                    if ((this.ParentForm as BaseDeviceViewUpgrade).NextClickExecuted != null)
                                    {
                                        NextClickEventArgs e = new NextClickEventArgs();
                                        e.AllowProceed = false;
                                        NextClickExecutedDelegate del = new NextClickExecutedDelegate(this.buttonNextClickExecuted);
                                        this.BeginInvoke(del, new object[] { this, e });
                                    }

                                    this.BeginInvoke((MethodInvoker)delegate { frm.Enabled = true; frm.Close(); });
                                }

                                if (this.parameters.SourceType == SourceType.HostView)
                                {
                                    Form frm = (this.ParentForm as BaseHostUpgradeDlg);
                                    this.Invoke((MethodInvoker)delegate { frm.Enabled = false; this.ShowErrorMessage(); });
                                    if ((this.ParentForm as BaseHostUpgradeDlg).NextClickExecuted != null)
                                    {
                                        NextClickEventArgs e = new NextClickEventArgs();
                                        e.AllowProceed = false;
                                        NextClickExecutedDelegate del = new NextClickExecutedDelegate(this.buttonNextClickExecuted);
                                        this.BeginInvoke(del, new object[] { this, e });
                                    }

                                    this.BeginInvoke((MethodInvoker)delegate { frm.Enabled = true; frm.Close(); });
                                }

                                return;
                            }
                        }
                        else
                        {
                            driverRemote = this.puc.IsDriverInstalled(this.parameters.HostPropertyList[i].HostName, this.parameters.HostPropertyList[i].Printer_DriverParam[j].DriverName, false);
                            FileInfo secondfi = new FileInfo(this.parameters.HostPropertyList[i].Printer_DriverParam[j].Inf_Filepath64);

                            if (!secondfi.Exists)
                            {
                                if (this.parameters.SourceType == SourceType.DeviceView)
                                {
                                    Form frm = (this.ParentForm as BaseDeviceViewUpgrade);
                                    this.Invoke((MethodInvoker)delegate { frm.Enabled = false; this.ShowErrorMessage(); });
                                    if ((this.ParentForm as BaseDeviceViewUpgrade).NextClickExecuted != null)
                                    {
                                        NextClickEventArgs e = new NextClickEventArgs();
                                        e.AllowProceed = false;
                                        NextClickExecutedDelegate del = new NextClickExecutedDelegate(this.buttonNextClickExecuted);
                                        this.BeginInvoke(del, new object[] { this, e });
                                    }

                                    this.BeginInvoke((MethodInvoker)delegate { frm.Enabled = true; frm.Close(); });
                                }

                                if (this.parameters.SourceType == SourceType.HostView)
                                {
                                    Form frm = (this.ParentForm as BaseHostUpgradeDlg);
                                    this.Invoke((MethodInvoker)delegate { frm.Enabled = false; this.ShowErrorMessage(); });
                                    if ((this.ParentForm as BaseHostUpgradeDlg).NextClickExecuted != null)
                                    {
                                        NextClickEventArgs e = new NextClickEventArgs();
                                        e.AllowProceed = false;
                                        NextClickExecutedDelegate del = new NextClickExecutedDelegate(this.buttonNextClickExecuted);
                                        this.BeginInvoke(del, new object[] { this, e });
                                    }

                                    this.BeginInvoke((MethodInvoker)delegate { frm.Enabled = true; frm.Close(); });
                                }

                                return;
                            }
                        }

                        // driverRemote is overwritten by IsDriverInstalled in both branches, so it
                        // is null here only when that query returned null.
                        if (driverRemote == null)
                        {
                            if (this.parameters.SourceType == SourceType.DeviceView)
                            {
                                Form frm = (this.ParentForm as BaseDeviceViewUpgrade);
                                this.Invoke((MethodInvoker)delegate { frm.Enabled = false; this.ShowErrorMessage(); });
                                if ((this.ParentForm as BaseDeviceViewUpgrade).NextClickExecuted != null)
                                {
                                    NextClickEventArgs e = new NextClickEventArgs();
                                    e.AllowProceed = false;
                                    NextClickExecutedDelegate del = new NextClickExecutedDelegate(this.buttonNextClickExecuted);
                                    this.BeginInvoke(del, new object[] { this, e });
                                }

                                this.BeginInvoke((MethodInvoker)delegate { frm.Enabled = true; frm.Close(); });
                            }

                            if (this.parameters.SourceType == SourceType.HostView)
                            {
                                Form frm = (this.ParentForm as BaseHostUpgradeDlg);
                                this.Invoke((MethodInvoker)delegate { frm.Enabled = false; this.ShowErrorMessage(); });
                                if ((this.ParentForm as BaseHostUpgradeDlg).NextClickExecuted != null)
                                {
                                    NextClickEventArgs e = new NextClickEventArgs();
                                    e.AllowProceed = false;
                                    NextClickExecutedDelegate del = new NextClickExecutedDelegate(this.buttonNextClickExecuted);
                                    this.BeginInvoke(del, new object[] { this, e });
                                }

                                this.BeginInvoke((MethodInvoker)delegate { frm.Enabled = true; frm.Close(); });
                            }

                            return;
                        }
                    }
                }

                // Reached only when every host and driver has passed; hiding the label re-enables
                // Next before the result is queued.
                this.lbMsg.Invoke(new AddLabel(this.HideLabelToUI));
                if (this.parameters.SourceType == SourceType.DeviceView)
                {
                    if ((this.ParentForm as BaseDeviceViewUpgrade).NextClickExecuted != null)
                    {
                        NextClickEventArgs e = new NextClickEventArgs();
                        // AllowProceed true lets the parent dialog go on; unlike the failure
                        // paths, the parent is neither disabled nor closed here.
                        e.AllowProceed = true;
                        NextClickExecutedDelegate del = new NextClickExecutedDelegate(this.buttonNextClickExecuted);
                        this.BeginInvoke(del, new object[] { this, e });
                    }
                }

                if (this.parameters.SourceType == SourceType.HostView)
                {
                    if ((this.ParentForm as BaseHostUpgradeDlg).NextClickExecuted != null)
                    {
                        NextClickEventArgs e = new NextClickEventArgs();
                        e.AllowProceed = true;
                        NextClickExecutedDelegate del = new NextClickExecutedDelegate(this.buttonNextClickExecuted);
                        this.BeginInvoke(del, new object[] { this, e });
                    }
                }
            }
            catch (Exception)
            {
                // A check that throws ends the step as a failed check does, unless the user has
                // meanwhile gone back (the step is off the wizard) or cancelled (its window is gone).
                // Both wizards' dialogs are BaseDeviceViewUpgrade.
                Form frm = (this.ParentForm as BaseDeviceViewUpgrade);
                if (frm == null || !this.IsHandleCreated)
                {
                    return;
                }

                // Same sequence as the other failure paths: the error is shown synchronously, then
                // the result and the close are queued in that order.
                this.Invoke((MethodInvoker)delegate { frm.Enabled = false; this.ShowErrorMessage(); });
                NextClickEventArgs e = new NextClickEventArgs();
                e.AllowProceed = false;
                this.BeginInvoke(new NextClickExecutedDelegate(this.buttonNextClickExecuted), new object[] { this, e });
                this.BeginInvoke((MethodInvoker)delegate { frm.Enabled = true; frm.Close(); });
            }
        }

        /// <summary>
        /// Next event for execution
        /// </summary>
        /// <param name="sender">click event sender</param>
        /// <param name="e">event NextClickEventArgs</param>
        private void buttonNext_Click(object sender, NextClickEventArgs e)
        {
            // A new thread keeps the UI thread free while the remote checks run; it is a
            // foreground thread, so the process waits for it to finish.
            Thread th = new Thread(this.buttonNextExecute);
            // Copying the UI thread's cultures makes any culture-dependent formatting or resource
            // lookup on the new thread match the UI thread.
            th.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
            th.CurrentCulture = Thread.CurrentThread.CurrentCulture;
            th.Start();
        }

        /// <summary>
        /// Gets the type of the next.
        /// </summary>
        /// <value>The type of the next step.</value>
        public override Type NextStepType
        {
            get
            {
                // Returns null, so no next step type is named; whether to go on is left to the
                // parent's NextClickExecuted.
                return null;
            }
        }

        /// <summary>
        /// Gets the type of the prev.
        /// </summary>
        /// <value>The type of the prev step.</value>
        public override Type PrevStepType
        {
            get
            {
                return typeof(HVSelectDriverINF);
            }
        }

        /// <summary>
        /// method of UpgradeConfirmSetting_load
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event EventArgs</param>
        private void UpgradeConfirmSetting_Load(object sender, EventArgs e)
        {
            // Builds one block per host. For host H1 with one driver D whose INF gives version V,
            // the block is the hostname label, two spaces and H1; then the driver-name label
            // indented seven spaces; then "D (V)" indented ten spaces; then an empty line.
            StringBuilder confirmstring = new StringBuilder();
            for (int i = 0; i < this.parameters.HostPropertyList.Count; i++)
            {
                confirmstring.Append(StringResources.hostname);
                confirmstring.Append("  ");
                confirmstring.Append(this.parameters.HostPropertyList[i].HostName);
                confirmstring.Append("\r\n");
                confirmstring.Append("       " + StringResources.drivername + "\r\n");

                for (int j = 0; j < this.parameters.HostPropertyList[i].Printer_DriverParam.Count; j++)
                {
                    confirmstring.Append("          ");
                    if (this.parameters.HostPropertyList[i].Bit_Type)
                    {
                        // The version comes from the same INF path that buttonNextExecute later
                        // checks for this Bit_Type value.
                        confirmstring.Append(this.parameters.HostPropertyList[i].Printer_DriverParam[j].DriverName + " (" + HostController.HostController.Instance.GetInfDisplayVersion(this.parameters.HostPropertyList[i].Printer_DriverParam[j].Inf_Filepath) + ")");
                    }
                    else
                    {
                        confirmstring.Append(this.parameters.HostPropertyList[i].Printer_DriverParam[j].DriverName + " (" + HostController.HostController.Instance.GetInfDisplayVersion(this.parameters.HostPropertyList[i].Printer_DriverParam[j].Inf_Filepath64) + ")");
                    }

                    confirmstring.Append("\r\n");
                }

                confirmstring.Append("\r\n");
            }

            this.txbConfirm.Text = confirmstring.ToString();
            // Moves focus to the parent form's control named buttonNext, so the keyboard acts on
            // Next straight away.
            this.ParentForm.Controls["buttonNext"].Select();
        }

        /// <summary>
        /// Method of control visible is changed
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event EventArgs</param>
        private void lbMsg_VisibleChanged(object sender, EventArgs e)
        {
            // The parent's Next button is found by its control name; this handler runs whenever
            // AddLabelToUI or HideLabelToUI changes the label's visibility.
            System.Windows.Forms.Control.ControlCollection controls = this.ParentForm.Controls;
            if (this.lbMsg.Visible)
            {
                controls["buttonNext"].Enabled = false;
            }
            else
            {
                controls["buttonNext"].Enabled = true;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpgradeConfirmSetting));
            this.txbConfirm = new System.Windows.Forms.TextBox();
            this.lbMsg = new System.Windows.Forms.Label();
            this.panelBaseTop.SuspendLayout();
            this.panelBaseCenter.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelBaseTopCaption
            // 
            resources.ApplyResources(this.labelBaseTopCaption, "labelBaseTopCaption");
            // 
            // panelBaseCenter
            // 
            this.panelBaseCenter.Controls.Add(this.lbMsg);
            this.panelBaseCenter.Controls.Add(this.txbConfirm);
            this.panelBaseCenter.Controls.SetChildIndex(this.labelBasePanelDescription, 0);
            this.panelBaseCenter.Controls.SetChildIndex(this.txbConfirm, 0);
            this.panelBaseCenter.Controls.SetChildIndex(this.lbMsg, 0);
            // 
            // labelBasePanelDescription
            // 
            resources.ApplyResources(this.labelBasePanelDescription, "labelBasePanelDescription");
            // 
            // txbConfirm
            // 
            resources.ApplyResources(this.txbConfirm, "txbConfirm");
            this.txbConfirm.Name = "txbConfirm";
            this.txbConfirm.ReadOnly = true;
            // 
            // lbMsg
            // 
            resources.ApplyResources(this.lbMsg, "lbMsg");
            this.lbMsg.BackColor = System.Drawing.SystemColors.Control;
            this.lbMsg.Name = "lbMsg";
            this.lbMsg.VisibleChanged += new System.EventHandler(this.lbMsg_VisibleChanged);
            // 
            // UpgradeConfirmSetting
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UpgradeConfirmSetting";
            this.Load += new System.EventHandler(this.UpgradeConfirmSetting_Load);
            this.panelBaseTop.ResumeLayout(false);
            this.panelBaseCenter.ResumeLayout(false);
            this.panelBaseCenter.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
