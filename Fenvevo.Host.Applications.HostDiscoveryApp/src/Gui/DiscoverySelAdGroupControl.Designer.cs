namespace Fenvevo.Host.Applications.HostDiscoveryApp.Gui
{
    partial class DiscoverySelAdGroupControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiscoverySelAdGroupControl));
            this.label1 = new System.Windows.Forms.Label();
            this.tView = new System.Windows.Forms.TreeView();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // tView
            // 
            resources.ApplyResources(this.tView, "tView");
            this.tView.Name = "tView";
            this.tView.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            ((System.Windows.Forms.TreeNode)(resources.GetObject("tView.Nodes")))});
            this.tView.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.tView_BeforeExpand);
            this.tView.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.tView_BeforeCollapse);
            this.tView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tView_AfterSelect);
            // 
            // DiscoverySelAdGroupControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tView);
            this.Controls.Add(this.label1);
            this.Name = "DiscoverySelAdGroupControl";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TreeView tView;
    }
}
