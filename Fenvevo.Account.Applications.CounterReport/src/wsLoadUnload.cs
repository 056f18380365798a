/*
 * Gives IWSLoadUnload empty OnLoaded and OnUnload bodies, so neither call has any effect in this
 * module.
 */
using System.Windows.Forms;
using Fenvevo.Account.Applications.CounterReport.Data;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Core.Workbench;
using Fenvevo.Core.Workspace;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using log4net;
using System.Runtime.CompilerServices;

namespace Fenvevo.Account.Applications.CounterReport
{
	internal class WSLoadUnload : IWSLoadUnload
	{
		public void OnLoaded()
		{
		}

		public void OnUnload()
		{
		}
	}
}
