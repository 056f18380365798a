using System;
using System.Windows.Forms;
using Controls = System.Windows.Forms.Control;
using ICSharpCode.Core;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Host.HostController;
using System.Drawing;
using Fenvevo.Host.Data.HostInfoData;
using log4net;

namespace Fenvevo.Host.Applications.PrinterUnInstallationWizard.DVGUI
{
    /// <summary>
    /// Base clase to UnInstallation Control.
    /// </summary>
    internal class BaseDVUnInstallControl : UserControl
    {

        /// <summary>
        /// Defines if this is the finish driver installation dialog
        /// </summary>
        private bool isFinishDialog = false;
        /// <summary>
        /// Sets if next button enabled or disabled
        /// </summary>
        private bool btnNext = false;
        /// <summary>
        /// Event triggered to enable the finish thread.
        /// </summary>
        public event EventHandler EnabeleFinishThread;
        /// <summary>
        /// Event called to query if can proceed to next wizard step.
        /// </summary>
        protected EventHandler<EventArgs> nextQuery;
        /// <summary>
        /// Event triggered to enable or disable the next button.
        /// </summary>
        protected EventHandler<BoolEventArgs> enableNext;
        /// <summary>
        /// Parameter that will encapsulate all the periferic information 
        /// </summary> 
        protected UnInstallationParam parameters;
        /// <summary>
        /// HostController class object
        /// </summary>
        protected PrinterUnInstallController huc = new PrinterUnInstallController();

        /// <summary>
        /// Required designer variable
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        protected System.Windows.Forms.Panel panelBaseTop;
        protected System.Windows.Forms.Label labelBaseTopCaption;
        protected System.Windows.Forms.Panel panelBaseCenter;
        protected System.Windows.Forms.Label labelBasePanelDescription;

        /// <summary>
        /// Basic Empty Constructor
        /// </summary>
        public BaseDVUnInstallControl()
        {
            // Runs before any derived constructor body, so the protected panels and labels already
            // exist when a derived InitializeComponent reapplies resources to them or adds
            // controls to them.
            InitializeComponent();
        }

        /// <summary>
        /// Access to isFinishDialog
        /// </summary>
        public bool IsFinishDialog
        {
            set { isFinishDialog = value; }
           get { return isFinishDialog; }
        }
        /// <summary>
        /// Query the parent dialog to continue to next wizard step
        /// </summary>
        public event EventHandler<EventArgs> NextQuery
        {
            // The protected backing field lets derived steps raise this event. A field-like event
            // could only be raised inside this class.
            add { nextQuery += value; }
            remove { nextQuery -= value; }
        }
        /// <summary>
        ///Event triggered to enable or disable the next button.
        /// </summary>
        public event EventHandler<BoolEventArgs> EnableNext
        {
            // Uses the same pattern as NextQuery, so derived steps can raise EnableNext with a
            // BoolEventArgs.
            add { enableNext += value; }
            remove { enableNext -= value; }
        }

        /// <summary>
        /// Query the parent to inform thatback has been pressed
        /// </summary>
        protected event EventHandler<EventArgs> BackClick;
        /// <summary>
        /// Query the parent to inform thata next has been pressed
        /// </summary>
        protected event EventHandler<NextClickEventArgs> NextClick;

        /// <summary>
        /// When next is pressed it fires NextClick event handler if anyone is subscribed
        /// </summary>
        public void buttonNext_click(object sender, EventArgs ea)
        {
            if (NextClick != null)
            {
                // ea must really be a NextClickEventArgs, because any other EventArgs makes this
                // cast throw InvalidCastException. Handlers change AllowProceed on the very
                // instance the caller passed in.
                NextClick(sender, (NextClickEventArgs)ea);
            }
        }
        /// <summary>
        /// When back is pressed it fires BackClick event handler if anyone is subscribed
        /// </summary>
        public void buttonBack_click(object sender, EventArgs ea)
        {
            if (BackClick != null)
                BackClick(sender, ea);
        }

        /// <summary>
        /// Triggers EnableFinishThread event callback.
        /// </summary>
        public void TriggerEnableFinishThread()
        {
            if (EnabeleFinishThread != null)
            {
                // Raising a delegate with no subscribers would throw NullReferenceException, so
                // the event is raised only when a handler exists.
                EnabeleFinishThread(this, EventArgs.Empty);
            }
        }
        /// <summary>
        ///  Initialises message box for displaying error message
        /// </summary>
        public void ShowErrorMessage()
        {
            // The parent form owns the box, so it is modal to the wizard. The text is the
            // localized "error_case_check" entry.
            MessageBox.Show(this.ParentForm, LocalizeManager.GetLocalized("error_case_check"), WorkbenchForm.Instance.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        #region Must override to handle wizard
        /// <summary>
        /// Virtual value to enable or disable the next button.
        /// </summary>
        public virtual bool NextButtonEnable
        {
            set
            {
                btnNext = value;
            }

            get
            {
                // The base always reports true, so Next stays available unless a derived step
                // overrides this.
                return true;
            }
        }
        /// <summary>
        /// Virtual value to assign next control.
        /// </summary>
        public virtual Type NextStepType
        {
            // The base returns null. Derived steps override this to name the control type of the
            // following step.
            get { return null; }
        }

        /// <summary>
        /// Virtual value to assign prevoius control.
        /// </summary>
        public virtual Type PrevStepType
        {
            // The base returns null. Derived steps override this to name the control type of the
            // preceding step.
            get { return null; }
        }
        #endregion
        /// <summary>
        /// Handles the complete driver parameter parameter of all the  
        /// host devices for the selected driver in driverview for uninstallation.
        /// </summary>
        public UnInstallationParam Parameters
        {
            get
            {
                return parameters;
            }
            set
            {
                parameters = value;
            }
        }
        /// <summary>
        ///  Virtual value to show or hide the navigation buttons.
        /// </summary>
        public virtual bool NavigationButtonsVisible
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless something assigns it, so it is checked before disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseDVUnInstallControl));
            this.panelBaseTop = new System.Windows.Forms.Panel();
            this.labelBaseTopCaption = new System.Windows.Forms.Label();
            this.panelBaseCenter = new System.Windows.Forms.Panel();
            this.labelBasePanelDescription = new System.Windows.Forms.Label();
            this.panelBaseTop.SuspendLayout();
            this.panelBaseCenter.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBaseTop
            // 
            this.panelBaseTop.BackColor = System.Drawing.SystemColors.Window;
            this.panelBaseTop.Controls.Add(this.labelBaseTopCaption);
            resources.ApplyResources(this.panelBaseTop, "panelBaseTop");
            this.panelBaseTop.Name = "panelBaseTop";
            // 
            // labelBaseTopCaption
            // 
            resources.ApplyResources(this.labelBaseTopCaption, "labelBaseTopCaption");
            this.labelBaseTopCaption.Name = "labelBaseTopCaption";
            // 
            // panelBaseCenter
            // 
            resources.ApplyResources(this.panelBaseCenter, "panelBaseCenter");
            this.panelBaseCenter.Controls.Add(this.labelBasePanelDescription);
            this.panelBaseCenter.Name = "panelBaseCenter";
            // 
            // labelBasePanelDescription
            // 
            resources.ApplyResources(this.labelBasePanelDescription, "labelBasePanelDescription");
            this.labelBasePanelDescription.Name = "labelBasePanelDescription";
            // 
            // BaseDVUnInstallControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelBaseCenter);
            this.Controls.Add(this.panelBaseTop);
            this.Name = "BaseDVUnInstallControl";
            this.panelBaseTop.ResumeLayout(false);
            this.panelBaseCenter.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
    /// <summary>
    /// Holds a value so that we know whether the navigation buttons should be enabled.
    /// </summary>
    public class BoolEventArgs : System.EventArgs
    {
        /// <summary>
        /// Helps enable and disable buttons.
        /// </summary>
        private bool trigger;
        /// <summary>
        /// Constructor to set the value for event args. 
        /// </summary>
        /// <param name="trigger">True if the the buttons need to be enabled, else false.</param>
        public BoolEventArgs(bool trigger)
        {
            this.trigger = trigger;
        }
        /// <summary>
        /// Trigger to be used to enable or disbale the buttons.
        /// </summary>
        public bool Trigger
        {
            get
            {
                return trigger;
            }
            set
            {
                trigger = value;
            }
        }
    }


}
