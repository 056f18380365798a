/*
 * Runs a multi-step uninstall wizard inside one fixed-size form. Each step is a
 * BaseDVUnInstallControl created from the Type the current step reports, added to the form, and
 * given the shared UnInstallationParam object. Next first lets the current step validate through
 * NextClickEventArgs. It then either swaps in the next step or, when the step has no next type,
 * hides this form and opens DVUnInstallationProcessWizard modally before closing. Steps can drive
 * the form through their NextQuery and EnableNext events, and Finished is raised after the form
 * closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
using System.Resources;
using Fenvevo.Core.CoreServices;
using Fenvevo.Core.Workbench;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Device.Applications.DeviceInfo;
using Fenvevo.Host.Data.HostInfoData;
using Fenvevo.Device.Applications.DeviceInfo.DeviceManViewItems;
using Fenvevo.Host.Applications.HostInfo;
using Fenvevo.Host.Controller;
using Fenvevo.Host.Applications.PrinterUnInstallationWizard.Resources;

namespace Fenvevo.Host.Applications.PrinterUnInstallationWizard.DVGUI
{
    class BaseDVUnInstallationDlg : Form
    {
        /// <summary>
        /// Shared wizard state handed to every step. It is reassigned from the step after a
        /// successful Next, so a step may replace the object.
        /// </summary>
        private UnInstallationParam parameters;
        private BaseDVUnInstallControl hostStep;
        /// <summary>
        /// Raised after the form has closed, on both the finish path and the cancel path. It is a
        /// public delegate field and is null when nothing has subscribed.
        /// </summary>
        public EventHandler<System.EventArgs> Finished;
        private System.ComponentModel.IContainer components = null;
        private Button buttonNext;
        private Button buttonCancel;
        private GroupBox groupBox1;
        public BaseDVUnInstallationDlg()
        {
            InitializeComponent();
            parameters = new UnInstallationParam();
            // The first step is the confirmation setting control. Its EnabeleFinishThread event is
            // not subscribed here, unlike steps reached through Next.
            hostStep = new DVUnInstallConfirmSetting();
            hostStep.Parameters = this.parameters;
            hostStep.NextQuery += new EventHandler<System.EventArgs>(this.baseDVUnInstallationDlg_NextQuery);
            hostStep.EnableNext += new EventHandler<BoolEventArgs>(this.baseDVUnInstallationDlglg_EnableNext);
            WindowManager.SetFormIcon(this);
            this.Controls.Add(hostStep);
            // A step with no NextStepType is the last one, so the button reads finish instead of
            // next.
            this.buttonNext.Text = (hostStep.NextStepType == null) ? StringResources.finish : StringResources.next;
        }

        /// <summary>
        /// Copies the step's request straight onto the Next button; e.Trigger true enables it.
        /// </summary>
        public void baseDVUnInstallationDlglg_EnableNext(object sender, BoolEventArgs e)
        {
            this.buttonNext.Enabled = e.Trigger;
        }

        /// <summary>
        /// Enables Next whatever state the step left it in.
        /// </summary>
        public  void hostStep_EnableFinishThread(object sender, System.EventArgs e)
        {
            this.buttonNext.Enabled = true;
        }

        public UnInstallationParam Parameters
        {
            get
            {
                return parameters;
            }
        }

        /// <summary>
        /// Lets a step advance itself: when the step raises NextQuery, the dialog runs the same
        /// path as a Next click, including the step's own validation.
        /// </summary>
        public void baseDVUnInstallationDlg_NextQuery(object sender, System.EventArgs e)
        {
            this.buttonNext_Click(sender, e);
        }

        /// <summary>
        /// Covers only the Next button; Cancel visibility is set separately in buttonNext_Click.
        /// </summary>
        protected bool NavigationButtonsVisible
        {
            get
            {
                return this.buttonNext.Visible;
            }
            set
            {
                this.buttonNext.Visible = value;
            }
        }

        /// <summary>
        /// The step vetoes moving on by clearing AllowProceed in its buttonNext_click handler;
        /// nothing else changes then.
        /// </summary>
        private void buttonNext_Click(object sender, System.EventArgs e)
        {
            NextClickEventArgs nextevent = new NextClickEventArgs();
            hostStep.buttonNext_click(sender, nextevent);
            if (!nextevent.AllowProceed)
            {
                return;
            }
            parameters = this.hostStep.Parameters;
            // Last step: the process wizard runs modally while this form is hidden, and Close and
            // Finished follow only once it returns.
            if (hostStep.NextStepType == null)
            {
                DialogResult = DialogResult.OK;
                DVUnInstallationProcessWizard callWizard = new DVUnInstallationProcessWizard(this.hostStep.Parameters);
                this.Hide();
                callWizard.ShowDialog(this);
                this.Close();
                if (Finished != null)
                {
                    Finished(this, new System.EventArgs());
                }
                return;
            }
            // Removed before the next step is created, so only one step control sits on the form.
            this.Controls.Remove(hostStep);


            try
            {
                // The step type needs a public parameterless constructor, since
                // Activator.CreateInstance is called with the type alone.
                hostStep = (BaseDVUnInstallControl)System.Activator.CreateInstance(hostStep.NextStepType);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.StackTrace, "error");
            }
            // Handlers are attached to each new instance, because every step is a fresh object
            // with no subscribers.
            hostStep.Parameters = parameters;
            hostStep.NextQuery += new EventHandler<System.EventArgs>(this.baseDVUnInstallationDlg_NextQuery);
            hostStep.EnableNext += new EventHandler<BoolEventArgs>(this.baseDVUnInstallationDlglg_EnableNext);
            hostStep.EnabeleFinishThread += new EventHandler(this.hostStep_EnableFinishThread);
            this.Controls.Add(hostStep);
            NavigationButtonsVisible = hostStep.NavigationButtonsVisible;

            this.buttonNext.Text = (hostStep.NextStepType == null) ? StringResources.finish : StringResources.next;
            this.buttonNext.Enabled = hostStep.NextButtonEnable;
            
            // On the final step Cancel is hidden, so Finish is the only button left.
            if (hostStep.NextStepType == null)
            {
                this.buttonCancel.Visible = false;
            }
        }
        /// <summary>
        /// Moves back only when the step names a previous type. The step's buttonBack_click runs
        /// before the step is discarded, and Next is re-enabled without asking the new step.
        /// </summary>
        private void buttonBack_Click(object sender, System.EventArgs e)
        {
            if (hostStep.PrevStepType != null)
            {
                hostStep.buttonBack_click(sender, e);
                this.Controls.Remove(hostStep);
                hostStep = (BaseDVUnInstallControl)System.Activator.CreateInstance(hostStep.PrevStepType);
                hostStep.Parameters = parameters;
                hostStep.NextQuery += new EventHandler<System.EventArgs>(this.baseDVUnInstallationDlg_NextQuery);
                hostStep.EnableNext += new EventHandler<BoolEventArgs>(this.baseDVUnInstallationDlglg_EnableNext);
                this.buttonNext.Text = (hostStep.NextStepType == null) ? StringResources.finish : StringResources.next;
                this.Controls.Add(hostStep);
                this.buttonNext.Enabled = true;
                this.NavigationButtonsVisible = hostStep.NavigationButtonsVisible;
            }
        }
   
        private void buttonCancel_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
            if (Finished != null)
            {
                Finished(this, new System.EventArgs());
            }
        }

        private void BaseDVUnInstallationDlg_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The help topic is keyed by the runtime type name. The workbench's help file flag chooses
        /// between the new and the old title table.
        /// </summary>
        private void BaseDVUnInstallationDlg_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            if (WorkbenchForm.Instance.IsHelpFileENorJA)
                Help.ShowHelp(new Form(), WorkbenchForm.Instance.HelpFilePath, HelpNavigator.Topic, HelpTopicTitles.GetNewTopicTitle(this.GetType().Name));
            else Help.ShowHelp(new Form(), WorkbenchForm.Instance.HelpFilePath, HelpNavigator.Topic, HelpTopicTitles.GetOldTopicTitle(this.GetType().Name));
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseDVUnInstallationDlg));
            this.buttonNext = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.SuspendLayout();
            resources.ApplyResources(this.buttonNext, "buttonNext");
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.UseVisualStyleBackColor = true;
            this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            this.AcceptButton = this.buttonNext;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.buttonNext);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "BaseDVUnInstallationDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.BaseDVUnInstallationDlg_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.BaseDVUnInstallationDlg_HelpRequested);
            this.ResumeLayout(false);
        }
    }
    /// <summary>
    /// Passed to a step's Next handler; the step sets AllowProceed to false to keep the wizard on
    /// the current page.
    /// </summary>
    class NextClickEventArgs : System.EventArgs
    {
        /// <summary>
        /// Defaults to true, so a step that ignores the event lets the wizard continue.
        /// </summary>
        public bool AllowProceed = true;
        public NextClickEventArgs() { }
    }
}
