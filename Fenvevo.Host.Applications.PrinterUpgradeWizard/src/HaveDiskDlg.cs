/*
 * Shows a modal dialog where the user picks a printer INF file and sees the printer models it
 * lists before confirming. Browse opens an OpenFileDialog, passes the chosen file through
 * IsCorrectDriverType, stores the path, and fills the list from
 * PrinterUpgradeController.getPrinterModels. Any change to the path text clears the list and
 * disables OK. DisplayDeviceList enables OK again only when it finds at least one model. Callers
 * read FilePath, Filepath_32bit or Filepath_64bit after the dialog closes with DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Host.Applications.PrinterUpgradeWizard.StringResource;
using Fenvevo.Host.HostController;


namespace Fenvevo.Host.Applications.PrinterUpgradeWizard
{
	public class HaveDiskDlg : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblSelectInfFile;
		private System.Windows.Forms.Label lblFilePath;
		private System.Windows.Forms.Label lblDeviceList;
		private System.Windows.Forms.TextBox txtFilePath;
		private System.Windows.Forms.Button btnBrowse;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.ListBox lsbDevices;
		
		/// <summary>
		/// The three path fields start empty in the constructor, and a successful Browse sets all
		/// three to the same file.
		/// </summary>
		private string filePath;				
		private string filePath32bit;
		private string filePath64bit;
		private string fileFilter;
		private string dlgTitle;
		private readonly PrinterUpgradeController printerUpgradeController;
		/// <summary>
		/// With the parameterless constructor this stays false, so any INF whose class is Printer
		/// is accepted whatever its environment.
		/// </summary>
		private bool isDriverTypeCheck;
		private DriverType driverType;
		
		public string Filepath_32bit
		{
			get
			{
				return filePath32bit;
			}
		}
		
		public string Filepath_64bit
		{
			get
			{
				return filePath64bit;
			}
		}
		
		public string FilePath
		{
			get
			{
				return filePath;
			}
		}
		
		public string FileFilter
		{
			set
			{
				fileFilter = value;
			}
		}
		
		public string DialogTitle
		{
			set
			{
				dlgTitle = value;
			}
		}					

		private System.ComponentModel.IContainer components;
		
		public HaveDiskDlg()
		{			
			InitializeComponent();			
			printerUpgradeController=new PrinterUpgradeController();			
			// The filter uses the "description|pattern" form of OpenFileDialog. The FileFilter
			// setter can replace it before Browse is clicked.
			fileFilter = "inf files (*.inf)|*.inf";
			filePath = String.Empty;
			filePath32bit = String.Empty;
			filePath64bit = String.Empty;
			// Used as the caption of every message box this dialog shows.
			dlgTitle = StringResources.driver_upgrade_msg_title;
		}
		
		/// <summary>
		/// Chains to the parameterless constructor, so the controls and default fields are set up
		/// before the type-check settings are stored.
		/// </summary>
		public HaveDiskDlg(bool isDriverTypeCheck,DriverType driverType):this()
		{
			this.isDriverTypeCheck=isDriverTypeCheck;
			this.driverType=driverType;
		}
		
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) 
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}   		
		
		private void btnCancel_Click(object sender, System.EventArgs e) 
		{
			this.DialogResult = DialogResult.Cancel;
		}

		private void btnOk_Click(object sender, System.EventArgs e) 
		{		
			this.DialogResult = DialogResult.OK;
		}

		private void btnBrowse_Click(object sender, System.EventArgs e) 
		{
			using(OpenFileDialog fileDlg = new OpenFileDialog())
			{			
				fileDlg.Title = LocalizeManager.GetLocalized("select_inf_file");
				fileDlg.Filter = fileFilter;
				// Puts the process's current directory back after the file dialog closes.
				fileDlg.RestoreDirectory = true;
				fileDlg.DefaultExt = ".inf";  
				if(fileDlg.ShowDialog(this) == DialogResult.OK)
				{
					// On rejection a message has already been shown, and the previous path and
					// device list stay as they were.
					if(IsCorrectDriverType(fileDlg.FileName))
					{				
						filePath = fileDlg.FileName;
						// Setting the text raises txtFilePath_TextChanged, which clears the list
						// and disables OK. DisplayDeviceList below turns them back on if the file
						// lists models.
						txtFilePath.Text = filePath;
						// No separate 32-bit and 64-bit files are picked here, so both take the
						// selected path.
						filePath32bit = filePath;
						filePath64bit = filePath;
						lsbDevices.Items.Clear();
						DisplayDeviceList(fileDlg.FileName);					
					}
				}
			}
		}

		/// <summary>
		/// The text box is read-only, so this runs when code sets the path. It forces the device
		/// list to be rebuilt before OK can be used.
		/// </summary>
		private void txtFilePath_TextChanged(object sender, System.EventArgs e) 
		{										
			lsbDevices.Items.Clear();
			EnableDevicesList(false);			
		}


		/// <summary>
		/// Enter reloads the model list from the trimmed path text. If no models come back, the
		/// list and OK stay disabled and a message is shown.
		/// </summary>
		private void HaveDiskDlg_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) 
		{
			if(e.KeyCode == Keys.Enter)
			{
				DisplayDeviceList(txtFilePath.Text.Trim());				
			}
		}

		private void txtFilePath_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) 
		{
			if(e.KeyCode == Keys.Enter)
			{
				DisplayDeviceList(txtFilePath.Text.Trim());				
			}
		}
		
		/// <summary>
		/// First the INF class must be exactly "Printer". If the type check is on, the INF's
		/// environment must then be x86 or x64 as driverType asks. Any driverType other
		/// than x86 is checked as 64-bit. Every rejection shows a message box before returning
		/// false.
		/// </summary>
		private bool IsCorrectDriverType(string filePath)
		{
			HostController.HostController.EEnvironment envtype =HostController.HostController.Instance.GetInfDriverType(filePath);
			HostController.HostController.EDriverCategory categorytype =HostController.HostController.Instance.GetInfDriverCategory(filePath);
			
			// This is an exact, case-sensitive string comparison against the class read from the
			// INF.
			if(HostController.HostController.Instance.GetInfClass(filePath)!="Printer")
			{
				MessageBox.Show(LocalizeManager.GetLocalized("inf_lowerversion_compared_prev_file"),dlgTitle,MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
				return false;
			}
			
			if(isDriverTypeCheck)
			{
				if(driverType==DriverType.x86)
				{
					if(envtype==HostController.HostController.EEnvironment.x86)
					{
						return true;
					}
					else
					{
						MessageBox.Show(LocalizeManager.GetLocalized("inf_lowerversion_compared_prev_file"),dlgTitle,MessageBoxButtons.OK,MessageBoxIcon.Stop);
					}
				}
				else
				{					
					if(envtype==HostController.HostController.EEnvironment.x64)
					{
						return true;
					}
					else
					{
						MessageBox.Show(LocalizeManager.GetLocalized("inf_lowerversion_compared_prev_file"),dlgTitle,MessageBoxButtons.OK,MessageBoxIcon.Stop);					
					}
				}
				return false;
			}
			return true;
		}
		
		private void EnableDevicesList(bool isEnable)
		{
			lsbDevices.Enabled=isEnable;
			// Repaints the list at once so its enabled or disabled look updates immediately.
			lsbDevices.Invalidate();
			btnOk.Enabled=isEnable;
		}		
		
		private void DisplayDeviceList(string filePath)
		{			
			ArrayList lsbListItems = new ArrayList();
			
			lsbDevices.Items.Clear();
			lsbListItems = printerUpgradeController.getPrinterModels(filePath);			

			// An empty result disables OK, so the dialog cannot return OK for a file that lists no
			// printer models.
			if(lsbListItems.Count<=0)
			{			
				EnableDevicesList(false);
				MessageBox.Show(LocalizeManager.GetLocalized("inf_lowerversion_compared_prev_file"),dlgTitle,MessageBoxButtons.OK,MessageBoxIcon.Stop);
			}							
			else			
			{				
				foreach(object obj in lsbListItems) 
				{			
					lsbDevices.Items.Add(obj);								
				}
				EnableDevicesList(true);
				// Puts focus on OK so the user can confirm straight away once models are listed.
				this.ActiveControl=btnOk;				
			}
		}		
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HaveDiskDlg));
			this.lblSelectInfFile = new System.Windows.Forms.Label();
			this.lblFilePath = new System.Windows.Forms.Label();
			this.lblDeviceList = new System.Windows.Forms.Label();
			this.txtFilePath = new System.Windows.Forms.TextBox();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.lsbDevices = new System.Windows.Forms.ListBox();
			this.SuspendLayout();
			// 
			// lblSelectInfFile
			// 
			resources.ApplyResources(this.lblSelectInfFile, "lblSelectInfFile");
			this.lblSelectInfFile.Name = "lblSelectInfFile";
			// 
			// lblFilePath
			// 
			resources.ApplyResources(this.lblFilePath, "lblFilePath");
			this.lblFilePath.Name = "lblFilePath";
			// 
			// lblDeviceList
			// 
			resources.ApplyResources(this.lblDeviceList, "lblDeviceList");
			this.lblDeviceList.Name = "lblDeviceList";
			// 
			// txtFilePath
			// 
			resources.ApplyResources(this.txtFilePath, "txtFilePath");
			this.txtFilePath.Name = "txtFilePath";
			this.txtFilePath.ReadOnly = true;
			this.txtFilePath.TabStop = false;
			this.txtFilePath.TextChanged += new System.EventHandler(this.txtFilePath_TextChanged);
			this.txtFilePath.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFilePath_KeyDown);
			// 
			// btnBrowse
			// 
			resources.ApplyResources(this.btnBrowse, "btnBrowse");
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.UseVisualStyleBackColor = true;
			this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
			// 
			// btnOk
			// 
			resources.ApplyResources(this.btnOk, "btnOk");
			this.btnOk.Name = "btnOk";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// lsbDevices
			// 
			resources.ApplyResources(this.lsbDevices, "lsbDevices");
			this.lsbDevices.FormattingEnabled = true;
			this.lsbDevices.Name = "lsbDevices";
			this.lsbDevices.SelectionMode = System.Windows.Forms.SelectionMode.None;
			// 
			// HaveDiskDlg
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lsbDevices);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnBrowse);
			this.Controls.Add(this.txtFilePath);
			this.Controls.Add(this.lblDeviceList);
			this.Controls.Add(this.lblFilePath);
			this.Controls.Add(this.lblSelectInfFile);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "HaveDiskDlg";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);
			this.PerformLayout();
		}		
		#endregion
	}
}
