/*
 * Wizard page that shows a read-only summary of the chosen queues, drivers and hosts, and on Next
 * checks them on a worker thread. For each host in parameters.HostPropertyList, the check asks
 * puc.IsRPCsupported and then confirms that each driver's INF file exists. On the first failure it
 * shows the error, reports AllowProceed false to the parent BaseQVAddlDlg's NextClickExecuted and
 * closes that form. If every check passes, it reports AllowProceed true. The lbMsg label serves as
 * the busy flag: while it is visible, the parent's buttonNext is disabled.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Fenvevo.Core.Workbench;
using Fenvevo.Host.Applications.PrinterUpgradeWizard.StringResource;
using Fenvevo.Host.Applications.HostInfo;

namespace Fenvevo.Host.Applications.PrinterUpgradeWizard.QVAddGUI
{
    internal class QVAddlConfirmSetting : PrinterUpgradeControl
    {
    	/// <summary>
    	/// Signature of buttonNextClickExecuted, so that method can be posted to the UI thread with
    	/// BeginInvoke together with its sender and arguments.
    	/// </summary>
    	private delegate void NextClickExecutedDelegate(object sender, NextClickEventArgs args);

    	/// <summary>
    	/// Parameterless delegate used to marshal AddLabelToUI and HideLabelToUI from the worker
    	/// thread onto the UI thread.
    	/// </summary>
    	public delegate void AddLabel();

		private IContainer components;

		private TextBox txbConfirm;

		private Label lbMsg;
		
		public QVAddlConfirmSetting()
		{
			InitializeComponent();
			// Next only starts the background check. The outcome reaches the wizard later through
			// the parent dialog's NextClickExecuted, not through this handler's arguments.
			NextClick += buttonNext_Click;
			BackClick += buttonBack_Click;
		}

		private void buttonBack_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Always reached through BeginInvoke, so it runs on the UI thread. The cast requires the
		/// parent form to be a BaseQVAddlDlg.
		/// </summary>
		private void buttonNextClickExecuted(object sender, NextClickEventArgs e)
		{
			((BaseQVAddlDlg)ParentForm).NextClickExecuted(this, e);
		}

		public void HideLabelToUI()
		{
			lbMsg.Visible = false;
		}

		/// <summary>
		/// Making lbMsg visible fires lbMsg_VisibleChanged, which disables buttonNext, so Next
		/// cannot start a second check while this one runs.
		/// </summary>
		public void AddLabelToUI()
		{
                this.lbMsg.Visible = true;
                this.lbMsg.Show();
		}

        /// <summary>
        /// Runs on the thread started by buttonNext_Click, so every control access goes through
        /// Invoke or BeginInvoke.
        /// </summary>
        private void buttonNextExecute()
        {
            try
            {
                // Invoke is synchronous, so the busy label and the disabled Next are in place
                // before the first host is queried.
                this.Invoke(new AddLabel(this.AddLabelToUI));
                for (int i = 0; i < this.parameters.HostPropertyList.Count; i++)
                {
                    // Hosts are checked in list order, and the first failure ends the whole check.
                    // For example, with hosts A and B where B fails RPC, A's INF files have been
                    // checked but B's are never examined.
                    if (!this.puc.IsRPCsupported(this.parameters.HostPropertyList[i].HostName))
                    {
                        Form form = (BaseQVAddlDlg)this.ParentForm;
                        this.lbMsg.Invoke(new AddLabel(this.HideLabelToUI));
                        // The form stays disabled while the error message runs. Invoke waits for
                        // it to finish before the result is posted.
                        this.Invoke((MethodInvoker)delegate { form.Enabled = false; ShowErrorMessage(); });
                        if (((BaseQVAddlDlg)this.ParentForm).NextClickExecuted != null)
                        {
                            NextClickEventArgs e = new NextClickEventArgs();
                            e.AllowProceed = false;
                            NextClickExecutedDelegate program = new NextClickExecutedDelegate(buttonNextClickExecuted);
                            // The result and the later close are both posted with BeginInvoke to
                            // the same UI queue, so the parent sees AllowProceed false before the
                            // form closes. Without a subscriber the form still closes.
                            BeginInvoke(program, this, e);
                        }
                        this.BeginInvoke((MethodInvoker)delegate { form.Enabled = true; form.Close(); });
                        return;
                    }
                    // A host's INF paths are checked only after that host passed the RPC check.
                    // One missing file ends the check exactly like an RPC failure.
                    for (int j = 0; j < this.parameters.HostPropertyList[i].Printer_DriverParam.Count; j++)
                    {
                        FileInfo fileInf = new FileInfo(this.parameters.HostPropertyList[i].Printer_DriverParam[j].Inf_Filepath);
                        if (!fileInf.Exists)
                        {
                            this.lbMsg.Invoke(new AddLabel(this.HideLabelToUI));
                            Form form = (BaseQVAddlDlg)this.ParentForm;
                            this.Invoke((MethodInvoker)delegate { form.Enabled = false; ShowErrorMessage(); });
                            if (((BaseQVAddlDlg)this.ParentForm).NextClickExecuted != null)
                            {
                                NextClickEventArgs e = new NextClickEventArgs();
                                e.AllowProceed = false;
                                NextClickExecutedDelegate program = new NextClickExecutedDelegate(buttonNextClickExecuted);
                                BeginInvoke(program, this, e);
                            }
                            this.BeginInvoke((MethodInvoker)delegate { form.Enabled = true; form.Close(); });
                            return;
                        }
                    }
                }
                // Reached only when every host and every INF file passed. Hiding the label
                // re-enables Next before AllowProceed true is posted.
                this.lbMsg.Invoke(new AddLabel(this.HideLabelToUI));
                if (((BaseQVAddlDlg)this.ParentForm).NextClickExecuted != null)
                {
                    NextClickEventArgs e = new NextClickEventArgs();
                    e.AllowProceed = true;
                    NextClickExecutedDelegate program = new NextClickExecutedDelegate(buttonNextClickExecuted);
                    BeginInvoke(program, this, e);
                }
            }
            catch (Exception)
            {
                // Any other failure ends the check the same way. A wizard closed meanwhile
                // (Cancel) has no window left to report to.
                if (this.IsHandleCreated)
                {
                    Form form = (BaseQVAddlDlg)this.ParentForm;
                    this.Invoke((MethodInvoker)delegate { HideLabelToUI(); form.Enabled = false; ShowErrorMessage(); });
                    if (((BaseQVAddlDlg)this.ParentForm).NextClickExecuted != null)
                    {
                        NextClickEventArgs e = new NextClickEventArgs();
                        e.AllowProceed = false;
                        BeginInvoke(new NextClickExecutedDelegate(buttonNextClickExecuted), this, e);
                    }
                    this.BeginInvoke((MethodInvoker)delegate { form.Enabled = true; form.Close(); });
                }
            }
        }

        private void buttonNext_Click(object sender, NextClickEventArgs e)
        {
            // The worker copies both UI cultures, so StringResources lookups and formatting on it
            // match the wizard's language.
            new Thread(buttonNextExecute)
            {
                CurrentUICulture = Thread.CurrentThread.CurrentUICulture,
                CurrentCulture = Thread.CurrentThread.CurrentCulture
            }.Start();
        }
				
		public override Type NextStepType
		{
			get
			{
				// Returning no type leaves the following step to the parent dialog's
				// NextClickExecuted handling.
				return null;
			}
		}

		public override Type PrevStepType
		{
			get
			{
				// Back returns to the INF selection page.
				return typeof(QVSelectAddlINF);
			}
		}
		
		private void QVAddlConfirmSetting_Load(object sender, EventArgs e)
		{
		    try
		    {
		        // The text is built in a posted callback that runs on the UI thread after Load
		        // returns, while buttonNext is selected immediately.
		        this.BeginInvoke(new MethodInvoker((() =>
		        {
		            var sBuilder = new System.Text.StringBuilder();
		            for (int i = 0; i < parameters.HostPropertyList.Count; i++)
		            {
		                for (int j = 0; j < parameters.HostPropertyList[i].Printer_DriverParam.Count; j++)
		                {
		                    // One block per queue, so a driver serving two queues on a host
		                    // appears twice. Each block holds a queue line, then the driver name
		                    // with its bit type in parentheses, then the host, with values
		                    // indented seven spaces under their labels.
		                    for (int k = 0; k < parameters.HostPropertyList[i].Printer_DriverParam[j].QueueList.Count; k++)
		                    {
		                        sBuilder.Append(Environment.NewLine);
		                        sBuilder.Append(StringResources.queuename);
		                        sBuilder.Append("  ");
		                        sBuilder.Append(parameters.HostPropertyList[i].Printer_DriverParam[j].QueueList[k]);
		                        sBuilder.Append(Environment.NewLine);
		                        sBuilder.Append("       ");
		                        sBuilder.Append(StringResources.drivername);
		                        sBuilder.Append(Environment.NewLine);
		                        sBuilder.Append("       ");
		                        sBuilder.Append(parameters.HostPropertyList[i].Printer_DriverParam[j].DriverName + " (" + parameters.HostPropertyList[i].Printer_DriverParam[j].Driver_Bit_Type + ")");
		                        sBuilder.Append(Environment.NewLine);
		                        sBuilder.Append("       ");
		                        sBuilder.Append(StringResources.hostname);
		                        sBuilder.Append(Environment.NewLine);
		                        sBuilder.Append("       ");
		                        sBuilder.Append(parameters.HostPropertyList[i].HostName);
		                        sBuilder.Append(Environment.NewLine);
		                    }
		                }
		            }
		            txbConfirm.Text = sBuilder.ToString();
		        })));
		        ParentForm.Controls["buttonNext"].Select();
		    }
		    catch (NullReferenceException)
		    {
		    }
		}
		
		/// <summary>
		/// Label visibility directly sets buttonNext: visible disables it, hidden enables it.
		/// </summary>
		private void lbMsg_VisibleChanged(object sender, EventArgs e)
		{
			Control.ControlCollection controls = ParentForm.Controls;
			if (lbMsg.Visible)
			{
				controls["buttonNext"].Enabled = false;
			}
			else
			{
				controls["buttonNext"].Enabled = true;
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
		/// SetChildIndex(…, 0) is applied last to lbMsg, which puts it on top of txbConfirm and
		/// labelBasePanelDescription in z-order. The VisibleChanged hookup is what ties the label
		/// to the Next button.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QVAddlConfirmSetting));
			this.txbConfirm = new System.Windows.Forms.TextBox();
			this.lbMsg = new System.Windows.Forms.Label();
			this.panelBaseTop.SuspendLayout();
			this.panelBaseCenter.SuspendLayout();
			this.SuspendLayout();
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
			// QVAddlConfirmSetting
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "QVAddlConfirmSetting";
			this.Load += new System.EventHandler(this.QVAddlConfirmSetting_Load);
			this.panelBaseTop.ResumeLayout(false);
			this.panelBaseCenter.ResumeLayout(false);
			this.panelBaseCenter.PerformLayout();
			this.ResumeLayout(false);
		}
    }
}
