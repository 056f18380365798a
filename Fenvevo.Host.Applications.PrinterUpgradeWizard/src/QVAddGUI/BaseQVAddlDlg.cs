/*
 * Runs a multi-step wizard in one fixed window, where the Back, Next and Cancel buttons drive
 * whichever step is shown. Next does not move on by itself: it asks the current step, and the step
 * answers later through NextClickExecuted, which either keeps the step, swaps in the next one, or,
 * on the last step, runs QVAddlProcess. Back swaps steps directly, without asking
 * NextClickExecuted. All steps share the parameters object, and Finished is raised both after the
 * final process and after Cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
using Fenvevo.Host.Applications.PrinterUpgradeWizard.StringResource;

namespace Fenvevo.Host.Applications.PrinterUpgradeWizard.QVAddGUI
{
    /// <summary>
    /// Wizard host form. It shows one PrinterUpgradeControl step at a time, starting at
    /// QVSelectAddlINF. It replaces steps by their NextStepType and PrevStepType and hands each new
    /// step the same PrinterUpgradeParam.
    /// </summary>
    internal class BaseQVAddlDlg : Form
    {
	    /// <summary>
	    /// Reloaded from the current step before each forward swap, so a step that replaces its
	    /// Parameters object passes the replacement on.
	    /// </summary>
	    private PrinterUpgradeParam parameters;

		private PrinterUpgradeControl hostStep;

		/// <summary>
		/// Public delegate fields rather than events, so other classes can invoke them directly as
		/// well as add handlers.
		/// </summary>
		public EventHandler<EventArgs> Finished;
		
		public EventHandler<NextClickEventArgs> NextClickExecuted;

		private IContainer components;

		private Button buttonBack;

		private Button buttonNext;

		private Button buttonCancel;

		private GroupBox groupBox2;

        public BaseQVAddlDlg()
        {
            InitializeComponent();
            parameters = new PrinterUpgradeParam();
            // The first step is subscribed only to NextQuery and EnableNext, not to the two thread
            // handlers that later steps get.
            hostStep = new QVSelectAddlINF();
            hostStep.Parameters = parameters;
            hostStep.NextQuery += baseQueueViewAddlDlg_NextQuery;
            hostStep.EnableNext += baseQueueViewAddlDlg_EnableNext;
            // Steps report the result of Next through this event rather than by returning, because
            // a step may finish its checks on another thread.
            NextClickExecuted += new EventHandler<NextClickEventArgs>(buttonNextClick_Executed);
            WindowManager.SetFormIcon(this);
            Controls.Add(hostStep);
        }

        public void baseQueueViewAddlDlg_EnableNext(object sender, BoolEventArgs e)
        {
            buttonNext.Enabled = e.Trigger;
        }

        public void hostStep_EnableFinishThread(object sender, EventArgs e)
        {
            buttonNext.Enabled = true;
        }

        public void hostStep_DisableBackBtnThread(object sender, EventArgs e)
        {
            buttonBack.Enabled = false;
        }

        public PrinterUpgradeParam Parameters
        {
            get
            {
                return parameters;
            }
        }

        public void baseQueueViewAddlDlg_NextQuery(object sender, EventArgs e)
        {
            // Lets a step start the same path as a click on Next.
            buttonNext_Click(sender, e);
        }

        /// <summary>
        /// Only the Next button's visibility is read and written.
        /// </summary>
        protected bool NavigationButtonsVisible
        {
            get { return buttonNext.Visible; }
            set { buttonNext.Visible = value; }
        }
        
		/// <summary>
		/// AllowProceed false keeps the current step on screen unchanged.
		/// </summary>
		protected void buttonNextClick_Executed(object sender, NextClickEventArgs args)
		{
		    if (!args.AllowProceed)
		    {
		        return;
		    }
		    // Reads the outgoing step's Parameters before that step is replaced.
		    parameters = hostStep.Parameters;
		    // A null NextStepType marks the last step. The wizard hides, runs QVAddlProcess
		    // modally, then closes and raises Finished.
		    if (hostStep.NextStepType == null)
		    {
		        DialogResult = DialogResult.OK;
		        QVAddlProcess QVAddlProcesspDlg = new QVAddlProcess(hostStep.Parameters);
		        Hide();
		        QVAddlProcesspDlg.ShowDialog(this);
		        Close();
		        Finished?.Invoke(this, new EventArgs());
		        return;
		    }
		    Controls.Remove(hostStep);
		    try
		    {
		        // Steps are created fresh from their type, so anything carried between steps has
		        // to live in parameters.
		        hostStep = (PrinterUpgradeControl) System.Activator.CreateInstance(hostStep.NextStepType);
		    }
		    catch (Exception)
		    {
		    }
		    hostStep.Parameters = parameters;
		    hostStep.NextQuery += baseQueueViewAddlDlg_NextQuery;
		    hostStep.EnableNext += baseQueueViewAddlDlg_EnableNext;
		    hostStep.EnabeleFinishThread += hostStep_EnableFinishThread;
		    hostStep.DisableBackBtnThread += hostStep_DisableBackBtnThread;
		    Controls.Add(hostStep);
		    buttonBack.Visible = true;
		    buttonBack.Enabled = hostStep.PrevStepType != null;
		    // The label becomes Finish when the new step is the last one, so the next accepted
		    // Next runs the final process.
		    buttonNext.Text = hostStep.NextStepType == null ? StringResources.finish : StringResources.next;
		    buttonNext.Enabled = hostStep.NextButtonEnable;
		    // Cancel follows the same flag as Next.
		    buttonCancel.Enabled = hostStep.NextButtonEnable;
		    // This overrides the PrevStepType check above, so the step's own flag decides whether
		    // Back is enabled.
		    buttonBack.Enabled = hostStep.BackButtonEnable;
		}

		private void buttonNext_Click(object sender, EventArgs e)
		{
			// A fresh args object goes to the step, and the answer arrives later through
			// NextClickExecuted, not from this call.
			NextClickEventArgs args = new NextClickEventArgs();
			hostStep.buttonNext_click(sender, args);
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			// DialogResult is set before Close so the caller of ShowDialog sees Cancel.
			DialogResult = DialogResult.Cancel;
			Close();
			if (Finished != null)
			{
				Finished(this, new EventArgs());
			}
		}

		private void buttonBack_Click(object sender, EventArgs e)
		{
			if (hostStep.PrevStepType != null)
			{
				// The current step gets to react to Back before it is removed.
				hostStep.buttonBack_click(sender, e);
				Controls.Remove(hostStep);
				// PrevStepType is read from the step being left, because the right side is
				// evaluated before hostStep is reassigned.
				hostStep = (PrinterUpgradeControl)System.Activator.CreateInstance(hostStep.PrevStepType);
				hostStep.Parameters = parameters;
                hostStep.NextQuery += baseQueueViewAddlDlg_NextQuery;
                hostStep.EnableNext += baseQueueViewAddlDlg_EnableNext;
				buttonNext.Text = ((hostStep.NextStepType != null) ? StringResources.next : StringResources.finish);
				Controls.Add(hostStep);
				buttonBack.Enabled = (hostStep.PrevStepType != null);
				// Next is always re-enabled after Back, whatever the earlier step had set.
				buttonNext.Enabled = true;
				// Back is hidden, not just disabled, once the first step is reached.
				buttonBack.Visible = (hostStep.PrevStepType != null);
			}
		}

		/// <summary>
		/// The help topic is looked up by this form's type name. IsHelpFileENorJA selects the new
		/// or old topic table.
		/// </summary>
		private void BaseQVAddlDlg_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			if (WorkbenchForm.Instance.IsHelpFileENorJA)
			{
				// A new, unshown Form serves as the parent of the help window.
				Help.ShowHelp(new Form(), WorkbenchForm.Instance.HelpFilePath, HelpNavigator.Topic, HelpTopicTitles.GetNewTopicTitle(base.GetType().Name));
			}
			else
			{
				Help.ShowHelp(new Form(), WorkbenchForm.Instance.HelpFilePath, HelpNavigator.Topic, HelpTopicTitles.GetOldTopicTitle(base.GetType().Name));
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
		/// AcceptButton is Next, so pressing Enter goes through the same step check as a click on
		/// Next.
		/// </summary>
		private void InitializeComponent()
		{
		    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseQVAddlDlg));
		    this.buttonBack = new System.Windows.Forms.Button();
		    this.buttonNext = new System.Windows.Forms.Button();
		    this.buttonCancel = new System.Windows.Forms.Button();
		    this.groupBox2 = new System.Windows.Forms.GroupBox();
		    this.SuspendLayout();
		    // 
		    // buttonBack
		    // 
		    resources.ApplyResources(this.buttonBack, "buttonBack");
		    this.buttonBack.Name = "buttonBack";
		    this.buttonBack.UseVisualStyleBackColor = true;
		    this.buttonBack.Click += new System.EventHandler(this.buttonBack_Click);
		    // 
		    // buttonNext
		    // 
		    resources.ApplyResources(this.buttonNext, "buttonNext");
		    this.buttonNext.Name = "buttonNext";
		    this.buttonNext.UseVisualStyleBackColor = true;
		    this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
		    // 
		    // buttonCancel
		    // 
		    this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		    resources.ApplyResources(this.buttonCancel, "buttonCancel");
		    this.buttonCancel.Name = "buttonCancel";
		    this.buttonCancel.UseVisualStyleBackColor = true;
		    this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
		    // 
		    // groupBox2
		    // 
		    resources.ApplyResources(this.groupBox2, "groupBox2");
		    this.groupBox2.Name = "groupBox2";
		    this.groupBox2.TabStop = false;
		    // 
		    // BaseQVAddlDlg
		    // 
		    this.AcceptButton = this.buttonNext;
		    resources.ApplyResources(this, "$this");
		    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		    this.Controls.Add(this.groupBox2);
		    this.Controls.Add(this.buttonBack);
		    this.Controls.Add(this.buttonNext);
		    this.Controls.Add(this.buttonCancel);
		    this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
		    this.MaximizeBox = false;
		    this.Name = "BaseQVAddlDlg";
		    this.ShowIcon = false;
		    this.ShowInTaskbar = false;
		    this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.BaseQVAddlDlg_HelpRequested);
		    this.ResumeLayout(false);
        }
    }
}
