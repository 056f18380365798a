using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Text;
using Fenvevo.Host.HostController;
using Fenvevo.Host.Applications.PrinterUpgradeWizard.StringResource;
using Fenvevo.Host.CommonCtrl;
using System.IO;

namespace Fenvevo.Host.Applications.PrinterUpgradeWizard.QVGUI {
    /// <summary>
    /// A User interface element for confirming the printer driver upgrade settings.
    /// </summary>
    internal partial class QVUpgradeConfirmSetting : PrinterUpgradeControl {

        /// <summary>
        /// Used to post NextClickExecuted to the UI thread with BeginInvoke, because the check runs
        /// on a worker thread.
        /// </summary>
        private delegate void NextClickExecutedDelegate(Object sender, NextClickEventArgs args);
        #region Constructor
        /// <summary>
        /// <para>Constructor of ‘QVUpgradeConfirmSetting’.</para>
        /// <para>Initializes the UI elements and hooks the events.</para>
        /// </summary>
        public QVUpgradeConfirmSetting() {
            InitializeComponent();
            // Next does not move on directly; the handler starts the worker thread, which later
            // reports through NextClickExecuted with AllowProceed set.
            this.NextClick += new EventHandler<NextClickEventArgs>(this.buttonNext_Click);
            this.BackClick += new EventHandler<EventArgs>(this.buttonBack_Click);
        }
        #endregion Constructor

        #region Event Handlers

        /// <summary>
        /// Event occurs on clicking of Back button.
        /// </summary>
        /// <param name="sender">
        /// <para>The sender of the event.</para>
        /// <para>The source of the event.</para>
        /// </param>
        /// <param name="e">Parameter passed by BackClick event occurrence.</param>
        void buttonBack_Click(object sender, EventArgs e) {

        }

        /// <summary>
        /// Runs on the UI thread by way of BeginInvoke. The cast assumes this control is always
        /// hosted in a BaseQueueViewUpgradeDlg.
        /// </summary>
        private void buttonNextClickExecuted(object sender, NextClickEventArgs e) {
            ((BaseQueueViewUpgradeDlg)this.ParentForm).NextClickExecuted(this, e);
        }

      
        public void HideLabelToUI() {
            this.lbMsg.Visible = false;
        }
        public void AddLabelToUI() {
            this.lbMsg.Visible = true;
        }
        public delegate void AddLabel();
        /// <summary>
        /// Runs on the worker thread started by buttonNext_Click. The first host or driver that
        /// fails stops the whole check, so later entries are never examined. Any exception ends
        /// the check as a failed host does: the error is shown and the wizard closes.
        /// </summary>
        private  void buttonNextExecute(){
                try {
                    //Adding the diaplay of pls wait label to the UI
                    this.Invoke(new AddLabel(AddLabelToUI));


                    
                    // RPC support is checked for each host before any of its drivers, so an
                    // unreachable host fails without any driver queries.
                    for (int i = 0; i < this.parameters.HostPropertyList.Count; i++) {
                        if (!puc.IsRPCsupported(this.parameters.HostPropertyList[i].HostName)) {

                            BaseQueueViewUpgradeDlg parent = ((BaseQueueViewUpgradeDlg)this.ParentForm);
                            this.Invoke((MethodInvoker)delegate { ShowErrorMessage(); parent.Enabled = false; });
                            // The dialog is only told the result when something is subscribed to
                            // NextClickExecuted.
                            if (((BaseQueueViewUpgradeDlg)this.ParentForm).NextClickExecuted != null) {
                                NextClickEventArgs args = new NextClickEventArgs();
                                args.AllowProceed = false;
                                NextClickExecutedDelegate de_buttonNext = new NextClickExecutedDelegate(buttonNextClickExecuted);
                                this.BeginInvoke(de_buttonNext, this, args);
                            }
                            this.BeginInvoke((MethodInvoker)delegate { parent.Enabled = true; parent.Close(); });
                            return;
                        }

                        for (int j = 0; j < this.parameters.HostPropertyList[i].Printer_DriverParam.Count; j++) {
                            DriverObject DObj = new DriverObject();
                            // Bit_Type true pairs with Inf_Filepath and false with Inf_Filepath64.
                            // The same pairing is used for the version shown at load, so the two
                            // places must change together.
                            if (parameters.HostPropertyList[i].Bit_Type) {
                                DObj = this.puc.IsDriverInstalled(this.parameters.HostPropertyList[i].HostName, this.parameters.HostPropertyList[i].Printer_DriverParam[j].DriverName, true);
                                // FileInfo.Exists returns false rather than throwing when the file
                                // is missing. An empty or malformed path makes the constructor
                                // throw, and that ends up in the catch below.
                                FileInfo fi = new FileInfo(this.parameters.HostPropertyList[i].Printer_DriverParam[j].Inf_Filepath);
                                if (!fi.Exists) {
                                    BaseQueueViewUpgradeDlg parent = ((BaseQueueViewUpgradeDlg)this.ParentForm);
                                    this.Invoke((MethodInvoker)delegate { ShowErrorMessage(); parent.Enabled = false; });
                                    if (((BaseQueueViewUpgradeDlg)this.ParentForm).NextClickExecuted != null) {
                                        NextClickEventArgs args = new NextClickEventArgs();
                                        args.AllowProceed = false;
                                        NextClickExecutedDelegate de_buttonNext = new NextClickExecutedDelegate(buttonNextClickExecuted);
                                        this.BeginInvoke(de_buttonNext, this, args);
                                    }
                                    this.BeginInvoke((MethodInvoker)delegate { parent.Enabled = true; parent.Close(); });
                                    return;
                                }
                            }
                            else {
                                DObj = this.puc.IsDriverInstalled(this.parameters.HostPropertyList[i].HostName, this.parameters.HostPropertyList[i].Printer_DriverParam[j].DriverName, false);
                                FileInfo fi = new FileInfo(this.parameters.HostPropertyList[i].Printer_DriverParam[j].Inf_Filepath64);
                                if (!fi.Exists) {
                                    BaseQueueViewUpgradeDlg parent = ((BaseQueueViewUpgradeDlg)this.ParentForm);
                                    this.Invoke((MethodInvoker)delegate { ShowErrorMessage(); parent.Enabled = false; });
                                    if (((BaseQueueViewUpgradeDlg)this.ParentForm).NextClickExecuted != null) {
                                        NextClickEventArgs args = new NextClickEventArgs();
                                        args.AllowProceed = false;
                                        NextClickExecutedDelegate de_buttonNext = new NextClickExecutedDelegate(buttonNextClickExecuted);
                                        this.BeginInvoke(de_buttonNext, this, args);
                                    }
                                    this.BeginInvoke((MethodInvoker)delegate { parent.Enabled = true; parent.Close(); });
                                    return;
                                }
                            }

                            // A null result from IsDriverInstalled counts as a failure. It is
                            // tested only after the INF file check, so a missing file is reported
                            // first.
                            if (DObj == null) {
                                BaseQueueViewUpgradeDlg parent = ((BaseQueueViewUpgradeDlg)this.ParentForm);
                                this.Invoke((MethodInvoker)delegate { ShowErrorMessage(); parent.Enabled = false; });
                                if (((BaseQueueViewUpgradeDlg)this.ParentForm).NextClickExecuted != null) {
                                    NextClickEventArgs args = new NextClickEventArgs();
                                    args.AllowProceed = false;
                                    NextClickExecutedDelegate de_buttonNext = new NextClickExecutedDelegate(buttonNextClickExecuted);
                                    this.BeginInvoke(de_buttonNext, this, args);
                                }
                                this.BeginInvoke((MethodInvoker)delegate { parent.Enabled = true; parent.Close(); });
                                return;
                            }    
                        }
                    }
                    // Hiding lbMsg re-enables Next through lbMsg_VisibleChanged before success is
                    // reported.
                    this.lbMsg.Invoke(new AddLabel(HideLabelToUI));
                    // AllowProceed is true only when every host and driver passed. An empty
                    // HostPropertyList reaches this point directly and passes.
                    if (((BaseQueueViewUpgradeDlg)this.ParentForm).NextClickExecuted != null) {
                        NextClickEventArgs args = new NextClickEventArgs();
                        args.AllowProceed = true;
                        NextClickExecutedDelegate de_buttonNext = new NextClickExecutedDelegate(buttonNextClickExecuted);
                        this.BeginInvoke(de_buttonNext, this, args);
                    }
                }
                catch (Exception) {
                    // A wizard closed meanwhile (Cancel) has no window left to report to.
                    if (this.IsHandleCreated) {
                        BaseQueueViewUpgradeDlg parent = ((BaseQueueViewUpgradeDlg)this.ParentForm);
                        this.Invoke((MethodInvoker)delegate { ShowErrorMessage(); parent.Enabled = false; });
                        if (parent.NextClickExecuted != null) {
                            NextClickEventArgs args = new NextClickEventArgs();
                            args.AllowProceed = false;
                            this.BeginInvoke(new NextClickExecutedDelegate(buttonNextClickExecuted), this, args);
                        }
                        this.BeginInvoke((MethodInvoker)delegate { parent.Enabled = true; parent.Close(); });
                    }
                }

        }

        /// <summary>
        /// Event occurs on click of Next button.
        /// </summary>
        /// <param name="sender">
        /// <para>The sender of the event.</para>
        /// <para>The source of the event.</para>
        /// </param>
        /// <param name="e">Parameter passed by NextClick event occurrence.</param>
        void buttonNext_Click(object sender, NextClickEventArgs e) {
            // create a seperate thread here.
            Thread worker = new Thread(new ThreadStart(buttonNextExecute));
            // The culture is copied so that resource strings used on the worker match the UI
            // language. A new thread does not take the creating thread's culture.
            worker.CurrentCulture = Thread.CurrentThread.CurrentCulture;
            worker.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
            // This is a foreground thread by default, so it keeps the process alive until the
            // check finishes.
            worker.Start();
        }

        #endregion Event Handlers

        #region Public Methods and Properties
        /// <summary>
        /// <para>Gets the next step UI element type that occurs on click of 'Next' button.</para>
        /// </summary>
        public override Type NextStepType{
            get {
                // Null marks this as the last step of the wizard.
                return null;
            }
        }

        /// <summary>
        /// <para>Gets the previous step UI element type that occurs on click of 'Back' button.</para>
        /// </summary>
        public override Type PrevStepType{
            // Get the previous step UI element that is the driver selection UI element
            // Since the current UI and the previous UI both are dependent on the same UI element.
            get { return typeof(QVSelectDriverINF); }
        }
        #endregion Public Methods and Properties
        #region Private Methods and Properties

        /// <summary>
        /// Gets Queue node for a selected queue.
        /// </summary>
        /// <param name="QueueName">
        /// A queue name.
        /// </param>
        /// <returns>
        /// Always -1.
        /// </returns>
        private int GetQueueNode(string QueueName) {
            return -1;
        }

        /// <summary>
        /// <para>Representation of the eventhandler to handle the <see cref='QVUpgradeConfirmSetting'/> load event.</para>
        /// </summary>
        /// <param name="sender">
        /// <para>The sender of the event.</para>
        /// <para>The source of the event.</para>
        /// </param>
        /// <param name="e">Parameter passed by Load event occurrence. </param>
        private void QVUpgradeConfirmSetting_Load(object sender, EventArgs e) {
            // The try only covers posting the delegate. Exceptions inside the lambda happen later,
            // when it runs, and are not caught here.
            try {
                //Populates the queue and driver list into the text box
                this.BeginInvoke(new MethodInvoker(() => 
                {
                    StringBuilder strBuilder = new StringBuilder();
                    for (int i = 0; i < parameters.HostPropertyList.Count; i++)
                    {
                        for (int j = 0; j < parameters.HostPropertyList[i].Printer_DriverParam.Count; j++)
                        {
                            for(int k = 0; k < parameters.HostPropertyList[i].Printer_DriverParam[j].QueueList.Count; k++)
                            {

                                // Each queue gets its own block, and the driver and host are
                                // repeated for every queue. Example: "<queuename>  Q1", then
                                // indented lines for the drivername label, "Drv (version)", the
                                // hostname label and "host1".
                                strBuilder.Append(StringResources.queuename);
                                strBuilder.Append("  ");
                                strBuilder.Append(parameters.HostPropertyList[i].Printer_DriverParam[j].QueueList[k]);
                                strBuilder.Append(Environment.NewLine);
                                strBuilder.Append("       ");
                                strBuilder.Append(StringResources.drivername);
                                strBuilder.Append(Environment.NewLine);
                                strBuilder.Append("       ");
                                // This must stay in step with the Bit_Type pairing used in
                                // buttonNextExecute.
                                if (parameters.HostPropertyList[i].Bit_Type)
                                {
                                    strBuilder.Append(parameters.HostPropertyList[i].Printer_DriverParam[j].DriverName +
                                                      " (" + HostController.HostController.Instance.GetInfDisplayVersion(parameters.HostPropertyList[i].Printer_DriverParam[j].Inf_Filepath) + ")");
                                }
                                else
                                {
                                    strBuilder.Append(parameters.HostPropertyList[i].Printer_DriverParam[j].DriverName +
                                                      " (" + HostController.HostController.Instance.GetInfDisplayVersion(parameters.HostPropertyList[i].Printer_DriverParam[j].Inf_Filepath64) + ")");
                                }
                                strBuilder.Append(Environment.NewLine);
                                strBuilder.Append("       ");
                                strBuilder.Append(StringResources.hostname);
                                strBuilder.Append(Environment.NewLine);
                                strBuilder.Append("       ");
                                strBuilder.Append(parameters.HostPropertyList[i].HostName);
                                strBuilder.Append(Environment.NewLine);
                            }
                        }
                 }
                 this.txbConfirm.Text = strBuilder.ToString();
                 // Giving the parent's Next button focus lets Enter confirm the step.
                 this.ParentForm.Controls["buttonNext"].Select();
               }));
            }
            catch (NullReferenceException) {
            }
        }

        /// <summary>
        /// While the wait label is shown, Next stays disabled, so a second worker cannot be
        /// started. The lookup by the name "buttonNext" breaks if the parent renames that button.
        /// </summary>
        private void lbMsg_VisibleChanged(object sender, EventArgs e) {
            Control.ControlCollection coll = this.ParentForm.Controls;
            if (lbMsg.Visible == true) {
                coll["buttonNext"].Enabled = false;
            }
            else {
                coll["buttonNext"].Enabled = true;
            }
        }

        #endregion Private Methods and Properties
    }
}
