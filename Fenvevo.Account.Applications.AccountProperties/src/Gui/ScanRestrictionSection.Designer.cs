using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Account.Applications.AccountProperties.Gui
{
	partial class ScanRestrictionSection
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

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
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScanRestrictionSection));
			this.cpnlSection = new AutoSizeCollapsible(this.components);
			this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.pnlScanTotal = new System.Windows.Forms.Panel();
			this.rbRejectUsageST = new System.Windows.Forms.RadioButton();
			this.rbCounterLimitST = new System.Windows.Forms.RadioButton();
			this.rbOffST = new System.Windows.Forms.RadioButton();
			this.lblScanTotal = new System.Windows.Forms.Label();
			this.pnlScanTotalLimit = new System.Windows.Forms.Panel();
			this.numScanTotalLimit = new NumericUpDownExt();
			this.lblScanTotalLimit = new System.Windows.Forms.Label();
			this.pnlScanOther = new System.Windows.Forms.Panel();
			this.rbRejectUsageSO = new System.Windows.Forms.RadioButton();
			this.rbCounterLimitSO = new System.Windows.Forms.RadioButton();
			this.rbOffSO = new System.Windows.Forms.RadioButton();
			this.lblScanOther = new System.Windows.Forms.Label();
			this.pnlScanOtherLimit = new System.Windows.Forms.Panel();
			this.numScanOtherLimit = new NumericUpDownExt();
			this.lblScanOtherLimit = new System.Windows.Forms.Label();
			this.cpnlSection.SuspendLayout();
			this.flowPanel.SuspendLayout();
			this.pnlScanTotal.SuspendLayout();
			this.pnlScanTotalLimit.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numScanTotalLimit)).BeginInit();
			this.pnlScanOther.SuspendLayout();
			this.pnlScanOtherLimit.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numScanOtherLimit)).BeginInit();
			this.SuspendLayout();
			// 
			// cpnlSection
			// 
			this.cpnlSection.BackColor = System.Drawing.Color.White;
			this.cpnlSection.Collapsed = false;
			this.cpnlSection.Controls.Add(this.flowPanel);
			this.cpnlSection.FocusedTitleColor = System.Drawing.Color.DeepSkyBlue;
			resources.ApplyResources(this.cpnlSection, "cpnlSection");
			this.cpnlSection.Name = "cpnlSection";
			this.cpnlSection.TitleBackColor = System.Drawing.Color.AliceBlue;
			this.cpnlSection.TitleForeColor = System.Drawing.SystemColors.ControlText;
			// 
			// flowPanel
			// 
			resources.ApplyResources(this.flowPanel, "flowPanel");
			this.flowPanel.Controls.Add(this.pnlScanTotal);
			this.flowPanel.Controls.Add(this.pnlScanTotalLimit);
			this.flowPanel.Controls.Add(this.pnlScanOther);
			this.flowPanel.Controls.Add(this.pnlScanOtherLimit);
			this.flowPanel.Name = "flowPanel";
			// 
			// pnlScanTotal
			// 
			resources.ApplyResources(this.pnlScanTotal, "pnlScanTotal");
			this.pnlScanTotal.Controls.Add(this.rbRejectUsageST);
			this.pnlScanTotal.Controls.Add(this.rbCounterLimitST);
			this.pnlScanTotal.Controls.Add(this.rbOffST);
			this.pnlScanTotal.Controls.Add(this.lblScanTotal);
			this.pnlScanTotal.Name = "pnlScanTotal";
			// 
			// rbRejectUsageST
			// 
			resources.ApplyResources(this.rbRejectUsageST, "rbRejectUsageST");
			this.rbRejectUsageST.Name = "rbRejectUsageST";
			this.rbRejectUsageST.TabStop = true;
			this.rbRejectUsageST.Tag = "2";
			this.rbRejectUsageST.UseVisualStyleBackColor = true;
			// 
			// rbCounterLimitST
			// 
			resources.ApplyResources(this.rbCounterLimitST, "rbCounterLimitST");
			this.rbCounterLimitST.Name = "rbCounterLimitST";
			this.rbCounterLimitST.TabStop = true;
			this.rbCounterLimitST.Tag = "1";
			this.rbCounterLimitST.UseVisualStyleBackColor = true;
			this.rbCounterLimitST.CheckedChanged += new System.EventHandler(this.rbCounterLimitST_CheckedChanged);
			// 
			// rbOffST
			// 
			resources.ApplyResources(this.rbOffST, "rbOffST");
			this.rbOffST.Name = "rbOffST";
			this.rbOffST.TabStop = true;
			this.rbOffST.Tag = "0";
			this.rbOffST.UseVisualStyleBackColor = true;
			// 
			// lblScanTotal
			// 
			resources.ApplyResources(this.lblScanTotal, "lblScanTotal");
			this.lblScanTotal.Name = "lblScanTotal";
			// 
			// pnlScanTotalLimit
			// 
			resources.ApplyResources(this.pnlScanTotalLimit, "pnlScanTotalLimit");
			this.pnlScanTotalLimit.Controls.Add(this.numScanTotalLimit);
			this.pnlScanTotalLimit.Controls.Add(this.lblScanTotalLimit);
			this.pnlScanTotalLimit.Name = "pnlScanTotalLimit";
			// 
			// numScanTotalLimit
			// 
			this.numScanTotalLimit.Format = null;
			resources.ApplyResources(this.numScanTotalLimit, "numScanTotalLimit");
			this.numScanTotalLimit.Maximum = new decimal(new int[] { 9999999, 0, 0, 0 });
			this.numScanTotalLimit.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numScanTotalLimit.Name = "numScanTotalLimit";
			this.numScanTotalLimit.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// lblScanTotalLimit
			// 
			resources.ApplyResources(this.lblScanTotalLimit, "lblScanTotalLimit");
			this.lblScanTotalLimit.Name = "lblScanTotalLimit";
			// 
			// pnlScanOther
			// 
			resources.ApplyResources(this.pnlScanOther, "pnlScanOther");
			this.pnlScanOther.Controls.Add(this.rbRejectUsageSO);
			this.pnlScanOther.Controls.Add(this.rbCounterLimitSO);
			this.pnlScanOther.Controls.Add(this.rbOffSO);
			this.pnlScanOther.Controls.Add(this.lblScanOther);
			this.pnlScanOther.Name = "pnlScanOther";
			// 
			// rbRejectUsageSO
			// 
			resources.ApplyResources(this.rbRejectUsageSO, "rbRejectUsageSO");
			this.rbRejectUsageSO.Name = "rbRejectUsageSO";
			this.rbRejectUsageSO.TabStop = true;
			this.rbRejectUsageSO.Tag = "2";
			this.rbRejectUsageSO.UseVisualStyleBackColor = true;
			// 
			// rbCounterLimitSO
			// 
			resources.ApplyResources(this.rbCounterLimitSO, "rbCounterLimitSO");
			this.rbCounterLimitSO.Name = "rbCounterLimitSO";
			this.rbCounterLimitSO.TabStop = true;
			this.rbCounterLimitSO.Tag = "1";
			this.rbCounterLimitSO.UseVisualStyleBackColor = true;
			this.rbCounterLimitSO.CheckedChanged += new System.EventHandler(this.rbCounterLimitSO_CheckedChanged);
			// 
			// rbOffSO
			// 
			resources.ApplyResources(this.rbOffSO, "rbOffSO");
			this.rbOffSO.Name = "rbOffSO";
			this.rbOffSO.TabStop = true;
			this.rbOffSO.Tag = "0";
			this.rbOffSO.UseVisualStyleBackColor = true;
			// 
			// lblScanOther
			// 
			resources.ApplyResources(this.lblScanOther, "lblScanOther");
			this.lblScanOther.Name = "lblScanOther";
			// 
			// pnlScanOtherLimit
			// 
			resources.ApplyResources(this.pnlScanOtherLimit, "pnlScanOtherLimit");
			this.pnlScanOtherLimit.Controls.Add(this.numScanOtherLimit);
			this.pnlScanOtherLimit.Controls.Add(this.lblScanOtherLimit);
			this.pnlScanOtherLimit.Name = "pnlScanOtherLimit";
			// 
			// numScanOtherLimit
			// 
			this.numScanOtherLimit.Format = null;
			resources.ApplyResources(this.numScanOtherLimit, "numScanOtherLimit");
			this.numScanOtherLimit.Maximum = new decimal(new int[] { 9999999, 0, 0, 0 });
			this.numScanOtherLimit.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numScanOtherLimit.Name = "numScanOtherLimit";
			this.numScanOtherLimit.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// lblScanOtherLimit
			// 
			resources.ApplyResources(this.lblScanOtherLimit, "lblScanOtherLimit");
			this.lblScanOtherLimit.Name = "lblScanOtherLimit";
			// 
			// ScanRestrictionSection
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.cpnlSection);
			this.Name = "ScanRestrictionSection";
			resources.ApplyResources(this, "$this");
			this.cpnlSection.ResumeLayout(false);
			this.cpnlSection.PerformLayout();
			this.flowPanel.ResumeLayout(false);
			this.pnlScanTotal.ResumeLayout(false);
			this.pnlScanTotal.PerformLayout();
			this.pnlScanTotalLimit.ResumeLayout(false);
			this.pnlScanTotalLimit.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numScanTotalLimit)).EndInit();
			this.pnlScanOther.ResumeLayout(false);
			this.pnlScanOther.PerformLayout();
			this.pnlScanOtherLimit.ResumeLayout(false);
			this.pnlScanOtherLimit.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numScanOtherLimit)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		private AutoSizeCollapsible cpnlSection;
		private System.Windows.Forms.FlowLayoutPanel flowPanel;
		private System.Windows.Forms.Panel pnlScanTotal;
		private System.Windows.Forms.RadioButton rbRejectUsageST;
		private System.Windows.Forms.RadioButton rbCounterLimitST;
		private System.Windows.Forms.RadioButton rbOffST;
		private System.Windows.Forms.Label lblScanTotal;
		private System.Windows.Forms.Panel pnlScanTotalLimit;
		private System.Windows.Forms.Label lblScanTotalLimit;
		private System.Windows.Forms.Panel pnlScanOther;
		private System.Windows.Forms.RadioButton rbRejectUsageSO;
		private System.Windows.Forms.RadioButton rbCounterLimitSO;
		private System.Windows.Forms.RadioButton rbOffSO;
		private System.Windows.Forms.Label lblScanOther;
		private System.Windows.Forms.Panel pnlScanOtherLimit;
		private System.Windows.Forms.Label lblScanOtherLimit;
		private NumericUpDownExt numScanTotalLimit;
		private NumericUpDownExt numScanOtherLimit;
	}
}
