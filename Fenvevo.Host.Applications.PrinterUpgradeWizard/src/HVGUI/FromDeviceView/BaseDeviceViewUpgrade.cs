/*
 * Runs a wizard dialog that shows one PrinterUpgradeControl step at a time inside the form, with
 * shared Back, Next/Finish and Cancel buttons. Every step gets the same PrinterUpgradeParam
 * object, so settings made on one step carry forward and back. Clicking Next passes the click to
 * the current step, which decides whether to proceed. When NextClickExecuted is raised with
 * AllowProceed set, the form swaps in the step's NextStepType, or on the last step hides itself
 * and runs UpgardeInstallProcess modally. Steps drive the buttons through their EnableNext,
 * NextQuery and EnabeleFinishThread events.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Fenvevo.Host.Applications.PrinterUpgradeWizard.HVGUI;
using ICSharpCode.Core;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Host.Applications.PrinterUpgradeWizard.StringResource;

namespace Fenvevo.Host.Applications.PrinterUpgradeWizard.HVGUI.FromDeviceView
{
	class BaseDeviceViewUpgrade : Form
	{
		/// <summary>
		/// Shared settings object, read back from the current step's Parameters before each forward
		/// move and then given to the new step.
		/// </summary>
		private PrinterUpgradeParam parameters;
		/// <summary>
		/// The step now shown in Controls, replaced on every successful Next and Back.
		/// </summary>
		private PrinterUpgradeControl hostStep;
		/// <summary>
		/// Raised after Close on both the finish path and the cancel path.
		/// </summary>
		public EventHandler<EventArgs> Finished;
		public EventHandler<NextClickEventArgs> NextClickExecuted;
		
		/// <summary>
		/// The parameterless wizard starts at a HostList step.
		/// </summary>
		public  BaseDeviceViewUpgrade() : this(new HostList())
		{
		}

		/// <summary>The wizard starting at the given step (the host view's starts at SelectRemotePrinterDriver).</summary>
		protected BaseDeviceViewUpgrade(PrinterUpgradeControl firstStep)
		{
			InitializeComponent();
			parameters = new PrinterUpgradeParam();
			hostStep = firstStep;
			hostStep.Parameters = parameters;
			// Only NextQuery and EnableNext are wired for the first step; EnabeleFinishThread is
			// subscribed only for steps created when moving forward.
			hostStep.NextQuery += new EventHandler<EventArgs>(BaseHostUpgradeDlg_NextQuery);
			hostStep.EnableNext += new EventHandler<BoolEventArgs>(BaseHostUpgradeDlg_EnableNext);
			// The form handles its own NextClickExecuted event, so raising it with the step's
			// NextClickEventArgs is what moves the wizard on.
			this.NextClickExecuted += new EventHandler<NextClickEventArgs>(buttonNextClick_Executed);
			Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager.WindowManager.SetFormIcon(this);
			this.Controls.Add(hostStep);
			
		}

		/// <summary>
		/// Enabling the Finish button.
		/// </summary>
		public void EnableFinishButton(bool enable)
		{
			// Acts only while Next is disabled, so it can turn Next on but never off.
			if (!buttonNext.Enabled)
			{
				buttonNext.Enabled = enable;
			}

		}

		/// <summary>
		/// Handle NextEnableButton
		/// </summary>
		public void BaseHostUpgradeDlg_EnableNext(object sender, BoolEventArgs e)
		{

			this.buttonNext.Enabled = e.Trigger;

		}
		public PrinterUpgradeParam Parameters
		{
			get { return this.parameters; }
		}
		public void BaseHostUpgradeDlg_NextQuery(object sender, EventArgs e)
		{

			// A step raising NextQuery has the same effect as the user clicking Next.
			this.buttonNext_Click(sender, e);
		}

		public void hostStep_EnableFinishThread(object sender, EventArgs e)
		{
			this.buttonNext.Enabled = true;
		}


		protected bool NextButtonEnable
		{
			get { return this.buttonNext.Enabled; }
			set { this.buttonNext.Enabled = value; }
		}

		protected void buttonNextClick_Executed(object sender, NextClickEventArgs args)
		{
			// The step vetoed the move, so the current step and buttons stay as they are.
			if (!args.AllowProceed)
			{
				return;
			}
			this.parameters = hostStep.Parameters;
			// No next step means this is the last page: set the OK result, hide this form while
			// the install dialog runs modally, then close and raise Finished.
			if (hostStep.NextStepType == null)
			{
				this.DialogResult = DialogResult.OK;
				 UpgardeInstallProcess dlg = new UpgardeInstallProcess(hostStep.Parameters);
				 this.Hide();
				dlg.ShowDialog(this);
				this.Close();
				if (Finished != null)
				{
					Finished(this, new EventArgs());
				}
			    return;
			}



			this.Controls.Remove(this.hostStep);

			// NextStepType must be a PrinterUpgradeControl with a public parameterless
			// constructor, or CreateInstance or the cast throws.
			hostStep = (PrinterUpgradeControl)System.Activator.CreateInstance(hostStep.NextStepType);

			hostStep.Parameters = this.parameters;

			hostStep.NextQuery += new EventHandler<EventArgs>(this.BaseHostUpgradeDlg_NextQuery);
			hostStep.EnableNext += new EventHandler<BoolEventArgs>(this.BaseHostUpgradeDlg_EnableNext);
			hostStep.EnabeleFinishThread += new EventHandler(hostStep_EnableFinishThread);
			this.Controls.Add(hostStep);

			this.buttonBack.Visible = true;
			 // The button reads Finish when the new step has no successor.
			 this.buttonNext.Text = hostStep.NextStepType == null ? StringResources.finish : StringResources.next;
			this.buttonNext.Enabled = hostStep.NextButtonEnable;
            // Cancel stays available on every step, whatever the state of Next.
            this.buttonCancel.Enabled = true;
			this.buttonBack.Enabled = hostStep.BackButtonEnable;
			
		}

		/// <summary>
		/// A new NextClickEventArgs goes to the step, which decides whether the wizard proceeds.
		/// </summary>
		private void buttonNext_Click(object sender, EventArgs e)
		{

			
			NextClickEventArgs newArgs = new NextClickEventArgs();

			hostStep.buttonNext_click(sender, newArgs);
		}
		private void buttonBack_Click(object sender, EventArgs e)
		{
			if (hostStep.PrevStepType != null)
			{

				// The outgoing step handles Back before it is removed and replaced by a new
				// PrevStepType instance.
				hostStep.buttonBack_click(sender, e);
				this.Controls.Remove(this.hostStep);

				hostStep = (PrinterUpgradeControl)System.Activator.CreateInstance(hostStep.PrevStepType);

				hostStep.Parameters = this.parameters;

				hostStep.NextQuery += new EventHandler<EventArgs>(this.BaseHostUpgradeDlg_NextQuery);
				hostStep.EnableNext += new EventHandler<BoolEventArgs>(this.BaseHostUpgradeDlg_EnableNext);

				this.buttonNext.Text = hostStep.NextStepType == null ? StringResources.finish : StringResources.next;
				this.Controls.Add(hostStep);

				// Back stays enabled only if the new step has its own predecessor, and Next is
				// always enabled after going back.
				this.buttonBack.Enabled = (hostStep.PrevStepType == null) ? false : true;
				this.buttonNext.Enabled = true;
			}
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
			if (Finished != null)
			{
				Finished(this, new EventArgs());
			}
		}

		/// <summary>
		/// Launches help
		/// </summary>
		private void BaseDeviceViewUpgrade_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			// The topic title comes from the new or the old naming scheme and is keyed by the
			// runtime type name, so derived wizards open their own topic.
			if (Fenvevo.Core.Workbench.WorkbenchForm.Instance.IsHelpFileENorJA == true)
			{
				Help.ShowHelp(new Form(), Core.Workbench.WorkbenchForm.Instance.HelpFilePath,
					HelpNavigator.Topic,
					Core.Workbench.HelpTopicTitles.GetNewTopicTitle(this.GetType().Name));

			}
			else
			{
				Help.ShowHelp(new Form(), Core.Workbench.WorkbenchForm.Instance.HelpFilePath,
					HelpNavigator.Topic,
					Core.Workbench.HelpTopicTitles.GetOldTopicTitle(this.GetType().Name));
			}
		}

		/// <summary>
		///  Whenever a form/page is disposed, this method is called.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// AcceptButton is buttonNext, so Enter also triggers Next, and buttonCancel also carries
		/// DialogResult.Cancel.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseDeviceViewUpgrade));
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonNext = new System.Windows.Forms.Button();
            this.buttonBack = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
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
            // BaseDeviceViewUpgrade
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
            this.Name = "BaseDeviceViewUpgrade";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.BaseDeviceViewUpgrade_HelpRequested);
            this.ResumeLayout(false);

		}

		private System.ComponentModel.IContainer components;
        private Button buttonCancel;
        private GroupBox groupBox1;
        private Button buttonNext;
        private Button buttonBack;
		#endregion
	}
}
