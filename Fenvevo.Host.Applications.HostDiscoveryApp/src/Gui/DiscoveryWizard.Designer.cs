using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
using Fenvevo.Core.Workbench;

namespace Fenvevo.Host.Applications.HostDiscoveryApp.Gui
{
	partial class DiscoveryWizard
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnExcludedHost;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblMsg2;
        private System.Windows.Forms.Label lblMsg1;
        private DiscoverySelModeControl modeControl;
	    private DiscoverySelAdGroupControl adGroupControl;
	    private DiscoverySelIpRangeControl ipRangeControl;
	    private DiscoverySelIpAddrControl ipAddrControl;
        private DiscoverySelScheduleControl scheduleControl;
        private DiscoveryConfirmControl confirmControl;
	    private System.Windows.Forms.Button btnFinish;
        private System.Windows.Forms.Button btnApplyChanges;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiscoveryWizard));
            this.btnBack = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnExcludedHost = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblMsg2 = new System.Windows.Forms.Label();
            this.lblMsg1 = new System.Windows.Forms.Label();
            this.btnFinish = new System.Windows.Forms.Button();
            this.btnApplyChanges = new System.Windows.Forms.Button();
            this.confirmControl = new Fenvevo.Host.Applications.HostDiscoveryApp.Gui.DiscoveryConfirmControl();
            this.scheduleControl = new Fenvevo.Host.Applications.HostDiscoveryApp.Gui.DiscoverySelScheduleControl();
            this.ipAddrControl = new Fenvevo.Host.Applications.HostDiscoveryApp.Gui.DiscoverySelIpAddrControl();
            this.ipRangeControl = new Fenvevo.Host.Applications.HostDiscoveryApp.Gui.DiscoverySelIpRangeControl();
            this.adGroupControl = new Fenvevo.Host.Applications.HostDiscoveryApp.Gui.DiscoverySelAdGroupControl();
            this.modeControl = new Fenvevo.Host.Applications.HostDiscoveryApp.Gui.DiscoverySelModeControl();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnBack
            // 
            resources.ApplyResources(this.btnBack, "btnBack");
            this.btnBack.Name = "btnBack";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.ButtonBackClick);
            // 
            // btnNext
            // 
            resources.ApplyResources(this.btnNext, "btnNext");
            this.btnNext.Name = "btnNext";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.ButtonNextClick);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.ButtonCancelClick);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // btnExcludedHost
            // 
            resources.ApplyResources(this.btnExcludedHost, "btnExcludedHost");
            this.btnExcludedHost.Name = "btnExcludedHost";
            this.btnExcludedHost.UseVisualStyleBackColor = true;
            this.btnExcludedHost.Click += new System.EventHandler(this.ButtonExcludedHostClick);
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.lblMsg2);
            this.panel2.Controls.Add(this.lblMsg1);
            this.panel2.Controls.Add(this.groupBox2);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // lblMsg2
            // 
            resources.ApplyResources(this.lblMsg2, "lblMsg2");
            this.lblMsg2.Name = "lblMsg2";
            // 
            // lblMsg1
            // 
            resources.ApplyResources(this.lblMsg1, "lblMsg1");
            this.lblMsg1.Name = "lblMsg1";
            // 
            // btnFinish
            // 
            resources.ApplyResources(this.btnFinish, "btnFinish");
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.UseVisualStyleBackColor = true;
            this.btnFinish.Click += new System.EventHandler(this.ButtonFinishClick);
            // 
            // btnApplyChanges
            // 
            resources.ApplyResources(this.btnApplyChanges, "btnApplyChanges");
            this.btnApplyChanges.Name = "btnApplyChanges";
            this.btnApplyChanges.UseVisualStyleBackColor = true;
            this.btnApplyChanges.Click += new System.EventHandler(this.ButtonApplyChangesClick);
            // 
            // confirmControl
            // 
            resources.ApplyResources(this.confirmControl, "confirmControl");
            this.confirmControl.Name = "confirmControl";
            // 
            // scheduleControl
            // 
            resources.ApplyResources(this.scheduleControl, "scheduleControl");
            this.scheduleControl.Name = "scheduleControl";
            // 
            // ipAddrControl
            // 
            resources.ApplyResources(this.ipAddrControl, "ipAddrControl");
            this.ipAddrControl.Name = "ipAddrControl";
            this.ipAddrControl.ParentWizard = null;
            // 
            // ipRangeControl
            // 
            resources.ApplyResources(this.ipRangeControl, "ipRangeControl");
            this.ipRangeControl.Name = "ipRangeControl";
            this.ipRangeControl.ParentWizard = null;
            // 
            // adGroupControl
            // 
            resources.ApplyResources(this.adGroupControl, "adGroupControl");
            this.adGroupControl.Name = "adGroupControl";
            this.adGroupControl.ParentWizard = null;
            // 
            // modeControl
            // 
            resources.ApplyResources(this.modeControl, "modeControl");
            this.modeControl.Name = "modeControl";
            // 
            // DiscoveryWizard
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnApplyChanges);
            this.Controls.Add(this.btnFinish);
            this.Controls.Add(this.confirmControl);
            this.Controls.Add(this.scheduleControl);
            this.Controls.Add(this.ipAddrControl);
            this.Controls.Add(this.ipRangeControl);
            this.Controls.Add(this.adGroupControl);
            this.Controls.Add(this.modeControl);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.btnExcludedHost);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnBack);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DiscoveryWizard";            
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(DiscoveryWizardHelpRequested);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
		#endregion
	}
    
}
