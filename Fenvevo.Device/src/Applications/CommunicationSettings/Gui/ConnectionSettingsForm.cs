using System;
using System.Drawing;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;

namespace Fenvevo.Device.Applications.CommunicationSettings.Gui
{
	/// <summary>
	/// The values of a device connection, one row each. For several devices (multiSet) the address
	/// row is hidden and a blank field (or an undecided SOAP box) keeps each device's own value.
	/// OK calls Save; the window closes when it gives true.
	/// </summary>
	public abstract class ConnectionSettingsForm : Form
	{
		readonly bool multiSet;
		TableLayoutPanel table;
		TextBox tbAddress, tbSnmpPort, tbReadCommunity, tbWriteCommunity, tbSoapPort, tbTcpPort, tbTimeout, tbLogin, tbPassword, tbAdminCode;
		CheckBox cbUseSoap;
		Button btnOK;
		Button btnCancel;

		protected ConnectionSettingsForm(string caption, bool multiSet)
		{
			this.multiSet = multiSet;
			InitializeComponent();
			Text = caption;
			CommonDeviceProperties.WindowManager.WindowManager.SetFormIcon(this);
		}

		/// <summary>Takes the values into the connection(s) and stores them; false keeps the window open.</summary>
		protected abstract bool Save();

		protected void ShowValues(ConnectionInfo ci)
		{
			tbAddress.Text = ci.IpAddress;
			tbSnmpPort.Text = ci.SnmpPort.ToString();
			tbReadCommunity.Text = ci.SnmpReadCommunity;
			tbWriteCommunity.Text = ci.SnmpWriteCommunity;
			cbUseSoap.Checked = ci.IsUseSoap;
			tbSoapPort.Text = ci.SoapPort.ToString();
			tbTcpPort.Text = ci.TcpPort.ToString();
			tbTimeout.Text = ci.Timeout.ToString();
			tbLogin.Text = ci.Login.UserAccessLogin;
			tbPassword.Text = ci.Login.UserAccessPassword;
			tbAdminCode.Text = ci.Login.AccountingAdministratorCode;
		}

		/// <summary>The numbers are valid (ports 1-65535, a timeout above 0); tells the user otherwise.</summary>
		protected bool CheckValues()
		{
			foreach (TextBox box in new TextBox[] { tbSnmpPort, tbSoapPort, tbTcpPort, tbTimeout })
			{
				int number;
				if ((box.Text.Trim().Length > 0 || !multiSet) &&
					(!int.TryParse(box.Text.Trim(), out number) || number <= 0 || (box != tbTimeout && number > 65535)))
				{
					MessageBox.Show(this, string.Format(LocalizeManager.GetLocalized("Not a valid value: {0}"), table.GetControlFromPosition(0, table.GetRow(box)).Text),
						Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					box.Focus();
					return false;
				}
			}
			if (!multiSet && tbAddress.Text.Trim().Length == 0)
			{
				tbAddress.Focus();
				return false;
			}
			return true;
		}

		/// <summary>Puts the values into the connection (after CheckValues).</summary>
		protected void ApplyValues(ConnectionInfo ci)
		{
			if (!multiSet)
			{
				ci.IpAddress = tbAddress.Text.Trim();
			}
			ci.SnmpPort = Number(tbSnmpPort, ci.SnmpPort);
			ci.SnmpReadCommunity = Value(tbReadCommunity, ci.SnmpReadCommunity);
			ci.SnmpWriteCommunity = Value(tbWriteCommunity, ci.SnmpWriteCommunity);
			if (cbUseSoap.CheckState != CheckState.Indeterminate)
			{
				ci.IsUseSoap = cbUseSoap.Checked;
			}
			ci.SoapPort = Number(tbSoapPort, ci.SoapPort);
			ci.TcpPort = Number(tbTcpPort, ci.TcpPort);
			ci.Timeout = Number(tbTimeout, ci.Timeout);
			ci.Login.UserAccessLogin = Value(tbLogin, ci.Login.UserAccessLogin);
			ci.Login.UserAccessPassword = Value(tbPassword, ci.Login.UserAccessPassword);
			ci.Login.AccountingAdministratorCode = Value(tbAdminCode, ci.Login.AccountingAdministratorCode);
		}

		string Value(TextBox box, string current)
		{
			return multiSet && box.Text.Length == 0 ? current : box.Text;
		}

		int Number(TextBox box, int current)
		{
			return box.Text.Trim().Length == 0 ? current : int.Parse(box.Text.Trim());
		}

		void btnOK_Click(object sender, EventArgs e)
		{
			if (CheckValues() && Save())
			{
				DialogResult = DialogResult.OK;
				Close();
			}
		}

		TextBox AddRow(string label, TextBox box)
		{
			box.Width = 200;
			AddRow(label, (Control)box);
			return box;
		}

		void AddRow(string label, Control control)
		{
			Label text = new Label();
			text.Text = LocalizeManager.GetLocalized(label);
			text.AutoSize = true;
			text.Anchor = AnchorStyles.Left;
			table.Controls.Add(text, 0, table.RowCount);
			table.Controls.Add(control, 1, table.RowCount);
			table.RowCount++;
		}

		void InitializeComponent()
		{
			table = new TableLayoutPanel();
			table.ColumnCount = 2;
			table.AutoSize = true;
			table.Location = new Point(12, 12);
			SuspendLayout();

			tbAddress = AddRow("IP address", new TextBox());
			tbSnmpPort = AddRow("SNMP port", new TextBox());
			tbReadCommunity = AddRow("SNMP read community", new TextBox());
			tbWriteCommunity = AddRow("SNMP write community", new TextBox());
			cbUseSoap = new CheckBox();
			cbUseSoap.ThreeState = multiSet;
			cbUseSoap.CheckState = multiSet ? CheckState.Indeterminate : CheckState.Unchecked;
			AddRow("Use SOAP", cbUseSoap);
			tbSoapPort = AddRow("SOAP port", new TextBox());
			tbTcpPort = AddRow("TCP port", new TextBox());
			tbTimeout = AddRow("Timeout (ms)", new TextBox());
			tbLogin = AddRow("Login", new TextBox());
			tbPassword = AddRow("Password", new TextBox());
			tbPassword.UseSystemPasswordChar = true;
			tbAdminCode = AddRow("Accounting administrator code", new TextBox());
			tbAdminCode.UseSystemPasswordChar = true;
			if (multiSet)
			{
				table.GetControlFromPosition(0, 0).Visible = false;
				tbAddress.Visible = false;
			}

			btnOK = new Button();
			btnOK.Size = new Size(80, 26);
			btnOK.Text = LocalizeManager.GetLocalized("OK");
			btnOK.Click += new EventHandler(btnOK_Click);
			btnCancel = new Button();
			btnCancel.Size = new Size(80, 26);
			btnCancel.Text = LocalizeManager.GetLocalized("Cancel");
			btnCancel.DialogResult = DialogResult.Cancel;
			FlowLayoutPanel buttons = new FlowLayoutPanel();
			buttons.FlowDirection = FlowDirection.RightToLeft;
			buttons.AutoSize = true;
			buttons.Anchor = AnchorStyles.Right;
			buttons.Controls.AddRange(new Control[] { btnCancel, btnOK });
			table.Controls.Add(buttons, 1, table.RowCount);
			table.RowCount++;

			Controls.Add(table);
			AutoSize = true;
			AutoSizeMode = AutoSizeMode.GrowAndShrink;
			Padding = new Padding(0, 0, 12, 12);
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
