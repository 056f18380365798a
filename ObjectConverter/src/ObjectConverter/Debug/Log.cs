using System;
using System.Diagnostics;
using log4net;

namespace ObjectConverter.Debug
{
	/// <summary>
	/// The converter's log: l is the trace of each step, w a skipped item, e a failure.
	/// Messages take String.Format arguments.
	/// </summary>
	public static class Log
	{
		private static readonly ILog log = LogManager.GetLogger("fenvevo.log");

		public static void l(string format, params object[] args)
		{
			if (log.IsDebugEnabled)
			{
				log.Debug(args.Length == 0 ? format : String.Format(format, args));
			}
		}

		public static void w(string format, params object[] args)
		{
			log.Warn(args.Length == 0 ? format : String.Format(format, args));
		}

		public static void e(string format, params object[] args)
		{
			log.Error(args.Length == 0 ? format : String.Format(format, args));
		}
	}

	/// <summary>
	/// Times one serialize or deserialize: checkTime logs the time since construction.
	/// </summary>
	public class ScopeTrace
	{
		private readonly Stopwatch watch_ = Stopwatch.StartNew();

		public void checkTime()
		{
			Log.l("elapsed [{0}] ms", watch_.ElapsedMilliseconds);
		}
	}
}
