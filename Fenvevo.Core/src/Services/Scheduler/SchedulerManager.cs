using System;
using System.Collections;
using System.Collections.Specialized;
using Quartz;
using Quartz.Impl;

namespace Fenvevo.Core.Services.Scheduler
{
	/// <summary>Schedules the parts' jobs (classes implementing Quartz's IJob) in the group "default".</summary>
	public interface ISchedulerManager
	{
		/// <summary>Runs the job at each time of the schedule; its data is the job's JobDataMap.</summary>
		void ScheduleCronJob(string jobName, Type jobType, Hashtable jobData, CronSchedule schedule);
		/// <summary>Runs the job once, now.</summary>
		void ScheduleImmediateJob(string jobName, Type jobType, Hashtable jobData);
		/// <summary>Removes the job and its triggers; false when there is no such job.</summary>
		bool DeleteJob(string jobName);
		IScheduler GetDefaultScheduler();
	}

	public static class SchedulerManagerFactory
	{
		static readonly object sync = new object();
		static ISchedulerManager manager;

		/// <summary>The program's scheduler, started on first use.</summary>
		public static ISchedulerManager GetSchedulerManager()
		{
			lock (sync) {
				if (manager == null)
					manager = new SchedulerManager();
				return manager;
			}
		}
	}

	class SchedulerManager : ISchedulerManager
	{
		public const string GROUP = "default";
		readonly IScheduler scheduler;

		public SchedulerManager()
		{
			NameValueCollection properties = new NameValueCollection();
			properties["quartz.scheduler.instanceName"] = "FenvevoScheduler";
			properties["quartz.threadPool.maxConcurrency"] = "10";
			scheduler = new StdSchedulerFactory(properties).GetScheduler().GetAwaiter().GetResult();
			scheduler.Start().GetAwaiter().GetResult();
		}

		static IJobDetail CreateJob(string jobName, Type jobType, Hashtable jobData)
		{
			JobDataMap map = new JobDataMap();
			if (jobData != null)
				foreach (DictionaryEntry entry in jobData)
					map.Put(entry.Key.ToString(), entry.Value);
			return JobBuilder.Create(jobType).WithIdentity(jobName, GROUP).UsingJobData(map).Build();
		}

		public void ScheduleCronJob(string jobName, Type jobType, Hashtable jobData, CronSchedule schedule)
		{
			ITrigger trigger = TriggerBuilder.Create().WithIdentity(jobName, GROUP).WithCronSchedule(schedule.ToString()).Build();
			scheduler.ScheduleJob(CreateJob(jobName, jobType, jobData), trigger).GetAwaiter().GetResult();
		}

		public void ScheduleImmediateJob(string jobName, Type jobType, Hashtable jobData)
		{
			ITrigger trigger = TriggerBuilder.Create().WithIdentity(jobName, GROUP).StartNow().Build();
			scheduler.ScheduleJob(CreateJob(jobName, jobType, jobData), trigger).GetAwaiter().GetResult();
		}

		public bool DeleteJob(string jobName)
		{
			return scheduler.DeleteJob(new JobKey(jobName, GROUP)).GetAwaiter().GetResult();
		}

		public IScheduler GetDefaultScheduler()
		{
			return scheduler;
		}
	}
}
