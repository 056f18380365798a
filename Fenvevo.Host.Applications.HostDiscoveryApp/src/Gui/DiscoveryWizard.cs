/*
 * Runs a multi-step wizard that sets up host discovery: a mode step, then an AD group, IP range or
 * IP address step (skipped for the current-domain mode), then a schedule step and a confirm step.
 * Each step is a user control implementing IDiscoveryStep, and all steps share one DiscoveryParam.
 * ShowStep pushes that object into a step with SetData, and Next pulls it back with GetData.
 * Finish hands the param to DiscoveryController to start discovery. The constructor that takes an
 * existing param opens directly on the schedule step, where Apply Changes restarts the scheduled
 * job instead.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ICSharpCode.Core;

using Fenvevo.Host.Services.HostDiscovery;
using Fenvevo.Host.Applications.HostInfo.Gui;
using DeviceWindowManager = Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager.WindowManager;

namespace Fenvevo.Host.Applications.HostDiscoveryApp.Gui
{
public partial class DiscoveryWizard : Form
    {
        /// <summary>
        /// Step whose control is currently visible; null until the first ShowStep call, which
        /// ShowStep checks before hiding the old step.
        /// </summary>
        private IDiscoveryStep currentStep;
        /// <summary>
        /// Settings object shared by every step, filled in as the user advances and passed to the
        /// controller when the wizard commits.
        /// </summary>
        private DiscoveryParam param;

        public DiscoveryWizard()
            : this(false /* forAutomatic */)
        {
        }

        public DiscoveryWizard(bool forAutomatic)
        {
            ResourceService.RegisterNeutralStrings(new System.Resources.ResourceManager(typeof(Fenvevo.Host.Applications.HostDiscoveryApp.Resources.StringResource)));
            InitializeComponent();
            // The designer assigns null to ParentWizard, so these three steps get their reference
            // to this wizard only here, after InitializeComponent.
            this.ipAddrControl.ParentWizard = this;
            this.ipRangeControl.ParentWizard = this;
            this.adGroupControl.ParentWizard = this;
            // The Active Directory mode is offered only when the AD group step reports that it is
            // initialized.
            this.modeControl.SetAdModeEnabled(this.adGroupControl.AdInitialized);

            param = new DiscoveryParam();
            ShowStep(modeControl);

            if (forAutomatic)
                this.scheduleControl.SetAutomaticDiscovery();

            DeviceWindowManager.SetFormIcon(this);

            // Widens the excluded-hosts button to fit its localized text plus 30 pixels; for
            // example, text measuring 120.4 gives a width of 121 + 30 = 151.
            using (Graphics g = this.CreateGraphics())
            {
                int MARGIN = 30;
                SizeF sf = g.MeasureString(this.btnExcludedHost.Text, this.btnExcludedHost.Font);
                this.btnExcludedHost.Width = (int)Math.Ceiling(sf.Width) + MARGIN;
            }
        }

        /// <summary>
        /// Editing constructor: it keeps the caller's param rather than creating a new one and
        /// starts on the schedule step. Back, Next and Finish are hidden, so Apply Changes is the
        /// only way to commit.
        /// </summary>
        public DiscoveryWizard(DiscoveryParam param)
        {
            ResourceService.RegisterNeutralStrings(new System.Resources.ResourceManager(typeof(Fenvevo.Host.Applications.HostDiscoveryApp.Resources.StringResource)));
            InitializeComponent();
            this.ipAddrControl.ParentWizard = this;
            this.ipRangeControl.ParentWizard = this;
            this.adGroupControl.ParentWizard = this;

            this.param = param;
            this.scheduleControl.SetAutomaticDiscovery();
            ShowStep(scheduleControl);

            this.btnApplyChanges.Visible = true;
            this.btnBack.Visible = false;
            this.btnNext.Visible = false;
            this.btnFinish.Visible = false;

            DeviceWindowManager.SetFormIcon(this);
        }

        private void ShowStep(IDiscoveryStep step)
        {
            lblMsg1.Text = step.GetInstruction1();
            lblMsg2.Text = step.GetInstruction2();
            btnExcludedHost.Visible = step.ShowingExcludedHost();

            // Exactly one of Finish and Next is enabled and brought to the front, depending on
            // whether this is the confirm step.
            btnBack.Visible = !IsFirstStep(step);
            if (IsLastStep(step))
            {
                btnFinish.BringToFront();
                btnFinish.Enabled = true;
                btnNext.Enabled = false;
            }
            else
            {
                btnNext.BringToFront();
                btnFinish.Enabled = false;
                btnNext.Enabled = true;
            }

            // The step receives the current param values before it becomes visible, so it shows
            // what earlier steps collected.
            step.SetData(param);
            if (currentStep != null)
                ((UserControl)currentStep).Visible = false;
            currentStep = step;
            ((UserControl)currentStep).Visible = true;
            ((UserControl)currentStep).BringToFront();

            if (currentStep is DiscoverySelAdGroupControl)
                ((DiscoverySelAdGroupControl)currentStep).checkNext();
        }

        void ButtonNextClick(object sender, EventArgs e)
        {
            // A step rejects its input by returning false from GetData, which keeps the wizard on
            // that step.
            if (currentStep.GetData(param))
            {
                ShowStep(NextStep(currentStep));
            }
        }

        private bool IsFirstStep(IDiscoveryStep step)
        {
            return Object.ReferenceEquals(step, modeControl);
        }

        private bool IsLastStep(IDiscoveryStep step)
        {
            return Object.ReferenceEquals(step, confirmControl);
        }

        /// <summary>
        /// From the mode step, the current-domain mode goes straight to the schedule step. A mode
        /// value that matches no case falls through to the confirm step. For example, IP range
        /// leads to ipRangeControl, then the schedule step, then the confirm step.
        /// </summary>
        private IDiscoveryStep NextStep(IDiscoveryStep step)
        {
            if (Object.ReferenceEquals(step, modeControl))
            {
                switch (modeControl.GetSelectedMode())
                {
                    case DiscoveryManager.DISCOVERY_MODE_CURRENT_DOMAIN:
                        return scheduleControl;
                    case DiscoveryManager.DISCOVERY_MODE_ACTIVE_DIRECTORY:
                        return adGroupControl;
                    case DiscoveryManager.DISCOVERY_MODE_IP_RANGE:
                        return ipRangeControl;
                    case DiscoveryManager.DISCOVERY_MODE_IP_ADDRESS:
                        return ipAddrControl;
                }
            }
            else if (Object.ReferenceEquals(step, ipAddrControl) ||
                Object.ReferenceEquals(step, adGroupControl) ||
                Object.ReferenceEquals(step, ipRangeControl))
            {
                return scheduleControl;
            }
            return confirmControl;
        }

        void ButtonBackClick(object sender, EventArgs e)
        {
            ShowStep(PreviousStep(currentStep));
        }

        /// <summary>
        /// Mirrors NextStep but reads param.DiscoveryMode rather than the mode control. From the
        /// schedule step, current-domain mode and any other unmatched mode return to the mode step.
        /// </summary>
        private IDiscoveryStep PreviousStep(IDiscoveryStep step)
        {
            if (Object.ReferenceEquals(step, confirmControl))
            {
                return scheduleControl;
            }
            else if (Object.ReferenceEquals(step, scheduleControl))
            {
                switch (param.DiscoveryMode)
                {
                    case DiscoveryManager.DISCOVERY_MODE_ACTIVE_DIRECTORY:
                        return adGroupControl;
                    case DiscoveryManager.DISCOVERY_MODE_IP_ADDRESS:
                        return ipAddrControl;
                    case DiscoveryManager.DISCOVERY_MODE_IP_RANGE:
                        return ipRangeControl;
                }
            }
            return modeControl;
        }

        void ButtonFinishClick(object sender, EventArgs e)
        {
            // The confirm step's data is gathered into param, the form is disposed, and discovery
            // is then started with the same param object.
            currentStep.GetData(param);
            Dispose();
            DiscoveryController.Instance.StartDiscovery(param);
        }

        void ButtonCancelClick(object sender, EventArgs e)
        {
            Dispose();
        }

        void ButtonApplyChangesClick(object sender, EventArgs e)
        {
            // Only the schedule step's data is gathered, since that is the only step the editing
            // constructor shows.
            scheduleControl.GetData(param);
            Dispose();
            DiscoveryController.Instance.RestartScheduledJob(param);
        }

        void ButtonExcludedHostClick(object sender, EventArgs e)
        {
            ExcludedHostsDialog dialog = new ExcludedHostsDialog();
            dialog.ShowDialog();
        }


        public void EnableNextButton(Boolean enabled)
        {
            this.btnNext.Enabled = enabled;
        }

        /// <summary>
        /// The help topic is looked up by this form's type name, from the new or the old title
        /// table depending on IsHelpFileENorJA.
        /// </summary>
        private void DiscoveryWizardHelpRequested(object sender, HelpEventArgs hlpevent)
        {
						if (Core.Workbench.WorkbenchForm.Instance.IsHelpFileENorJA)
						{
								Help.ShowHelp(new Form(), Core.Workbench.WorkbenchForm.Instance.HelpFilePath,
								HelpNavigator.Topic, Core.Workbench.HelpTopicTitles.GetNewTopicTitle(GetType().Name));   
						}
						else
						{
								Help.ShowHelp(new Form(), Core.Workbench.WorkbenchForm.Instance.HelpFilePath,
								HelpNavigator.Topic, Core.Workbench.HelpTopicTitles.GetOldTopicTitle(GetType().Name));
								
						}
        }
    }
}
