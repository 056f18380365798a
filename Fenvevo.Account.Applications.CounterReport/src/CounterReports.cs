/*
 * Shows the counter reports in a grid of at most maxReports slots and lets the user edit, reset or
 * remove the selected ones. The constructor fills the grid from ReportMemoryDB and subscribes to
 * two global events, whose handler marshals a full refresh onto the form's thread. Each grid row's
 * Tag holds its ReportSettingsValue, or null for an empty slot. SelectedReports, Reports and every
 * action handler read reports back from these Tags rather than from the store. The selection
 * handler keeps only filled rows selected, and UpdateControls then enables the buttons and menu
 * items from the selection count.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Core.Workbench;
using Fenvevo.Account.Applications.CounterReport.Data;

namespace Fenvevo.Account.Applications.CounterReport
{
	public partial class CounterReports : Form
	{
		#region Static fields
		/// <summary>
		/// Shared by every instance; debug lines are written only when the logger's debug level is
		/// on.
		/// </summary>
		public static log4net.ILog logger = log4net.LogManager.GetLogger("fenvevo.log");
		#endregion

		#region Static final
		/// <summary>
		/// Number of slots UpdateDisplay lays out; reports past this index in the store are not
		/// shown.
		/// </summary>
		public const int maxReports = 5;
		#endregion

		#region Constructor and destructor
		public CounterReports()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();

			// Icon and position are set before the grid is filled, so the form is laid out against
			// the workbench window first.
			WindowManager.SetFormIcon(this);

		    //format window position.
			WindowManager.Instance().CenterFormTo(this, WorkbenchForm.Instance);

			// The grid is filled before the event handlers are added, so the first load does not
			// depend on any event arriving.
			UpdateDisplay();

            IEventManager eventManager = EventManagerFactory.GetEventManager();
            // Inserts, updates and deletes all go to the same handler, which rebuilds the whole
            // grid rather than patching single rows.
            eventManager.AddHandler("EVENT_COUNTER_REPORT_DATA_INSERT_UPDATE_REPORT", new GlobalEventHandler(OnCounterReportsDataChagned));
            eventManager.AddHandler("EVENT_COUNTER_REPORT_DATA_DELETE_REPORT", new GlobalEventHandler(OnCounterReportsDataChagned));
		}
	    #endregion

        #region Properties
        /// <summary>
        /// Builds a new list on each read from the selected rows whose Tag is a
        /// ReportSettingsValue; selected rows without a report add nothing. With rows 1 and 3
        /// selected and only row 1 filled, the list holds one report.
        /// </summary>
        private List<ReportSettingsValue> SelectedReports
        {
            get 
            {
                List<ReportSettingsValue> res = new List<ReportSettingsValue>();

                foreach(DataGridViewRow row in this.dGVCounterReports.SelectedRows)
                {
                    try
                    {
                        if(row.Tag is ReportSettingsValue)
                        {
                            res.Add((ReportSettingsValue)row.Tag);
                        }
                    }
                    catch(Exception ex)
                    {
                        // A failure on one row is logged at debug level and the loop goes on with
                        // the next row.
                        if (logger.IsDebugEnabled)
                            logger.Debug("CounterReports.SelectedReports() " + ex.Message);
                    }
                }
                return res;
            }
        }

        /// <summary>
        /// Same as SelectedReports but over every row, so it yields the reports currently shown in
        /// the grid, skipping empty slots.
        /// </summary>
        private List<ReportSettingsValue> Reports
        {
            get 
            {
                List<ReportSettingsValue> res = new List<ReportSettingsValue>();

                foreach (DataGridViewRow row in this.dGVCounterReports.Rows)
                {
                    try
                    {
                        if (row.Tag is ReportSettingsValue)
                        {
                            res.Add((ReportSettingsValue)row.Tag);
                        }
                    }
                    catch (Exception ex)
                    {
                        if (logger.IsDebugEnabled)
                            logger.Debug("CounterReports.SelectedReports() " + ex.Message);
                    }
                }
                return res;
            }
        }
        #endregion

        #region Update display methods

        #region OnCounterReportsDataChagned
        /// <summary>
        /// Called from the event manager, which may not be on the form's thread; Invoke runs
        /// UpdateDisplay on the thread that owns the grid.
        /// </summary>
        private void OnCounterReportsDataChagned(object sender, GlobalEventArgs e)
        {
            try
            {
                if (logger.IsDebugEnabled)
                    logger.Debug("AccountDevices.OnAccountDevicesDataChagned() " + e.EventType);

                // Events can still arrive after the form has been disposed; without this check
                // Invoke would be called on a disposed control.
                if (!this.IsDisposed)
                {
                    this.Invoke(new GlobalEventHandler(UpdateDisplay), new object[] { sender, e });
                }
            }
            catch (Exception ex)
            {
                // Any failure, including one raised by the refresh itself, is logged at debug
                // level and not passed back to the event source.
                logger.Debug("AccountInfo.MainForm.OnAccountInfoDataChagned()", ex);
            }
        }
        #endregion

        #region UpdateDisplay
        /// <summary>
        /// Overload with the GlobalEventHandler signature so Invoke can call it; both arguments are
        /// ignored.
        /// </summary>
        void UpdateDisplay(object sender, GlobalEventArgs e) { UpdateDisplay(); }
        #endregion

        #region SelectedReportsCount
        /// <summary>
        /// Counts only selected rows that carry a report, which can be lower than the grid's
        /// SelectedRows.Count.
        /// </summary>
        internal int SelectedReportsCount
        { get { return this.SelectedReports.Count; } }
        #endregion

        #region ReportsCount
        internal int ReportsCount
        { get { return this.Reports.Count; } }
        #endregion

        #region UpdateControls
        private void UpdateControls()
        {
            // Settings needs exactly one row because ShowReportSettings edits only the first
            // selected row; remove and reset accept any non-zero count.
            this.btSettings.Enabled = this.tSMISettings.Enabled = this.dGVCounterReports.SelectedRows.Count == 1;
            this.btRemove.Enabled = this.tSMIRemoveReport.Enabled = this.tSMIResetCounters.Enabled = this.dGVCounterReports.SelectedRows.Count > 0;

            // The localized format gets the selected row count and the number of filled rows, e.g.
            // 1 selected of 3 reports.
            this.lblCount.Text = string.Format(LocalizeManager.GetLocalized("selected_reports"), this.dGVCounterReports.SelectedRows.Count, this.ReportsCount);
        }
        #endregion

        #region UpdateDisplay
        private void UpdateDisplay()
        {
            // Every refresh rebuilds the rows from the store, so any current selection and cell
            // values are replaced.
            this.dGVCounterReports.Rows.Clear();

            List<object> dgvRow = null;

            List<ReportSettingsValue> lr = ReportMemoryDB.GetReports();
            for (int i = 0; i < maxReports; i++)
            {
                dgvRow = new List<object>();
                // First cell is the one-based slot number, so slot index 0 shows "1".
                dgvRow.Add((i + 1).ToString());

                if (i < lr.Count)
                {
                    ReportSettingsValue rep = lr[i];
                    if (rep != null)
                    {
                        dgvRow.Add(rep.ReportName);
                        // Cell order follows the grid's columns: number, name, view, schedule and
                        // automatic reset; ShowReportSettings writes cells 1 to 4 by the same
                        // positions.
                        dgvRow.Add(ReportSettingsValue.GetViewName(rep.ReportId));

                        string schedule = null;
                        // A mode outside these three cases leaves schedule null and the cell
                        // blank.
                        switch (rep.ReportMode)
                        {
                            case CounterReportMode.Daily:
                                schedule = string.Format(LocalizeManager.GetLocalized("day_interval"), LocalizeManager.GetLocalized("day"), rep.Time.TimeOfDay.ToString());
                                break;
                            case CounterReportMode.Weekly:
                                schedule = string.Format(LocalizeManager.GetLocalized("week_interval"), LocalizeManager.GetLocalized(rep.WeekDay.ToString()), rep.Time.TimeOfDay.ToString());
                                break;
                            case CounterReportMode.Monthly:
                                // A MonthDay of 32 is shown as the last day of the month; any
                                // other value is shown through RealMonthDay.
                                if (rep.MonthDay == 32)
                                    schedule = string.Format(LocalizeManager.GetLocalized("day_interval"), LocalizeManager.GetLocalized("last_day_of_the_month"), rep.Time.TimeOfDay.ToString());
                                else
                                    schedule = string.Format(LocalizeManager.GetLocalized("month_interval"), rep.RealMonthDay, rep.Time.TimeOfDay.ToString());
                            break;
                        }

                        dgvRow.Add(schedule);

                        dgvRow.Add(rep.AutomaticReset ? LocalizeManager.GetLocalized("Yes") : LocalizeManager.GetLocalized("No"));

                        this.dGVCounterReports.Rows.Add(dgvRow.ToArray());
                        // The Tag is what SelectedReports, Reports and the action handlers read
                        // back, so a row shows a report only if its Tag is set here.
                        this.dGVCounterReports.Rows[i].Tag = rep;				
                    }
                }
                else
                {
                    // An empty slot still gets a row, with the number filled in and the other four
                    // cells blank.
                    dgvRow.Add(null);
                    dgvRow.Add(null);
                    dgvRow.Add(null);
                    dgvRow.Add(null);

                    this.dGVCounterReports.Rows.Add(dgvRow.ToArray());
                    // A null Tag marks the row as empty, so the selection handler refuses to keep
                    // it selected.
                    this.dGVCounterReports.Rows[i].Tag = null;				
                }
            }

            // Run after the rows are rebuilt so the enabled states and the count label match the
            // new grid.
            UpdateControls();
        }
        #endregion

        #endregion

        #region Events
        #region tSMISettings_Click
        void tSMISettings_Click(object sender, EventArgs e)
        {
            ShowReportSettings();
        }
        #endregion

        #region tSMIResetCounters_Click
        void tSMIResetCounters_Click(object sender, EventArgs e)
        {
            // Right-to-left cultures get a message box that is read and aligned from the right;
            // otherwise the two branches ask the same question.
            if (System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
            {
                if (MessageBox.Show(LocalizeManager.GetLocalized("resetMess"), LocalizeManager.GetLocalized("warning"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign) == DialogResult.Cancel)
                    return;
            }
            else
            {
                if (MessageBox.Show(LocalizeManager.GetLocalized("resetMess"), LocalizeManager.GetLocalized("warning"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                    return;
            }

            // Only rows with a report are passed; the menu item is disabled when nothing is
            // selected.
            ExportData.ResetCounters(this.SelectedReports);
        }
        #endregion

        #region tSMIRemoveReport_Click
        void tSMIRemoveReport_Click(object sender, EventArgs e)
        {
            this.RemoveReports();
        }
        #endregion

        #region btSettings_Click
        void btSettings_Click(object sender, EventArgs e)
        {
            this.ShowReportSettings();
        }

        /// <summary>
        /// Edits the first selected row only, which is why UpdateControls enables this action for
        /// exactly one selection.
        /// </summary>
        private void ShowReportSettings()
        {
            try
            {
                if (this.dGVCounterReports.SelectedRows.Count < 1)
                    return;

                DataGridViewRow row = this.dGVCounterReports.SelectedRows[0];

                if (row.Tag is ReportSettingsValue)
                {
                    ReportSettingsValue rep = (ReportSettingsValue)this.dGVCounterReports.SelectedRows[0].Tag;

                    CounterReportSettings reportSettings = new CounterReportSettings(rep);

                    if (reportSettings.ShowDialog() == DialogResult.OK)
                    {
                        // After OK the cells are reread from the same rep object passed to the
                        // dialog, using the same formatting as UpdateDisplay; both places must
                        // change together.
                        row.Cells[1].Value = rep.ReportName;
                        row.Cells[2].Value = ReportSettingsValue.GetViewName(rep.ReportId);

                        string schedule = null;
                        switch (rep.ReportMode)
                        {
                            case CounterReportMode.Daily:
                                schedule = string.Format(LocalizeManager.GetLocalized("day_interval"), LocalizeManager.GetLocalized("day"), rep.Time.TimeOfDay.ToString());
                                break;
                            case CounterReportMode.Weekly:
                                schedule = string.Format(LocalizeManager.GetLocalized("week_interval"), LocalizeManager.GetLocalized(rep.WeekDay.ToString()), rep.Time.TimeOfDay.ToString());
                                break;
                            case CounterReportMode.Monthly:
                                if (rep.MonthDay == 32)
                                    schedule = string.Format(LocalizeManager.GetLocalized("day_interval"), LocalizeManager.GetLocalized("last_day_of_the_month"), rep.Time.TimeOfDay.ToString());
                                else
                                    schedule = string.Format(LocalizeManager.GetLocalized("month_interval"), rep.RealMonthDay, rep.Time.TimeOfDay.ToString());
                                break;
                        }

                        row.Cells[3].Value = schedule;

                        row.Cells[4].Value = rep.AutomaticReset ? LocalizeManager.GetLocalized("Yes") : LocalizeManager.GetLocalized("No");

                        // The export schedule is updated from rep before the settings are saved to
                        // ReportMemoryDB.
                        ExportData.UpdateSchedule(rep);

                        ReportMemoryDB.SaveReportSettings(rep);
                    }
                    // Closed whether the dialog returned OK or not.
                    reportSettings.Close();
                }
            }
            catch (Exception ex)
            {
                if (logger.IsErrorEnabled)
                    logger.Error("CounterReports.ShowReportSettings", ex);
            }
        }
        #endregion

        #region btRemove_Click
        void btRemove_Click(object sender, EventArgs e)
        {
            this.RemoveReports();
        }
        #endregion

        #region RemoveReports
        /// <summary>
        /// Asks once for the whole selection, then handles each selected row that has a report.
        /// </summary>
        private void RemoveReports()
        {
            try
            {
                DialogResult ret;
                if (System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                {
                    ret = MessageBox.Show(LocalizeManager.GetLocalized("resetMess"), LocalizeManager.GetLocalized("warning"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);
                }
                else
                {
                    ret = MessageBox.Show(LocalizeManager.GetLocalized("resetMess"), LocalizeManager.GetLocalized("warning"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                }

                // A YesNo box normally returns Yes or No; Cancel is tested too, so closing the box
                // in any way other than Yes leaves everything as is.
                if (ret == DialogResult.No || ret == DialogResult.Cancel)
                    return;

                foreach(DataGridViewRow row in this.dGVCounterReports.SelectedRows)
                {
                    if(row.Tag is ReportSettingsValue)
                    {
                        ReportSettingsValue rep = (ReportSettingsValue)row.Tag;

                        // Export for the report is stopped before its settings are deleted from
                        // the store.
                        ExportData.Stop(rep.ReportId);

                        ReportMemoryDB.DeleteReportSettings(rep.ReportId);

                        // The row stays in the grid with its slot number; only the name, view,
                        // schedule and reset cells are cleared.
                        row.Cells[1].Value = null;
                        row.Cells[2].Value = null;
                        row.Cells[3].Value = null;
                        row.Cells[4].Value = null;
                    }
                }
            }
            catch (Exception ex)
            {
                if (logger.IsErrorEnabled)
                    logger.Error("CounterReports.RemoveReports", ex);
            }
        }
        #endregion

        #region dGVCounterReports_SelectionChanged
        void dGVCounterReports_SelectionChanged(object sender, EventArgs e)
        {
            // Deselects empty slots so that only rows carrying a report stay selected.
            foreach (DataGridViewRow row in this.dGVCounterReports.SelectedRows)
            {
                row.Selected = row.Tag is ReportSettingsValue;
            }

            // When nothing is left selected, the first filled row is selected; the inner count
            // check stops any later filled row from being selected as well.
            if (this.dGVCounterReports.SelectedRows.Count == 0)
            {
                foreach(DataGridViewRow row in this.dGVCounterReports.Rows)
                {
                    if (row.Tag is ReportSettingsValue)
                    {
                        if(this.dGVCounterReports.SelectedRows.Count < 1)
                            row.Selected = true;
                    }
                }
            }

            UpdateControls();
        }
        #endregion

        #region btClose_Click
        void btClose_Click(object sender, EventArgs e)
        {
            // The form returns OK to the caller, whatever DialogResult the button itself carries.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        #endregion

        #region dGVCounterReports_CellMouseClick
        void dGVCounterReports_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // RowIndex -1 is the column header row; only a right-click on a data row changes the
            // selection.
            if (e.RowIndex == -1 || e.Button != MouseButtons.Right)
                return;

            // A right-click on a row that is already selected keeps a multi-row selection, so the
            // context menu acts on all of it.
            foreach (DataGridViewRow row in this.dGVCounterReports.SelectedRows)
            {
                if (row.Index == e.RowIndex)
                    return;
            }

            // Otherwise the selection is replaced by the clicked row; if that row is an empty
            // slot, the selection handler will deselect it again.
            foreach (DataGridViewRow row in this.dGVCounterReports.SelectedRows)
            {
                row.Selected = false;
            }

            this.dGVCounterReports.Rows[e.RowIndex].Selected = true;
        }
        #endregion

        #region dGVCounterReports_MouseClick
        void dGVCounterReports_MouseClick(object sender, MouseEventArgs e)
        {
            if( e.Button == MouseButtons.Right)
            {
                // The Y position is relative to the grid, so clicks on the column headers do not
                // open the menu.
                if (e.Location.Y > this.dGVCounterReports.ColumnHeadersHeight)
                {
                    this.cMSCounterReports.Show(Cursor.Position);
                }
            }
        }
        #endregion

        #region CounterReports_HelpRequested
        void CounterReports_HelpRequested(object sender, HelpEventArgs hlpevent)
        {

            // Picks the new or the old topic title for this form's type name, depending on which
            // help file the workbench reports.
            if (WorkbenchForm.Instance.IsHelpFileENorJA == true)
            {
                Help.ShowHelp(
                    new Form()
                    , WorkbenchForm.Instance.HelpFilePath
                    , HelpNavigator.Topic
                    , HelpTopicTitles.GetNewTopicTitle(this.GetType().Name)
                    );
            }

            else
            {
                Help.ShowHelp(
                    new Form()
                    , WorkbenchForm.Instance.HelpFilePath
                    , HelpNavigator.Topic
                    , HelpTopicTitles.GetOldTopicTitle(this.GetType().Name)
                    );
            }

        }
        #endregion

        #endregion
    }
}
