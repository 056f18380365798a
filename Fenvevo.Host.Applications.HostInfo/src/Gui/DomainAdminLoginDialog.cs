using System;
using System.Drawing;
using System.Windows.Forms;

using ICSharpCode.Core;
using Fenvevo.Core.Services.Configuration;

namespace Fenvevo.Host.Applications.HostInfo.Gui
{
	/// <summary>
	/// Asks for the domain administrator's account (HostInfoManager.DomainLogin), which polls every
	/// host that has no login of its own. User name, password and domain must be entered.
	/// </summary>
	public class DomainAdminLoginDialog : Form
	{
		private TextBox txbUserName = new TextBox { Name = "txbUserName" };
		private TextBox txbPassword = new TextBox { Name = "txbPassword" };
		private TextBox txbDomain = new TextBox { Name = "txbDomain" };

		public DomainAdminLoginDialog()
			: this(ResourceService.GetString("menu_domain_admin").TrimEnd('.'), HostInfoManager.Instance.DomainLogin)
		{
		}

		/// <summary>
		/// The account fields under the title; user name and domain of the current login are
		/// filled in, the password is asked again.
		/// </summary>
		protected DomainAdminLoginDialog(string title, HostLoginInfo current)
		{
			Text = title;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(340, 150);

			AddField("user_name_msg", txbUserName, 12);
			AddField("password_msg", txbPassword, 42);
			AddField("domain_msg", txbDomain, 72);
			txbPassword.UseSystemPasswordChar = true;

			Button btnOK = new Button();
			btnOK.Name = "btnOK";
			btnOK.Text = ResourceService.GetString("ok");
			btnOK.SetBounds(164, 112, 80, 26);
			btnOK.Click += new EventHandler(btnOK_Click);
			Button btnCancel = new Button();
			btnCancel.Text = ResourceService.GetString("cancel");
			btnCancel.SetBounds(250, 112, 80, 26);
			btnCancel.DialogResult = DialogResult.Cancel;
			Controls.Add(btnOK);
			Controls.Add(btnCancel);
			AcceptButton = btnOK;
			CancelButton = btnCancel;

			if (current != null)
			{
				txbUserName.Text = current.UserName;
				txbDomain.Text = current.Domain;
			}
		}

		private void AddField(string labelKey, TextBox textBox, int top)
		{
			Label label = new Label();
			label.Text = ResourceService.GetString(labelKey);
			label.SetBounds(12, top + 3, 110, 20);
			textBox.SetBounds(126, top, 204, 20);
			Controls.Add(label);
			Controls.Add(textBox);
		}

		/// <summary>
		/// Whether the domain must be entered.
		/// </summary>
		protected virtual bool DomainRequired
		{
			get { return true; }
		}

		/// <summary>
		/// Keeps the entered account.
		/// </summary>
		protected virtual void Apply(HostLoginInfo login)
		{
			HostInfoManager.Instance.DomainLogin = login;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			string error = null;
			TextBox field = null;
			if (txbUserName.Text.Trim().Length == 0)
			{
				error = "user_name_empty";
				field = txbUserName;
			}
			else if (txbPassword.Text.Length == 0)
			{
				error = "password_empty";
				field = txbPassword;
			}
			else if (DomainRequired && txbDomain.Text.Trim().Length == 0)
			{
				error = "domain_empty";
				field = txbDomain;
			}
			if (error != null)
			{
				MessageBox.Show(this, ResourceService.GetString(error), Configuration.ProductLabel, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				field.Focus();
				return;
			}

			HostLoginInfo login = new HostLoginInfo();
			login.UserName = txbUserName.Text.Trim();
			login.Password = txbPassword.Text;
			login.Domain = txbDomain.Text.Trim();
			Apply(login);
			DialogResult = DialogResult.OK;
		}
	}
}
