/*
 * A wizard step that picks either a single run now, stored as a null Schedule, or a recurring
 * daily, weekly or monthly run at a set time, stored as a cron string built by CronSchedule.
 * SetData loads a stored schedule into the controls and GetData builds one back from them.
 * SetAutomaticDiscovery must be called before SetData, which then forces the recurring option.
 * Every radio button change calls ResetEnabled to update which inputs are usable.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Fenvevo.Core.Services.Scheduler;
using Fenvevo.Host.Services.HostDiscovery;
using ICSharpCode.Core;

namespace Fenvevo.Host.Applications.HostDiscoveryApp.Gui
{
	
	public partial class DiscoverySelScheduleControl : UserControl, IDiscoveryStep
	{
		public DiscoverySelScheduleControl()
		{
			
			InitializeComponent();

			// Ensure that formatting of time is according to the current culture settings
			timePicker.CustomFormat = Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortTimePattern;
			// Both combo boxes start with a selection so GetData never reads an empty one.
			cbxDate.SelectedIndex = 0;
			cbxDay.SelectedIndex = 1;
		}
		
		#region IDiscoveryStep Members

		private bool forAutomaticDiscovery = false;
		
		public void SetAutomaticDiscovery()
		{
			forAutomaticDiscovery = true;
		}
		
		public void SetData(DiscoveryParam param)
		{
			if (param.Schedule == null) {
				rdbStart.Checked = true;
			} else {
				rdbRecurring.Checked = true;
				
				CronSchedule cs = new CronSchedule(param.Schedule);
				// Only the hour and minute of this value matter, since the picker shows time
				// alone.
				DateTime dt = new DateTime(2009, 7, 31, int.Parse(cs.GetSelectedHour()), int.Parse(cs.GetSelectedMinute()), 0); 

				timePicker.Value = dt;
				
				// A day-of-month other than "?" or "*" means monthly, and "L" maps to the last
				// date entry. Otherwise a day-of-week other than "?" means weekly, and the cron
				// number minus one gives the combo index ("2" gives index 1).
				if (!cs.GetSelectedDayOfMonth().Equals("?") &&
				    !cs.GetSelectedDayOfMonth().Equals("*")) {
					rdbMonthly.Checked = true;
					if (cs.GetSelectedDayOfMonth().Equals("L")) {
						cbxDate.SelectedIndex = cbxDate.Items.Count - 1;
					} else {
						cbxDate.SelectedItem = cs.GetSelectedDayOfMonth();
					}
				} else if (!cs.GetSelectedDayOfWeek().Equals("?")) {
					rdbWeekly.Checked = true;
					cbxDay.SelectedIndex = int.Parse(
						cs.GetSelectedDayOfWeek()) - 1;
				} else {
					rdbDaily.Checked = true;
				}
			}
			
			// This overrides the loaded choice and disables running once.
			if ( forAutomaticDiscovery ) {
				rdbStart.Checked = false;
				rdbRecurring.Checked = true;
				rdbStart.Enabled = false;
			}
		}
		
		public bool GetData(DiscoveryParam param)
		{
			if (rdbStart.Checked) {
				param.Schedule = null;
			} else {
				CronSchedule cs = new CronSchedule();
				
				cs.SetSelectedHour(timePicker.Value.Hour.ToString());
				cs.SetSelectedMinute(timePicker.Value.Minute.ToString());

				if (rdbWeekly.Checked) {
					cs.SetSelectedDayOfWeek((cbxDay.SelectedIndex + 1).ToString());
				} else if (rdbMonthly.Checked) {
					// The last date entry is stored as "L". Daily sets only the hour and minute,
					// leaving the day fields as CronSchedule sets them.
					if (cbxDate.SelectedIndex == cbxDate.Items.Count - 1) {
						cs.SetSelectedDayOfMonth("L");
					} else {
						cs.SetSelectedDayOfMonth(cbxDate.SelectedItem.ToString());
					}
				}
				param.Schedule = cs.ToString();
			}
			return true;
		}
		
		public string GetInstruction1()
		{
			return ResourceService.GetString("schedule_instruction_1");
		}
		
		public string GetInstruction2()
		{
			return ResourceService.GetString("schedule_instruction_2");
		}
		
		public bool ShowingExcludedHost()
		{
			return false;
		}
		
		#endregion
		
		void RdbStartCheckedChanged(object sender, EventArgs e)
		{
			ResetEnabled();
		}
		
		void RdbRecurringCheckedChanged(object sender, EventArgs e)
		{
			ResetEnabled();
		}
		
		void RdbDailyCheckedChanged(object sender, EventArgs e)
		{
			ResetEnabled();
		}
		
		void RdbWeeklyCheckedChanged(object sender, EventArgs e)
		{
			ResetEnabled();
		}
		
		void RdbMonthlyCheckedChanged(object sender, EventArgs e)
		{
			ResetEnabled();
		}
		
		/// <summary>
		/// The day and date boxes are enabled only when recurring is chosen together with their
		/// matching frequency.
		/// </summary>
		private void ResetEnabled()
		{
			rdbDaily.Enabled = rdbRecurring.Checked;
			rdbWeekly.Enabled = rdbRecurring.Checked;
			rdbMonthly.Enabled = rdbRecurring.Checked;
			timePicker.Enabled = rdbRecurring.Checked;
			cbxDay.Enabled = rdbRecurring.Checked && rdbWeekly.Checked;
			cbxDate.Enabled = rdbRecurring.Checked && rdbMonthly.Checked;
		}
	}
}
