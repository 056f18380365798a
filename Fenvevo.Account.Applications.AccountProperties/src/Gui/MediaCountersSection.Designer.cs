namespace Fenvevo.Account.Applications.AccountProperties.Gui
{
    partial class MediaCountersSection
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MediaCountersSection));
            this.cpnlMediaSection = new Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible(this.components);
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlMedia1 = new System.Windows.Forms.Panel();
            this.tbMedia1 = new System.Windows.Forms.TextBox();
            this.lblMedia1 = new System.Windows.Forms.Label();
            this.pnlMedia2 = new System.Windows.Forms.Panel();
            this.tbMedia2 = new System.Windows.Forms.TextBox();
            this.lblMedia2 = new System.Windows.Forms.Label();
            this.pnlMedia3 = new System.Windows.Forms.Panel();
            this.tbMedia3 = new System.Windows.Forms.TextBox();
            this.lblMedia3 = new System.Windows.Forms.Label();
            this.pnlMedia4 = new System.Windows.Forms.Panel();
            this.tbMedia4 = new System.Windows.Forms.TextBox();
            this.lblMedia4 = new System.Windows.Forms.Label();
            this.pnlMedia5 = new System.Windows.Forms.Panel();
            this.tbMedia5 = new System.Windows.Forms.TextBox();
            this.lblMedia5 = new System.Windows.Forms.Label();
            this.pnlMediaOther = new System.Windows.Forms.Panel();
            this.tbMediaOther = new System.Windows.Forms.TextBox();
            this.lblMediaOther = new System.Windows.Forms.Label();
            ((Fenvevo.Core.Common.Gui.CollapsiblePanel)(this.cpnlMediaSection)).SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.pnlMedia1.SuspendLayout();
            this.pnlMedia2.SuspendLayout();
            this.pnlMedia3.SuspendLayout();
            this.pnlMedia4.SuspendLayout();
            this.pnlMedia5.SuspendLayout();
            this.pnlMediaOther.SuspendLayout();
            this.SuspendLayout();
            // 
            // cpnlMediaSection
            // 
            this.cpnlMediaSection.BackColor = System.Drawing.Color.White;
            ((Fenvevo.Core.Common.Gui.CollapsiblePanel)(this.cpnlMediaSection)).Collapsed = false;
            this.cpnlMediaSection.Controls.Add(this.flowPanel);
            ((Fenvevo.Core.Common.Gui.CollapsiblePanel)(this.cpnlMediaSection)).FocusedTitleColor = System.Drawing.Color.DeepSkyBlue;
            resources.ApplyResources(this.cpnlMediaSection, "cpnlMediaSection");
            this.cpnlMediaSection.Name = "cpnlMediaSection";
            ((Fenvevo.Core.Common.Gui.CollapsiblePanel)(this.cpnlMediaSection)).TitleBackColor = System.Drawing.Color.AliceBlue;
            ((Fenvevo.Core.Common.Gui.CollapsiblePanel)(this.cpnlMediaSection)).TitleForeColor = System.Drawing.SystemColors.ControlText;
            // 
            // flowPanel
            // 
            resources.ApplyResources(this.flowPanel, "flowPanel");
            this.flowPanel.Controls.Add(this.pnlMedia1);
            this.flowPanel.Controls.Add(this.pnlMedia2);
            this.flowPanel.Controls.Add(this.pnlMedia3);
            this.flowPanel.Controls.Add(this.pnlMedia4);
            this.flowPanel.Controls.Add(this.pnlMedia5);
            this.flowPanel.Controls.Add(this.pnlMediaOther);
            this.flowPanel.Name = "flowPanel";
            // 
            // pnlMedia1
            // 
            resources.ApplyResources(this.pnlMedia1, "pnlMedia1");
            this.pnlMedia1.Controls.Add(this.tbMedia1);
            this.pnlMedia1.Controls.Add(this.lblMedia1);
            this.pnlMedia1.Name = "pnlMedia1";
            // 
            // tbMedia1
            // 
            resources.ApplyResources(this.tbMedia1, "tbMedia1");
            this.tbMedia1.Name = "tbMedia1";
            // 
            // lblMedia1
            // 
            resources.ApplyResources(this.lblMedia1, "lblMedia1");
            this.lblMedia1.Name = "lblMedia1";
            // 
            // pnlMedia2
            // 
            resources.ApplyResources(this.pnlMedia2, "pnlMedia2");
            this.pnlMedia2.Controls.Add(this.tbMedia2);
            this.pnlMedia2.Controls.Add(this.lblMedia2);
            this.pnlMedia2.Name = "pnlMedia2";
            // 
            // tbMedia2
            // 
            resources.ApplyResources(this.tbMedia2, "tbMedia2");
            this.tbMedia2.Name = "tbMedia2";
            // 
            // lblMedia2
            // 
            resources.ApplyResources(this.lblMedia2, "lblMedia2");
            this.lblMedia2.Name = "lblMedia2";
            // 
            // pnlMedia3
            // 
            resources.ApplyResources(this.pnlMedia3, "pnlMedia3");
            this.pnlMedia3.Controls.Add(this.tbMedia3);
            this.pnlMedia3.Controls.Add(this.lblMedia3);
            this.pnlMedia3.Name = "pnlMedia3";
            // 
            // tbMedia3
            // 
            resources.ApplyResources(this.tbMedia3, "tbMedia3");
            this.tbMedia3.Name = "tbMedia3";
            // 
            // lblMedia3
            // 
            resources.ApplyResources(this.lblMedia3, "lblMedia3");
            this.lblMedia3.Name = "lblMedia3";
            // 
            // pnlMedia4
            // 
            resources.ApplyResources(this.pnlMedia4, "pnlMedia4");
            this.pnlMedia4.Controls.Add(this.tbMedia4);
            this.pnlMedia4.Controls.Add(this.lblMedia4);
            this.pnlMedia4.Name = "pnlMedia4";
            // 
            // tbMedia4
            // 
            resources.ApplyResources(this.tbMedia4, "tbMedia4");
            this.tbMedia4.Name = "tbMedia4";
            // 
            // lblMedia4
            // 
            resources.ApplyResources(this.lblMedia4, "lblMedia4");
            this.lblMedia4.Name = "lblMedia4";
            // 
            // pnlMedia5
            // 
            resources.ApplyResources(this.pnlMedia5, "pnlMedia5");
            this.pnlMedia5.Controls.Add(this.tbMedia5);
            this.pnlMedia5.Controls.Add(this.lblMedia5);
            this.pnlMedia5.Name = "pnlMedia5";
            // 
            // tbMedia5
            // 
            resources.ApplyResources(this.tbMedia5, "tbMedia5");
            this.tbMedia5.Name = "tbMedia5";
            // 
            // lblMedia5
            // 
            resources.ApplyResources(this.lblMedia5, "lblMedia5");
            this.lblMedia5.Name = "lblMedia5";
            // 
            // pnlMediaOther
            // 
            resources.ApplyResources(this.pnlMediaOther, "pnlMediaOther");
            this.pnlMediaOther.Controls.Add(this.tbMediaOther);
            this.pnlMediaOther.Controls.Add(this.lblMediaOther);
            this.pnlMediaOther.Name = "pnlMediaOther";
            // 
            // tbMediaOther
            // 
            resources.ApplyResources(this.tbMediaOther, "tbMediaOther");
            this.tbMediaOther.Name = "tbMediaOther";
            // 
            // lblMediaOther
            // 
            resources.ApplyResources(this.lblMediaOther, "lblMediaOther");
            this.lblMediaOther.Name = "lblMediaOther";
            // 
            // MediaCountersSection
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.cpnlMediaSection);
            this.Name = "MediaCountersSection";
            resources.ApplyResources(this, "$this");
            ((Fenvevo.Core.Common.Gui.CollapsiblePanel)(this.cpnlMediaSection)).ResumeLayout(false);
            ((Fenvevo.Core.Common.Gui.CollapsiblePanel)(this.cpnlMediaSection)).PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.pnlMedia1.ResumeLayout(false);
            this.pnlMedia1.PerformLayout();
            this.pnlMedia2.ResumeLayout(false);
            this.pnlMedia2.PerformLayout();
            this.pnlMedia3.ResumeLayout(false);
            this.pnlMedia3.PerformLayout();
            this.pnlMedia4.ResumeLayout(false);
            this.pnlMedia4.PerformLayout();
            this.pnlMedia5.ResumeLayout(false);
            this.pnlMedia5.PerformLayout();
            this.pnlMediaOther.ResumeLayout(false);
            this.pnlMediaOther.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible cpnlMediaSection;
        private System.Windows.Forms.FlowLayoutPanel flowPanel;
        private System.Windows.Forms.Panel pnlMedia1;
        private System.Windows.Forms.Label lblMedia1;
        private System.Windows.Forms.Panel pnlMedia2;
        private System.Windows.Forms.Label lblMedia2;
        private System.Windows.Forms.Panel pnlMedia3;
        private System.Windows.Forms.Label lblMedia3;
        private System.Windows.Forms.TextBox tbMedia1;
        private System.Windows.Forms.TextBox tbMedia2;
        private System.Windows.Forms.TextBox tbMedia3;
        private System.Windows.Forms.Panel pnlMedia4;
        private System.Windows.Forms.TextBox tbMedia4;
        private System.Windows.Forms.Label lblMedia4;
        private System.Windows.Forms.Panel pnlMedia5;
        private System.Windows.Forms.TextBox tbMedia5;
        private System.Windows.Forms.Label lblMedia5;
        private System.Windows.Forms.Panel pnlMediaOther;
        private System.Windows.Forms.TextBox tbMediaOther;
        private System.Windows.Forms.Label lblMediaOther;
    }
}
