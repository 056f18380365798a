/*
 * Builds a fixed-size Yes/No dialog that lists accounts by ID and name and asks whether to add
 * them. The constructor runs the designer setup and then picks a localized prompt: a
 * device-specific one when a device ID is given, otherwise a generic one. It then fills the list
 * and splits the width between the two columns. Each button carries a DialogResult, so a caller
 * showing the form modally reads the answer from ShowDialog.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Data.DeviceInfoData;

namespace Fenvevo.Account.Applications.AccountInfo.AddRemove
{
    /// <summary>
    /// The typical dialog to ask the user of adding accounts or not
    /// </summary>
    public class AddAccountsConfirmationDialog : Form
    {
        private IContainer components;
        private Button buttonNo;
        private Button buttonYes;
        private ListView listViewDetails;
        private ColumnHeader columnHeaderAccID;
        private ColumnHeader columnHeaderAccName;
        private Label labelDescription;

        /// <summary>
        /// Constructor for the Confirmation dialog
        /// </summary>
        /// <param name="deviceId">DeviceId is necessary for message; may be null.</param>
        /// <param name="accounts">The collection of entries to display and to add</param>
        public AddAccountsConfirmationDialog(string deviceId, List<AccountContent> accounts)
        {
            // This must run first, because the lines below use labelDescription and
            // listViewDetails, which it creates.
            InitializeComponent();

            if (deviceId != null)
            {
                // The "as string" casts give null when a property is absent or is not a string,
                // and the lines below then fall back to deviceId.
                var displayName = DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, "DISPLAY_NAME") as string;
                var ipAddress = DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, "IP_ADDRESS") as string;

                var deviceDescription = displayName ?? deviceId;
                deviceDescription += $" ({ipAddress ?? deviceId})";

                labelDescription.Text = string.Format(LocalizeManager.GetLocalized("add_accounts_confirmation"), deviceDescription);
            }
            else
            {
                labelDescription.Text = LocalizeManager.GetLocalized("add_accounts_to_the_list_confirmation");
            }

            foreach (var ac in accounts)
            {
                // The subitems are in column order, ID first and then name, and the sub-name is
                // not shown.
                var subItems = new List<string>() { ac.AccountId, ac.AccountName };
                var lvItem = new ListViewItem(subItems.ToArray());
                listViewDetails.Items.Add(lvItem);
            }

            // Integer division gives each column half the list width less 2 pixels, so a width of
            // 400 gives 198 per column.
            listViewDetails.Columns[0].Width = listViewDetails.Width / 2 - 2;
            listViewDetails.Columns[1].Width = listViewDetails.Width / 2 - 2;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The container is released only on an explicit dispose, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddAccountsConfirmationDialog));
            this.buttonNo = new System.Windows.Forms.Button();
            this.buttonYes = new System.Windows.Forms.Button();
            this.listViewDetails = new System.Windows.Forms.ListView();
            this.columnHeaderAccID = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeaderAccName = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.labelDescription = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // buttonNo
            // 
            resources.ApplyResources(this.buttonNo, "buttonNo");
            this.buttonNo.DialogResult = System.Windows.Forms.DialogResult.No;
            this.buttonNo.Name = "buttonNo";
            this.buttonNo.UseVisualStyleBackColor = true;
            // 
            // buttonYes
            // 
            resources.ApplyResources(this.buttonYes, "buttonYes");
            this.buttonYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.buttonYes.Name = "buttonYes";
            this.buttonYes.UseVisualStyleBackColor = true;
            // 
            // listViewDetails
            // 
            resources.ApplyResources(this.listViewDetails, "listViewDetails");
            this.listViewDetails.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderAccID,
            this.columnHeaderAccName});
            this.listViewDetails.FullRowSelect = true;
            this.listViewDetails.Name = "listViewDetails";
            this.listViewDetails.UseCompatibleStateImageBehavior = false;
            this.listViewDetails.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderAccID
            // 
            resources.ApplyResources(this.columnHeaderAccID, "columnHeaderAccID");
            // 
            // columnHeaderAccName
            // 
            resources.ApplyResources(this.columnHeaderAccName, "columnHeaderAccName");
            // 
            // labelDescription
            // 
            resources.ApplyResources(this.labelDescription, "labelDescription");
            this.labelDescription.Name = "labelDescription";
            // 
            // AddAccountsConfirmationDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.listViewDetails);
            this.Controls.Add(this.buttonYes);
            this.Controls.Add(this.buttonNo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddAccountsConfirmationDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
