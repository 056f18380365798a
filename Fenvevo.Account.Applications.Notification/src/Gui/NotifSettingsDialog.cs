/*
 * Edits notification settings for several devices at once, in a modal dialog. At construction it
 * takes the devices selected in the workbench's active manager view whose account row has a
 * nonzero MANAGE value, and fetches their settings from NotifController. It merges those settings
 * into checkboxes, showing Indeterminate where the devices disagree, and into one comma-separated
 * address box. On OK it validates the addresses, builds one detail per device, changes only the
 * options the user left determinate, and passes the array to SetNotifSettings before disposing the
 * form.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using System.Windows.Forms;
using log4net;

using ICSharpCode.Core;

using Fenvevo.Core.Workbench;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Core.Common.Util;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Account.Applications.AccountInfo;

namespace Fenvevo.Account.Applications.Notification.Gui
{
    /// <summary>
    /// Each checkbox maps to one flag in NotificationType or MonitoredErrors; the Indeterminate
    /// state means "leave each device's own value".
    /// </summary>
    public class NotifSettingsDialog : Form
    {
	    log4net.ILog logger = log4net.LogManager.GetLogger("fenvevo.log");

	    #region -- members --

        /// <summary>
        /// Captured once in PopulateData; btnOK_Click writes exactly one detail per entry, in this
        /// order.
        /// </summary>
        string[] selectedDeviceIds;
        /// <summary>
        /// Settings as fetched at open time; FindDetail looks entries up by DeviceId, so its order
        /// need not match selectedDeviceIds.
        /// </summary>
        NotifSettingsDetail[] settings;
	    #endregion

	    #region -- components --


        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.CheckBox ckxCounterLimit;
        private System.Windows.Forms.CheckBox ckxWarningLevel;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox ckxEventLog;
        private System.Windows.Forms.CheckBox ckxPopup;
        private System.Windows.Forms.TextBox tbxAddress;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.CheckBox ckxEmail;
        #endregion

        /// <summary>
        /// InitializeComponent must run first because PopulateData writes into the controls it
        /// creates.
        /// </summary>
        public NotifSettingsDialog()
        {
            InitializeComponent();
            PopulateData();
        }

        /// <summary>
        /// Takes settings[0] as the baseline, then compares each later device against it; a flag
        /// that turns true stops further checks for that option, so one mismatch is enough for
        /// Indeterminate.
        /// </summary>
        private void PopulateData()
        {
            selectedDeviceIds = GetSelectedDeviceIds();
            settings = NotifController.Instance().GetNotifSettings(GetSelectedDeviceIds());

            bool hasDifferentEmail = false;
            bool hasDifferentPopup = false;
            bool hasDifferentEventLog = false;
            bool hasDifferentEmailAddress = false;
            bool hasDifferentWarningLevel = false;
            bool hasDifferentCounterLimit = false;
            bool email = false;
            bool popup = false;
            bool eventlog = false;
            // With no devices the two monitoring boxes default to checked and the notification
            // methods to unchecked.
            bool warningLevel = true;
            bool counterLimit = true;
            string emailAddress = null;

            if (settings.Length > 0)
            {
                email = ((settings[0].NotificationType & NotificationMethod.EMAIL) > 0);
                popup = ((settings[0].NotificationType & NotificationMethod.POPUP) > 0);
                eventlog = ((settings[0].NotificationType & NotificationMethod.EVENT_LOG) > 0);
                // Builds the same comma-joined form the loop builds, so the strings can be
                // compared directly; e.g. Email1 "a@x", Email2 "" and Email3 "c@y" give "a@x,c@y".
                emailAddress = settings[0].Email1;

                if (settings[0].Email2 != null && settings[0].Email2.Length > 0)
                    emailAddress = emailAddress + "," + settings[0].Email2;
                if (settings[0].Email3 != null && settings[0].Email3.Length > 0)
                    emailAddress = emailAddress + "," + settings[0].Email3;
                warningLevel = ((settings[0].MonitoredErrors & NotifConst.STATUS_EXCEEDS_WARNING_LEVEL) > 0);
                counterLimit = ((settings[0].MonitoredErrors & NotifConst.STATUS_EXCEEDS_COUNTER_LIMIT) > 0);
            }
            for (int i = 1; i < settings.Length; i++)
            {
                if (!hasDifferentEmail && email != ((settings[i].NotificationType & NotificationMethod.EMAIL) > 0))
                {
                    hasDifferentEmail = true;
                }
                if (!hasDifferentPopup && popup != ((settings[i].NotificationType & NotificationMethod.POPUP) > 0))
                {
                    hasDifferentPopup = true;
                }
                if (!hasDifferentEventLog && eventlog != ((settings[i].NotificationType & NotificationMethod.EVENT_LOG) > 0))
                {
                    hasDifferentEventLog = true;
                }
                if (!hasDifferentEmailAddress)
                {
                    string ea = settings[i].Email1;
                    if (settings[i].Email2 != null && settings[i].Email2.Length > 0)
                        ea = ea + "," + settings[i].Email2;
                    if (settings[i].Email3 != null && settings[i].Email3.Length > 0)
                        ea = ea + "," + settings[i].Email3;
                    // String.Equals treats two nulls as equal, so devices with no Email1 still
                    // match each other.
                    if (!String.Equals(emailAddress, ea))
                        hasDifferentEmailAddress = true;
                }
                if (!hasDifferentWarningLevel && warningLevel != ((settings[i].MonitoredErrors & NotifConst.STATUS_EXCEEDS_WARNING_LEVEL) > 0))
                {
                    hasDifferentWarningLevel = true;
                }
                if (!hasDifferentCounterLimit && counterLimit != ((settings[i].MonitoredErrors & NotifConst.STATUS_EXCEEDS_COUNTER_LIMIT) > 0))
                {
                    hasDifferentCounterLimit = true;
                }
            }
            // set ckxEmail
            if (hasDifferentEmail)
            {
                ckxEmail.CheckState = CheckState.Indeterminate; // Triple state:true, false or inderterminate
            }
            else
            {
                ckxEmail.Checked = email;
            }
            // set ckxPopup
            if (hasDifferentPopup)
            {
                ckxPopup.CheckState = CheckState.Indeterminate; // Triple state:true, false or inderterminate
            }
            else
            {
                ckxPopup.Checked = popup;
            }
            // set ckxEventLog
            if (hasDifferentEventLog)
            {
                ckxEventLog.CheckState = CheckState.Indeterminate; // Triple state:true, false or inderterminate
            }
            else
            {
                ckxEventLog.Checked = eventlog;
            }
            // set tbxAddress
            if (hasDifferentEmailAddress || !ckxEmail.Checked)
                tbxAddress.Text = "";
            else
                tbxAddress.Text = emailAddress;
            // set ckxWarningLevel
            if (hasDifferentWarningLevel)
            {
                ckxWarningLevel.CheckState = CheckState.Indeterminate; // Triple state:true, false or inderterminate
            }
            else
            {
                ckxWarningLevel.Checked = warningLevel;
            }
            // set ckxCounterLimit
            if (hasDifferentCounterLimit)
            {
                ckxCounterLimit.CheckState = CheckState.Indeterminate; // Triple state:true, false or inderterminate
            }
            else
            {
                ckxCounterLimit.Checked = counterLimit;
            }

            // Setting ckxEmail above can fire ckxEmail_CheckedChanged, which enables tbxAddress
            // from Checked alone; these lines run afterwards so the mail-server check has the last
            // word.
            ckxEmail.Enabled = EmailNotificationHandler.IsMailServerReady();
            tbxAddress.Enabled = EmailNotificationHandler.IsMailServerReady() && ckxEmail.Checked;

            if (!EmailNotificationHandler.IsMailServerReady())
            {
                String msg = ResourceService.GetString("acc_notif_mail_settings_option_not_configured");
                TransparentSheet.PutOnWithToolTipMessage(ckxEmail, msg, toolTip1);
                TransparentSheet.PutOnWithToolTipMessage(tbxAddress, msg, toolTip1);
            }
        }
        /// <summary>
        /// Keeps ids in selection order and skips ids that have no account row, as well as rows
        /// whose MANAGE is 0.
        /// </summary>
        private string[] GetSelectedDeviceIds()
        {
            List<string> ids = new List<string>();

            foreach (string id in WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds)
            {
                System.Data.DataRow r = AccountInfo.AccountInfo.Instance.GetDataRow(id);
                if (r != null)
                {
                    if (((int)r["MANAGE"] != 0))
                        ids.Add(id);
                }
            }

            return ids.ToArray();
        }

        /// <summary>
        /// Validation errors keep the dialog open; right-to-left UI cultures get right-aligned RTL
        /// message boxes.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            string errorMessage = null;
            MessageBoxIcon messageBoxIcon = MessageBoxIcon.None;

            ValidateInput(ref errorMessage, ref messageBoxIcon);

            if (errorMessage != null)
            {
                if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                    MessageBox.Show(
                        this,
                        errorMessage,
                        ResourceService.GetString("notif_settings"),
                        MessageBoxButtons.OK,
                        messageBoxIcon,
                        MessageBoxDefaultButton.Button1,
                        MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                else
                    MessageBox.Show(
                        this,
                        errorMessage,
                        ResourceService.GetString("notif_settings"),
                        MessageBoxButtons.OK,
                        messageBoxIcon);
                return;
            }
            string email1 = null;
            string email2 = null;
            string email3 = null;
            string[] addresses;
            // CheckBox.Checked is also true in the Indeterminate state, so this runs whenever
            // email is not explicitly unchecked; getAddresses already trims, and ValidateInput has
            // capped the list at three.
            if (ckxEmail.Checked == true)
            {
                addresses = getAddresses();
                if (addresses != null)
                {
                    if (addresses.Length > 0)
                        email1 = addresses[0].Trim();
                    if (addresses.Length > 1)
                        email2 = addresses[1].Trim();
                    if (addresses.Length > 2)
                        email3 = addresses[2].Trim();
                }
            }
            NotifSettingsDetail[] updatedInfos = new NotifSettingsDetail[selectedDeviceIds.Length];
            for (int i = 0; i < selectedDeviceIds.Length; i++)
            {
                // Devices missing from the fetched settings start from a new default detail, and
                // DeviceId is set explicitly to cover that case.
                updatedInfos[i] = FindDetail(selectedDeviceIds[i]);
                updatedInfos[i].DeviceId = selectedDeviceIds[i];
                // An unchecked box masks NotificationType with a fixed constant and clears all
                // three addresses; a checked box ORs the EMAIL flag in.
                if (ckxEmail.CheckState != CheckState.Indeterminate)
                {
                    if (ckxEmail.Checked == true)
                        updatedInfos[i].NotificationType |= NotificationMethod.EMAIL;
                    else
                    {
                        updatedInfos[i].NotificationType &= 5;
                        updatedInfos[i].Email1 = null;
                        updatedInfos[i].Email2 = null;
                        updatedInfos[i].Email3 = null;
                    }
                }
                if (ckxPopup.CheckState != CheckState.Indeterminate)
                {
                    if (ckxPopup.Checked == true)
                        updatedInfos[i].NotificationType |= NotificationMethod.POPUP;
                    else
                        updatedInfos[i].NotificationType &= 6;
                }
                if (ckxEventLog.CheckState != CheckState.Indeterminate)
                {
                    if (ckxEventLog.Checked == true)
                        updatedInfos[i].NotificationType |= NotificationMethod.EVENT_LOG;
                    else
                        updatedInfos[i].NotificationType &= 3;
                }
                // getAddresses parses the text a second time; when the box is empty the existing
                // addresses are kept, so a multi-device edit can change flags without touching
                // addresses.
                if (ckxEmail.Checked == true && getAddresses() != null)
                {
                    updatedInfos[i].Email1 = email1;
                    updatedInfos[i].Email2 = email2;
                    updatedInfos[i].Email3 = email3;
                }
                // The monitoring flags follow the same rule: an Indeterminate box leaves
                // MonitoredErrors alone.
                if (ckxWarningLevel.CheckState != CheckState.Indeterminate)
                {
                    if (ckxWarningLevel.Checked == true)
                        updatedInfos[i].MonitoredErrors |= NotifConst.STATUS_EXCEEDS_WARNING_LEVEL;
                    else
                        updatedInfos[i].MonitoredErrors &= 2;
                }
                if (ckxCounterLimit.CheckState != CheckState.Indeterminate)
                {
                    if (ckxCounterLimit.Checked == true)
                        updatedInfos[i].MonitoredErrors |= NotifConst.STATUS_EXCEEDS_COUNTER_LIMIT;
                    else
                        updatedInfos[i].MonitoredErrors &= 1;
                }

            }
            // The form is disposed only after the settings are handed to the controller; on a
            // validation error the method returned earlier.
            NotifController.Instance().SetNotifSettings(updatedInfos);
            this.Dispose();
        }

        /// <summary>
        /// Linear search by DeviceId; returns the first match.
        /// </summary>
        NotifSettingsDetail FindDetail(string deviceId)
        {
            for (int i = 0; i < settings.Length; i++)
            {
                if (settings[i].DeviceId.Equals(deviceId))
                    return settings[i];

            }
            return new NotifSettingsDetail();
        }

        /// <summary>
        /// Validates the input by checking for not specified inputs or valid email addresses.
        /// </summary>
        /// <param name="message">Specifies the error message.</param>
        /// <param name="messageBoxIcon">Specifies the message box icon.</param>
        void ValidateInput(ref string message, ref MessageBoxIcon messageBoxIcon)
        {
            // Both ref values are reset first, so the caller can treat a null message as success.
            message = null;
            messageBoxIcon = MessageBoxIcon.Asterisk;
            string[] addresses;

            addresses = getAddresses();

            if (addresses == null)
            {
                // An empty address box fails only when email is checked (or Indeterminate) for a
                // single device; with two or more devices it means keep the existing addresses.
                if (ckxEmail.Checked == true && selectedDeviceIds.Length < 2)
                {
                    message = ResourceService.GetString("enter_addresses_msg");
                    messageBoxIcon = MessageBoxIcon.Asterisk;
                    return;
                }
            }
            else if (ckxEmail.CheckState == CheckState.Checked || ckxEmail.CheckState == CheckState.Indeterminate)
            {
                // Checks stop at the first failure. For example, "a@x, b@y,,c@z,d@w" parses to
                // four addresses and fails here before any format check.
                if (addresses.Length > 3)
                {
                    message = ResourceService.GetString("max_3_addresses_msg");
                    messageBoxIcon = MessageBoxIcon.Error;
                    return;
                }

                foreach (string a in addresses)
                {
                    if (a.Length > 64)
                    {
                        message = ResourceService.GetString("max_size_64");
                        messageBoxIcon = MessageBoxIcon.Error;
                        return;
                    }
                    if (!NetUtil.ValidateEmail(a))
                    {
                        message = String.Format(ResourceService.GetString("invalid_email_address"), a);
                        messageBoxIcon = MessageBoxIcon.Error;
                        return;
                    }
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Dispose();
        }

        /// <summary>
        /// Splits on commas, trims each part and drops empty ones; e.g. " a@x , ,b@y" gives
        /// ["a@x","b@y"]. Returns null rather than an empty array when nothing remains.
        /// </summary>
        public string[] getAddresses()
        {
            if (tbxAddress.Text.Length < 1)
                return null;
            string[] emailAddress = tbxAddress.Text.Split(',');
            List<string> addresses = new List<string>();
            foreach (string ea in emailAddress)
            {
                string s = ea.Trim();
                if (!String.IsNullOrEmpty(s))
                    addresses.Add(s);
            }
            if (addresses.Count < 1)
                return null;
            return addresses.ToArray();
        }

        /// <summary>
        /// Joins with commas and no spaces, so getAddresses returns the same list for trimmed,
        /// non-empty entries.
        /// </summary>
        public void setAddresses(string[] addresses)
        {
            tbxAddress.Text = String.Join(",", addresses);
        }

        /// <summary>
        /// Enables the address box from Checked only; PopulateData re-applies the mail-server
        /// condition after its own changes to the checkbox.
        /// </summary>
        private void ckxEmail_CheckedChanged(object sender, EventArgs e)
        {
            tbxAddress.Enabled = ckxEmail.Checked;
        }

        #region Help

        /// <summary>
        /// Both branches open the same help file and differ only in which topic-title lookup maps
        /// this dialog's type name to a topic.
        /// </summary>
        private void NotifSettingsDialog_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            if (WorkbenchForm.Instance.IsHelpFileENorJA)
            {
                Help.ShowHelp(this, WorkbenchForm.Instance.HelpFilePath, HelpNavigator.Topic, HelpTopicTitles.GetNewTopicTitle(this.GetType().Name));
            }
            else
            {
                Help.ShowHelp(this, WorkbenchForm.Instance.HelpFilePath, HelpNavigator.Topic, HelpTopicTitles.GetOldTopicTitle(this.GetType().Name));
            }
        }
        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region  Components

        /// <summary>
        /// Text and layout come from the localized resources; Enter triggers btnOK_Click through
        /// AcceptButton, and Escape triggers btnCancel_Click through CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NotifSettingsDialog));
            this.ckxCounterLimit = new System.Windows.Forms.CheckBox();
            this.ckxWarningLevel = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.ckxEventLog = new System.Windows.Forms.CheckBox();
            this.ckxPopup = new System.Windows.Forms.CheckBox();
            this.tbxAddress = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.ckxEmail = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // ckxCounterLimit
            // 
            resources.ApplyResources(this.ckxCounterLimit, "ckxCounterLimit");
            this.ckxCounterLimit.Name = "ckxCounterLimit";
            this.ckxCounterLimit.UseVisualStyleBackColor = true;
            // 
            // ckxWarningLevel
            // 
            resources.ApplyResources(this.ckxWarningLevel, "ckxWarningLevel");
            this.ckxWarningLevel.Name = "ckxWarningLevel";
            this.ckxWarningLevel.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // ckxEventLog
            // 
            resources.ApplyResources(this.ckxEventLog, "ckxEventLog");
            this.ckxEventLog.Name = "ckxEventLog";
            this.ckxEventLog.UseVisualStyleBackColor = true;
            // 
            // ckxPopup
            // 
            resources.ApplyResources(this.ckxPopup, "ckxPopup");
            this.ckxPopup.Name = "ckxPopup";
            this.ckxPopup.UseVisualStyleBackColor = true;
            // 
            // tbxAddress
            // 
            resources.ApplyResources(this.tbxAddress, "tbxAddress");
            this.tbxAddress.Name = "tbxAddress";
            // 
            // ckxEmail
            // 
            resources.ApplyResources(this.ckxEmail, "ckxEmail");
            this.ckxEmail.Name = "ckxEmail";
            this.ckxEmail.UseVisualStyleBackColor = true;
            this.ckxEmail.CheckedChanged += new System.EventHandler(this.ckxEmail_CheckedChanged);
            // 
            // NotifSettingsDialog
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.ckxEmail);
            this.Controls.Add(this.ckxCounterLimit);
            this.Controls.Add(this.ckxWarningLevel);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.ckxEventLog);
            this.Controls.Add(this.ckxPopup);
            this.Controls.Add(this.tbxAddress);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NotifSettingsDialog";
            this.ShowIcon = false;
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.NotifSettingsDialog_HelpRequested);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

		#endregion


	}
}
