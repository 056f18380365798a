/*
 * Runs a wizard form that shows one PrinterUpgradeControl step at a time and swaps steps by
 * creating the type named by the current step's NextStepType or PrevStepType. Every step is handed
 * the same PrinterUpgradeParam object. A click on Next goes to the current step's buttonNext_click
 * with fresh NextClickEventArgs. buttonNextClick_Executed, wired to NextClickExecuted, then either
 * builds the next step or, on the last step, runs the upgrade. Steps drive the buttons through
 * NextQuery, EnableNext and the finish and back events, and both Cancel and the final step raise
 * Finished after the form closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
using Fenvevo.Core.Workbench;
using Fenvevo.Host.Applications.PrinterUpgradeWizard.StringResource;

namespace Fenvevo.Host.Applications.PrinterUpgradeWizard.QVGUI
{ 
    /// <summary>
    /// Summary description for BaseQueueViewUpgradeDlg.
    /// </summary>
    internal class BaseQueueViewUpgradeDlg : System.Windows.Forms.Form
    {
        /// <summary>
        /// The parameter object shared by the steps. Next replaces it with whatever the current
        /// step's Parameters returns, and Back hands it to the rebuilt previous step.
        /// </summary>
        PrinterUpgradeParam parameters;

        /// <summary>
        /// The step now on screen. Each swap removes the old step from Controls before the new one
        /// is added.
        /// </summary>
        PrinterUpgradeControl hostStep;

        /// <summary>
        /// This is a public delegate field, not an event, so any holder can invoke it or overwrite
        /// it with =.
        /// </summary>
        public EventHandler<EventArgs> Finished;

        /// <summary>
        /// The constructor adds buttonNextClick_Executed here. Assigning with = instead of += would
        /// drop that handler, and the wizard would stop advancing.
        /// </summary>
        public EventHandler<NextClickEventArgs> NextClickExecuted;
    
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button buttonNext;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonBack;
        private System.Windows.Forms.GroupBox groupBox2;

        /// <summary>
        /// The first step is QVSelectDriverINF. The finish-thread and back-button handlers are
        /// wired only on steps created by Next.
        /// </summary>
        public BaseQueueViewUpgradeDlg()
        {
            InitializeComponent();
            
            parameters = new PrinterUpgradeParam();
            hostStep = new QVSelectDriverINF();
            hostStep.Parameters = parameters;
            hostStep.NextQuery += new EventHandler<EventArgs>(baseQueueViewUpgradeDlg_NextQuery);
            hostStep.EnableNext +=new EventHandler<BoolEventArgs>(baseQueueViewUpgradeDlg_EnableNext);
            NextClickExecuted += new EventHandler<NextClickEventArgs>(buttonNextClick_Executed);
            
            WindowManager.SetFormIcon(this);
            // The step is added after InitializeComponent, so it comes after the group box and
            // buttons in Controls.
            this.Controls.Add(hostStep);
        }

        public void baseQueueViewUpgradeDlg_EnableNext(object sender, BoolEventArgs e)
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
            get { return parameters; }
        }

        public void baseQueueViewUpgradeDlg_NextQuery(object sender, EventArgs e)
        {
            // Lets a step press Next itself, taking the same path as a click on the Next button.
            buttonNext_Click(sender,e);
        }

        /// <summary>
        /// Advances only when the step set AllowProceed. The current step's parameters are saved,
        /// and the next step receives the same object.
        /// </summary>
        protected void buttonNextClick_Executed(object sender, NextClickEventArgs args)
        {
            if (!args.AllowProceed)                         //quit if we are not allowed to proceed
                return;

            parameters = hostStep.Parameters;              // saves the state     
                  
            // On the last step, this dialog hides while QVUpgradeProcess runs modally. It then
            // closes with OK and raises Finished.
            if (hostStep.NextStepType == null)            //  check if this is the last step
            {
                DialogResult = DialogResult.OK;
               
                QVUpgradeProcess dlg = new QVUpgradeProcess(hostStep.Parameters);    //  then open the upgrade process in a dialog
                this.Hide();   
                dlg.ShowDialog(this);
                // Close runs only after ShowDialog returns, so the upgrade dialog has ended before
                // this form closes and Finished is raised.
                Close();
              
                if (Finished != null)
                    Finished(this, new EventArgs());

                return;
            }
            
            this.Controls.Remove(hostStep);
            try
            {
                // If creation throws, only the stack trace is shown, and hostStep still refers to
                // the step just removed. The lines below then set up that step and add it back.
                hostStep = (PrinterUpgradeControl)System.Activator.CreateInstance(hostStep.NextStepType);
            }
            catch (Exception  err)
            {
                MessageBox.Show(err.StackTrace, "error");
            }

            hostStep.Parameters = parameters;
            hostStep.NextQuery += new EventHandler<EventArgs>(baseQueueViewUpgradeDlg_NextQuery);
            hostStep.EnableNext +=new EventHandler<BoolEventArgs>(baseQueueViewUpgradeDlg_EnableNext);
            hostStep.EnabeleFinishThread += new EventHandler(hostStep_EnableFinishThread);
            hostStep.DisableBackBtnThread += new EventHandler(hostStep_DisableBackBtnThread);
            this.Controls.Add(hostStep);

            buttonBack.Visible = true;
            // The final enabled state of Back comes from BackButtonEnable, which is applied
            // further down and replaces this PrevStepType test.
            buttonBack.Enabled = (hostStep.PrevStepType == null ? false : true);
            buttonNext.Text = (hostStep.NextStepType == null ? StringResources.finish : StringResources.next);
            buttonNext.Enabled = hostStep.NextButtonEnable;
            buttonBack.Enabled = hostStep.BackButtonEnable;
            // Cancel follows NextButtonEnable, so a step that disables Next also disables Cancel.
            buttonCancel.Enabled = hostStep.NextButtonEnable;

        }

        private void buttonNext_Click(object sender, System.EventArgs e)
        {
            // A new args object is made for each click, so nothing carries over from an earlier
            // click.
            NextClickEventArgs nextargs = new NextClickEventArgs();
            hostStep.buttonNext_click(sender, nextargs);
        }
            
        private void buttonCancel_Click(object sender, System.EventArgs e)
        {
            // DialogResult is set before Close, so a caller of ShowDialog sees Cancel. Finished is
            // raised only once the form has closed.
            DialogResult = DialogResult.Cancel;
            Close();
            if (Finished != null)
                Finished(this, new EventArgs());
        }

        /// <summary>
        /// The current step handles Back first. The previous step is then rebuilt from the
        /// parameters saved at the last Next, not from the current step. Back is hidden on the
        /// first step, and Next is always re-enabled.
        /// </summary>
        private void buttonBack_Click(object sender, System.EventArgs e)
        {
            // On the first step PrevStepType is null, and Back does nothing.
            if (hostStep.PrevStepType != null)
            {
                hostStep.buttonBack_click(sender, e);

                this.Controls.Remove(hostStep);
                    
                // The right side is evaluated before the assignment, so PrevStepType is read from
                // the step being replaced.
                hostStep = (PrinterUpgradeControl)System.Activator.CreateInstance(hostStep.PrevStepType);
                hostStep.Parameters = parameters;
               
                hostStep.NextQuery += new EventHandler<EventArgs>(baseQueueViewUpgradeDlg_NextQuery);
                hostStep.EnableNext +=new EventHandler<BoolEventArgs>(baseQueueViewUpgradeDlg_EnableNext);

               
                buttonNext.Text = (hostStep.NextStepType == null ? StringResources.finish : StringResources.next);                  
                this.Controls.Add(hostStep);
                buttonBack.Enabled = (hostStep.PrevStepType == null ? false : true);
                buttonNext.Enabled = true;										 
                buttonBack.Visible = (hostStep.PrevStepType == null ? false : true);

            }

        }

        /// <summary>
        /// IsHelpFileENorJA selects between the new and old topic title for this form's type name.
        /// </summary>
        private void BaseQueueViewUpgradeDlg_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
			if(WorkbenchForm.Instance.IsHelpFileENorJA)
			{
				// A new Form is passed as the help parent on each request.
				Help.ShowHelp(new Form(),WorkbenchForm.Instance.HelpFilePath,HelpNavigator.Topic,HelpTopicTitles.GetNewTopicTitle(this.GetType().Name));
			}
			else
			{
				Help.ShowHelp(new Form(),WorkbenchForm.Instance.HelpFilePath,HelpNavigator.Topic,HelpTopicTitles.GetOldTopicTitle(this.GetType().Name));
			}
		}

        protected override void Dispose( bool disposing )
        {
            // The designer container is disposed only when called through Dispose(). base.Dispose
            // runs in both cases.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }	

        /// <summary>
        /// Text, sizes and positions come from the form's resources. AcceptButton makes Enter run
        /// buttonNext_Click, and the Cancel button's DialogResult sets the form's result to Cancel
        /// as well as running its handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseQueueViewUpgradeDlg));
            this.buttonNext = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonBack = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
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
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // BaseQueueViewUpgradeDlg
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
            this.Name = "BaseQueueViewUpgradeDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.BaseQueueViewUpgradeDlg_HelpRequested);
            this.ResumeLayout(false);
        }
        
    }
}
