/*
 * Reads job names from the scheduler manager's default scheduler and picks out the ones that
 * belong to given devices.
 */
using Quartz;
using System;
using System.Collections.Generic;
using System.Linq;
using Fenvevo.Core.Services.Scheduler;
using Quartz.Impl.Matchers;

namespace Fenvevo.Account.Services.AccountInfoPolling
{
    public sealed class SchedulerManagerUtility
    {
        #region CONST

        public const string DefaultGroupName = "default";

        #endregion CONST

        public static List<string> GetJobNames(string groupName)
        {
            List<string> list = new List<string>();
            // GetResult blocks the calling thread until the asynchronous key lookup finishes, and
            // only the job names are kept, not their groups.
            string[] result = SchedulerManagerFactory.GetSchedulerManager().GetDefaultScheduler().GetJobKeys(GroupMatcher<JobKey>.GroupEquals(groupName)).GetAwaiter().GetResult().Select(key => key.Name).ToArray();
            if (result != null)
            {
                list.AddRange(result);
            }
            return list;
        }

        public static List<string> GetJobNamesFor(IEnumerable<string> jobNames, IEnumerable<string> deviceIdList)
        {
            List<string> jobsFor = new List<string>();
            foreach (string jobName in jobNames)
            {
                foreach (string deviceId in deviceIdList)
                {
                    // Matching is by substring, so a job name containing two listed device IDs is
                    // added twice, and an empty device list gives an empty result.
                    if(jobName.Contains(deviceId))
                    { 
                        jobsFor.Add(jobName);
                    }
                }
            }
            return jobsFor;
        }
    }
}
