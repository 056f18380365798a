namespace Fenvevo.Host.Applications.HostDiscoveryApp.Gui
{
	partial class DiscoverySelModeControl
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
			if (disposing && (components != null)) {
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiscoverySelModeControl));
			this.rdbDomain = new System.Windows.Forms.RadioButton();
			this.rdbAd = new System.Windows.Forms.RadioButton();
			this.rdbIpRange = new System.Windows.Forms.RadioButton();
			this.rdbIpAddr = new System.Windows.Forms.RadioButton();
			this.SuspendLayout();
			// 
			// rdbDomain
			// 
			resources.ApplyResources(this.rdbDomain, "rdbDomain");
			this.rdbDomain.Checked = true;
			this.rdbDomain.Name = "rdbDomain";
			this.rdbDomain.TabStop = true;
			this.rdbDomain.UseVisualStyleBackColor = true;
			// 
			// rdbAd
			// 
			resources.ApplyResources(this.rdbAd, "rdbAd");
			this.rdbAd.Name = "rdbAd";
			this.rdbAd.UseVisualStyleBackColor = true;
			// 
			// rdbIpRange
			// 
			resources.ApplyResources(this.rdbIpRange, "rdbIpRange");
			this.rdbIpRange.Name = "rdbIpRange";
			this.rdbIpRange.UseVisualStyleBackColor = true;
			// 
			// rdbIpAddr
			// 
			resources.ApplyResources(this.rdbIpAddr, "rdbIpAddr");
			this.rdbIpAddr.Name = "rdbIpAddr";
			this.rdbIpAddr.UseVisualStyleBackColor = true;
			// 
			// DiscoverySelModeControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.rdbIpAddr);
			this.Controls.Add(this.rdbIpRange);
			this.Controls.Add(this.rdbAd);
			this.Controls.Add(this.rdbDomain);
			this.Name = "DiscoverySelModeControl";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		private System.Windows.Forms.RadioButton rdbIpAddr;
		private System.Windows.Forms.RadioButton rdbIpRange;
		private System.Windows.Forms.RadioButton rdbAd;
		private System.Windows.Forms.RadioButton rdbDomain;
		#endregion
	}
}
