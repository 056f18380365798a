/*
 * Builds a read-only, multi-line summary of the discovery settings gathered by earlier wizard
 * steps and shows it in the text box. SetData reads DiscoveryParam once. The mode section depends
 * on DiscoveryMode and lists the AD folder, IP ranges or single addresses beneath it. The schedule
 * section then either says start immediately or turns the cron expression into a weekly, monthly
 * or daily sentence. GetData leaves the parameters unchanged, so this step never blocks the
 * wizard.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data;
using ICSharpCode.Core;
using Fenvevo.Core.Services.Scheduler;
using Fenvevo.Host.Services.HostDiscovery;

namespace Fenvevo.Host.Applications.HostDiscoveryApp.Gui
{
    public partial class DiscoveryConfirmControl : UserControl, IDiscoveryStep
    {
        public DiscoveryConfirmControl()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Localized day names are resolved once, when the control is created. Index 0 is Sunday,
        /// and the weekly branch below indexes the array with the cron day-of-week minus one.
        /// </summary>
        string[] weekdays = new string[] {
                                            ResourceService.GetString("sunday"),
                                            ResourceService.GetString("monday"),
                                            ResourceService.GetString("tuesday"),
                                            ResourceService.GetString("wednesday"),
                                            ResourceService.GetString("thursday"),
                                            ResourceService.GetString("friday"),
                                            ResourceService.GetString("saturday")
                                         };
        


        /// <summary>
        /// The whole summary is rebuilt from scratch on each call, so returning to this step shows
        /// the latest parameters.
        /// </summary>
        public void SetData(DiscoveryParam param)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(ResourceService.GetString("discovery_mode"));
            sb.Append(" ");
            if (param.DiscoveryMode == DiscoveryManager.DISCOVERY_MODE_CURRENT_DOMAIN)
            {
                sb.Append(ResourceService.GetString("mode_domain"));
            }
            else if (param.DiscoveryMode == DiscoveryManager.DISCOVERY_MODE_ACTIVE_DIRECTORY)
            {
                sb.Append(ResourceService.GetString("mode_ad"));
                sb.Append(Environment.NewLine);
                sb.Append(Environment.NewLine);
                sb.Append(ResourceService.GetString("sel_ad_folder"));
                sb.Append(" ");
                // An empty or null group means the directory root, which is shown by its localized
                // name instead of a blank.
                if (string.IsNullOrEmpty(param.SelectedAdGroup))
                {
                    sb.Append(ResourceService.GetString("root_group"));
                }
                else
                {
                    sb.Append(param.SelectedAdGroup);
                }
            }
            else if (param.DiscoveryMode == DiscoveryManager.DISCOVERY_MODE_IP_RANGE)
            {
                sb.Append(ResourceService.GetString("mode_ip_range"));
                sb.Append(Environment.NewLine);
                sb.Append(Environment.NewLine);
                sb.Append(ResourceService.GetString("sel_ip_range"));
                // IpRangeList is read as a flat list of start, end pairs, so it must hold an even
                // count. For example, [a, b, c, d] prints two indented lines, a - b and c - d.
                for (int i = 0; i < param.IpRangeList.Count; i += 2)
                {
                    sb.Append(Environment.NewLine);
                    sb.Append("        ");
                    sb.Append(param.IpRangeList[i] + " - " + param.IpRangeList[i + 1]);
                }
            }
            else
            {
                sb.Append(ResourceService.GetString("mode_ip"));
                sb.Append(Environment.NewLine);
                sb.Append(Environment.NewLine);
                sb.Append(ResourceService.GetString("sel_ip"));
                foreach (Object ip in param.IpAddressList)
                {
                    sb.Append(Environment.NewLine);
                    sb.Append("        ");
                    sb.Append(ip.ToString());
                }
            }
            sb.Append(Environment.NewLine);
            sb.Append(Environment.NewLine);

            sb.Append(ResourceService.GetString("discovery_schedule"));
            sb.Append(" ");
            if (param.Schedule == null)
            {
                sb.Append(ResourceService.GetString("start_immediately"));
            }
            else
            {
                CronSchedule scheduleData = new CronSchedule(param.Schedule);
                // The date part is fixed and only carries the parsed hour and minute into
                // ToShortTimeString, which formats them for the current culture. int.Parse throws
                // if either field is not an integer.
                DateTime time = new DateTime(2009, 7, 31, int.Parse(scheduleData.GetSelectedHour()), int.Parse(scheduleData.GetSelectedMinute()), 0);
                // A day-of-week other than the cron "?" placeholder means a weekly run. For
                // example, 2 gives index 1, the Monday name.
                if (!scheduleData.GetSelectedDayOfWeek().Equals("?"))
                {
                    int day = int.Parse(scheduleData.GetSelectedDayOfWeek()) - 1;
                    sb.Append(String.Format(ResourceService.GetString("start_weekly"), weekdays[day], time.ToShortTimeString()));
                }
                else if (!scheduleData.GetSelectedDayOfMonth().Equals("?")
                    && !scheduleData.GetSelectedDayOfMonth().Equals("*"))
                {
                    // "L" is shown as the localized word for last. Any other value, such as 15, is
                    // inserted as it stands.
                    string day = scheduleData.GetSelectedDayOfMonth().Equals("L") ? ResourceService.GetString("last") : scheduleData.GetSelectedDayOfMonth();
                    sb.Append(String.Format(ResourceService.GetString("start_monthly"), day, time.ToShortTimeString()));
                }
                else
                {
                    // With neither a weekday nor a specific month day, the schedule is described
                    // as daily.
                    sb.Append(String.Format(ResourceService.GetString("start_daily"), time.ToShortTimeString()));
                }
            }

            txbConfirm.Text = sb.ToString();
        }

        /// <summary>
        /// This step collects nothing, so it returns true without touching the parameters.
        /// </summary>
        public bool GetData(DiscoveryParam param)
        {
           
            return true;
        }

        public string GetInstruction1()
        {
            return ResourceService.GetString("confirm_instruction_1");
        }

        public string GetInstruction2()
        {
            return ResourceService.GetString("confirm_instruction_2");
        }

        public bool ShowingExcludedHost()
        {
            return false;
        }
    }
}
