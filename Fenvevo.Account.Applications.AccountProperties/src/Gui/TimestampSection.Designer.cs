namespace Fenvevo.Account.Applications.AccountProperties.Gui
{
    partial class TimestampSection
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TimestampSection));
            this.cpnlSection = new Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible(this.components);
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlTimestamp = new System.Windows.Forms.Panel();
            this.tbTimestamp = new System.Windows.Forms.TextBox();
            this.lblTimestampValue = new System.Windows.Forms.Label();
            ((Fenvevo.Core.Common.Gui.CollapsiblePanel)(this.cpnlSection)).SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.pnlTimestamp.SuspendLayout();
            this.SuspendLayout();
            // 
            // cpnlSection
            // 
            this.cpnlSection.BackColor = System.Drawing.Color.White;
            ((Fenvevo.Core.Common.Gui.CollapsiblePanel)(this.cpnlSection)).Collapsed = false;
            this.cpnlSection.Controls.Add(this.flowPanel);
            resources.ApplyResources(this.cpnlSection, "cpnlSection");
            this.cpnlSection.Name = "cpnlSection";
            ((Fenvevo.Core.Common.Gui.CollapsiblePanel)(this.cpnlSection)).TitleBackColor = System.Drawing.Color.AliceBlue;
            ((Fenvevo.Core.Common.Gui.CollapsiblePanel)(this.cpnlSection)).TitleForeColor = System.Drawing.SystemColors.ControlText;
            // 
            // flowPanel
            // 
            resources.ApplyResources(this.flowPanel, "flowPanel");
            this.flowPanel.Controls.Add(this.pnlTimestamp);
            this.flowPanel.Name = "flowPanel";
            // 
            // pnlTimestamp
            // 
            resources.ApplyResources(this.pnlTimestamp, "pnlTimestamp");
            this.pnlTimestamp.Controls.Add(this.tbTimestamp);
            this.pnlTimestamp.Controls.Add(this.lblTimestampValue);
            this.pnlTimestamp.Name = "pnlTimestamp";
            // 
            // tbTimestamp
            // 
            resources.ApplyResources(this.tbTimestamp, "tbTimestamp");
            this.tbTimestamp.Name = "tbTimestamp";
            // 
            // lblTimestampValue
            // 
            resources.ApplyResources(this.lblTimestampValue, "lblTimestampValue");
            this.lblTimestampValue.Name = "lblTimestampValue";
            // 
            // TimestampSection
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.cpnlSection);
            this.Name = "TimestampSection";
            ((Fenvevo.Core.Common.Gui.CollapsiblePanel)(this.cpnlSection)).ResumeLayout(false);
            ((Fenvevo.Core.Common.Gui.CollapsiblePanel)(this.cpnlSection)).PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.pnlTimestamp.ResumeLayout(false);
            this.pnlTimestamp.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible cpnlSection;
        private System.Windows.Forms.FlowLayoutPanel flowPanel;
        private System.Windows.Forms.Panel pnlTimestamp;
        private System.Windows.Forms.TextBox tbTimestamp;
        private System.Windows.Forms.Label lblTimestampValue;
    }
}
