/*
 * Wizard form that shows one PrinterUpgradeControl step at a time, starting with SelectDriverINF,
 * and swaps in the control whose type the current step names in NextStepType or PrevStepType. All
 * steps share one PrinterUpgradeParam object, which is handed to each new step. A Next click is
 * passed to the step, and the dialog changes pages only when the step reports back through the
 * NextClickExecuted delegate with AllowProceed set. When the reporting step has no NextStepType,
 * the dialog hides itself, runs DVUpgradeProcess modally, then closes and raises Finished.
 */
using ICSharpCode.Core;
using Fenvevo.Host.Applications.PrinterUpgradeWizard.StringResource;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace Fenvevo.Host.Applications.PrinterUpgradeWizard
{
    internal class BaseDVUpgradeDlg : System.Windows.Forms.Form
    {
        /// <summary>
        /// Settings gathered across the steps. The same object is set on each new step and re-read
        /// from the step before moving forward.
        /// </summary>
        private PrinterUpgradeParam parameters = null;
        /// <summary>
        /// The step control currently shown. It is always the one inside Controls, and its events
        /// are wired to this form.
        /// </summary>
        private PrinterUpgradeControl hostStep;
        /// <summary>
        /// Public delegate field rather than an event. It is raised after Close on both finish and
        /// cancel so a caller can react once the wizard ends.
        /// </summary>
        public System.EventHandler<System.EventArgs> Finished;
        /// <summary>
        /// Public delegate field that steps call directly to report the result of a Next click. The
        /// constructor points it at buttonNextClick_Executed.
        /// </summary>
        public System.EventHandler<NextClickEventArgs> NextClickExecuted;

        private System.Windows.Forms.Button buttonNext;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonBack;
        private System.Windows.Forms.GroupBox groupBox1;

        public BaseDVUpgradeDlg()
        {
            InitializeComponent();
            this.parameters = new PrinterUpgradeParam();
            this.hostStep = new SelectDriverINF();
            this.hostStep.Parameters = parameters;
            // The first step gets only NextQuery and EnableNext. EnabeleFinishThread and
            // DisableBackBtnThread are wired only on steps created by a Next move.
            this.hostStep.NextQuery += new System.EventHandler<System.EventArgs>(baseDVUpgradeDriverDlg_NextQuery);
            this.hostStep.EnableNext += new System.EventHandler<BoolEventArgs>(baseDVUpgradeDriverDlg_EnableNext);
            this.NextClickExecuted += new System.EventHandler<NextClickEventArgs>(buttonNextClick_Executed);
            Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager.WindowManager.SetFormIcon(this);
            this.Controls.Add(this.hostStep);
        }

        /// <summary>
        /// Lets the current step turn Next on or off; e.Trigger carries the new state.
        /// </summary>
        public void baseDVUpgradeDriverDlg_EnableNext(object sender, BoolEventArgs e)
        {
            this.buttonNext.Enabled = e.Trigger;
        }

        public void hostStep_EnableFinishThread(object sender, EventArgs e)
        {
            this.buttonNext.Enabled = true;
        }

        public void hostStep_DisableBackBtnThread(object sender, EventArgs e)
        {
            this.buttonBack.Enabled = false;
        }

        public PrinterUpgradeParam Parameters
        {
            get
            {
                return this.parameters;
            }
        }

        /// <summary>
        /// Lets a step trigger the same path as a user click on Next.
        /// </summary>
        public void baseDVUpgradeDriverDlg_NextQuery(object sender, System.EventArgs e)
        {
            this.buttonNext_Click(sender, e);
        }

        /// <summary>
        /// Runs when a step reports back after Next. When AllowProceed is false, the current step
        /// stays as it is and no button changes.
        /// </summary>
        protected void buttonNextClick_Executed(object sender, NextClickEventArgs args)
        {
            if (!args.AllowProceed)
            {
                return;
            }

            // The step's Parameters is re-read here because it is the value given to
            // DVUpgradeProcess or passed on to the next step.
            parameters = this.hostStep.Parameters;
            // A null NextStepType marks the last step. The form is hidden, not closed, while
            // DVUpgradeProcess runs, so it can act as that dialog's owner. It is closed only once
            // ShowDialog returns.
            if (this.hostStep.NextStepType == null)
            {
                this.DialogResult = DialogResult.OK;
                DVUpgradeProcess upgradeProcess = new DVUpgradeProcess(this.hostStep.Parameters);
                this.Hide();
                upgradeProcess.ShowDialog(this);
                this.Close();
                if (Finished != null)
                {
                    this.Finished(this, new EventArgs());
                }
                return;
            }

            // The old step is taken off the form before its replacement is created. Its
            // NextStepType is still read on the next line to choose the type.
            this.Controls.Remove(this.hostStep);
            try
            {
                // CreateInstance needs a public parameterless constructor on the step type.
                this.hostStep = (PrinterUpgradeControl)System.Activator.CreateInstance(this.hostStep.NextStepType);
            }
            catch (Exception)
            {
            }
            this.hostStep.Parameters = parameters;
            this.hostStep.NextQuery += new System.EventHandler<System.EventArgs>(baseDVUpgradeDriverDlg_NextQuery);
            this.hostStep.EnableNext += new System.EventHandler<BoolEventArgs>(baseDVUpgradeDriverDlg_EnableNext);
            this.hostStep.EnabeleFinishThread += new System.EventHandler(hostStep_EnableFinishThread);
            this.hostStep.DisableBackBtnThread += new System.EventHandler(hostStep_DisableBackBtnThread);
            // The new step is added only after its handlers are attached, so any event it raises
            // while being shown reaches this form.
            this.Controls.Add(this.hostStep);

            this.buttonBack.Visible = true;
            this.buttonBack.Enabled = (this.hostStep.PrevStepType != null);
            this.buttonNext.Text = (this.hostStep.NextStepType == null) ? StringResources.finish : StringResources.next;
            // The final button states come from the step itself. Next and Cancel both follow
            // NextButtonEnable, and Back follows BackButtonEnable, which replaces the value just
            // set from PrevStepType.
            this.buttonNext.Enabled = this.hostStep.NextButtonEnable;
            this.buttonCancel.Enabled = this.hostStep.NextButtonEnable;
            this.buttonBack.Enabled = this.hostStep.BackButtonEnable;
        }

        /// <summary>
        /// Hands a fresh NextClickEventArgs to the step. Nothing changes on the form here; any move
        /// happens later in buttonNextClick_Executed when the step calls NextClickExecuted.
        /// </summary>
        private void buttonNext_Click(object sender, System.EventArgs e)
        {
            NextClickEventArgs args = new NextClickEventArgs();
            this.hostStep.buttonNext_click(sender, args);

            return;
        }

        /// <summary>
        /// Does nothing on the first step, where PrevStepType is null.
        /// </summary>
        private void buttonBack_Click(object sender, System.EventArgs e)
        {
            if (this.hostStep.PrevStepType != null)
            {
                this.hostStep.buttonBack_click(sender, e);
                this.Controls.Remove(this.hostStep);
                // The right side is evaluated before the assignment, so PrevStepType is read from
                // the step being left. For example, from DVUpgradeConfirmSetting this creates a
                // SelectDriverINF.
                this.hostStep = (PrinterUpgradeControl)System.Activator.CreateInstance(this.hostStep.PrevStepType);
                // Going back hands over the dialog's own parameters field, which was last
                // refreshed on a forward move.
                this.hostStep.Parameters = this.parameters;
                this.hostStep.NextQuery += new System.EventHandler<System.EventArgs>(baseDVUpgradeDriverDlg_NextQuery);
                this.hostStep.EnableNext += new System.EventHandler<BoolEventArgs>(baseDVUpgradeDriverDlg_EnableNext);
                this.buttonNext.Text = (this.hostStep.NextStepType == null) ? StringResources.finish : StringResources.next;
                this.Controls.Add(this.hostStep);
                this.buttonBack.Enabled = (this.hostStep.PrevStepType != null);
                // Next is always re-enabled on a back move, and Back is hidden when the restored
                // step has no previous step.
                this.buttonNext.Enabled = true;
                this.buttonBack.Visible = (this.hostStep.PrevStepType != null);
            }
        }

        /// <summary>
        /// Cancel button operations
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonCancel_Click(object sender, System.EventArgs e)
        {
            // DialogResult is set before Close so the caller of ShowDialog sees Cancel.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
            if (Finished != null)
            {
                this.Finished(this, new EventArgs());
            }
        }
        private void BaseDVUpgradeDlg_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // The form's type name chooses the help topic. IsHelpFileENorJA decides whether the
            // new or the old topic-title lookup is used.
            if (Fenvevo.Core.Workbench.WorkbenchForm.Instance.IsHelpFileENorJA)
            {
                Help.ShowHelp(new Form(), Fenvevo.Core.Workbench.WorkbenchForm.Instance.HelpFilePath, HelpNavigator.Topic,
                    Fenvevo.Core.Workbench.HelpTopicTitles.GetNewTopicTitle(this.GetType().Name));
            }
            else
            {
                Help.ShowHelp(new Form(), Fenvevo.Core.Workbench.WorkbenchForm.Instance.HelpFilePath, HelpNavigator.Topic,
                    Fenvevo.Core.Workbench.HelpTopicTitles.GetOldTopicTitle(this.GetType().Name));
            }
        }

        /// <summary>
        /// Clean up all resources used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer container disposed in Dispose. The buttons and group box are added to Controls
        /// instead.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Initialize Component
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseDVUpgradeDlg));
            this.buttonNext = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonBack = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.SuspendLayout();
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
            // buttonBack
            // 
            resources.ApplyResources(this.buttonBack, "buttonBack");
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.UseVisualStyleBackColor = true;
            this.buttonBack.Click += new System.EventHandler(this.buttonBack_Click);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // BaseDVUpgradeDlg
            // 
            this.AcceptButton = this.buttonNext;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.buttonBack);
            this.Controls.Add(this.buttonNext);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "BaseDVUpgradeDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.BaseDVUpgradeDlg_HelpRequested);
            this.ResumeLayout(false);
        }
    }
}
