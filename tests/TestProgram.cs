using System;
using System.Reflection;
using Fenvevo.Account.Applications.AccountInfo;
using Fenvevo.Core;
using Fenvevo.Core.Workbench;

namespace Fenvevo.Tests
{
	/// <summary>
	/// Starts and stops the program for a test class. 011's account views are one per process and
	/// keep the view content of the workbench they were first shown in; a test class that starts the
	/// program again gets new ones.
	/// </summary>
	static class TestProgram
	{
		public static WorkbenchForm Start(string data)
		{
			ForgetAccountViews();
			return Program.Start(AppDomain.CurrentDomain.BaseDirectory, data);
		}

		public static void Stop()
		{
			Program.Stop();
			ForgetAccountViews();
		}

		static void ForgetAccountViews()
		{
			typeof(AccountInfo).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		}
	}
}
