using System;
using System.Drawing;
using System.Windows.Forms;

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
	/// <summary>Asks for a login name and password under a header that says what they are for.</summary>
	public class LoginDialog : Form
	{
		Label lblHeader;
		Label lblLogin;
		Label lblPassword;
		TextBox tbLogin;
		TextBox tbPassword;
		Button btnOK;
		Button btnCancel;

		public LoginDialog()
		{
			InitializeComponent();
		}

		public string HeaderText
		{
			get { return lblHeader.Text; }
			set { lblHeader.Text = value; }
		}

		public string Login
		{
			get { return tbLogin.Text; }
			set { tbLogin.Text = value; }
		}

		public string Password
		{
			get { return tbPassword.Text; }
			set { tbPassword.Text = value; }
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			if (tbLogin.Text.Length > 0)
				tbPassword.Focus();
		}

		void InitializeComponent()
		{
			lblHeader = new Label();
			lblLogin = new Label();
			lblPassword = new Label();
			tbLogin = new TextBox();
			tbPassword = new TextBox();
			btnOK = new Button();
			btnCancel = new Button();
			SuspendLayout();

			lblHeader.Location = new Point(12, 10);
			lblHeader.Size = new Size(316, 36);
			lblLogin.Location = new Point(12, 56);
			lblLogin.Size = new Size(100, 20);
			lblLogin.Text = LocalizeManager.GetLocalized("Login");
			tbLogin.Location = new Point(116, 54);
			tbLogin.Size = new Size(212, 20);
			lblPassword.Location = new Point(12, 86);
			lblPassword.Size = new Size(100, 20);
			lblPassword.Text = LocalizeManager.GetLocalized("Password");
			tbPassword.Location = new Point(116, 84);
			tbPassword.Size = new Size(212, 20);
			tbPassword.UseSystemPasswordChar = true;
			btnOK.Location = new Point(164, 120);
			btnOK.Size = new Size(80, 26);
			btnOK.Text = LocalizeManager.GetLocalized("OK");
			btnOK.DialogResult = DialogResult.OK;
			btnCancel.Location = new Point(248, 120);
			btnCancel.Size = new Size(80, 26);
			btnCancel.Text = LocalizeManager.GetLocalized("Cancel");
			btnCancel.DialogResult = DialogResult.Cancel;

			ClientSize = new Size(340, 158);
			Controls.AddRange(new Control[] { lblHeader, lblLogin, tbLogin, lblPassword, tbPassword, btnOK, btnCancel });
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = LocalizeManager.GetLocalized("Login");
			ResumeLayout(false);
		}
	}
}
