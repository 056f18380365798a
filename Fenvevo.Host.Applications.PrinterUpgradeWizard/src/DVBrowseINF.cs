/*
 * Lets the user pick an .inf file through an open-file dialog, show its full path in a single-line
 * rich text box, and read that path back through Filepath. The Browse click handler opens the
 * chosen file to confirm that it can be read, and records success in fileOpened. Writing the path
 * raises TextChanged, which turns OK off, so the handler then sets OK from fileOpened.
 * CheckPathVersion turns the driver type that KxInf reports for a file into an environment value.
 */
using Fenvevo.Host.Applications.PrinterUpgradeWizard.StringResource;
using Fenvevo.Host.HostController;
using System;
using System.IO;
using System.Windows.Forms;
using static Fenvevo.Host.HostController.HostController;



namespace Fenvevo.Host.Applications.PrinterUpgradeWizard
{
    /// <summary>
    /// Dialog for choosing an .inf file. OK is enabled only after a file has been chosen through
    /// Browse and opened successfully.
    /// </summary>
    public class DVBrowseINF : System.Windows.Forms.Form
    {

        /// <summary>
        /// Determines whether to open the file
        /// </summary>
        bool fileOpened = false;


        /// <summary>
        /// Holds the name the open-file dialog returned on its last OK, set before the file is
        /// opened or checked.
        /// </summary>
        string openFileName = null;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog_browse32;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.OpenFileDialog openFileDialog_browse32;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog_browse64;
        private System.Windows.Forms.OpenFileDialog openFileDialog_browse64;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button browse_32bit;
        private System.Windows.Forms.RichTextBox textBoxFile_32;


        /// <summary>
        /// The folder browsers exist only after InitializeComponent, so their options are set after
        /// it.
        /// </summary>
        public DVBrowseINF()
        {
            InitializeComponent();
            this.folderBrowserDialog_browse32.ShowNewFolderButton = false;
            this.folderBrowserDialog_browse64.ShowNewFolderButton = false;
        }

        /// <summary>
        /// path to the inf file
        /// </summary>
        public string Filepath
        {
            // After a successful browse this holds the full path of the chosen file.
            get
            {
                return this.textBoxFile_32.Text;
            }
        }

        /// <summary>
        /// The setter only replaces the field. The control that InitializeComponent added to the
        /// form, and its Click wiring, stay as they were.
        /// </summary>
        public Button Browse
        {
            get
            {
                return this.browse_32bit;
            }
            set
            {
                this.browse_32bit = value;
            }
        }

        /// <summary>
        /// Check the driver is 32 or 64-bit
        /// </summary>
        /// <param name="filepath"></param>
        /// <returns></returns>
        public Fenvevo.Host.HostController.HostController.EEnvironment CheckPathVersion(string filepath)
        {
            // Maps the GetInfDriverType result to an environment: 1 gives x86 and 2 gives x64. A
            // result of 0, of 3 (both architectures), or any other value gives none.
            KxInf kxinf = new KxInf();
            int driverType = kxinf.GetInfDriverType(filepath);
            EEnvironment destEnv = EEnvironment.none;
            switch (driverType)
            {
                case 0: //error
                    destEnv = EEnvironment.none;
                    break;
                case 3:   //x86 and x64 driver
                    destEnv = EEnvironment.none;
                    break;
                case 1: //x86 driver
                    destEnv = EEnvironment.x86;
                    break;
                case 2: //x64 driver
                    destEnv = EEnvironment.x64;
                    break;
            }

            return destEnv;
        }

        #region event
        private void browse_32bit_Click(object sender, System.EventArgs e)
        {
            // Until a file has been opened, the dialog starts in the folder browser's selected
            // path with no preset name. After that it keeps its previous folder and file name.
            if (!this.fileOpened)
            {
                this.openFileDialog_browse32.InitialDirectory = this.folderBrowserDialog_browse32.SelectedPath;
                // Clearing FileName drops the designer's preset name, so the first dialog opens
                // with an empty name box.
                this.openFileDialog_browse32.FileName = null;
            }

            // Only an OK result goes on. Cancelling leaves the path, fileOpened and the OK button
            // as they were.
            if (this.openFileDialog_browse32.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.openFileName = this.openFileDialog_browse32.FileName;
                // This normalized full path is what the text box shows and what Filepath later
                // returns.
                string path = System.IO.Path.GetFullPath(this.openFileName);

                try
                {
                    // Opening the stream checks that the file can be read. Any exception shows the
                    // load error together with the exception text.
                    Stream st = openFileDialog_browse32.OpenFile();
                    HostController.HostController.EEnvironment destEnv = CheckPathVersion(path);

                    this.textBoxFile_32.Text = path;
                    st.Close();
                    // This is set only when opening and checking succeed. If a later browse fails,
                    // the flag stays true and the text stays unchanged, so OK is turned back on
                    // for the earlier path.
                    this.fileOpened = true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(Fenvevo.Host.Applications.PrinterUpgradeWizard.StringResource.StringResources.erro_loading_file + Environment.NewLine + ex.ToString() + Environment.NewLine);
                }

                // Forces a repaint after the text and button changes.
                this.Invalidate();
                // This has to follow the Text assignment, because TextChanged disables OK.
                this.buttonOk.Enabled = this.fileOpened;
            }
        }


        /// <summary>
        /// No code is needed to close the dialog: the button's DialogResult of OK ends a modal
        /// ShowDialog.
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Any change to the path disables OK until the next successful browse.
        /// </summary>
        private void textBoxFile_32_TextChanged(object sender, EventArgs e)
        {
            this.buttonOk.Enabled = false;
        }
        #endregion

        /// <summary>
        /// Clean up all resources used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose, not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialize Component
        /// </summary>
        private void InitializeComponent()
        {
            this.folderBrowserDialog_browse32 = new System.Windows.Forms.FolderBrowserDialog();
            this.button2 = new System.Windows.Forms.Button();
            this.openFileDialog_browse32 = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog_browse64 = new System.Windows.Forms.FolderBrowserDialog();
            this.openFileDialog_browse64 = new System.Windows.Forms.OpenFileDialog();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonOk = new System.Windows.Forms.Button();
            this.browse_32bit = new System.Windows.Forms.Button();
            this.textBoxFile_32 = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // button2
            // 
            this.button2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button2.Location = new System.Drawing.Point(471, 81);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 15;
            this.button2.Text = "Cancel";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // openFileDialog_browse32
            // 
            this.openFileDialog_browse32.DefaultExt = "inf";
            this.openFileDialog_browse32.FileName = "openFileDialog1";
            this.openFileDialog_browse32.Filter = "inf files (*.inf)|*.inf";
            // 
            // openFileDialog_browse64
            // 
            this.openFileDialog_browse64.DefaultExt = "inf";
            this.openFileDialog_browse64.FileName = "openFileDialog1";
            this.openFileDialog_browse64.Filter = "inf files (*.inf)|*.inf";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(23, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(356, 16);
            this.label1.TabIndex = 16;
            this.label1.Text = " Select INF file  for upgrading driver";
            // 
            // buttonOk
            // 
            this.buttonOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Enabled = false;
            this.buttonOk.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonOk.Location = new System.Drawing.Point(390, 81);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 14;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // browse_32bit
            // 
            this.browse_32bit.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.browse_32bit.Location = new System.Drawing.Point(419, 45);
            this.browse_32bit.Name = "browse_32bit";
            this.browse_32bit.Size = new System.Drawing.Size(89, 22);
            this.browse_32bit.TabIndex = 10;
            this.browse_32bit.Text = "Browse";
            this.browse_32bit.UseVisualStyleBackColor = true;
            this.browse_32bit.Click += new System.EventHandler(this.browse_32bit_Click);
            // 
            // textBoxFile_32
            // 
            this.textBoxFile_32.Location = new System.Drawing.Point(38, 47);
            this.textBoxFile_32.Multiline = false;
            this.textBoxFile_32.Name = "textBoxFile_32";
            this.textBoxFile_32.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.textBoxFile_32.Size = new System.Drawing.Size(363, 20);
            this.textBoxFile_32.TabIndex = 11;
            this.textBoxFile_32.Text = "";
            this.textBoxFile_32.TextChanged += new System.EventHandler(this.textBoxFile_32_TextChanged);
            // 
            // DVBrowseINF
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(558, 116);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.browse_32bit);
            this.Controls.Add(this.textBoxFile_32);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DVBrowseINF";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "BrowseINF";
            this.ResumeLayout(false);
        }
    }
}
