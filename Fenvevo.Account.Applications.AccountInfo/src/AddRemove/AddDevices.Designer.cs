namespace Fenvevo.Account.Applications.AccountInfo.AddRemove
{
    partial class AddDevices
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddDevices));
            this.tLPAddRemoveDevices = new System.Windows.Forms.TableLayoutPanel();
            this.pnlDeviceInfo = new System.Windows.Forms.Panel();
            this.tSDeviceInfo = new System.Windows.Forms.ToolStrip();
            this.tSBApplyFilter = new System.Windows.Forms.ToolStripButton();
            this.tSTBSearch = new Fenvevo.Device.Applications.CommonDeviceProperties.ToolStripTextBoxCtrlA();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.lblHeader = new System.Windows.Forms.Label();
            this.pnlControl = new System.Windows.Forms.Panel();
            this.lblCount = new System.Windows.Forms.Label();
            this.btCancel = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.btDeselectAll = new System.Windows.Forms.Button();
            this.btSelectAll = new System.Windows.Forms.Button();
            this.lVAddRemDevices = new ScrollableListView(this.components);
            this.cHChecking = new System.Windows.Forms.ColumnHeader();
            this.cHDisplayName = new System.Windows.Forms.ColumnHeader();
            this.cHIPAddress = new System.Windows.Forms.ColumnHeader();
            this.cHHostName = new System.Windows.Forms.ColumnHeader();
            this.tLPAddRemoveDevices.SuspendLayout();
            this.pnlDeviceInfo.SuspendLayout();
            this.tSDeviceInfo.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            this.pnlControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // tLPAddRemoveDevices
            // 
            resources.ApplyResources(this.tLPAddRemoveDevices, "tLPAddRemoveDevices");
            this.tLPAddRemoveDevices.Controls.Add(this.pnlDeviceInfo, 0, 1);
            this.tLPAddRemoveDevices.Controls.Add(this.pnlHeader, 0, 0);
            this.tLPAddRemoveDevices.Controls.Add(this.pnlControl, 0, 2);
            this.tLPAddRemoveDevices.Name = "tLPAddRemoveDevices";
            // 
            // pnlDeviceInfo
            // 
            this.pnlDeviceInfo.Controls.Add(this.lVAddRemDevices);
            this.pnlDeviceInfo.Controls.Add(this.tSDeviceInfo);
            resources.ApplyResources(this.pnlDeviceInfo, "pnlDeviceInfo");
            this.pnlDeviceInfo.Name = "pnlDeviceInfo";
            // 
            // tSDeviceInfo
            // 
            this.tSDeviceInfo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tSBApplyFilter,
            this.tSTBSearch});
            resources.ApplyResources(this.tSDeviceInfo, "tSDeviceInfo");
            this.tSDeviceInfo.Name = "tSDeviceInfo";
            // 
            // tSBApplyFilter
            // 
            this.tSBApplyFilter.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tSBApplyFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tSBApplyFilter.Image = global::Fenvevo.Account.Applications.AccountInfo.Properties.Resources.quick_search_clear;
            resources.ApplyResources(this.tSBApplyFilter, "tSBApplyFilter");
            this.tSBApplyFilter.Name = "tSBApplyFilter";
            this.tSBApplyFilter.Click += new System.EventHandler(this.tSBApplyFilter_Click);
            // 
            // tSTBSearch
            // 
            this.tSTBSearch.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tSTBSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tSTBSearch.Name = "tSTBSearch";
            resources.ApplyResources(this.tSTBSearch, "tSTBSearch");
            this.tSTBSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tSTBSearch_KeyPress);
            this.tSTBSearch.TextChanged += new System.EventHandler(this.tSTBSearch_TextChanged);
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.lblHeader);
            resources.ApplyResources(this.pnlHeader, "pnlHeader");
            this.pnlHeader.Name = "pnlHeader";
            // 
            // lblHeader
            // 
            resources.ApplyResources(this.lblHeader, "lblHeader");
            this.lblHeader.MaximumSize = new System.Drawing.Size(450, 0);
            this.lblHeader.Name = "lblHeader";
            // 
            // pnlControl
            // 
            this.pnlControl.Controls.Add(this.lblCount);
            this.pnlControl.Controls.Add(this.btCancel);
            this.pnlControl.Controls.Add(this.btOK);
            this.pnlControl.Controls.Add(this.btDeselectAll);
            this.pnlControl.Controls.Add(this.btSelectAll);
            resources.ApplyResources(this.pnlControl, "pnlControl");
            this.pnlControl.Name = "pnlControl";
            // 
            // lblCount
            // 
            resources.ApplyResources(this.lblCount, "lblCount");
            this.lblCount.Name = "lblCount";
            // 
            // btCancel
            // 
            resources.ApplyResources(this.btCancel, "btCancel");
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Name = "btCancel";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btOK
            // 
            resources.ApplyResources(this.btOK, "btOK");
            this.btOK.Name = "btOK";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btDeselectAll
            // 
            resources.ApplyResources(this.btDeselectAll, "btDeselectAll");
            this.btDeselectAll.Name = "btDeselectAll";
            this.btDeselectAll.UseVisualStyleBackColor = true;
            this.btDeselectAll.Click += new System.EventHandler(this.btDeselectAll_Click);
            // 
            // btSelectAll
            // 
            resources.ApplyResources(this.btSelectAll, "btSelectAll");
            this.btSelectAll.Name = "btSelectAll";
            this.btSelectAll.UseVisualStyleBackColor = true;
            this.btSelectAll.Click += new System.EventHandler(this.btSelectAll_Click);
            // 
            // lVAddRemDevices
            // 
            this.lVAddRemDevices.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.lVAddRemDevices.CheckBoxes = true;
            this.lVAddRemDevices.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.cHChecking,
            this.cHDisplayName,
            this.cHIPAddress,
            this.cHHostName});
            resources.ApplyResources(this.lVAddRemDevices, "lVAddRemDevices");
            this.lVAddRemDevices.FullRowSelect = true;
            this.lVAddRemDevices.GridLines = true;
            this.lVAddRemDevices.HideSelection = false;
            this.lVAddRemDevices.Name = "lVAddRemDevices";
            this.lVAddRemDevices.ShowGroups = false;
            this.lVAddRemDevices.UseCompatibleStateImageBehavior = false;
            this.lVAddRemDevices.View = System.Windows.Forms.View.Details;
            this.lVAddRemDevices.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lVAddRemDevices_MouseClick);
            this.lVAddRemDevices.SelectedIndexChanged += new System.EventHandler(this.lVAddRemDevices_SelectedIndexChanged);
            this.lVAddRemDevices.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lVAddRemDevices_ColumnClick);
            this.lVAddRemDevices.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.lVAddRemDevices_ColumnWidthChanging);
            // 
            // cHChecking
            // 
            resources.ApplyResources(this.cHChecking, "cHChecking");
            // 
            // cHDisplayName
            // 
            resources.ApplyResources(this.cHDisplayName, "cHDisplayName");
            // 
            // cHIPAddress
            // 
            resources.ApplyResources(this.cHIPAddress, "cHIPAddress");
            // 
            // cHHostName
            // 
            resources.ApplyResources(this.cHHostName, "cHHostName");
            // 
            // AddDevices
            // 
            this.AcceptButton = this.btOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.CancelButton = this.btCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tLPAddRemoveDevices);
            this.Name = "AddDevices";
            this.Shown += new System.EventHandler(this.AddDevices_Shown);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.AddDevices_HelpRequested);
            this.tLPAddRemoveDevices.ResumeLayout(false);
            this.pnlDeviceInfo.ResumeLayout(false);
            this.pnlDeviceInfo.PerformLayout();
            this.tSDeviceInfo.ResumeLayout(false);
            this.tSDeviceInfo.PerformLayout();
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.pnlControl.ResumeLayout(false);
            this.pnlControl.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tLPAddRemoveDevices;
        private System.Windows.Forms.Panel pnlDeviceInfo;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.Panel pnlControl;
        private System.Windows.Forms.ToolStrip tSDeviceInfo;
        private Fenvevo.Device.Applications.CommonDeviceProperties.ToolStripTextBoxCtrlA tSTBSearch;
        private System.Windows.Forms.ToolStripButton tSBApplyFilter;
        private ScrollableListView lVAddRemDevices;
        private System.Windows.Forms.ColumnHeader cHChecking;
        private System.Windows.Forms.ColumnHeader cHDisplayName;
        private System.Windows.Forms.ColumnHeader cHIPAddress;
        private System.Windows.Forms.ColumnHeader cHHostName;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btDeselectAll;
        private System.Windows.Forms.Button btSelectAll;
        private System.Windows.Forms.Label lblCount;


    }
}
