/*
 * Builds a fixed-size OK/Cancel confirmation dialog in code, made of a question icon, the caller's
 * message, two buttons and a refresh check box that starts checked. The first time the box is
 * unchecked while AccountInfo.WasNotifiedAboutRefresh is false, a second confirmation appears, and
 * depending on the answer the box may be checked again. When the form closes, by either button,
 * the box's final state is copied into the static IsChecked and into
 * AccountInfo.RefreshFromDevice.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using System.Globalization ;

using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Account.Applications.AccountInfo
{
    /// <summary>
    /// Confirmation dialog shown before removing accounts.
    /// </summary>
    public class AccountRemoveMessageBox : Form
    {
        private CheckBox checkBox = new CheckBox();

        private const int X_POS = 10;
        private const int Y_POS = 10;
        private const int OFFSET = 5;


        /// <summary>
        /// Shared by all instances; it keeps the check-box state of the last closed dialog until
        /// another dialog overwrites it.
        /// </summary>
        private static bool isChecked = false;
        public static bool IsChecked
        {
            get { return AccountRemoveMessageBox.isChecked; }
            set { AccountRemoveMessageBox.isChecked = value; }
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Produces a dialog with only the designer settings; all controls are added by the other
        /// constructor.
        /// </summary>
        public AccountRemoveMessageBox()
        {
            InitializeComponent();
        }

        public AccountRemoveMessageBox(string localMessage, string Text)
        {
            // Must run first, because it sets ClientSize to 393 x 118, and every position and
            // width below is computed from that size.
            InitializeComponent();
            this.Text = Text;

            int iconWidth = SystemIcons.Question.ToBitmap().Width;

            Label lbl = new System.Windows.Forms.Label();
            lbl.Parent = this;
            // With a 32-pixel icon the label starts at x = 10 + 32 + 5 = 47 and is 393 - 47 = 346
            // wide, so it sits to the right of the icon.
            lbl.Location = new Point(X_POS + iconWidth + OFFSET, 15);
            lbl.Width = this.ClientSize.Width - ((X_POS + iconWidth + OFFSET));
            lbl.Text = localMessage;
            lbl.Visible = true;

            PictureBox pb = new PictureBox();
            pb.Parent = this;
            pb.Location = new Point(X_POS, Y_POS);
            pb.Image = (Image)SystemIcons.Question.ToBitmap();
            pb.Visible = true;

            //OK - button
            Button okButton = new Button();
            okButton.DialogResult = DialogResult.OK;
            okButton.Parent = this;
            okButton.Text = LocalizeManager.GetLocalized("btn_ok_text");
            okButton.FlatStyle = FlatStyle.System;
            // The buttons are placed around the horizontal middle, 393 / 2 = 196. With the
            // standard 75 x 23 button, OK sits at x = 196 - 80 = 116 and Cancel at 196 + 5 = 201,
            // both at y = 118 - 28 = 90.
            okButton.Location = new Point(ClientSize.Width / 2 - (okButton.Width + OFFSET), ClientSize.Height - (okButton.Height + OFFSET));
            okButton.Visible = true;

            //cancel button
            Button cancel = new Button();
            cancel.DialogResult = DialogResult.Cancel;
            cancel.Parent = this;
            cancel.Text = LocalizeManager.GetLocalized("btn_cancel_text");
            cancel.FlatStyle = FlatStyle.System;
            cancel.Location = new Point(ClientSize.Width / 2 + OFFSET, ClientSize.Height - (cancel.Height + OFFSET));
            cancel.Visible = true;

            //Checkbox
            checkBox.Checked = true;
            checkBox.Parent = this;
            // The check box lines up with the label's left edge and sits above the buttons: with a
            // 23-pixel button, y = 118 - (23 + 2 * 15) = 65.
            checkBox.Location = new Point(X_POS + iconWidth + OFFSET, ClientSize.Height - (cancel.Height + 2 * (Y_POS + OFFSET)));
            checkBox.Width = this.Width;
            checkBox.Text = LocalizeManager.GetLocalized("cb_refresh_text");
            checkBox.FlatStyle = FlatStyle.System;
            checkBox.Visible = true;
            checkBox.CheckStateChanged += new EventHandler(checkBox_CheckStateChanged);

            // The label gets the client height left after two button heights and the check-box
            // height.
            lbl.Height = this.ClientSize.Height - (cancel.Height + cancel.Height + checkBox.Height);
        }

        #region event handlers

        private void checkBox_CheckStateChanged(object sender, System.EventArgs e)
        {
            // Only the first uncheck while WasNotifiedAboutRefresh is false prompts. The flag is
            // set before the prompt, so re-checking the box below raises this handler again and it
            // returns here at once.
            if (AccountInfo.WasNotifiedAboutRefresh)
                return;

            if (checkBox.Checked == false)
            {
                AccountInfo.WasNotifiedAboutRefresh = true;

                if (System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                {
                    // Right-to-left UI cultures get a right-aligned, right-to-left reading message
                    // box; otherwise the prompt is the same. Answering OK leaves RefreshFromDevice
                    // false and the box unchecked; any other answer sets it true and checks the
                    // box again.
                    AccountInfo.RefreshFromDevice = (MessageBox.Show(LocalizeManager.GetLocalized("device_refresh_counters_confirmation"), this.Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading) != DialogResult.OK) ? true : false;
                }
                else
                {
                    AccountInfo.RefreshFromDevice = (MessageBox.Show(LocalizeManager.GetLocalized("device_refresh_counters_confirmation"), this.Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK) ? true : false;
                }                
                checkBox.Checked = AccountInfo.RefreshFromDevice;
            }
        }
        #endregion event handlers

        #region event method overrides

        protected override void OnClosed(System.EventArgs e)
        {
            // Runs whichever button closed the dialog, so the stored state follows the check box
            // and not the button that was pressed.
            AccountRemoveMessageBox.IsChecked = checkBox.Checked;
            AccountInfo.RefreshFromDevice = AccountRemoveMessageBox.isChecked;

            base.OnClosed(e);
        }

        #endregion event method overrides

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here; the controls created in the
            // constructor are parented to the form.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(393, 118);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AccountRemoveMessageBox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
        #endregion
    }
}
