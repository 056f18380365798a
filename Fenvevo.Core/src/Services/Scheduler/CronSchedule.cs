using System;

namespace Fenvevo.Core.Services.Scheduler
{
	/// <summary>
	/// A cron schedule at a minute and hour, daily ("*" day of month, "?" day of week), weekly
	/// (a day of week 1-7 from Sunday) or monthly (a day of month, or "L" for the last day). Its
	/// text is the Quartz cron expression "second minute hour day-of-month month day-of-week"
	/// (second 0 and month * unless read from an expression that sets them).
	/// </summary>
	public class CronSchedule
	{
		string second = "0", minute = "0", hour = "0", dayOfMonth = "*", month = "*", dayOfWeek = "?";

		public CronSchedule()
		{
		}

		/// <summary>Reads a Quartz cron expression, such as one written by ToString.</summary>
		public CronSchedule(string expression)
		{
			string[] fields = expression.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			if (fields.Length < 6)
				throw new FormatException("Not a cron expression: " + expression);
			second = fields[0];
			minute = fields[1];
			hour = fields[2];
			dayOfMonth = fields[3];
			month = fields[4];
			dayOfWeek = fields[5];
		}

		public string GetSelectedMinute() { return minute; }
		public string GetSelectedHour() { return hour; }
		public string GetSelectedDayOfMonth() { return dayOfMonth; }
		public string GetSelectedDayOfWeek() { return dayOfWeek; }

		public void SetSelectedMinute(string value) { minute = value; }
		public void SetSelectedHour(string value) { hour = value; }

		/// <summary>Runs on that day of the month ("L": the last); the day of week becomes "?".</summary>
		public void SetSelectedDayOfMonth(string value)
		{
			dayOfMonth = value;
			dayOfWeek = "?";
		}

		/// <summary>Runs on that day of the week (1 Sunday - 7 Saturday); the day of month becomes "?".</summary>
		public void SetSelectedDayOfWeek(string value)
		{
			dayOfWeek = value;
			dayOfMonth = "?";
		}

		public override string ToString()
		{
			return string.Join(" ", new string[] { second, minute, hour, dayOfMonth, month, dayOfWeek });
		}
	}
}
