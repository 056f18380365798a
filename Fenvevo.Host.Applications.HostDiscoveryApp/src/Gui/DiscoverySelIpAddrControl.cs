/*
 * Collects discovery targets, as IP addresses or host names, for one step of a discovery wizard,
 * and hands them to the wizard as a list of strings. Targets come from manual entry, from a CSV
 * file with recognised header columns, or from free text scanned for addresses and host names.
 * Every path checks input through NetUtil and skips anything already in the target list box. The
 * list box is the only store of targets. GetData copies it into the discovery parameters, and the
 * wizard's Next button is enabled only while the list box holds at least one item.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Fenvevo.Core.Common.Util;
using ICSharpCode.Core;
using Fenvevo.Host.Services.HostDiscovery;

namespace Fenvevo.Host.Applications.HostDiscoveryApp.Gui
{
    /// <summary>
    /// Wizard step control. The wizard must assign ParentWizard before calling SetData or GetData,
    /// or before the user clicks Add, Remove or Import, because these use parentWizard without a
    /// null check.
    /// </summary>
    public class DiscoverySelIpAddrControl : UserControl, IDiscoveryStep
    {
        private DiscoveryWizard parentWizard;
        private IContainer components;
        private RadioButton rdbIp;
        private TextBox txbIp;
        private RadioButton rdbHost;
        private TextBox txbHost;
        private Button btnAdd;
        private Button btnImport;
        private GroupBox groupBox1;
        private Label label1;
        private Button btnRemove;
        private ListBox lsbTargets;

        /// <summary>
        /// Header texts in many languages that mark the IP address column of an imported CSV file.
        /// A header cell must equal one of these exactly, ignoring case, with no trimming.
        /// </summary>
        private readonly string[] IP_ADDRESS_COLUMNS = new string[] { "IP address", "IP-Adresse",
            "Dirección IP", "Adresse IP", "Indirizzo IP", "IP アドレス", "Endereço IP", "عنوان IP",
            "IP Address", "IP 位址", "IP adresa", "IP-adresse", "IP-Adresse", "Διεύθυνση IP",
            "IP-osoite", "Adresse IP", "כתובת IP", "IP-cím", "Indirizzo IP", "IPアドレス",
            "IP 주소", "IP-adres", "Adres IP", "Endereço IP", "Adresă IP", "IP-aдрес", "IP-adress",
            "IP Adresi", "IP 地址", "Dirección IP" };
        /// <summary>
        /// Header texts in many languages that mark the host name column of an imported CSV file.
        /// They are matched the same way as IP_ADDRESS_COLUMNS.
        /// </summary>
        private readonly string[] HOST_NAME_COLUMNS = new string[] { "Host name", "Host-Name", "Hostname",
            "Nombre De Host", "Nom d´hôte", "Nome host", "ホスト名", "Nome do host", "اسم المضيف", "主機名",
            "Název hostitele", "Host-navn", "Όνομα κεντρ. υπολογιστή", "Isäntänimi", "Nom d'hôte", "שם מארח",
            "Állomásnév", "Nome host", "ホスト名", "호스트 이름", "Hostnaam", "Vertsnavn", "Nazwa hosta",
            "Nome do host", "Nume gazdă", "Имя хоста", "Värdnamn", "Ana Makine Adı", "主机名", "Nombre del host", "Nome do anfitrião" };

        public DiscoverySelIpAddrControl()
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();

            // Autocomplete suggestions for both text boxes come from the controller's collections
            // of earlier entries, which ButtonAddClick extends.
            txbIp.AutoCompleteCustomSource = DiscoveryController.Instance.PreviousIPs;
            txbHost.AutoCompleteCustomSource = DiscoveryController.Instance.PreviousHosts;
        }

        #region IDiscoveryStep interface implementation
        public DiscoveryWizard ParentWizard
        {
            get { return parentWizard; }
            set { parentWizard = value; }
        }

        /// <summary>
        /// The param argument is not read. Showing the step only syncs the Next button with whether
        /// any targets are listed.
        /// </summary>
        public void SetData(DiscoveryParam param)
        {
            parentWizard.EnableNextButton(lsbTargets.Items.Count > 0);
        }

        /// <summary>
        /// Refuses to continue with an empty list and shows an error. Otherwise it replaces
        /// param.IpAddressList with the listed targets, in list order, as strings that mix
        /// addresses and host names.
        /// </summary>
        public bool GetData(DiscoveryParam param)
        {
            if (lsbTargets.Items.Count < 1)
            {
                MessageBox.Show(this, ResourceService.GetString("empty_targets"), ParentWizard.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            param.IpAddressList.Clear();
            foreach (object item in lsbTargets.Items)
            {
                param.IpAddressList.Add(item.ToString());
            }
            return true;
        }

        public string GetInstruction1()
        {
            return ResourceService.GetString("ip_instruction_1");
        }

        public string GetInstruction2()
        {
            return ResourceService.GetString("ip_instruction_2");
        }

        /// <summary>
        /// Always false for this step.
        /// </summary>
        public bool ShowingExcludedHost()
        {
            return false;
        }
        #endregion

        #region interface event handler
        /// <summary>
        /// Both radio handlers apply the same rule: only the text box of the checked option can be
        /// edited.
        /// </summary>
        void RadioButtonIpCheckedChanged(object sender, EventArgs e)
        {
            txbIp.Enabled = rdbIp.Checked;
            txbHost.Enabled = rdbHost.Checked;
        }

        /// <summary>
        /// Each TextChanged handler looks only at its own box, so the Add button's state follows
        /// whichever box was edited last.
        /// </summary>
        void TextBoxIpTextChanged(object sender, EventArgs e)
        {
            btnAdd.Enabled = (txbIp.Text.Length > 0);
        }

        void TextBoxHostTextChanged(object sender, EventArgs e)
        {
            btnAdd.Enabled = (txbHost.Text.Length > 0);
        }

        void RdbHostCheckedChanged(object sender, EventArgs e)
        {
            txbIp.Enabled = rdbIp.Checked;
            txbHost.Enabled = rdbHost.Checked;
        }

        void LsbTargetsSelectedValueChanged(object sender, EventArgs e)
        {
            btnRemove.Enabled = (lsbTargets.SelectedItems.Count > 0);
        }

        /// <summary>
        /// The loop removes the first selected item until none remain, because removing an item
        /// shrinks SelectedItems. Enumerating that collection while removing from it would change
        /// it during enumeration.
        /// </summary>
        void ButtonRemoveClick(object sender, EventArgs e)
        {
            while (lsbTargets.SelectedItems.Count > 0)
            {
                lsbTargets.Items.Remove(lsbTargets.SelectedItems[0]);
            }
            // Removing the last target disables Next again.
            parentWizard.EnableNextButton(lsbTargets.Items.Count > 0);
        }

        /// <summary>
        /// Nothing is added unless ValidateEntries passes. It has already shown its own error
        /// message when it fails.
        /// </summary>
        void ButtonAddClick(object sender, EventArgs e)
        {
            if (ValidateEntries() == true)
            {
                string t;
                if (rdbIp.Checked)
                {
                    t = txbIp.Text;
                    // An entry is saved to history only when it is new, so each accepted value
                    // appears once in the autocomplete source. The history is persisted right
                    // away.
                    if (!DiscoveryController.Instance.PreviousIPs.Contains(t))
                    {
                        DiscoveryController.Instance.PreviousIPs.Add(t);
                        DiscoveryController.Instance.SavePreviousIPs();
                    }

                }
                else
                {
                    t = txbHost.Text;
                    if (!DiscoveryController.Instance.PreviousHosts.Contains(t))
                    {
                        DiscoveryController.Instance.PreviousHosts.Add(t);
                        DiscoveryController.Instance.SavePreviousHosts();
                    }
                }
                // The checked radio button decides which text box supplies the target.
                lsbTargets.Items.Add(t);
                parentWizard.EnableNextButton(true);
            }
        }

        /// <summary>
        /// The file extension chooses the parser. A .csv name, in any case, goes to ImportAddresses
        /// and needs a header row. Any other file is read whole as UTF-8 text and scanned by
        /// ImportFromText.
        /// </summary>
        void ButtonImportClick(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = ResourceService.GetString("import_file_filter");
            openFileDialog.RestoreDirectory = true;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    using (Stream myStream = openFileDialog.OpenFile())
                    {
                        if (myStream != null)
                        {
                            if (openFileDialog.FileName.EndsWith(".csv", StringComparison.InvariantCultureIgnoreCase))
                            {
                                ImportAddresses(myStream);
                            }
                            else
                            {
                                StreamReader streamReader = new StreamReader(myStream, Encoding.UTF8);
                                ImportFromText(streamReader.ReadToEnd());
                                streamReader.Close();
                            }
                        }
                    }
                }
                catch (ImportException exception)
                {
                    MessageBox.Show(this, exception.Message, ParentWizard.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (Exception)
                {
                    MessageBox.Show(this, ResourceService.GetString("cannot_read_file"), ParentWizard.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            // This runs after a cancel or a failure too. Rows that ImportAddresses added before an
            // exception stay in the list and can enable Next.
            parentWizard.EnableNextButton(lsbTargets.Items.Count > 0);
        }
        #endregion

        #region custom method
        /// <summary>
        /// Reads a CSV stream with a plain comma split, so commas inside quoted fields are not
        /// handled. The first line must be a header naming an IP address column, a host name
        /// column, or both. Otherwise an ImportException is thrown and nothing is added.
        /// </summary>
        private void ImportAddresses(Stream myStream)
        {
            // The radio choice is read once and decides what to keep when a row holds both a valid
            // address and a valid host name.
            bool radioIpChecked = rdbIp.Checked;
            StreamReader streamReader = new StreamReader(myStream, Encoding.UTF8);
            string aLine = streamReader.ReadLine();
            if (aLine == null)
            {
                throw new ImportException(ResourceService.GetString("empty_file"));
            }
            string[] headerRecord = aLine.Split(',');
            int ipAddressIdx = -1;
            int hostnameIdx = -1;
            // The loops do not stop at the first match, so when several header cells match, the
            // last matching column wins.
            for (int i = 0; i < headerRecord.Length; i++)
            {
                foreach (string item in IP_ADDRESS_COLUMNS)
                {
                    if (headerRecord[i].Equals(item, StringComparison.InvariantCultureIgnoreCase))
                    {
                        ipAddressIdx = i;
                    }
                }
                foreach (string item in HOST_NAME_COLUMNS)
                {
                    if (headerRecord[i].Equals(item, StringComparison.InvariantCultureIgnoreCase))
                    {
                        hostnameIdx = i;
                    }
                }
            }
            if (ipAddressIdx < 0 && hostnameIdx < 0)
            {
                throw new ImportException(ResourceService.GetString("column_not_found"));
            }
            aLine = streamReader.ReadLine();
            bool netSupported = true;
            while (aLine != null)
            {
                string[] dataRecord = aLine.Split(',');
                string ipAddress = null;
                // A row shorter than the column index simply yields no value for that column.
                if (ipAddressIdx >= 0 && ipAddressIdx < dataRecord.Length)
                {
                    ipAddress = dataRecord[ipAddressIdx];
                    if (ipAddress.StartsWith("\"") || ipAddress.StartsWith("'"))
                    {
                        ipAddress = ipAddress.Substring(1);
                    }
                    if (ipAddress.EndsWith("\"") || ipAddress.EndsWith("'"))
                    {
                        ipAddress = ipAddress.Substring(0, ipAddress.Length - 1);
                    }
                    // A duplicate of a listed target is dropped before validation. The value must
                    // then parse as an IPAddress and pass both NetUtil checks to be kept.
                    if (lsbTargets.Items.Contains(ipAddress))
                    {
                        ipAddress = null;
                    }
                    else
                    {
                        if (!IPAddress.TryParse(ipAddress, out IPAddress ip) || !NetUtil.IsIpSupported(ip) || !NetUtil.ValidateIpAddress(ipAddress))
                        {
                            ipAddress = null;
                        }
                    }
                }
                string hostname = null;
                if (hostnameIdx >= 0 && hostnameIdx < dataRecord.Length)
                {
                    hostname = dataRecord[hostnameIdx];
                    if (hostname.StartsWith("\"") || hostname.StartsWith("'"))
                    {
                        hostname = hostname.Substring(1);
                    }
                    if (hostname.EndsWith("\"") || hostname.EndsWith("'"))
                    {
                        hostname = hostname.Substring(0, hostname.Length - 1);
                    }
                    // Host names are dropped when already listed, blank after trimming, or
                    // rejected by NetUtil.ValidateHostName. The trimmed form is used only for the
                    // blank test.
                    if (lsbTargets.Items.Contains(hostname) || hostname.Trim().Equals("") || !NetUtil.ValidateHostName(hostname))
                    {
                        hostname = null;
                    }
                }
                if (hostname != null && ipAddress != null)
                {
                    if (radioIpChecked)
                    {
                        lsbTargets.Items.Add(ipAddress);
                    }
                    else
                    {
                        lsbTargets.Items.Add(hostname);
                    }
                }
                else if (hostname != null)
                {
                    // A row with only a host name is skipped when neither IPv4 nor IPv6 is
                    // available. The flag makes one message appear after the loop instead of one
                    // per row.
                    if (NetUtil.IsIPv4Supported || NetUtil.IsIPv6Supported)
                    {
                        lsbTargets.Items.Add(hostname);
                    }
                    else
                    {
                        netSupported = false;
                    }
                }
                else if (ipAddress != null)
                {
                    lsbTargets.Items.Add(ipAddress);
                }
                aLine = streamReader.ReadLine();
            }
            if (!netSupported)
            {
                // For right-to-left UI cultures the box is shown right-aligned with RTL reading
                // order, and the text is the same.
                if (System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                {
                    MessageBox.Show(this, ResourceService.GetString("network_disabled_import"), ParentWizard.Text, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else
                {
                    MessageBox.Show(this, ResourceService.GetString("network_disabled_import"), ParentWizard.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Two passes. First, every regex in NetUtil.ipPatterns is run over the whole text and each
        /// new match is added. Then the text is split on Environment.NewLine, and each trimmed line
        /// that NetUtil.ValidateHostName accepts and that is not already listed is added. A line
        /// that holds only an address can pass both passes but is added once, thanks to the
        /// Contains checks.
        /// </summary>
        private void ImportFromText(string text)
        {
            foreach (string pattern in NetUtil.ipPatterns)
            {
                // A new Regex is built for each pattern on every import.
                Regex regex = new Regex(pattern);
                foreach (object m in regex.Matches(text))
                {
                    string s = m.ToString();
                    if (!lsbTargets.Items.Contains(s))
                    {
                        lsbTargets.Items.Add(s);
                    }
                }
            }
            // Only the current platform's newline sequence splits lines. Empty entries are
            // removed, but lines of only whitespace remain and are trimmed below.
            string[] words = text.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string aWord in words)
            {
                if (aWord != null)
                {
                    string aName = aWord.Trim();
                    if (NetUtil.ValidateHostName(aName) && !lsbTargets.Items.Contains(aName))
                    {
                        lsbTargets.Items.Add(aName);
                    }
                }
            }
        }

        /// <summary>
        /// Checks the manual entry for the selected mode. On the first failed check it shows a
        /// specific error and returns false. In IP mode the order is: parse and NetUtil format
        /// check, then platform support for the address family, then duplicates. In host mode it
        /// is: name syntax, then that some IP stack is available, then duplicates.
        /// </summary>
        private bool ValidateEntries()
        {
            string t;
            if (rdbIp.Checked)
            {
                if (!IPAddress.TryParse(txbIp.Text, out IPAddress ip) || !NetUtil.ValidateIpAddress(txbIp.Text))
                {
                    MessageBox.Show(this, ResourceService.GetString("invalid_ip"), ParentWizard.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                // ip here is the value TryParse produced in the condition above. It is valid only
                // because a failed parse has already returned.
                if (!NetUtil.IsIpSupported(ip))
                {
                    MessageBox.Show(this, ResourceService.GetString("ip_not_support"), ParentWizard.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                t = txbIp.Text;
                // The duplicate test compares the raw text with the listed strings exactly. An
                // address written differently, for example with leading zeros, is not treated as
                // the same target.
                if (lsbTargets.Items.Contains(t))
                {
                    MessageBox.Show(this, ResourceService.GetString("target_already_selected"), ParentWizard.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            else
            {
                if (!NetUtil.ValidateHostName(txbHost.Text))
                {
                    MessageBox.Show(this, ResourceService.GetString("invalid_host"), ParentWizard.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (!NetUtil.IsIPv4Supported && !NetUtil.IsIPv6Supported)
                {
                    if (System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                    {
                        MessageBox.Show(this, ResourceService.GetString("network_disabled_add_host"), ParentWizard.Text, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    }
                    else
                    {
                        MessageBox.Show(this, ResourceService.GetString("network_disabled_add_host"), ParentWizard.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return false;
                }
                t = txbHost.Text;
                if (lsbTargets.Items.Contains(t))
                {
                    MessageBox.Show(this, ResourceService.GetString("target_already_selected_hostname"), ParentWizard.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            return true;
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container only on explicit disposal, not from the
            // finalizer path, before the base cleanup.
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
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiscoverySelIpAddrControl));
			this.rdbIp = new System.Windows.Forms.RadioButton();
			this.txbIp = new System.Windows.Forms.TextBox();
			this.rdbHost = new System.Windows.Forms.RadioButton();
			this.txbHost = new System.Windows.Forms.TextBox();
			this.btnAdd = new System.Windows.Forms.Button();
			this.btnImport = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.btnRemove = new System.Windows.Forms.Button();
			this.lsbTargets = new System.Windows.Forms.ListBox();
			this.SuspendLayout();
			// 
			// rdbIp
			// 
			resources.ApplyResources(this.rdbIp, "rdbIp");
			this.rdbIp.Checked = true;
			this.rdbIp.Name = "rdbIp";
			this.rdbIp.TabStop = true;
			this.rdbIp.UseVisualStyleBackColor = true;
			this.rdbIp.CheckedChanged += new System.EventHandler(this.RadioButtonIpCheckedChanged);
			// 
			// txbIp
			// 
			this.txbIp.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.txbIp.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
			resources.ApplyResources(this.txbIp, "txbIp");
			this.txbIp.Name = "txbIp";
			this.txbIp.TextChanged += new System.EventHandler(this.TextBoxIpTextChanged);
			// 
			// rdbHost
			// 
			resources.ApplyResources(this.rdbHost, "rdbHost");
			this.rdbHost.Name = "rdbHost";
			this.rdbHost.UseVisualStyleBackColor = true;
			this.rdbHost.CheckedChanged += new System.EventHandler(this.RdbHostCheckedChanged);
			// 
			// txbHost
			// 
			this.txbHost.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.txbHost.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
			resources.ApplyResources(this.txbHost, "txbHost");
			this.txbHost.Name = "txbHost";
			this.txbHost.TextChanged += new System.EventHandler(this.TextBoxHostTextChanged);
			// 
			// btnAdd
			// 
			resources.ApplyResources(this.btnAdd, "btnAdd");
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.UseVisualStyleBackColor = true;
			this.btnAdd.Click += new System.EventHandler(this.ButtonAddClick);
			// 
			// btnImport
			// 
			resources.ApplyResources(this.btnImport, "btnImport");
			this.btnImport.Name = "btnImport";
			this.btnImport.UseVisualStyleBackColor = true;
			this.btnImport.Click += new System.EventHandler(this.ButtonImportClick);
			// 
			// groupBox1
			// 
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// btnRemove
			// 
			resources.ApplyResources(this.btnRemove, "btnRemove");
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.UseVisualStyleBackColor = true;
			this.btnRemove.Click += new System.EventHandler(this.ButtonRemoveClick);
			// 
			// lsbTargets
			// 
			this.lsbTargets.FormattingEnabled = true;
			resources.ApplyResources(this.lsbTargets, "lsbTargets");
			this.lsbTargets.Name = "lsbTargets";
			this.lsbTargets.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.lsbTargets.SelectedValueChanged += new System.EventHandler(this.LsbTargetsSelectedValueChanged);
			// 
			// DiscoverySelIpAddrControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lsbTargets);
			this.Controls.Add(this.btnRemove);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.btnImport);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.txbHost);
			this.Controls.Add(this.rdbHost);
			this.Controls.Add(this.txbIp);
			this.Controls.Add(this.rdbIp);
			this.Name = "DiscoverySelIpAddrControl";
			this.ResumeLayout(false);
			this.PerformLayout();
        }
        #endregion
    }

    #region ImportException class definition
    /// <summary>
    /// Thrown by ImportAddresses with a localized message for an empty file or missing columns.
    /// ButtonImportClick catches it and shows that message as it stands.
    /// </summary>
    public class ImportException : System.ApplicationException
    {
        public ImportException()
        {
        }

        public ImportException(string message) : base(message)
        {
        }
    }
    #endregion
}
