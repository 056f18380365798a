namespace Fenvevo.Account.Applications.CounterReport
{
	partial class CounterReports
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Disposing resources.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CounterReports));
			System.Windows.Forms.DataGridViewCellStyle alternatingRowsStyle = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle columnHeadersStyle = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle defaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle rowHeadersStyle = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle rowsStyle = new System.Windows.Forms.DataGridViewCellStyle();
			this.tLPanel = new System.Windows.Forms.TableLayoutPanel();
			this.pnlData = new System.Windows.Forms.Panel();
			this.dGVCounterReports = new System.Windows.Forms.DataGridView();
			this.tBCId = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.tbCReportName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.tBCView = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.tBCSchedule = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.tBCAutoReset = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.pnlManagement = new System.Windows.Forms.Panel();
			this.lblCount = new System.Windows.Forms.Label();
			this.btClose = new System.Windows.Forms.Button();
			this.btRemove = new System.Windows.Forms.Button();
			this.btSettings = new System.Windows.Forms.Button();
			this.cMSCounterReports = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.tSMISettings = new System.Windows.Forms.ToolStripMenuItem();
			this.tSSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.tSMIResetCounters = new System.Windows.Forms.ToolStripMenuItem();
			this.tSMIRemoveReport = new System.Windows.Forms.ToolStripMenuItem();
			this.tLPanel.SuspendLayout();
			this.pnlData.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dGVCounterReports)).BeginInit();
			this.pnlManagement.SuspendLayout();
			this.cMSCounterReports.SuspendLayout();
			this.SuspendLayout();
			// 
			// tLPanel
			// 
			resources.ApplyResources(this.tLPanel, "tLPanel");
			this.tLPanel.Controls.Add(this.pnlData, 0, 0);
			this.tLPanel.Controls.Add(this.pnlManagement, 0, 1);
			this.tLPanel.Name = "tLPanel";
			// 
			// pnlData
			// 
			this.pnlData.Controls.Add(this.dGVCounterReports);
			resources.ApplyResources(this.pnlData, "pnlData");
			this.pnlData.Name = "pnlData";
			// 
			// dGVCounterReports
			// 
			this.dGVCounterReports.AllowUserToAddRows = false;
			this.dGVCounterReports.AllowUserToDeleteRows = false;
			this.dGVCounterReports.AllowUserToResizeRows = false;
			alternatingRowsStyle.BackColor = System.Drawing.Color.White;
			alternatingRowsStyle.Padding = new System.Windows.Forms.Padding(2);
			this.dGVCounterReports.AlternatingRowsDefaultCellStyle = alternatingRowsStyle;
			this.dGVCounterReports.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
			this.dGVCounterReports.BackgroundColor = System.Drawing.Color.White;
			this.dGVCounterReports.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			columnHeadersStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			columnHeadersStyle.BackColor = System.Drawing.Color.Gainsboro;
			columnHeadersStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			columnHeadersStyle.ForeColor = System.Drawing.SystemColors.WindowText;
			columnHeadersStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			columnHeadersStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			columnHeadersStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dGVCounterReports.ColumnHeadersDefaultCellStyle = columnHeadersStyle;
			this.dGVCounterReports.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dGVCounterReports.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
									this.tBCId,
									this.tbCReportName,
									this.tBCView,
									this.tBCSchedule,
									this.tBCAutoReset});
			defaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
			defaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
			defaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			defaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
			defaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			defaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			defaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dGVCounterReports.DefaultCellStyle = defaultCellStyle;
			resources.ApplyResources(this.dGVCounterReports, "dGVCounterReports");
			this.dGVCounterReports.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.dGVCounterReports.GridColor = System.Drawing.Color.LightGray;
			this.dGVCounterReports.Name = "dGVCounterReports";
			rowHeadersStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			rowHeadersStyle.BackColor = System.Drawing.Color.LightGray;
			rowHeadersStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			rowHeadersStyle.ForeColor = System.Drawing.Color.Black;
			rowHeadersStyle.SelectionBackColor = System.Drawing.Color.LightGray;
			rowHeadersStyle.SelectionForeColor = System.Drawing.Color.Black;
			rowHeadersStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dGVCounterReports.RowHeadersDefaultCellStyle = rowHeadersStyle;
			this.dGVCounterReports.RowHeadersVisible = false;
			this.dGVCounterReports.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			rowsStyle.BackColor = System.Drawing.Color.AliceBlue;
			rowsStyle.Padding = new System.Windows.Forms.Padding(2);
			this.dGVCounterReports.RowsDefaultCellStyle = rowsStyle;
			this.dGVCounterReports.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dGVCounterReports.ShowCellErrors = false;
			this.dGVCounterReports.ShowEditingIcon = false;
			this.dGVCounterReports.ShowRowErrors = false;
			this.dGVCounterReports.StandardTab = true;
			this.dGVCounterReports.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dGVCounterReports_CellMouseClick);
			this.dGVCounterReports.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dGVCounterReports_MouseClick);
			this.dGVCounterReports.SelectionChanged += new System.EventHandler(this.dGVCounterReports_SelectionChanged);
			// 
			// tBCId
			// 
			this.tBCId.FillWeight = 25.38071F;
			resources.ApplyResources(this.tBCId, "tBCId");
			this.tBCId.Name = "tBCId";
			this.tBCId.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.tBCId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			// 
			// tbCReportName
			// 
			this.tbCReportName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.tbCReportName.FillWeight = 118.6548F;
			resources.ApplyResources(this.tbCReportName, "tbCReportName");
			this.tbCReportName.Name = "tbCReportName";
			this.tbCReportName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			// 
			// tBCView
			// 
			this.tBCView.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.tBCView.FillWeight = 118.6548F;
			resources.ApplyResources(this.tBCView, "tBCView");
			this.tBCView.Name = "tBCView";
			this.tBCView.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			// 
			// tBCSchedule
			// 
			this.tBCSchedule.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.tBCSchedule.FillWeight = 118.6548F;
			resources.ApplyResources(this.tBCSchedule, "tBCSchedule");
			this.tBCSchedule.Name = "tBCSchedule";
			this.tBCSchedule.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			// 
			// tBCAutoReset
			// 
			this.tBCAutoReset.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.tBCAutoReset.FillWeight = 118.6548F;
			resources.ApplyResources(this.tBCAutoReset, "tBCAutoReset");
			this.tBCAutoReset.Name = "tBCAutoReset";
			this.tBCAutoReset.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			// 
			// pnlManagement
			// 
			this.pnlManagement.Controls.Add(this.lblCount);
			this.pnlManagement.Controls.Add(this.btClose);
			this.pnlManagement.Controls.Add(this.btRemove);
			this.pnlManagement.Controls.Add(this.btSettings);
			resources.ApplyResources(this.pnlManagement, "pnlManagement");
			this.pnlManagement.Name = "pnlManagement";
			// 
			// lblCount
			// 
			resources.ApplyResources(this.lblCount, "lblCount");
			this.lblCount.Name = "lblCount";
			// 
			// btClose
			// 
			resources.ApplyResources(this.btClose, "btClose");
			this.btClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btClose.Name = "btClose";
			this.btClose.UseVisualStyleBackColor = true;
			this.btClose.Click += new System.EventHandler(this.btClose_Click);
			// 
			// btRemove
			// 
			resources.ApplyResources(this.btRemove, "btRemove");
			this.btRemove.Name = "btRemove";
			this.btRemove.UseVisualStyleBackColor = true;
			this.btRemove.Click += new System.EventHandler(this.btRemove_Click);
			// 
			// btSettings
			// 
			resources.ApplyResources(this.btSettings, "btSettings");
			this.btSettings.Name = "btSettings";
			this.btSettings.UseVisualStyleBackColor = true;
			this.btSettings.Click += new System.EventHandler(this.btSettings_Click);
			// 
			// cMSCounterReports
			// 
			this.cMSCounterReports.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.tSMISettings,
									this.tSSeparator,
									this.tSMIResetCounters,
									this.tSMIRemoveReport});
			this.cMSCounterReports.Name = "contextMenuStrip1";
			resources.ApplyResources(this.cMSCounterReports, "cMSCounterReports");
			// 
			// tSMISettings
			// 
			this.tSMISettings.Name = "tSMISettings";
			resources.ApplyResources(this.tSMISettings, "tSMISettings");
			this.tSMISettings.Click += new System.EventHandler(this.tSMISettings_Click);
			// 
			// tSSeparator
			// 
			this.tSSeparator.Name = "tSSeparator";
			resources.ApplyResources(this.tSSeparator, "tSSeparator");
			// 
			// tSMIResetCounters
			// 
			this.tSMIResetCounters.Name = "tSMIResetCounters";
			resources.ApplyResources(this.tSMIResetCounters, "tSMIResetCounters");
			this.tSMIResetCounters.Click += new System.EventHandler(this.tSMIResetCounters_Click);
			// 
			// tSMIRemoveReport
			// 
			this.tSMIRemoveReport.Name = "tSMIRemoveReport";
			resources.ApplyResources(this.tSMIRemoveReport, "tSMIRemoveReport");
			this.tSMIRemoveReport.Click += new System.EventHandler(this.tSMIRemoveReport_Click);
			// 
			// CounterReports
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.btClose;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.tLPanel);
			this.MaximizeBox = false;
			this.Name = "CounterReports";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.CounterReports_HelpRequested);
			this.tLPanel.ResumeLayout(false);
			this.pnlData.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dGVCounterReports)).EndInit();
			this.pnlManagement.ResumeLayout(false);
			this.pnlManagement.PerformLayout();
			this.cMSCounterReports.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.TableLayoutPanel tLPanel;
		private System.Windows.Forms.Panel pnlData;
		private System.Windows.Forms.DataGridView dGVCounterReports;
		private System.Windows.Forms.Panel pnlManagement;
		private System.Windows.Forms.Button btClose;
		private System.Windows.Forms.Button btRemove;
		private System.Windows.Forms.Button btSettings;
		private System.Windows.Forms.ContextMenuStrip cMSCounterReports;
		private System.Windows.Forms.ToolStripMenuItem tSMISettings;
		private System.Windows.Forms.ToolStripSeparator tSSeparator;
		private System.Windows.Forms.ToolStripMenuItem tSMIResetCounters;
		private System.Windows.Forms.ToolStripMenuItem tSMIRemoveReport;
		private System.Windows.Forms.Label lblCount;
		private System.Windows.Forms.DataGridViewTextBoxColumn tBCId;
		private System.Windows.Forms.DataGridViewTextBoxColumn tbCReportName;
		private System.Windows.Forms.DataGridViewTextBoxColumn tBCView;
		private System.Windows.Forms.DataGridViewTextBoxColumn tBCSchedule;
		private System.Windows.Forms.DataGridViewTextBoxColumn tBCAutoReset;
	}
}
