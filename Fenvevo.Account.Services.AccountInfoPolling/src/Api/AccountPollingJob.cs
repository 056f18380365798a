/*
 * Quartz job that starts account polling for one device. It reads the device ID and polling
 * properties from the merged job data. It then asks PollingExecutiveContext whether those
 * properties are already covered by a running poll for that device, and only otherwise hands them
 * to PollingManager. Any exception is logged and the job still completes normally.
 */
using Fenvevo.Core.Services.Scheduler;
using Quartz;
using System;

namespace Fenvevo.Account.Services.AccountInfoPolling.Api
{
    class AccountPollingJob : IJob
    {
        #region IJob ≥…‘±

        public virtual System.Threading.Tasks.Task Execute(IJobExecutionContext context)
        {
            try
            {
                if (context == null)
                    return System.Threading.Tasks.Task.CompletedTask;

                string deviceID = context.MergedJobDataMap["device-id"] as string;
                AccountPolling.AccountPollingProperties properties = (AccountPolling.AccountPollingProperties)context.MergedJobDataMap["properties"];
                SchedulerManagerFactory.GetSchedulerManager().GetDefaultScheduler().GetCurrentlyExecutingJobs();

                // True means the requested properties are already recorded for this device, so no
                // second poll starts.
                if (PollingExecutiveContext.Instance.IsExecute(deviceID, properties))
                    return System.Threading.Tasks.Task.CompletedTask;

                PollingManager.Instance.StartPolling(deviceID, properties);
            }
            catch (Exception e)
            {
                AccountUtilites.Logger.Error("AccountInfoPolling.AccountPollingJob.Exception.Message: " + e.Message);
                AccountUtilites.Logger.Error("AccountInfoPolling.AccountPollingJob.Exception.StackTrace: " + e.StackTrace);
            }
            return System.Threading.Tasks.Task.CompletedTask;
        }

        #endregion
    }
}
