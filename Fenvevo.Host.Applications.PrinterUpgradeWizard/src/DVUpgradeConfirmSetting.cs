/*
 * Last wizard step. It lists every chosen driver with the display version of its INF file and its
 * target host, then checks them on a worker thread when Next is clicked. For each host in
 * parameters.HostPropertyList it first checks RPC support, then checks each driver with
 * puc.IsDriverInstalled and tests whether the INF path chosen by Bit_Type exists. The first failed
 * check shows an error, reports AllowProceed false to the dialog and closes it. When every check
 * passes, the step reports AllowProceed true, and because NextStepType is null, BaseDVUpgradeDlg
 * then starts DVUpgradeProcess. While lbMsg is visible, the dialog's Next button is disabled.
 */
using Fenvevo.Core.Extension;
using Fenvevo.Host.Applications.PrinterUpgradeWizard.StringResource;
using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;


namespace Fenvevo.Host.Applications.PrinterUpgradeWizard
{
    internal class DVUpgradeConfirmSetting : PrinterUpgradeControl
    {
        /// <summary>
        /// Signature of buttonNextClickExecuted. It lets the worker thread post that call to the UI
        /// thread with BeginInvoke.
        /// </summary>
        private delegate void NextClickExecutedDelegate(object sender, NextClickEventArgs args);
        /// <summary>
        /// Parameterless delegate used to run AddLabelToUI and HideLabelToUI on the UI thread
        /// through Invoke.
        /// </summary>
        public delegate void AddLabel();

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox txbConfirm;
        private System.Windows.Forms.Label lbMsg;

        #region constructor
        /// <summary>
        /// Subscribes to the base class's NextClick and BackClick events, which carry the wizard
        /// buttons to this step.
        /// </summary>
        public DVUpgradeConfirmSetting()
        {
            this.InitializeComponent();
            this.NextClick += new EventHandler<NextClickEventArgs>(buttonNext_Click);
            this.BackClick += new EventHandler<EventArgs>(this.buttonBack_Click);

        }
        #endregion

        /// <summary>
        /// Nothing needs undoing when leaving. The dialog rebuilds SelectDriverINF, and this step
        /// keeps no state of its own.
        /// </summary>
        private void buttonBack_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Passes the check result to the owning dialog. The step must be hosted in a
        /// BaseDVUpgradeDlg, and this runs on the UI thread because the worker posts it with
        /// BeginInvoke.
        /// </summary>
        private void buttonNextClickExecuted(object sender, NextClickEventArgs e)
        {
            ((BaseDVUpgradeDlg)this.ParentForm).NextClickExecuted(this, e);
        }
        public void HideLabelToUI()
        {
            this.lbMsg.Visible = false;
        }

        public void AddLabelToUI()
        {
            this.lbMsg.Visible = true;
            this.lbMsg.Show();
        }


        

        /// <summary>
        /// Runs on the worker thread started by buttonNext_Click. Every UI change is marshalled
        /// through Invoke or BeginInvoke.
        /// </summary>
        private void buttonNextExecute()
        {
            try
            {
                // Showing lbMsg fires lbMsg_VisibleChanged, which disables Next so a second click
                // cannot start another check while this one runs. Invoke blocks until the label is
                // shown.
                this.Invoke(new AddLabel(AddLabelToUI));
                
                for (int i = 0; i < this.parameters.HostPropertyList.Count; i++)
                {
                    // RPC support is checked once per host, before any of that host's drivers.
                    if (!this.puc.IsRPCsupported(this.parameters.HostPropertyList[i].HostName))
                    {
                        Form Winform = ((BaseDVUpgradeDlg)this.ParentForm);
                        // The failure pattern, repeated below, disables the form and shows the
                        // error synchronously. It then queues the AllowProceed false report and
                        // queues re-enabling and closing the form. Posted calls run on the UI
                        // thread in the order they are queued, so the report reaches the dialog
                        // before the form closes.
                        this.Invoke((MethodInvoker)delegate { ShowErrorMessage(); Winform.Enabled = false; });
                        if (((BaseDVUpgradeDlg)this.ParentForm).NextClickExecuted != null)
                        {
                            NextClickEventArgs args = new NextClickEventArgs();
                            args.AllowProceed = false;
                            NextClickExecutedDelegate nextClickExecutedDelegate = new NextClickExecutedDelegate(this.buttonNextClickExecuted);
                            this.BeginInvoke(nextClickExecutedDelegate, new object[] { this, args });
                        }
                        this.BeginInvoke((MethodInvoker)delegate { Winform.Enabled = true; Winform.Close(); });
                        return;
                    }

                    for (int j = 0; j < this.parameters.HostPropertyList[i].Printer_DriverParam.Count; j++)
                    {
                        // This placeholder is always replaced by the IsDriverInstalled result in
                        // either branch below.
                        Fenvevo.Host.HostController.DriverObject driverObject = new Fenvevo.Host.HostController.DriverObject();

                        // Bit_Type chooses both the flag passed to IsDriverInstalled and the INF
                        // path tested: Inf_Filepath when true, Inf_Filepath64 when false.
                        if (this.parameters.HostPropertyList[i].Bit_Type)
                        {
                            driverObject = this.puc.IsDriverInstalled(this.parameters.HostPropertyList[i].HostName,
                                      this.parameters.HostPropertyList[i].Printer_DriverParam[j].DriverName, true);
                            if (!new FileInfo(this.parameters.HostPropertyList[i].Printer_DriverParam[j].Inf_Filepath).Exists)
                            {
                                Form Winform = ((BaseDVUpgradeDlg)this.ParentForm);
                                this.Invoke((MethodInvoker)delegate { Winform.Enabled = false; ShowErrorMessage(); });
                                if (((BaseDVUpgradeDlg)this.ParentForm).NextClickExecuted != null)
                                {
                                    NextClickEventArgs args = new NextClickEventArgs();
                                    args.AllowProceed = false;
                                    NextClickExecutedDelegate nextClickExecutedDelegate = new NextClickExecutedDelegate(this.buttonNextClickExecuted);
                                    this.BeginInvoke(nextClickExecutedDelegate, new object[] { this, args });
                                }
                                this.BeginInvoke((MethodInvoker)delegate { Winform.Enabled = true; Winform.Close(); });
                                return;
                            }
                        }
                        else
                        {
                            driverObject = this.puc.IsDriverInstalled(this.parameters.HostPropertyList[i].HostName,
                                      this.parameters.HostPropertyList[i].Printer_DriverParam[j].DriverName, false);
                            if (!new FileInfo(this.parameters.HostPropertyList[i].Printer_DriverParam[j].Inf_Filepath64).Exists)
                            {
                                Form Winform = ((BaseDVUpgradeDlg)this.ParentForm);
                                this.Invoke((MethodInvoker)delegate { Winform.Enabled = false; ShowErrorMessage(); });
                                if (((BaseDVUpgradeDlg)this.ParentForm).NextClickExecuted != null)
                                {
                                    NextClickEventArgs args = new NextClickEventArgs();
                                    args.AllowProceed = false;
                                    NextClickExecutedDelegate nextClickExecutedDelegate = new NextClickExecutedDelegate(this.buttonNextClickExecuted);
                                    this.BeginInvoke(nextClickExecutedDelegate, new object[] { this, args });
                                }
                                this.BeginInvoke((MethodInvoker)delegate { Winform.Enabled = true; Winform.Close(); });
                                return;
                            }
                        }

                        // A null result from IsDriverInstalled counts as a failed check for this
                        // driver.
                        if (driverObject == null)
                        {
                            Form Winform = ((BaseDVUpgradeDlg)this.ParentForm);
                            this.Invoke((MethodInvoker)delegate { Winform.Enabled = false; ShowErrorMessage(); });
                            if (((BaseDVUpgradeDlg)this.ParentForm).NextClickExecuted != null)
                            {
                                NextClickEventArgs args = new NextClickEventArgs();
                                args.AllowProceed = false;
                                NextClickExecutedDelegate nextClickExecutedDelegate = new NextClickExecutedDelegate(this.buttonNextClickExecuted);
                                this.BeginInvoke(nextClickExecutedDelegate, new object[] { this, args });
                            }
                            this.BeginInvoke((MethodInvoker)delegate { Winform.Enabled = true; Winform.Close(); });
                            return;
                        }
                    }

                }

                // Hiding the label re-enables Next through lbMsg_VisibleChanged.
                this.lbMsg.Invoke(new AddLabel(this.HideLabelToUI));

                // If NextClickExecuted is null, no report is sent and the dialog stays on this
                // step.
                if (((BaseDVUpgradeDlg)this.ParentForm).NextClickExecuted != null)
                {
                    NextClickEventArgs args = new NextClickEventArgs();
                    args.AllowProceed = true;
                    NextClickExecutedDelegate nextClickExecutedDelegate = new NextClickExecutedDelegate(this.buttonNextClickExecuted);
                    this.BeginInvoke(nextClickExecutedDelegate, new object[] { this, args });
                }
            }
            catch (Exception)
            {
                // A check that throws ends the step as a failed check does, unless the user has
                // meanwhile gone back (the step is off the wizard) or cancelled (its window is gone).
                Form Winform = ((BaseDVUpgradeDlg)this.ParentForm);
                // ParentForm is null once the step has been taken off the dialog. Invoke needs a
                // live handle, so the error path is skipped in both cases.
                if (Winform == null || !this.IsHandleCreated)
                {
                    return;
                }
                this.Invoke((MethodInvoker)delegate { Winform.Enabled = false; ShowErrorMessage(); });
                NextClickEventArgs args = new NextClickEventArgs();
                args.AllowProceed = false;
                this.BeginInvoke(new NextClickExecutedDelegate(this.buttonNextClickExecuted), new object[] { this, args });
                this.BeginInvoke((MethodInvoker)delegate { Winform.Enabled = true; Winform.Close(); });
            }
        }


        /// <summary>
        /// The check makes calls to the hosts, so it runs off the UI thread. The worker copies the
        /// UI thread's cultures so strings and formatting on it match the user's language.
        /// </summary>
        private  void buttonNext_Click(object sender, NextClickEventArgs e)
        {
            Thread th = new Thread(buttonNextExecute);
            th.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
            th.CurrentCulture = Thread.CurrentThread.CurrentCulture;
            th.Start();
        }

        #region PUC member function


        /// <summary>
        /// Returning null makes the dialog label Next as finish and treats a successful Next here
        /// as the end of the wizard.
        /// </summary>
        public override System.Type NextStepType
        {
            get
            {
                return null; //It is the last step to be returned as the next Step null
            }
        }

        /// <summary>
        /// Back from this step always returns to SelectDriverINF.
        /// </summary>
        public override Type PrevStepType
        {
            get
            {
                return typeof(SelectDriverINF);
            }
        }

        #endregion

        /// <summary>
        /// Builds the confirmation text in a posted call, so it runs after Load has returned rather
        /// than inside it.
        /// </summary>
        private void DVUpgradeConfirmSetting_Load(object sender, EventArgs e)
        {
            this.BeginInvoke(new MethodInvoker(() =>
            {

                StringBuilder sb = new StringBuilder();
                // One block is written per driver, so a host with two drivers appears twice. Each
                // block has the drivername label, two spaces, "Name (version)", a line break, the
                // hostname label indented by seven spaces, and the host name on its own indented
                // line.
                for (int i = 0; i < this.parameters.HostPropertyList.Count; i++)
                {
                    for (int j = 0; j < this.parameters.HostPropertyList[i].Printer_DriverParam.Count; j++)
                    {
                        sb.Append(StringResources.drivername);
                        sb.Append("  ");
                        if (this.parameters.HostPropertyList[i].Bit_Type)
                        {
                            sb.Append(
                                this.parameters.HostPropertyList[i].Printer_DriverParam[j].DriverName + " (" +
                                Fenvevo.Host.HostController.HostController.Instance.GetInfDisplayVersion(
                                    this.parameters.HostPropertyList[i].Printer_DriverParam[j].Inf_Filepath) + ")");
                        }
                        else
                        {
                            sb.Append(
                                this.parameters.HostPropertyList[i].Printer_DriverParam[j].DriverName + " (" +
                                Fenvevo.Host.HostController.HostController.Instance.GetInfDisplayVersion(
                                    this.parameters.HostPropertyList[i].Printer_DriverParam[j].Inf_Filepath64) + ")");
                        }

                        sb.Append(Environment.NewLine);
                        sb.Append("       ");
                        sb.Append(StringResources.hostname);
                        sb.Append(Environment.NewLine);
                        sb.Append("       ");
                        sb.Append(this.parameters.HostPropertyList[i].HostName);
                        sb.Append(Environment.NewLine);
                    }

                }
                this.txbConfirm.Text = sb.ToString();

                // Looks Next up by its control name "buttonNext", which BaseDVUpgradeDlg sets in
                // InitializeComponent, and gives it focus so Enter confirms.
                this.ParentForm.Controls["buttonNext"].Select();

            }));

            return;

        }

        /// <summary>
        /// Ties the dialog's Next button to the busy label: Next is disabled whenever lbMsg is
        /// shown and enabled whenever it is hidden, whoever changes its visibility.
        /// </summary>
        private void lbMsg_VisibleChanged(object sender, EventArgs e)
        {
            Control.ControlCollection DVUpgradeConfirmSet = this.ParentForm.Controls;
            if (lbMsg.Visible == true)
            {
                DVUpgradeConfirmSet["buttonNext"].Enabled = false;
            }
            else
            {
                DVUpgradeConfirmSet["buttonNext"].Enabled = true;
            }
        }

        /// <summary>
        /// Clean up all resources used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; base.Dispose then releases the child
            // controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialize Component
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DVUpgradeConfirmSetting));
            this.txbConfirm = new System.Windows.Forms.TextBox();
            this.lbMsg = new System.Windows.Forms.Label();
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
            this.panelBaseCenter.Controls.Add(this.txbConfirm);
            resources.ApplyResources(this.panelBaseCenter, "panelBaseCenter");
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
            // DVUpgradeConfirmSetting
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "DVUpgradeConfirmSetting";
            this.Load += new System.EventHandler(this.DVUpgradeConfirmSetting_Load);
            this.panelBaseTop.ResumeLayout(false);
            this.panelBaseCenter.ResumeLayout(false);
            this.panelBaseCenter.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
