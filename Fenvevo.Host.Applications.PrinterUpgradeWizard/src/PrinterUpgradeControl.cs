/*
 * Defines the base user control for wizard pages: a header strip with a caption and a description
 * above a scrolling content panel, plus default navigation properties that derived pages override.
 * Clicks come in through buttonNext_click and buttonBack_click and are passed on to protected
 * events, so only subclasses can subscribe to them. NextQuery and EnableNext expose backing
 * delegates that subclasses raise directly. Static wrappers over three User32 calls give pages
 * access to the window system menu.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using log4net;

using Fenvevo.Host.Applications.PrinterUpgradeWizard.StringResource;
using Fenvevo.Host.Applications.HostInfo;

using Fenvevo.Core.AddInTree;
using Fenvevo.Core.Services;
using Fenvevo.Core.Properties;
using Fenvevo.Core.Workbench;
using Fenvevo.Host.HostController;
using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Host.Applications.PrinterUpgradeWizard
{
    /// <summary>
    /// Base page of the printer upgrade wizard. Unless a page overrides them, the virtual members
    /// keep navigation buttons visible, Back enabled, and no next or previous step type.
    /// </summary>
    internal class PrinterUpgradeControl : UserControl
    {
        private bool isFinishDialog = false;
      [DllImport("User32", EntryPoint = "RemoveMenu")]
        static extern int User32RemoveMenu(IntPtr hMenu, int nPosition, int wFlags);
        [DllImport("User32", EntryPoint = "GetSystemMenu")]
        static extern IntPtr User32GetSystemMenu(IntPtr hWnd, bool bRevert);
        [DllImport("User32", EntryPoint = "GetMenuItemCount")]
        static extern int User32GetMenuItemCount(IntPtr hWnd);

        // The window system menu is Windows' own: off Windows (Mono on X11) there is no User32
        // and no system menu to change, so these do nothing there.
        static readonly bool isWindows = System.Environment.OSVersion.Platform == PlatformID.Win32NT;
        /// <summary>
        /// Off Windows the wrappers return 0 or IntPtr.Zero without calling User32, so callers get
        /// an empty result instead of a DllNotFoundException.
        /// </summary>
        public static int RemoveMenu(IntPtr hMenu, int nPosition, int wFlags) { return isWindows ? User32RemoveMenu(hMenu, nPosition, wFlags) : 0; }
        public static IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert) { return isWindows ? User32GetSystemMenu(hWnd, bRevert) : IntPtr.Zero; }
        public static int GetMenuItemCount(IntPtr hWnd) { return isWindows ? User32GetMenuItemCount(hWnd) : 0; }

        bool btnNext;
        protected event EventHandler<NextClickEventArgs> NextClick;
        /// <summary>
        /// Protected so a derived page can invoke the delegate itself; the public NextQuery event
        /// only adds handlers to this field and removes them.
        /// </summary>
        protected EventHandler<EventArgs> nextQuery;
        public event EventHandler<EventArgs> NextQuery { add { nextQuery += value; } remove { nextQuery -= value; } }

        protected event EventHandler<EventArgs> BackClick;
        /// <summary>
        /// Raised by derived pages with a BoolEventArgs; outside code subscribes through
        /// EnableNext.
        /// </summary>
        protected EventHandler<BoolEventArgs> enableNext;
        public event EventHandler<BoolEventArgs> EnableNext { add { enableNext += value; } remove { enableNext -= value; } }

        /// <summary>
        /// Each page builds its own controller without a host. It holds default login info until a
        /// method that reloads it for a host runs.
        /// </summary>
        protected PrinterUpgradeController puc = new PrinterUpgradeController();

        private IContainer components;
        protected Panel panelBaseTop;
        protected Label labelBaseTopDescription;
        protected Label labelBaseTopCaption;
        protected Panel panelBaseCenter;
        protected Label labelBasePanelDescription;

        /// <summary>
        /// Raised only through TriggerEnableFinishThread, on whatever thread calls it.
        /// </summary>
        public event EventHandler EnabeleFinishThread;
        public event EventHandler DisableBackBtnThread;

        public PrinterUpgradeControl()
        {
            InitializeComponent();
        }

        public bool IsFinishDialog
        {
            get { return isFinishDialog; }
            set { isFinishDialog = value; }
        }
        /// <summary>
        /// Raised synchronously on the calling thread; with no subscribers nothing happens.
        /// </summary>
        public void TriggerDisableBtnThread()
        {
            if (DisableBackBtnThread != null)
            {
                DisableBackBtnThread(this, EventArgs.Empty);
            }
        }
        public void TriggerEnableFinishThread()
        {
            if (EnabeleFinishThread != null)
            {
                EnabeleFinishThread(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Both error boxes are owned by the page's parent form and use the workbench application
        /// name as their caption.
        /// </summary>
        public void ShowErrorMessage()
        {
           MessageBox.Show(this.ParentForm, LocalizeManager.GetLocalized("error_case_check"),
                           WorkbenchForm.Instance.ApplicationName, MessageBoxButtons.OK,
                           MessageBoxIcon.Error);
        }
        public void ShowNotSupportedErrorMessage()
        {
            MessageBox.Show(this.ParentForm, Fenvevo.Host.Applications.PrinterUpgradeWizard.StringResource.StringResources.upgradenotsupported,
                            WorkbenchForm.Instance.ApplicationName, MessageBoxButtons.OK,
                           MessageBoxIcon.Error);
        }
        /// <summary>
        /// The cast to NextClickEventArgs happens only when a handler is subscribed; passing a
        /// plain EventArgs then throws InvalidCastException.
        /// </summary>
        public void buttonNext_click(object sender, EventArgs ea)
        {
            if (NextClick != null)
            {
                NextClick(sender, (NextClickEventArgs)ea);
            }
        }
        /// <summary>
        /// Forwards the arguments unchanged, so unlike Next it accepts any EventArgs.
        /// </summary>
        public void buttonBack_click(object sender, EventArgs ea)
        {
            if (BackClick != null)
            {
                BackClick(sender, ea);
            }
        }
        /// <summary>
        /// The base getter always returns true; an assigned value is only stored in btnNext.
        /// </summary>
        public virtual bool NextButtonEnable
        {
            get { return true; }
            set
            {
                btnNext = value;

            }
        }
        /// <summary>
        /// A null step type means the base page names no neighbouring page; derived pages return
        /// the Type of the page to show.
        /// </summary>
        public virtual Type NextStepType { get { return null; } }
        public virtual Type PrevStepType { get { return null; } }

        /// <summary>
        /// Reads and writes the protected parameters field, which subclasses may also use directly.
        /// </summary>
        public PrinterUpgradeParam Parameters { get { return parameters; } set { parameters = value; } }
        public virtual bool BackButtonEnable { get { return true; } }
        public virtual bool NavigationButtonsVisible { get { return true; } }
        protected PrinterUpgradeParam parameters;

        /// <summary>
        /// base.Dispose runs whether or not components is set; the panels and labels are released
        /// through the Controls collection.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout stays suspended while the child controls are built and resumes once at the end.
        /// panelBaseCenter is added before panelBaseTop because WinForms docks the last-added
        /// control first. The 58-pixel Top strip is placed first, and the Fill panel gets the
        /// remaining 624 by 249 area (307 - 58 = 249).
        /// </summary>
        private void InitializeComponent()
        {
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
            this.panelBaseTop.BackColor = SystemColors.Window;
            this.panelBaseTop.Controls.Add(this.labelBaseTopDescription);
            this.panelBaseTop.Controls.Add(this.labelBaseTopCaption);
            this.panelBaseTop.Dock = DockStyle.Top;
            this.panelBaseTop.Location = new Point(0, 0);
            this.panelBaseTop.Name = "panelBaseTop";
            this.panelBaseTop.Padding = new Padding(18, 11, 11, 6);
            this.panelBaseTop.Size = new Size(624, 58);
            this.panelBaseTop.TabIndex = 1;
            // 
            // labelBaseTopDescription
            // 
            this.labelBaseTopDescription.ImeMode = ImeMode.NoControl;
            this.labelBaseTopDescription.Location = new Point(27, 23);
            this.labelBaseTopDescription.Name = "labelBaseTopDescription";
            this.labelBaseTopDescription.Size = new Size(594, 23);
            this.labelBaseTopDescription.TabIndex = 2;
            // 
            // labelBaseTopCaption
            // 
            this.labelBaseTopCaption.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.labelBaseTopCaption.ImeMode = ImeMode.NoControl;
            this.labelBaseTopCaption.Location = new Point(9, 2);
            this.labelBaseTopCaption.Name = "labelBaseTopCaption";
            this.labelBaseTopCaption.Size = new Size(612, 22);
            this.labelBaseTopCaption.TabIndex = 1;
            this.labelBaseTopCaption.Text = "<step caption>";
            // 
            // panelBaseCenter
            // 
            this.panelBaseCenter.AutoScroll = true;
            this.panelBaseCenter.Controls.Add(this.labelBasePanelDescription);
            this.panelBaseCenter.Dock = DockStyle.Fill;
            this.panelBaseCenter.Location = new Point(0, 58);
            this.panelBaseCenter.Name = "panelBaseCenter";
            this.panelBaseCenter.Size = new Size(624, 249);
            this.panelBaseCenter.TabIndex = 2;
            // 
            // labelBasePanelDescription
            // 
            this.labelBasePanelDescription.ImeMode = ImeMode.NoControl;
            this.labelBasePanelDescription.Location = new Point(26, 10);
            this.labelBasePanelDescription.Name = "labelBasePanelDescription";
            this.labelBasePanelDescription.Size = new Size(455, 26);
            this.labelBasePanelDescription.TabIndex = 4;
            // 
            // PrinterUpgradeControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panelBaseCenter);
            this.Controls.Add(this.panelBaseTop);
            this.Name = "PrinterUpgradeControl";
            this.Size = new Size(624, 307);
            this.panelBaseTop.ResumeLayout(false);
            this.panelBaseCenter.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// buttonNext_click casts its arguments to this type, so callers of the Next handler must pass
    /// an instance of it.
    /// </summary>
    public class NextClickEventArgs : EventArgs
    {
        /// <summary>
        /// Starts true, so proceeding stays allowed unless a handler changes it.
        /// </summary>
        public bool AllowProceed = true;

    }
        /// <summary>
        /// Carries the value passed to EnableNext handlers; the constructor sets the starting
        /// value.
        /// </summary>
        public class BoolEventArgs : EventArgs
        {
            bool trigger;
            public BoolEventArgs(bool trigger)
            {
                this.trigger = trigger;
            }
            /// <summary>
            /// Settable so that a handler can change the value passed in.
            /// </summary>
            public bool Trigger { get { return trigger; } set { trigger = value; } }
        }
    
}
