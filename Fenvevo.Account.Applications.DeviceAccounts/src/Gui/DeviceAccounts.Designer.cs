namespace Fenvevo.Account.Applications.DeviceAccounts.Gui
{
    partial class DeviceAccounts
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceAccounts));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panelData = new System.Windows.Forms.Panel();
            this.dataGridViewAccounts = new System.Windows.Forms.DataGridView();
            this.deviceAccountsBS = new System.Windows.Forms.BindingSource(this.components);
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tSMIAccProp = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMIRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.tSContSep1 = new System.Windows.Forms.ToolStripSeparator();
            this.tSMIDevAccSett = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tSMIResCoun = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMIRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.tSContSep2 = new System.Windows.Forms.ToolStripSeparator();
            this.tSMIHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMIAddRemAcc = new System.Windows.Forms.ToolStripMenuItem();
            this.panelControl = new System.Windows.Forms.Panel();
            this.lblAccountsAllowed = new System.Windows.Forms.Label();
            this.btnCLose = new System.Windows.Forms.Button();
            this.panelToolbox = new System.Windows.Forms.Panel();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.tSBNew = new System.Windows.Forms.ToolStripButton();
            this.tSBAdd = new System.Windows.Forms.ToolStripButton();
            this.tSBRemove = new System.Windows.Forms.ToolStripButton();
            this.tSBProp = new System.Windows.Forms.ToolStripButton();
            this.tSBRefresh = new System.Windows.Forms.ToolStripButton();
            this.tSSep3 = new System.Windows.Forms.ToolStripSeparator();
            this.tSBDevAccSettings = new System.Windows.Forms.ToolStripButton();
            this.tSSep1 = new System.Windows.Forms.ToolStripSeparator();
            this.tSDDBExport = new System.Windows.Forms.ToolStripDropDownButton();
            this.tSMIAccID = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMICountInf = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMIAccInf = new System.Windows.Forms.ToolStripMenuItem();
            this.propertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tSSep2 = new System.Windows.Forms.ToolStripSeparator();
            this.tSBHelp = new System.Windows.Forms.ToolStripButton();
            this.tSBApplyFilter = new System.Windows.Forms.ToolStripButton();
            this.tSTBFilterValue = new Fenvevo.Device.Applications.CommonDeviceProperties.ToolStripTextBoxCtrlA();
            this.tSCBFilter = new System.Windows.Forms.ToolStripComboBox();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.panelInfo = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelModelName = new System.Windows.Forms.Label();
            this.progress = new Fenvevo.Device.Applications.CommonDeviceProperties.SimpleProgress();
            this.panelData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAccounts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deviceAccountsBS)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            this.panelControl.SuspendLayout();
            this.panelToolbox.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.panelInfo.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelData
            // 
            resources.ApplyResources(this.panelData, "panelData");
            this.panelData.Controls.Add(this.dataGridViewAccounts);
            this.panelData.Name = "panelData";
            // 
            // dataGridViewAccounts
            // 
            this.dataGridViewAccounts.AllowUserToAddRows = false;
            this.dataGridViewAccounts.AllowUserToDeleteRows = false;
            this.dataGridViewAccounts.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(2);
            this.dataGridViewAccounts.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.dataGridViewAccounts, "dataGridViewAccounts");
            this.dataGridViewAccounts.AutoGenerateColumns = false;
            this.dataGridViewAccounts.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewAccounts.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewAccounts.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewAccounts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewAccounts.DataSource = this.deviceAccountsBS;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewAccounts.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewAccounts.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewAccounts.GridColor = System.Drawing.Color.LightGray;
            this.dataGridViewAccounts.Name = "dataGridViewAccounts";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewAccounts.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewAccounts.RowHeadersVisible = false;
            this.dataGridViewAccounts.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle5.Padding = new System.Windows.Forms.Padding(2);
            this.dataGridViewAccounts.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewAccounts.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewAccounts.ShowCellErrors = false;
            this.dataGridViewAccounts.ShowEditingIcon = false;
            this.dataGridViewAccounts.ShowRowErrors = false;
            this.dataGridViewAccounts.StandardTab = true;
            this.dataGridViewAccounts.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DataGridViewAccountsCellFormatting);
            this.dataGridViewAccounts.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DataGridViewAccountsCellMouseClick);
            this.dataGridViewAccounts.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DataGridViewAccountsCellMouseDoubleClick);
            this.dataGridViewAccounts.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DataGridViewAccountsColumnHeaderMouseClick);
            this.dataGridViewAccounts.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.DataGridViewAccountsDataBindingComplete);
            this.dataGridViewAccounts.SelectionChanged += new System.EventHandler(this.DataGridViewAccountsSelectionChanged);
            this.dataGridViewAccounts.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DataGridViewAccountsMouseClick);
            // 
            // deviceAccountsBS
            // 
            this.deviceAccountsBS.DataMember = "Accounts";
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tSMIAccProp,
            this.tSMIRefresh,
            this.tSContSep1,
            this.tSMIDevAccSett,
            this.toolStripSeparator1,
            this.tSMIResCoun,
            this.tSMIRemove,
            this.tSContSep2,
            this.tSMIHelp});
            this.contextMenuStrip.Name = "contextMenuStrip";
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            // 
            // tSMIAccProp
            // 
            this.tSMIAccProp.Name = "tSMIAccProp";
            resources.ApplyResources(this.tSMIAccProp, "tSMIAccProp");
            this.tSMIAccProp.Click += new System.EventHandler(this.TSmiAccPropClick);
            // 
            // tSMIRefresh
            // 
            this.tSMIRefresh.Name = "tSMIRefresh";
            resources.ApplyResources(this.tSMIRefresh, "tSMIRefresh");
            this.tSMIRefresh.Click += new System.EventHandler(this.TSmiRefreshClick);
            // 
            // tSContSep1
            // 
            this.tSContSep1.Name = "tSContSep1";
            resources.ApplyResources(this.tSContSep1, "tSContSep1");
            // 
            // tSMIDevAccSett
            // 
            this.tSMIDevAccSett.Name = "tSMIDevAccSett";
            resources.ApplyResources(this.tSMIDevAccSett, "tSMIDevAccSett");
            this.tSMIDevAccSett.Click += new System.EventHandler(this.TSmiDevAccSettClick);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tSMIResCoun
            // 
            this.tSMIResCoun.Name = "tSMIResCoun";
            resources.ApplyResources(this.tSMIResCoun, "tSMIResCoun");
            this.tSMIResCoun.Click += new System.EventHandler(this.TSmiResCounClick);
            // 
            // tSMIRemove
            // 
            this.tSMIRemove.Name = "tSMIRemove";
            resources.ApplyResources(this.tSMIRemove, "tSMIRemove");
            this.tSMIRemove.Click += new System.EventHandler(this.TSmiRemoveClick);
            // 
            // tSContSep2
            // 
            this.tSContSep2.Name = "tSContSep2";
            resources.ApplyResources(this.tSContSep2, "tSContSep2");
            // 
            // tSMIHelp
            // 
            this.tSMIHelp.Name = "tSMIHelp";
            resources.ApplyResources(this.tSMIHelp, "tSMIHelp");
            this.tSMIHelp.Click += new System.EventHandler(this.TSmiHelpClick);
            // 
            // tSMIAddRemAcc
            // 
            this.tSMIAddRemAcc.Name = "tSMIAddRemAcc";
            resources.ApplyResources(this.tSMIAddRemAcc, "tSMIAddRemAcc");
            // 
            // panelControl
            // 
            resources.ApplyResources(this.panelControl, "panelControl");
            this.panelControl.Controls.Add(this.lblAccountsAllowed);
            this.panelControl.Controls.Add(this.btnCLose);
            this.panelControl.Name = "panelControl";
            // 
            // lblAccountsAllowed
            // 
            resources.ApplyResources(this.lblAccountsAllowed, "lblAccountsAllowed");
            this.lblAccountsAllowed.Name = "lblAccountsAllowed";
            // 
            // btnCLose
            // 
            resources.ApplyResources(this.btnCLose, "btnCLose");
            this.btnCLose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCLose.Name = "btnCLose";
            this.btnCLose.UseVisualStyleBackColor = true;
            this.btnCLose.Click += new System.EventHandler(this.BtnCLoseClick);
            // 
            // panelToolbox
            // 
            resources.ApplyResources(this.panelToolbox, "panelToolbox");
            this.panelToolbox.Controls.Add(this.toolStrip);
            this.panelToolbox.Name = "panelToolbox";
            // 
            // toolStrip
            // 
            this.toolStrip.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tSBNew,
            this.tSBAdd,
            this.tSBRemove,
            this.tSBProp,
            this.tSBRefresh,
            this.tSSep3,
            this.tSBDevAccSettings,
            this.tSSep1,
            this.tSDDBExport,
            this.tSSep2,
            this.tSBHelp,
            this.tSBApplyFilter,
            this.tSTBFilterValue,
            this.tSCBFilter});
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            // 
            // tSBNew
            // 
            this.tSBNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tSBNew.Image = global::Fenvevo.Account.Applications.DeviceAccounts.Properties.Resources.New_Account;
            resources.ApplyResources(this.tSBNew, "tSBNew");
            this.tSBNew.Name = "tSBNew";
            this.tSBNew.Click += new System.EventHandler(this.TSbNewClick);
            // 
            // tSBAdd
            // 
            this.tSBAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tSBAdd.Image = global::Fenvevo.Account.Applications.DeviceAccounts.Properties.Resources.Add_Account;
            resources.ApplyResources(this.tSBAdd, "tSBAdd");
            this.tSBAdd.Name = "tSBAdd";
            this.tSBAdd.Click += new System.EventHandler(this.TSbAddClick);
            // 
            // tSBRemove
            // 
            this.tSBRemove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tSBRemove.Image = global::Fenvevo.Account.Applications.DeviceAccounts.Properties.Resources.Remove_Account;
            resources.ApplyResources(this.tSBRemove, "tSBRemove");
            this.tSBRemove.Name = "tSBRemove";
            this.tSBRemove.Click += new System.EventHandler(this.TSbRemoveClick);
            // 
            // tSBProp
            // 
            this.tSBProp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tSBProp.Image = global::Fenvevo.Account.Applications.DeviceAccounts.Properties.Resources.properties;
            resources.ApplyResources(this.tSBProp, "tSBProp");
            this.tSBProp.Name = "tSBProp";
            this.tSBProp.Click += new System.EventHandler(this.TSbAccPropClick);
            // 
            // tSBRefresh
            // 
            this.tSBRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tSBRefresh.Image = global::Fenvevo.Account.Applications.DeviceAccounts.Properties.Resources.Refresh;
            resources.ApplyResources(this.tSBRefresh, "tSBRefresh");
            this.tSBRefresh.Name = "tSBRefresh";
            this.tSBRefresh.Click += new System.EventHandler(this.TSbRefreshClick);
            // 
            // tSSep3
            // 
            this.tSSep3.Name = "tSSep3";
            resources.ApplyResources(this.tSSep3, "tSSep3");
            // 
            // tSBDevAccSettings
            // 
            this.tSBDevAccSettings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tSBDevAccSettings.Image = global::Fenvevo.Account.Applications.DeviceAccounts.Properties.Resources.Account_Device_Properties;
            resources.ApplyResources(this.tSBDevAccSettings, "tSBDevAccSettings");
            this.tSBDevAccSettings.Name = "tSBDevAccSettings";
            this.tSBDevAccSettings.Click += new System.EventHandler(this.TSbDevAccSettingsClick);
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
            this.tSMIAccID,
            this.tSMICountInf,
            this.tSMIAccInf,
            this.propertiesToolStripMenuItem});
            this.tSDDBExport.Image = global::Fenvevo.Account.Applications.DeviceAccounts.Properties.Resources.Export;
            resources.ApplyResources(this.tSDDBExport, "tSDDBExport");
            this.tSDDBExport.Name = "tSDDBExport";
            // 
            // tSMIAccID
            // 
            this.tSMIAccID.Name = "tSMIAccID";
            resources.ApplyResources(this.tSMIAccID, "tSMIAccID");
            this.tSMIAccID.Click += new System.EventHandler(this.TSmiAccIDClick);
            // 
            // tSMICountInf
            // 
            this.tSMICountInf.Name = "tSMICountInf";
            resources.ApplyResources(this.tSMICountInf, "tSMICountInf");
            this.tSMICountInf.Click += new System.EventHandler(this.TSmiCountInfClick);
            // 
            // tSMIAccInf
            // 
            this.tSMIAccInf.Name = "tSMIAccInf";
            resources.ApplyResources(this.tSMIAccInf, "tSMIAccInf");
            this.tSMIAccInf.Click += new System.EventHandler(this.TSmiAccInfClick);
            // 
            // propertiesToolStripMenuItem
            // 
            this.propertiesToolStripMenuItem.Name = "propertiesToolStripMenuItem";
            resources.ApplyResources(this.propertiesToolStripMenuItem, "propertiesToolStripMenuItem");
            this.propertiesToolStripMenuItem.Click += new System.EventHandler(this.propertiesToolStripMenuItem_Click);
            // 
            // tSSep2
            // 
            this.tSSep2.Name = "tSSep2";
            resources.ApplyResources(this.tSSep2, "tSSep2");
            // 
            // tSBHelp
            // 
            this.tSBHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tSBHelp.Image = global::Fenvevo.Account.Applications.DeviceAccounts.Properties.Resources.Help;
            resources.ApplyResources(this.tSBHelp, "tSBHelp");
            this.tSBHelp.Name = "tSBHelp";
            this.tSBHelp.Click += new System.EventHandler(this.TSbHelpClick);
            // 
            // tSBApplyFilter
            // 
            this.tSBApplyFilter.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tSBApplyFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tSBApplyFilter.Image = global::Fenvevo.Account.Applications.DeviceAccounts.Properties.Resources.quick_search_clear;
            resources.ApplyResources(this.tSBApplyFilter, "tSBApplyFilter");
            this.tSBApplyFilter.Name = "tSBApplyFilter";
            this.tSBApplyFilter.Click += new System.EventHandler(this.TSbApplyFilterClick);
            // 
            // tSTBFilterValue
            // 
            this.tSTBFilterValue.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tSTBFilterValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.tSTBFilterValue, "tSTBFilterValue");
            this.tSTBFilterValue.Name = "tSTBFilterValue";
            this.tSTBFilterValue.TextChanged += new System.EventHandler(this.TStbFilterValueTextChanged);
            // 
            // tSCBFilter
            // 
            this.tSCBFilter.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tSCBFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tSCBFilter.Name = "tSCBFilter";
            resources.ApplyResources(this.tSCBFilter, "tSCBFilter");
            this.tSCBFilter.SelectedIndexChanged += new System.EventHandler(this.TScbFilterSelectedIndexChanged);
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
            this.imageList.Images.SetKeyName(6, "account_status_normal.png");
            this.imageList.Images.SetKeyName(7, "account_status_warning.png");
            this.imageList.Images.SetKeyName(8, "account_status_exceeded.png");
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // tSMItem1
            // 
            this.tSMItem1.Name = "tSMItem1";
            resources.ApplyResources(this.tSMItem1, "tSMItem1");
            // 
            // saveFileDialog1
            // 
            resources.ApplyResources(this.saveFileDialog1, "saveFileDialog1");
            // 
            // panelInfo
            // 
            resources.ApplyResources(this.panelInfo, "panelInfo");
            this.panelInfo.BackColor = System.Drawing.Color.LightSteelBlue;
            this.panelInfo.BackgroundImage = global::Fenvevo.Account.Applications.DeviceAccounts.Properties.Resources.Banner;
            this.panelInfo.Controls.Add(this.panel1);
            this.panelInfo.Controls.Add(this.progress);
            this.panelInfo.Name = "panelInfo";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.labelModelName);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // labelModelName
            // 
            resources.ApplyResources(this.labelModelName, "labelModelName");
            this.labelModelName.BackColor = System.Drawing.Color.Transparent;
            this.labelModelName.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.labelModelName.Name = "labelModelName";
            // 
            // progress
            // 
            this.progress.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.progress, "progress");
            this.progress.Name = "progress";
            // 
            // DeviceAccounts
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCLose;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panelToolbox);
            this.Controls.Add(this.panelControl);
            this.Controls.Add(this.panelData);
            this.Controls.Add(this.panelInfo);
            this.Name = "DeviceAccounts";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DeviceAccounts_FormClosed);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.TSbHelpClick);
            this.panelData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAccounts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deviceAccountsBS)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            this.panelControl.ResumeLayout(false);
            this.panelControl.PerformLayout();
            this.panelToolbox.ResumeLayout(false);
            this.panelToolbox.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.panelInfo.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.Panel panelInfo;
        private System.Windows.Forms.Panel panelData;
        private System.Windows.Forms.Panel panelControl;
        private System.Windows.Forms.Button btnCLose;
        private System.Windows.Forms.Panel panelToolbox;
        private System.Windows.Forms.ToolStripButton tSBNew;
        private System.Windows.Forms.ToolStripButton tSBProp;
        private System.Windows.Forms.ToolStripButton tSBRefresh;
        private System.Windows.Forms.DataGridView dataGridViewAccounts;
        private System.Windows.Forms.BindingSource deviceAccountsBS;
        private System.Windows.Forms.ToolStripSeparator tSSep2;
        private System.Windows.Forms.ToolStripComboBox tSCBFilter;
        private Device.Applications.CommonDeviceProperties.ToolStripTextBoxCtrlA tSTBFilterValue;
        private System.Windows.Forms.ToolStripButton tSBApplyFilter;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem tSMIAddRemAcc;
        private System.Windows.Forms.ToolStripSeparator tSContSep1;
        private System.Windows.Forms.ToolStripMenuItem tSMIAccProp;
        private System.Windows.Forms.ToolStripSeparator tSContSep2;
        private System.Windows.Forms.ToolStripMenuItem tSMIRefresh;
        private System.Windows.Forms.ToolStripMenuItem tSMIHelp;
        private System.Windows.Forms.Panel panel1;
        private Device.Applications.CommonDeviceProperties.SimpleProgress progress;
        private System.Windows.Forms.Label labelModelName;
        private System.Windows.Forms.Label lblAccountsAllowed;
        private System.Windows.Forms.ToolStripMenuItem tSMIResCoun;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.ToolStripButton tSBAdd;
        private System.Windows.Forms.ToolStripButton tSBRemove;
        private System.Windows.Forms.ToolStripSeparator tSSep1;
        private System.Windows.Forms.ToolStripDropDownButton tSDDBExport;
        private System.Windows.Forms.ToolStripMenuItem tSMIAccInf;
        private System.Windows.Forms.ToolStripMenuItem tSMICountInf;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem tSMIAccID;
        private System.Windows.Forms.ToolStripMenuItem tSMItem1;
        private System.Windows.Forms.ToolStripMenuItem tSMIDevAccSett;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton tSBHelp;
        private System.Windows.Forms.ToolStripMenuItem tSMIRemove;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ToolStripSeparator tSSep3;
        private System.Windows.Forms.ToolStripButton tSBDevAccSettings;
        private System.Windows.Forms.ToolStripMenuItem propertiesToolStripMenuItem;
    }
}
