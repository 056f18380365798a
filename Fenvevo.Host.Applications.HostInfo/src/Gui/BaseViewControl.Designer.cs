using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Host.Applications.HostInfo.Gui {
    partial class BaseViewControl {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseViewControl));
            this.dgvListView = new Fenvevo.Core.Common.Gui.ExtDataGridView();
            this.tspMain = new System.Windows.Forms.ToolStrip();
            this.tsbSearch = new System.Windows.Forms.ToolStripButton();
            this.txbSearch = new System.Windows.Forms.ToolStripTextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.cmsHeader = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.iglSearch = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgvListView)).BeginInit();
            this.tspMain.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvListView
            // 
            this.dgvListView.AllowUserToAddRows = false;
            this.dgvListView.AllowUserToDeleteRows = false;
            this.dgvListView.AllowUserToOrderColumns = true;
            this.dgvListView.AllowUserToResizeRows = false;
            this.dgvListView.BackgroundColor = System.Drawing.Color.White;
            this.dgvListView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvListView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.GrayText;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvListView.DefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.dgvListView, "dgvListView");
            this.dgvListView.GridColor = System.Drawing.Color.LightGray;
            this.dgvListView.Name = "dgvListView";
            this.dgvListView.ReadOnly = true;
            this.dgvListView.RowHeadersVisible = false;
            this.dgvListView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvListView.StandardTab = true;
            this.dgvListView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvListView_CellFormatting);
            this.dgvListView.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvListView_CellMouseUp);
            this.dgvListView.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dgvListView_ColumnDisplayIndexChanged);
            this.dgvListView.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvListView_ColumnHeaderMouseClick);
            this.dgvListView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dgvListView_ColumnWidthChanged);
            this.dgvListView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvListView_DataError);
            this.dgvListView.SelectionChanged += new System.EventHandler(this.dgvListView_SelectionChanged);
            this.dgvListView.Sorted += new System.EventHandler(this.dgvListView_Sorted);
            this.dgvListView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvListView_KeyDown);
            this.dgvListView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvListView_MouseDown);
            this.dgvListView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dgvListView_MouseUp);
            // 
            // tspMain
            // 
            resources.ApplyResources(this.tspMain, "tspMain");
            this.tspMain.GripMargin = new System.Windows.Forms.Padding(0);
            this.tspMain.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.tspMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbSearch,
            this.txbSearch});
            this.tspMain.Name = "tspMain";
            this.tspMain.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.tspMain.TabStop = true;
            // 
            // tsbSearch
            // 
            this.tsbSearch.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbSearch, "tsbSearch");
            this.tsbSearch.Name = "tsbSearch";
            this.tsbSearch.Click += new System.EventHandler(this.tsbSearch_Click);
            // 
            // txbSearch
            // 
            this.txbSearch.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.txbSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txbSearch.Margin = new System.Windows.Forms.Padding(1, 3, 1, 0);
            resources.ApplyResources(this.txbSearch, "txbSearch");
            this.txbSearch.Name = "txbSearch";
            this.txbSearch.TextChanged += new System.EventHandler(this.txbSearch_TextChanged);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.tspMain);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.BackColor = System.Drawing.Color.Transparent;
            this.panel3.Controls.Add(this.dgvListView);
            this.panel3.Name = "panel3";
            // 
            // cmsHeader
            // 
            this.cmsHeader.Name = "cmsHeader";
            resources.ApplyResources(this.cmsHeader, "cmsHeader");
            // 
            // iglSearch
            // 
            this.iglSearch.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("iglSearch.ImageStream")));
            this.iglSearch.TransparentColor = System.Drawing.Color.Transparent;
            this.iglSearch.Images.SetKeyName(0, "Start_Quick_Search.png");
            this.iglSearch.Images.SetKeyName(1, "Clear_Quick_Search.png");
            // 
            // BaseViewControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Name = "BaseViewControl";
            ((System.ComponentModel.ISupportInitialize)(this.dgvListView)).EndInit();
            this.tspMain.ResumeLayout(false);
            this.tspMain.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        protected Fenvevo.Core.Common.Gui.ExtDataGridView dgvListView;
        protected System.Windows.Forms.ToolStrip tspMain;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        protected System.Windows.Forms.ContextMenuStrip cmsHeader;
        private System.Windows.Forms.ImageList iglSearch;
        private System.Windows.Forms.ToolStripButton tsbSearch;
        private System.Windows.Forms.ToolStripTextBox txbSearch;
    }
}
