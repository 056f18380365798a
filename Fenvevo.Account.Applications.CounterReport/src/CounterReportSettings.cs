/*
 * A modal dialog that edits a ReportSettingsValue for a counter report, covering the schedule,
 * time, recipients, subject, file format and automatic reset. The constructor requires a non-null
 * settings object, fills the day-of-month list and registers the text boxes with two input
 * checkers. The Shown handler copies the settings into the controls, and the OK handler copies
 * them back, runs the checkers and computes the next scheduled run into LastReport. It may then
 * ask about the reset and about an empty view before closing with OK. Two checker classes follow:
 * one accepts up to three separated mail addresses, and the other accepts short digit strings.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using ICSharpCode.Core;
using System.Globalization;
using System.Text;

using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
using Fenvevo.Core.Workbench;
using Fenvevo.Account.Applications.CounterReport.Data;

namespace Fenvevo.Account.Applications.CounterReport
{
    public class CounterReportSettings : Form
	{
        /// <summary>
        /// Holds the same object that was passed in, so OK writes straight into the caller's
        /// settings rather than into a copy.
        /// </summary>
        ReportSettingsValue reportSettings;
        
        #region Contructors
        /// <summary>
        /// Passes false for isNew, so the title uses the edit caption rather than the add caption.
        /// </summary>
        public CounterReportSettings(ReportSettingsValue reportSettings)
            : this(reportSettings, false)
        {
        }

        private bool IsNewReport = true;
        bool isAutomaticHelp;
        /// <summary>
        /// Splits tbEmail on commas and checks each part; the constructor registers the box, and
        /// btOk_Click consults it.
        /// </summary>
        readonly MultiMailTextBoxCheker mailChecker = new MultiMailTextBoxCheker(',');
        /// <summary>
        /// Checks the report name and the mail subject against the full character pattern set
        /// before OK accepts them.
        /// </summary>
        readonly TextBoxValueCharSetChecker U2Checker = new TextBoxValueCharSetChecker(CharSets.CharPatterns.All);
        /// <summary>
        /// InitializeComponent must run first because the following lines use tPTime and cbDate.
        /// The null check comes after the form is built, so a null argument throws only once the
        /// controls already exist.
        /// </summary>
        public CounterReportSettings(ReportSettingsValue reportSettings, bool isNew)
        {
            InitializeComponent();
            // The time picker follows the current culture's short time pattern.
            tPTime.CustomFormat = CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern;
            WindowManager.SetFormIcon(this);
            WindowManager.Instance().CenterFormTo(this, WorkbenchForm.Instance);

            if (reportSettings == null)
            {
                throw new ArgumentNullException("The ReportSettingsValue object can't be null.");
            }

            this.ReportSettings = reportSettings;
            // Items 0..30 are days 1..31, and the localized last-day entry is added after them at
            // index 31.
            for (int i = 1; i < 32; i++)
            {
                cbDate.Items.Add(i.ToString());
            }
            cbDate.Items.Add(LocalizeManager.GetLocalized("last_day_of_the_month"));
            // The registered boxes are validated together by CheckAllAndAlarm in btOk_Click, not
            // as the user types.
            mailChecker.RegisterTextBox(this.tbEmail);
            U2Checker.RegisterTextBox(tbEmailSubject);
            U2Checker.RegisterTextBox(tbReportName);

            // isNew only chooses the caption here; nothing else in the dialog reads it.
            Text = isNew ? LocalizeManager.GetLocalized("add_counter_report_dialog") : LocalizeManager.GetLocalized("edit_counter_report_dialog");
            // The title gets the report's view name appended after a dash.
            this.Text = this.Text + "-" + ReportSettingsValue.GetViewName(reportSettings.ReportId);
        }
        #endregion
        #region Public Properties
        /// <summary>
        /// The setter has no null check, unlike the constructor, so assigning null later makes the
        /// Shown and OK handlers throw.
        /// </summary>
        public ReportSettingsValue ReportSettings
        {
            get
            {
                return reportSettings;
            }
            set
            {
                reportSettings = value;
            }
        }

        #endregion

        /// <summary>
        /// Copies the controls into ReportSettings, validates the text boxes and computes
        /// LastReport, which holds the next scheduled run time rather than a past one. It then asks
        /// the optional questions and closes with OK only when every step passes.
        /// </summary>
        private void btOk_Click( object sender, EventArgs e )
		{
            try
            {
                ExportData.logger.Debug("CounterReportSettings: Started");

                #region Init repotr settings
                // The combo indexes are cast directly to enums, so item order must match
                // CounterReportMode, DayOfWeek (index 0 = Sunday) and FileFormat. UpdateControls
                // also relies on 1 being weekly and 2 being monthly.
                ReportSettings.ReportMode = (CounterReportMode)cbInterval.SelectedIndex;

                // The picker's full DateTime is stored, but the scheduling below reads only Hour,
                // Minute and TimeOfDay from it.
                ReportSettings.Time = tPTime.Value;
                ReportSettings.WeekDay = (DayOfWeek)cbDay.SelectedIndex;
                // cbDate index 0..30 maps to day 1..31, and index 31, the last-day entry, maps to
                // 32. CounterReportSettings_Shown reverses this with RealMonthDay - 1.
                ReportSettings.MonthDay = cbDate.SelectedIndex + 1;
                ReportSettings.EmailSubject = tbEmailSubject.Text;
                ReportSettings.FileFormat = (FileFormat)cbFormat.SelectedIndex;

                // RealMonthDay keeps the raw choice, including 32 for the last-day entry. MonthDay
                // can still be replaced by the clamped day in the Monthly case below.
                ReportSettings.RealMonthDay = cbDate.SelectedIndex + 1;
                ReportSettings.AutomaticReset = chbAutoReset.Checked;
                #endregion

                // The values above are written to ReportSettings before these checks, so they stay
                // on the object even when a check fails and the dialog stays open.
                if (mailChecker.CheckAllAndAlarm(false) && U2Checker.CheckAllAndAlarm(false))
                {
                    // Name and addresses are saved only after both checkers pass, unlike the
                    // fields written above.
                    ReportSettings.ReportName = tbReportName.Text;
                    ReportSettings.EmailAddresses = tbEmail.Text;
                    ReportSettings.EmailSubject = tbEmailSubject.Text;

                    // In weekly mode this holds the number of days ahead. In monthly mode it holds
                    // the target day of the month.
                    int rDay = 0;
                    DateTime date = DateTime.Now;
                    #region определение следующей даты отчета
                    // Only these three modes assign LastReport; any other mode value leaves it as
                    // it was.
                    switch (ReportSettings.ReportMode)
                    {
                        case CounterReportMode.Daily:
                            // Daily: today at the report time, or tomorrow if that time has
                            // already passed today. At 10:00 with a report time of 08:30 this
                            // gives tomorrow at 08:30. An equal time stays today.
                            ReportSettings.LastReport = DateTime.Now.Date.AddHours(ReportSettings.Time.Hour).AddMinutes(ReportSettings.Time.Minute).AddDays((ReportSettings.Time.TimeOfDay < DateTime.Now.TimeOfDay) ? 1 : 0);
                            break;
                        case CounterReportMode.Weekly:
                            // Sunday (0 in DayOfWeek) is mapped to 7, so days run Monday = 1 to
                            // Sunday = 7 and the difference below is the number of days ahead. For
                            // example, a Monday report seen on a Friday gives 7 - 5 + 1 = 3 days.
                            int rdw = (int)ReportSettings.WeekDay == 0 ? 7 : (int)ReportSettings.WeekDay;
                            // Today's weekday uses the same Monday = 1 to Sunday = 7 numbering, so
                            // the two values can be compared directly.
                            int ddw = (int)DateTime.Now.DayOfWeek == 0 ? 7 : (int)DateTime.Now.DayOfWeek;
                            if (rdw > ddw)
                                rDay = rdw - ddw;
                            else
                                if (rdw == ddw)
                                {
                                    rDay = 0;
                                    // On the report weekday, a report time not later than now
                                    // moves the date a full week ahead, since 7 - ddw + rdw is
                                    // then 7.
                                    if (ReportSettings.Time.TimeOfDay <= DateTime.Now.TimeOfDay)
                                        rDay = 7 - ddw + rdw;
                                }
                                else
                                    rDay = 7 - ddw + rdw;

                            // AddDays keeps the current time of day, but only the date parts of
                            // the result are used.
                            date = DateTime.Now.AddDays(rDay);
                            // The next report time is built from hour and minute only, so seconds
                            // are always 0.
                            ReportSettings.LastReport = new DateTime(date.Year, date.Month, date.Day, ReportSettings.Time.Hour, ReportSettings.Time.Minute, 0);
                            break;
                        case CounterReportMode.Monthly:
                            // Months with 31 days are not listed below, because every day from 1
                            // to 31 fits in them.
                            rDay = ReportSettings.RealMonthDay;
                            switch (DateTime.Now.Month)
                            {
                                case 2:
                                case 4:
                                case 6:
                                case 9:
                                case 11:
                                    // In a month shorter than the chosen day, the day is cut to
                                    // that month's last day and MonthDay is overwritten with it.
                                    // For example, 31 in April gives 30.
                                    if (rDay > DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month) && rDay != 32)
                                    {
                                        rDay = DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month);
                                        ReportSettings.MonthDay = rDay;
                                    }
                                    break;
                            }
                            // 32 is the "last day of the month" entry. Its value is never below
                            // today's day, so this case always stays in the current month.
                            if (rDay == 32)
                            {
                                // Resolves the last-day entry for the current month. For example,
                                // February of a non-leap year gives 28.
                                rDay = DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month);
                            }
                            // A day already past this month moves to next month. Math.Min then
                            // clamps to that month's length, so day 31 seen in January becomes
                            // February 28 or 29.
                            date = DateTime.Now.AddMonths(rDay < DateTime.Now.Day ? 1 : 0);
                            // A chosen day equal to today stays in this month whatever the time.
                            // For example, day 15 seen on the 20th moves to the 15th of next
                            // month.
                            ReportSettings.LastReport = new DateTime(date.Year, date.Month, Math.Min(rDay, DateTime.DaysInMonth(date.Year, date.Month)), ReportSettings.Time.Hour, ReportSettings.Time.Minute, 0);
                            break;
                    }
                    #endregion

                    if (chbAutoReset.Checked)
                    {
                        // This flag is never cleared, so after the reset prompt has been shown,
                        // HelpRequested opens no help for this dialog.
                        this.isAutomaticHelp = true;
                        // Right-to-left UI cultures need RightAlign and RtlReading for the message
                        // box to read correctly.
                        if( CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft )
                        {
                            // Answering No clears both the checkbox and the stored flag. The
                            // dialog still goes on to close with OK.
                            if (MessageBox.Show(this, LocalizeManager.GetLocalized("resetMessage"), Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading) == DialogResult.No)
                                ReportSettings.AutomaticReset = chbAutoReset.Checked = false;
                        }
                        else
                            if (MessageBox.Show(this, LocalizeManager.GetLocalized("resetMessage"), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                ReportSettings.AutomaticReset = chbAutoReset.Checked = false;
                    }

                    // When no view is found for the report, the empty-view question is skipped.
                    var view = ReportSettingsValue.GetView(ReportSettings.ReportId);
                    if (view != null)
                    {
                        // A view with no items asks for confirmation. Answering No keeps the
                        // dialog open, and the settings already written stay on ReportSettings.
                        if (view.ManagerView.DisplayItemTotalCount < 1)
                        {
                            if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                            {
                                if (MessageBox.Show(this, LocalizeManager.GetLocalized("message_view_have_no_items"), LocalizeManager.GetLocalized("warning"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading) == DialogResult.No)
                                {
                                    return;
                                }
                            }
                            else
                                if (MessageBox.Show(this, LocalizeManager.GetLocalized("message_view_have_no_items"), LocalizeManager.GetLocalized("warning"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                {
                                    return;
                                }
                        }
                    }

                    // DialogResult is set only here, so a failed check, a No answer or an
                    // exception leaves the dialog open.
                    DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are only logged at debug level and are not shown to the user.
                ExportData.logger.Debug( "DevicePropertiesReportSettings: Exception caught: ", ex);
            }
		}

		/// <summary>
		/// Loads the settings into the controls using the reverse of the mappings in btOk_Click. An
		/// enum value or day beyond the last item of its combo box makes the SelectedIndex
		/// assignment throw.
		/// </summary>
		private void CounterReportSettings_Shown( object sender, EventArgs e )
		{
			this.tbReportName.Text = this.ReportSettings.ReportName;

			this.cbInterval.SelectedIndex = (int)this.ReportSettings.ReportMode;
			this.tPTime.Value = this.ReportSettings.Time;
			this.cbDay.SelectedIndex = (int)this.ReportSettings.WeekDay;
			this.cbDate.SelectedIndex = this.ReportSettings.RealMonthDay - 1;

			this.tbEmail.Text = this.ReportSettings.EmailAddresses;
			this.cbFormat.SelectedIndex = (int)this.ReportSettings.FileFormat;
			this.tbEmailSubject.Text = this.ReportSettings.EmailSubject;
			this.chbAutoReset.Checked = this.ReportSettings.AutomaticReset;

			// Called directly so that the day and date controls are enabled for the loaded mode
			// even if setting the index raised no change event.
			this.UpdateControls();
		}


		/// <summary>
		/// Index 0, the daily mode, disables both the day and the date controls. Only the control
		/// that matches the chosen mode stays enabled.
		/// </summary>
		private void UpdateControls()
		{
			this.cbDay.Enabled   = ( this.cbInterval.SelectedIndex == 1 );
            this.cbDate.Enabled = (this.cbInterval.SelectedIndex == 2);
		}

		private void cbInterval_SelectedIndexChanged( object sender, EventArgs e )
		{
			this.UpdateControls();
		}

		/// <summary>
		/// Cancel writes nothing to ReportSettings, but values written by an earlier failed OK stay
		/// on it.
		/// </summary>
		private void btCancel_Click( object sender, EventArgs e )
		{
			DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// Picks the new or old topic title by the workbench help-file flag, and opens the topic
		/// with a fresh Form as the help owner.
		/// </summary>
		private void CounterReportSettings_HelpRequested( object sender, HelpEventArgs hlpevent )
		{
			if( this.isAutomaticHelp == false)
			{
				if(WorkbenchForm.Instance.IsHelpFileENorJA)
				{
					Help.ShowHelp( new Form(), WorkbenchForm.Instance.HelpFilePath, HelpNavigator.Topic, 
						HelpTopicTitles.GetNewTopicTitle( this.GetType().Name ));
				}
				else
				{
					Help.ShowHelp( new Form(), WorkbenchForm.Instance.HelpFilePath, HelpNavigator.Topic, 
						HelpTopicTitles.GetOldTopicTitle( this.GetType().Name ));					
				}
			}
		}

		#region Windows Forms Designer generated code
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Disposes the designer's component container when called from Dispose, then lets the base
		/// Form clean up.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Builds the controls from localized resources. The fixed item counts (three intervals,
		/// seven weekdays and two formats) must keep the order that the enum casts in btOk_Click
		/// rely on. cbDate gets no items here; the constructor fills it.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CounterReportSettings));
            this.tPTime = new System.Windows.Forms.DateTimePicker();
            this.tbEmailSubject = new System.Windows.Forms.TextBox();
            this.lblEmailSubject = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.cbFormat = new System.Windows.Forms.ComboBox();
            this.cbDay = new System.Windows.Forms.ComboBox();
            this.lblFormat = new System.Windows.Forms.Label();
            this.lblDay = new System.Windows.Forms.Label();
            this.tbEmail = new System.Windows.Forms.TextBox();
            this.lblTime = new System.Windows.Forms.Label();
            this.lblInterval = new System.Windows.Forms.Label();
            this.cbInterval = new System.Windows.Forms.ComboBox();
            this.chbAutoReset = new System.Windows.Forms.CheckBox();
            this.tbReportName = new System.Windows.Forms.TextBox();
            this.lblReportName = new System.Windows.Forms.Label();
            this.btOk = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.cbDate = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // tPTime
            // 
            resources.ApplyResources(this.tPTime, "tPTime");
            this.tPTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.tPTime.Name = "tPTime";
            this.tPTime.ShowUpDown = true;
            // 
            // tbEmailSubject
            // 
            resources.ApplyResources(this.tbEmailSubject, "tbEmailSubject");
            this.tbEmailSubject.Name = "tbEmailSubject";
            // 
            // lblEmailSubject
            // 
            resources.ApplyResources(this.lblEmailSubject, "lblEmailSubject");
            this.lblEmailSubject.Name = "lblEmailSubject";
            // 
            // lblDate
            // 
            resources.ApplyResources(this.lblDate, "lblDate");
            this.lblDate.Name = "lblDate";
            // 
            // cbFormat
            // 
            resources.ApplyResources(this.cbFormat, "cbFormat");
            this.cbFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFormat.FormattingEnabled = true;
            this.cbFormat.Items.AddRange(new object[] {
            resources.GetString("cbFormat.Items"),
            resources.GetString("cbFormat.Items1")});
            this.cbFormat.Name = "cbFormat";
            // 
            // cbDay
            // 
            resources.ApplyResources(this.cbDay, "cbDay");
            this.cbDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDay.FormattingEnabled = true;
            this.cbDay.Items.AddRange(new object[] {
            resources.GetString("cbDay.Items"),
            resources.GetString("cbDay.Items1"),
            resources.GetString("cbDay.Items2"),
            resources.GetString("cbDay.Items3"),
            resources.GetString("cbDay.Items4"),
            resources.GetString("cbDay.Items5"),
            resources.GetString("cbDay.Items6")});
            this.cbDay.Name = "cbDay";
            // 
            // lblFormat
            // 
            resources.ApplyResources(this.lblFormat, "lblFormat");
            this.lblFormat.Name = "lblFormat";
            // 
            // lblDay
            // 
            resources.ApplyResources(this.lblDay, "lblDay");
            this.lblDay.Name = "lblDay";
            // 
            // tbEmail
            // 
            resources.ApplyResources(this.tbEmail, "tbEmail");
            this.tbEmail.Name = "tbEmail";
            // 
            // lblTime
            // 
            resources.ApplyResources(this.lblTime, "lblTime");
            this.lblTime.Name = "lblTime";
            // 
            // lblInterval
            // 
            resources.ApplyResources(this.lblInterval, "lblInterval");
            this.lblInterval.Name = "lblInterval";
            // 
            // cbInterval
            // 
            resources.ApplyResources(this.cbInterval, "cbInterval");
            this.cbInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInterval.FormattingEnabled = true;
            this.cbInterval.Items.AddRange(new object[] {
            resources.GetString("cbInterval.Items"),
            resources.GetString("cbInterval.Items1"),
            resources.GetString("cbInterval.Items2")});
            this.cbInterval.Name = "cbInterval";
            // 
            // chbAutoReset
            // 
            resources.ApplyResources(this.chbAutoReset, "chbAutoReset");
            this.chbAutoReset.Name = "chbAutoReset";
            this.chbAutoReset.UseVisualStyleBackColor = true;
            this.cbInterval.SelectedIndexChanged += new System.EventHandler(this.cbInterval_SelectedIndexChanged);
            // 
            // tbReportName
            // 
            resources.ApplyResources(this.tbReportName, "tbReportName");
            this.tbReportName.Name = "tbReportName";
            // 
            // lblReportName
            // 
            resources.ApplyResources(this.lblReportName, "lblReportName");
            this.lblReportName.Name = "lblReportName";
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            // 
            // btOk
            // 
            resources.ApplyResources(this.btOk, "btOk");
            this.btOk.Name = "btOk";
            this.btOk.UseVisualStyleBackColor = true;
            // 
            // btCancel
            // 
            resources.ApplyResources(this.btCancel, "btCancel");
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Name = "btCancel";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // cbDate
            // 
            this.cbDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDate.FormattingEnabled = true;
            resources.ApplyResources(this.cbDate, "cbDate");
            this.cbDate.Name = "cbDate";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // CounterReportSettings
            // 
            this.AcceptButton = this.btOk;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.btCancel;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbDate);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.tPTime);
            this.Controls.Add(this.tbEmailSubject);
            this.Controls.Add(this.lblReportName);
            this.Controls.Add(this.tbReportName);
            this.Controls.Add(this.lblEmailSubject);
            this.Controls.Add(this.chbAutoReset);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.cbInterval);
            this.Controls.Add(this.cbFormat);
            this.Controls.Add(this.lblInterval);
            this.Controls.Add(this.cbDay);
            this.Controls.Add(this.lblFormat);
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.lblDay);
            this.Controls.Add(this.tbEmail);
            this.MaximizeBox = false;
            this.Name = "CounterReportSettings";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Shown += new System.EventHandler(this.CounterReportSettings_Shown);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.CounterReportSettings_HelpRequested);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
        private CheckBox chbAutoReset;
        private TextBox tbReportName;
        private Label lblReportName;
        private ComboBox cbInterval;
        private Label lblInterval;
        private Label lblTime;
        private Label lblDate;
        private ComboBox cbDay;
        private Label lblDay;
        private TextBox tbEmail;
        private TextBox tbEmailSubject;
        private Label lblEmailSubject;
        private ComboBox cbFormat;
        private Label lblFormat;
        private DateTimePicker tPTime;
        private Button btOk;
        private Button btCancel;
        private ComboBox cbDate;
        private Label label3;
        private Label label1;
    }

    /// <summary>
    /// Accepts one to three addresses separated by Separator, each of which must pass the base
    /// single-address check.
    /// </summary>
    public class MultiMailTextBoxCheker : MailTextBoxCheker
    {
        #region Public Properties
        public char Separator { get { return separator; } set { separator = value; } }
        #endregion

        /// <summary>
        /// Records whether the last CheckValue failed on the address count, so ValueDescription
        /// reports whichever failure happened most recently.
        /// </summary>
        bool isMax = false;
        char separator = ' ';

        #region Public Methods
        public MultiMailTextBoxCheker(char separator)
        {
            Separator = separator;
        }
        #endregion
        #region Overridden Methods
        public override bool CheckValue(string s)
        {
            if (string.IsNullOrEmpty(s))
                return isMax = false;

            string[] lst = s.Trim().Split(new char[] { separator });
            isMax = lst.Length > 3;
            if (isMax)
                return false;
            foreach (string item in lst)
            {
                if (string.IsNullOrEmpty(item.Trim()) || !base.CheckValue(item.Trim()))
                {
                    return false;
                }
            }

            return true;
        }
        public override string ValueDescription
        {
            get
            {
                return isMax ? LocalizeManager.GetLocalized("maxEmails") : base.ValueDescription;
            }
        }
        #endregion
    }

    /// <summary>
    /// Validates a text box value as a plain digit string, with the upper bound applied in
    /// CheckValue.
    /// </summary>
    public class MonthChecker : TextBoxValueChecker
    {
        /// <summary>
        /// Matches digits only; the empty string, which the pattern would allow, is rejected before
        /// the match.
        /// </summary>
        readonly System.Text.RegularExpressions.Regex patternMonth = new System.Text.RegularExpressions.Regex("^[0-9]*$");
        public override bool CheckValue(string s)
        {
            if (string.IsNullOrEmpty(s))
                return false;

            System.Text.RegularExpressions.Match match = patternMonth.Match(s);
            // Accepts only digit strings whose value is below 29, so "0" through "28".
            return match.Success && (int.Parse(s) < 29);
        }

        #region Public Properties
        /// <summary>
        /// Returns the same localized message whatever made the check fail.
        /// </summary>
        public override string ValueDescription
        {
            get
            {
                return LocalizeManager.GetLocalized("incorrectValue");
            }
        }
        #endregion

    }
}
