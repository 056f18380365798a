namespace Fenvevo.Account.Applications.AccountDevices.Gui
{
	partial class AccountDevices
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panelInfo;
		private System.Windows.Forms.Panel panelData;
		private System.Windows.Forms.Panel panelControl;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.ImageList imageList;
		private System.Windows.Forms.DataGridView dataGridViewDevices;
		private System.Windows.Forms.BindingSource accountDevicesBindingSource;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
		private System.Windows.Forms.Panel panel1;
		private Fenvevo.Device.Applications.CommonDeviceProperties.SimpleProgress progress;
		private System.Windows.Forms.Label lblAccountID;
		private System.Windows.Forms.Label lblAccountsAllowed;
		private System.Windows.Forms.ToolStripMenuItem tSMIResCoun;
		private System.Windows.Forms.DataGridViewTextBoxColumn accountIDDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn accountNameDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn accountSubNameDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn copyAndPrintTotalDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn copyTotalDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn printTotalDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn copyFullColorDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn printFullColorDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn fAXSendDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn fAXReceiveDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn scanTotalDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn scanCopyDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn scanOtherDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn copyMonoColorDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn fAXSendTimeDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn printDuplexDataGridViewTextBoxColumn;
		private System.Windows.Forms.ToolStrip toolStrip;
		private System.Windows.Forms.ToolStripButton tSBAddDev;
		private System.Windows.Forms.ToolStripButton tSBRemDev;
		private System.Windows.Forms.ToolStripSeparator tSSep1;
		private System.Windows.Forms.ToolStripDropDownButton tSDDBExport;
		private System.Windows.Forms.ToolStripMenuItem tSMIAccInf;
		private System.Windows.Forms.ToolStripMenuItem tSMICountInf;
		private System.Windows.Forms.ToolStripMenuItem tSMIAccList;
		private System.Windows.Forms.ToolStripSeparator tSSep2;
		private System.Windows.Forms.ToolStripButton tSBHelp;
		private System.Windows.Forms.ToolStripButton tSBApplyFilter;
		private Fenvevo.Device.Applications.CommonDeviceProperties.ToolStripTextBoxCtrlA tSTBFilterValue;
		private System.Windows.Forms.ToolStripComboBox tSCBFilter;
		private System.Windows.Forms.Panel panelToolbox;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.ToolStripMenuItem tSMIRemoveDevice;

		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccountDevices));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			this.panelData = new System.Windows.Forms.Panel();
			this.dataGridViewDevices = new System.Windows.Forms.DataGridView();
			this.accountDevicesBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.tSMIResCoun = new System.Windows.Forms.ToolStripMenuItem();
			this.tSMIRemoveDevice = new System.Windows.Forms.ToolStripMenuItem();
			this.panelControl = new System.Windows.Forms.Panel();
			this.lblAccountsAllowed = new System.Windows.Forms.Label();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.toolStrip = new System.Windows.Forms.ToolStrip();
			this.tSBAddDev = new System.Windows.Forms.ToolStripButton();
			this.tSBRemDev = new System.Windows.Forms.ToolStripButton();
			this.tSSep1 = new System.Windows.Forms.ToolStripSeparator();
			this.tSDDBExport = new System.Windows.Forms.ToolStripDropDownButton();
			this.tSMIAccList = new System.Windows.Forms.ToolStripMenuItem();
			this.tSMICountInf = new System.Windows.Forms.ToolStripMenuItem();
			this.tSMIAccInf = new System.Windows.Forms.ToolStripMenuItem();
			this.tSSep2 = new System.Windows.Forms.ToolStripSeparator();
			this.tSBHelp = new System.Windows.Forms.ToolStripButton();
			this.tSBApplyFilter = new System.Windows.Forms.ToolStripButton();
			this.tSTBFilterValue = new Fenvevo.Device.Applications.CommonDeviceProperties.ToolStripTextBoxCtrlA();
			this.tSCBFilter = new System.Windows.Forms.ToolStripComboBox();
			this.panelToolbox = new System.Windows.Forms.Panel();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.panelInfo = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblAccountID = new System.Windows.Forms.Label();
			this.progress = new Fenvevo.Device.Applications.CommonDeviceProperties.SimpleProgress();
			this.panelData.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewDevices)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.accountDevicesBindingSource)).BeginInit();
			this.contextMenuStrip.SuspendLayout();
			this.panelControl.SuspendLayout();
			this.toolStrip.SuspendLayout();
			this.panelToolbox.SuspendLayout();
			this.panelInfo.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelData
			// 
			resources.ApplyResources(this.panelData, "panelData");
			this.panelData.Controls.Add(this.dataGridViewDevices);
			this.panelData.Name = "panelData";
			// 
			// dataGridViewDevices
			// 
			this.dataGridViewDevices.AllowUserToAddRows = false;
			this.dataGridViewDevices.AllowUserToDeleteRows = false;
			this.dataGridViewDevices.AllowUserToResizeRows = false;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(2);
			this.dataGridViewDevices.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			resources.ApplyResources(this.dataGridViewDevices, "dataGridViewDevices");
			this.dataGridViewDevices.AutoGenerateColumns = false;
			this.dataGridViewDevices.BackgroundColor = System.Drawing.Color.White;
			this.dataGridViewDevices.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.Color.Gainsboro;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dataGridViewDevices.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.dataGridViewDevices.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewDevices.DataSource = this.accountDevicesBindingSource;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dataGridViewDevices.DefaultCellStyle = dataGridViewCellStyle3;
			this.dataGridViewDevices.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.dataGridViewDevices.GridColor = System.Drawing.Color.LightGray;
			this.dataGridViewDevices.Name = "dataGridViewDevices";
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
			dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
			dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dataGridViewDevices.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
			this.dataGridViewDevices.RowHeadersVisible = false;
			this.dataGridViewDevices.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
			dataGridViewCellStyle5.BackColor = System.Drawing.Color.AliceBlue;
			dataGridViewCellStyle5.Padding = new System.Windows.Forms.Padding(2);
			this.dataGridViewDevices.RowsDefaultCellStyle = dataGridViewCellStyle5;
			this.dataGridViewDevices.RowTemplate.Height = 21;
			this.dataGridViewDevices.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridViewDevices.ShowCellErrors = false;
			this.dataGridViewDevices.ShowEditingIcon = false;
			this.dataGridViewDevices.ShowRowErrors = false;
			this.dataGridViewDevices.StandardTab = true;
			this.dataGridViewDevices.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridViewDevices_CellFormatting);
			this.dataGridViewDevices.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewDevices_CellMouseClick);
			this.dataGridViewDevices.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewDevices_ColumnHeaderMouseClick);
			this.dataGridViewDevices.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dataGridViewDevices_DataBindingComplete);
			this.dataGridViewDevices.SelectionChanged += new System.EventHandler(this.dataGridViewDevices_SelectionChanged);
			this.dataGridViewDevices.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dataGridViewDevices_MouseClick);
			// 
			// accountDevicesBindingSource
			// 
			this.accountDevicesBindingSource.DataMember = "Accounts";
			// 
			// contextMenuStrip
			// 
			this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tSMIResCoun,
			this.tSMIRemoveDevice});
			this.contextMenuStrip.Name = "contextMenuStrip";
			resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
			// 
			// tSMIResCoun
			// 
			this.tSMIResCoun.Name = "tSMIResCoun";
			resources.ApplyResources(this.tSMIResCoun, "tSMIResCoun");
			this.tSMIResCoun.Click += new System.EventHandler(this.tSMIResCoun_Click);
			// 
			// tSMIRemoveDevice
			// 
			this.tSMIRemoveDevice.Name = "tSMIRemoveDevice";
			resources.ApplyResources(this.tSMIRemoveDevice, "tSMIRemoveDevice");
			this.tSMIRemoveDevice.Click += new System.EventHandler(this.tSMIRemodeCoun_Click);
			// 
			// panelControl
			// 
			resources.ApplyResources(this.panelControl, "panelControl");
			this.panelControl.Controls.Add(this.lblAccountsAllowed);
			this.panelControl.Controls.Add(this.buttonCancel);
			this.panelControl.Name = "panelControl";
			// 
			// lblAccountsAllowed
			// 
			resources.ApplyResources(this.lblAccountsAllowed, "lblAccountsAllowed");
			this.lblAccountsAllowed.Name = "lblAccountsAllowed";
			// 
			// buttonCancel
			// 
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList.Images.SetKeyName(0, "device_status_ready.png");
			this.imageList.Images.SetKeyName(1, "device_status_warning.png");
			this.imageList.Images.SetKeyName(2, "device_status_error.png");
			this.imageList.Images.SetKeyName(3, "device_status_disconnected.png");
			this.imageList.Images.SetKeyName(4, "device_status_busy.png");
			this.imageList.Images.SetKeyName(5, "device_status_unmanaged.png");
			// 
			// toolStrip
			// 
			this.toolStrip.BackColor = System.Drawing.Color.White;
			this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tSBAddDev,
			this.tSBRemDev,
			this.tSSep1,
			this.tSDDBExport,
			this.tSSep2,
			this.tSBHelp,
			this.tSBApplyFilter,
			this.tSTBFilterValue,
			this.tSCBFilter});
			resources.ApplyResources(this.toolStrip, "toolStrip");
			this.toolStrip.Name = "toolStrip";
			this.toolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			this.toolStrip.TabStop = true;
			// 
			// tSBAddDev
			// 
			this.tSBAddDev.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tSBAddDev.Image = global::Fenvevo.Account.Applications.AccountDevices.Properties.Resources.Add_Acctg_Device;
			resources.ApplyResources(this.tSBAddDev, "tSBAddDev");
			this.tSBAddDev.Name = "tSBAddDev";
			this.tSBAddDev.Click += new System.EventHandler(this.tSBAddDev_Click);
			// 
			// tSBRemDev
			// 
			this.tSBRemDev.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tSBRemDev.Image = global::Fenvevo.Account.Applications.AccountDevices.Properties.Resources.Remove_Acctg_Device;
			resources.ApplyResources(this.tSBRemDev, "tSBRemDev");
			this.tSBRemDev.Name = "tSBRemDev";
			this.tSBRemDev.Click += new System.EventHandler(this.tSBRemDev_Click);
			// 
			// tSSep1
			// 
			this.tSSep1.Name = "tSSep1";
			resources.ApplyResources(this.tSSep1, "tSSep1");
			// 
			// tSDDBExport
			// 
			this.tSDDBExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tSDDBExport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tSMIAccList,
			this.tSMICountInf,
			this.tSMIAccInf});
			this.tSDDBExport.Image = global::Fenvevo.Account.Applications.AccountDevices.Properties.Resources.Edit;
			resources.ApplyResources(this.tSDDBExport, "tSDDBExport");
			this.tSDDBExport.Name = "tSDDBExport";
			// 
			// tSMIAccList
			// 
			this.tSMIAccList.Name = "tSMIAccList";
			resources.ApplyResources(this.tSMIAccList, "tSMIAccList");
			this.tSMIAccList.Click += new System.EventHandler(this.tSMIAccList_Click);
			// 
			// tSMICountInf
			// 
			this.tSMICountInf.Name = "tSMICountInf";
			resources.ApplyResources(this.tSMICountInf, "tSMICountInf");
			this.tSMICountInf.Click += new System.EventHandler(this.tSMICountInf_Click);
			// 
			// tSMIAccInf
			// 
			this.tSMIAccInf.Name = "tSMIAccInf";
			resources.ApplyResources(this.tSMIAccInf, "tSMIAccInf");
			this.tSMIAccInf.Click += new System.EventHandler(this.tSMIAccInf_Click);
			// 
			// tSSep2
			// 
			this.tSSep2.Name = "tSSep2";
			resources.ApplyResources(this.tSSep2, "tSSep2");
			// 
			// tSBHelp
			// 
			this.tSBHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tSBHelp.Image = global::Fenvevo.Account.Applications.AccountDevices.Properties.Resources.help;
			resources.ApplyResources(this.tSBHelp, "tSBHelp");
			this.tSBHelp.Name = "tSBHelp";
			this.tSBHelp.Click += new System.EventHandler(this.tSBHelp_Click);
			// 
			// tSBApplyFilter
			// 
			this.tSBApplyFilter.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.tSBApplyFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tSBApplyFilter.Image = global::Fenvevo.Account.Applications.AccountDevices.Properties.Resources.quick_search_clear;
			resources.ApplyResources(this.tSBApplyFilter, "tSBApplyFilter");
			this.tSBApplyFilter.Name = "tSBApplyFilter";
			this.tSBApplyFilter.Click += new System.EventHandler(this.tSBApplyFilter_Click);
			// 
			// tSTBFilterValue
			// 
			this.tSTBFilterValue.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.tSTBFilterValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tSTBFilterValue.Name = "tSTBFilterValue";
			resources.ApplyResources(this.tSTBFilterValue, "tSTBFilterValue");
			this.tSTBFilterValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tSBApplyFilter_KeyPress);
			this.tSTBFilterValue.TextChanged += new System.EventHandler(this.tSBApplyFilter_Changed);
			// 
			// tSCBFilter
			// 
			this.tSCBFilter.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.tSCBFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.tSCBFilter.Name = "tSCBFilter";
			resources.ApplyResources(this.tSCBFilter, "tSCBFilter");
			this.tSCBFilter.SelectedIndexChanged += new System.EventHandler(this.tSCBFilter_SelectedIndexChanged);
			// 
			// panelToolbox
			// 
			resources.ApplyResources(this.panelToolbox, "panelToolbox");
			this.panelToolbox.Controls.Add(this.toolStrip);
			this.panelToolbox.Name = "panelToolbox";
			// 
			// saveFileDialog1
			// 
			resources.ApplyResources(this.saveFileDialog1, "saveFileDialog1");
			// 
			// panelInfo
			// 
			resources.ApplyResources(this.panelInfo, "panelInfo");
			this.panelInfo.BackColor = System.Drawing.Color.Transparent;
			this.panelInfo.BackgroundImage = global::Fenvevo.Account.Applications.AccountDevices.Properties.Resources.Banner;
			this.panelInfo.Controls.Add(this.panel1);
			this.panelInfo.Controls.Add(this.progress);
			this.panelInfo.Name = "panelInfo";
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.Transparent;
			this.panel1.Controls.Add(this.lblAccountID);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// lblAccountID
			// 
			resources.ApplyResources(this.lblAccountID, "lblAccountID");
			this.lblAccountID.BackColor = System.Drawing.Color.Transparent;
			this.lblAccountID.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.lblAccountID.Name = "lblAccountID";
			// 
			// progress
			// 
			this.progress.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.progress, "progress");
			this.progress.Name = "progress";
			// 
			// AccountDevices
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.buttonCancel;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.panelToolbox);
			this.Controls.Add(this.panelControl);
			this.Controls.Add(this.panelInfo);
			this.Controls.Add(this.panelData);
			this.Name = "AccountDevices";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.AccountDevices_FormClosed);
			this.panelData.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewDevices)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.accountDevicesBindingSource)).EndInit();
			this.contextMenuStrip.ResumeLayout(false);
			this.panelControl.ResumeLayout(false);
			this.panelControl.PerformLayout();
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			this.panelToolbox.ResumeLayout(false);
			this.panelToolbox.PerformLayout();
			this.panelInfo.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
