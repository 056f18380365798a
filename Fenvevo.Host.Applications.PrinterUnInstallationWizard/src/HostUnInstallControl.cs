/*
 * Defines the base user control for the host uninstallation wizard steps. It has a top panel with
 * caption and description labels and a center panel, all laid out from the control's resources. It
 * also carries the navigation properties and events each step can override or raise. Handlers for
 * NextQuery and EnableNext are kept in protected delegate fields that subclasses invoke directly.
 * NextClick and BackClick are raised through buttonNext_click and buttonBack_click. BoolEventArgs
 * carries the single flag passed with EnableNext.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Fenvevo.Core.Workbench;
using Fenvevo.Host.Applications.PrinterUnInstallationWizard.Resources;
using System.Resources;
using Fenvevo.Device.Applications.CommonDeviceProperties;


namespace Fenvevo.Host.Applications.PrinterUnInstallationWizard
{
    /// <summary>
    /// Class to handle all the base package operations.
    /// </summary>
    class BaseHostUnInstallControl : UserControl
    {
        /// 
        /// Needed at the end of uninstallation
        /// 
        private bool isFinishDialog = false;

        protected event EventHandler<EventArgs> BackClick;

        protected event EventHandler<NextClickEventArgs> NextClick;


        // Variables

        private bool btnNext = false;

        private bool btnBack = false;

        /// <summary>
        /// Backing delegate for NextQuery. An event with explicit add and remove accessors cannot
        /// be invoked by name, so raising it goes through this field, which is null while nothing
        /// is subscribed.
        /// </summary>
        protected System.EventHandler<System.EventArgs> nextQuery;
        protected System.EventHandler<BoolEventArgs> enableNext;
        /// <summary>
        /// Shared through the Parameters property.
        /// </summary>
        protected UnInstallationParam parameters;
        /// <summary>
        /// Each control instance creates its own controller with the default constructor.
        /// </summary>
        protected PrinterUnInstallController huc = new PrinterUnInstallController();

        private IContainer components = null;
        protected Panel panelBaseTop;
        protected Label labelBaseTopDescription;
        protected Label labelBaseTopCaption;
        protected Panel panelBaseCenter;
        protected Label labelBasePanelDescription;

        /// <summary>
        /// Win32 menu functions: GetSystemMenu returns a window's system menu handle,
        /// GetMenuItemCount counts its items, and RemoveMenu deletes an item at a position chosen
        /// by the flags.
        /// </summary>
        [DllImport("User32", EntryPoint = "RemoveMenu")]
        public static extern int RemoveMenu(IntPtr hMenu, int nPosition, int wFlags);

        [DllImport("User32", EntryPoint = "GetSystemMenu")]
        public static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);

        [DllImport("User32", EntryPoint = "GetMenuItemCount")]
        public static extern int GetMenuItemCount(IntPtr hWnd);

        public BaseHostUnInstallControl()
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();
        }





        #region Declare two event variables

        /// <summary>
        /// Raised only through TriggerEnableFinishThread.
        /// </summary>
        public event EventHandler EnabeleFinishThread;

        
        #endregion

        /// <summary>
        /// Gets or sets whether this dialog is the last step.
        /// </summary>
        public bool IsFinishDialog
        {
            get
            {
                return isFinishDialog;
            }
            set
            {
                isFinishDialog = value;
            }
        }



        /// <summary>
        /// Exposes nextQuery; subscriptions change the protected field directly.
        /// </summary>
        public event System.EventHandler<System.EventArgs> NextQuery
        {
            add
            {
                nextQuery += value;
            }
            remove
            {
                nextQuery -= value;
            }
        }


        public event System.EventHandler<BoolEventArgs> EnableNext
        {
            add
            {
                enableNext += value;
            }
            remove
            {
                enableNext -= value;
            }
        }

        /// <summary>
        /// Does nothing when no handler is attached.
        /// </summary>
        public void TriggerEnableFinishThread()
        {
            if (EnabeleFinishThread != null)
                EnabeleFinishThread(this, EventArgs.Empty);
        }
        #region Show Error Message
        /// <summary>
        /// Show a generic error message.
        /// </summary>
        public void ShowErrorMessage()
        {
            // ParentForm is the box's owner, so the message is modal to the form that hosts this
            // step.
            MessageBox.Show(this.ParentForm, LocalizeManager.GetLocalized("error_case_check"), WorkbenchForm.Instance.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        #endregion Show Error Message




        /// <summary>
        /// The cast needs ea to be a NextClickEventArgs when handlers are attached; otherwise it
        /// throws InvalidCastException.
        /// </summary>
        public void buttonNext_click(object sender, EventArgs ea)
        {
            if (NextClick != null)
            {
                NextClick(sender, (NextClickEventArgs)ea);
            }
        }

        public void buttonBack_click(object sender, EventArgs ea)
        {
            if (BackClick != null)
            {
                BackClick(sender, ea );
            }
        }

        /// <summary>
        /// Gets or sets whether the Next button is enabled.
        /// </summary>
        public virtual bool NextButtonEnable
        {
            // The base getter returns true whatever was set; a step that overrides the property
            // supplies its own value.
            get
            {
                return true;
            }
            set
            {
                btnNext = value;
            }
        }

        /// <summary>
        /// Gets the type of the next step control.
        /// </summary>
        public virtual Type NextStepType
        {
            get
            {
                // Null in the base means no following step; steps override this to name one.
                return null;
            }
        }

        /// <summary>
        /// Gets the type of the previous step control.
        /// </summary>
        public virtual Type PrevStepType
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Gets or sets the uninstallation parameters.
        /// </summary>
        public UnInstallationParam Parameters
        {
            get { return parameters; }
            set { parameters = value; }
        }

        /// <summary>
        /// Gets or sets whether the Back button is enabled.
        /// </summary>
        public virtual bool BackButton
        {
            get
            {
                return true;
            }
            set
            {
                btnBack = value;
            }
        }

        /// <summary>
        /// Gets whether the Next and Back navigation buttons are visible or not.
        /// </summary>
        public virtual bool NavigationButtonsVisible
        {
            get
            {
                return true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only for an explicit Dispose, not for
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// ApplyResources sets each control's layout and text from the resources under that
        /// control's name, and "$this" covers the control itself. Layout is suspended until all
        /// children are added.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BaseHostUnInstallControl));
            this.panelBaseTop = new Panel();
            this.labelBaseTopDescription = new Label();
            this.labelBaseTopCaption = new Label();
            this.panelBaseCenter = new Panel();
            this.labelBasePanelDescription = new Label();
            this.panelBaseTop.SuspendLayout();
            this.panelBaseCenter.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBaseTop
            // 
            this.panelBaseTop.BackColor = System.Drawing.SystemColors.Window;
            this.panelBaseTop.Controls.Add(this.labelBaseTopDescription);
            this.panelBaseTop.Controls.Add(this.labelBaseTopCaption);
            resources.ApplyResources(this.panelBaseTop, "panelBaseTop");
            this.panelBaseTop.Name = "panelBaseTop";
            // 
            // labelBaseTopDescription
            // 
            resources.ApplyResources(this.labelBaseTopDescription, "labelBaseTopDescription");
            this.labelBaseTopDescription.Name = "labelBaseTopDescription";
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
            // BaseHostUnInstallControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panelBaseCenter);
            this.Controls.Add(this.panelBaseTop);
            this.Name = "BaseHostUnInstallControl";
            this.panelBaseTop.ResumeLayout(false);
            this.panelBaseCenter.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Event data carrying a single boolean value.
    /// </summary>
    public class BoolEventArgs : EventArgs
    {
        /// <summary>
        /// Value fixed at construction but replaceable through Trigger.
        /// </summary>
        private bool trigger;

        public BoolEventArgs(bool trigger)
        {
            this.trigger = trigger;
        }

        public bool Trigger
        {
            get { return trigger; }
            set { trigger = value; }
        }
    }
}
