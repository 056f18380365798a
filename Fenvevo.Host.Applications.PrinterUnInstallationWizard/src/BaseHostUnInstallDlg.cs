/*
 * Runs a printer-uninstallation wizard as a fixed dialog that shows one step control at a time.
 * Each step names the next or previous step type, and the dialog swaps to it. One
 * UnInstallationParam object is created up front and handed to each new step, so data gathered on
 * earlier steps travels forward. Steps call back through NextQuery, EnableNext and
 * EnabeleFinishThread to drive the Next button, and a step can block Next through
 * NextClickEventArgs. When the current step has no next type, the dialog hides, runs
 * UnInstallationProcessWizard modally with the collected parameters, then closes and raises
 * Finished.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Fenvevo.Device.DeviceInfo;
using Fenvevo.Host.HostController;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Core.Security.Protection;
using Fenvevo.Core.Workbench;

namespace Fenvevo.Host.Applications.PrinterUnInstallationWizard
{
    class BaseHostUnInstallDlg : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonNext;
        private System.Windows.Forms.Button buttonBack;
        /// <summary>
        /// Shared across steps: each step created by Next or Back is given this object, and Next
        /// first takes back whatever the current step reports as its Parameters.
        /// </summary>
        private UnInstallationParam parameters;
        /// <summary>
        /// The step control now on the form; moving forward or back replaces it with a new instance
        /// rather than reusing an earlier one.
        /// </summary>
        private BaseHostUnInstallControl hostStep;

        /// <summary>
        /// Public delegate field, raised after the dialog closes, both once the process wizard
        /// returns and on Cancel; it stays null unless a caller assigns it.
        /// </summary>
        public EventHandler<EventArgs> Finished;

        /// <summary>
        /// The default entry point starts the wizard at the SelectRemotePrinter step.
        /// </summary>
        public BaseHostUnInstallDlg() : this(new SelectRemotePrinter())
        {
        }

        /// <summary>The wizard starting at the given step (the device view's starts at HostList).</summary>
        protected BaseHostUnInstallDlg(BaseHostUnInstallControl firstStep)
        {
            InitializeComponent();

            parameters = new UnInstallationParam();

            hostStep = firstStep;
            hostStep.Parameters = parameters;
            hostStep.NextQuery += new EventHandler<EventArgs>(baseHostUnInstallDlg_NextQuery);
			// The first step is not subscribed to EnabeleFinishThread; only steps created by Next
			// get that handler.
			hostStep.EnableNext += new EventHandler<BoolEventArgs>(baseHostUnInstallDlg_EnableNext);

            Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager.WindowManager.SetFormIcon(this);
            Controls.Add(hostStep);
        }
        public void hostStep_EnabeleFinishThread(object sender, EventArgs e)
        {
            buttonNext.Enabled = true;

        }
        public void baseHostUnInstallDlg_EnableNext(object sender, BoolEventArgs e)
        {

            // Lets the step turn Next on or off as its inputs change.
            buttonNext.Enabled = e.Trigger;
        }
        public UnInstallationParam Parameters
        {
            get { return parameters; }
        }

        public void baseHostUnInstallDlg_NextQuery(object sender, EventArgs e)
        {
            // A step can raise NextQuery to advance as if Next were clicked, and its own check in
            // buttonNext_click still applies.
            buttonNext_Click(sender, e);
        }
        protected bool NextButtonEnable
        {
            get { return buttonNext.Enabled; }
            set { buttonNext.Enabled = value; }
        }
        protected bool NavigationButtonsVisible
        {
            // Reports true only when Back and Next are both visible.
            get { return buttonBack.Visible && buttonNext.Visible; }
            set
            {
                buttonBack.Visible = value;
                buttonNext.Visible = value;
            }
        }

        private void buttonNext_Click(object sender, EventArgs e)
        {
            NextClickEventArgs nextClickArgs = new NextClickEventArgs();
            // The step checks or gathers its data here, and it clears AllowProceed to keep the
            // wizard on its page.
            hostStep.buttonNext_click(sender, nextClickArgs);

            if (!nextClickArgs.AllowProceed)
                return;


            parameters = hostStep.Parameters;
            // A null NextStepType marks the current step as the last one, so Next starts the
            // removal instead of changing pages.
            if (hostStep.NextStepType == null)
            {
                DialogResult = DialogResult.OK;
                UnInstallationProcessWizard processWizard = new UnInstallationProcessWizard(hostStep.Parameters);
                Hide();
                // ShowDialog blocks until the process wizard closes, so Close and Finished run
                // only after it returns.
                processWizard.ShowDialog(this);
                Close();
                if (Finished != null)
                    Finished(this, new EventArgs());
                return;
            }
            Controls.Remove(hostStep);
            // NextStepType must name a type derived from BaseHostUnInstallControl that has a
            // public parameterless constructor, or the Activator call or the cast throws.
            hostStep = (BaseHostUnInstallControl)System.Activator.CreateInstance(hostStep.NextStepType);
            hostStep.Parameters = parameters;
            hostStep.NextQuery += new EventHandler<EventArgs>(baseHostUnInstallDlg_NextQuery);
            hostStep.EnableNext += new EventHandler<BoolEventArgs>(baseHostUnInstallDlg_EnableNext);
            hostStep.EnabeleFinishThread += new EventHandler(hostStep_EnabeleFinishThread);
            Controls.Add(hostStep);

            buttonBack.Enabled = true;
            NavigationButtonsVisible = hostStep.NavigationButtonsVisible;
            // The button reads finish when the new step is the last one, and next otherwise.
            buttonNext.Text = hostStep.NextStepType == null ? Resources.StringResources.finish : Resources.StringResources.next;
            if (hostStep.NextStepType == null)
            {
                buttonCancel.Visible = true;
            }
            // The new step's own flags set the final Next and Back states, overriding the Back
            // value set above.
            buttonNext.Enabled = hostStep.NextButtonEnable;
            buttonBack.Enabled = hostStep.BackButton;
        }

        private void buttonBack_Click(object sender, EventArgs e)
        {
            // On a step with no previous type, Back does nothing.
            if (hostStep.PrevStepType != null)
            {
                // The step being left is told before it is removed.
                hostStep.buttonBack_click(sender, e);
                Controls.Remove(hostStep);
                hostStep = (BaseHostUnInstallControl)System.Activator.CreateInstance(hostStep.PrevStepType);
                hostStep.Parameters = parameters;
                hostStep.NextQuery += new EventHandler<EventArgs>(baseHostUnInstallDlg_NextQuery);
                hostStep.EnableNext += new EventHandler<BoolEventArgs>(baseHostUnInstallDlg_EnableNext);
                buttonNext.Text = hostStep.NextStepType == null ? Resources.StringResources.finish : Resources.StringResources.next;
                Controls.Add(hostStep);
                buttonBack.Enabled = hostStep.PrevStepType == null ? false : true;
                // Going back always re-enables Next and leaves Next's visibility as it was.
                buttonNext.Enabled = true;
                buttonBack.Visible = hostStep.PrevStepType == null ? false : true;

            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // The designer also gives this button DialogResult.Cancel; the handler sets it again,
            // closes, and then raises Finished.
            DialogResult = DialogResult.Cancel;
            Close();
            if (Finished != null)
                Finished(this, new EventArgs());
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseHostUnInstallDlg));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonNext = new System.Windows.Forms.Button();
            this.buttonBack = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonNext
            // 
            resources.ApplyResources(this.buttonNext, "buttonNext");
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.UseVisualStyleBackColor = true;
            this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
            // 
            // buttonBack
            // 
            resources.ApplyResources(this.buttonBack, "buttonBack");
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.UseVisualStyleBackColor = true;
            this.buttonBack.Click += new System.EventHandler(this.buttonBack_Click);
            // 
            // BaseHostUnInstallDlg
            // 
            this.AcceptButton = this.buttonNext;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.buttonNext);
            this.Controls.Add(this.buttonBack);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "BaseHostUnInstallDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.BaseHostUnInstallDlg_HelpRequested);
            this.ResumeLayout(false);

        }
        void BaseHostUnInstallDlg_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // The topic is looked up by the runtime type name, so a subclass gets its own help
            // topic; the flag picks between the new and old title tables.
            if (WorkbenchForm.Instance.IsHelpFileENorJA)
            {
                Help.ShowHelp(new Form(), WorkbenchForm.Instance.HelpFilePath, HelpNavigator.Topic, HelpTopicTitles.GetNewTopicTitle(this.GetType().Name));
            }
            else
            {
                Help.ShowHelp(new Form(), WorkbenchForm.Instance.HelpFilePath, HelpNavigator.Topic, HelpTopicTitles.GetOldTopicTitle(this.GetType().Name));
            }
        }
    }
    class NextClickEventArgs : EventArgs
    {
        /// <summary>
        /// Defaults to true, so Next proceeds unless the step clears it.
        /// </summary>
        public bool AllowProceed = true;
    }
}
