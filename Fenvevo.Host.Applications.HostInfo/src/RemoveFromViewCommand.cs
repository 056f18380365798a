/*
 * Three menu commands, one each for the host, driver and queue views, that call the active view's
 * RemoveFromView. Each casts the active view with 'as'; when the view is null or of another type,
 * the cast yields null and the command does nothing.
 */
using System.Windows.Forms;
using log4net;

using ICSharpCode.Core;
using Fenvevo.Core.Workbench;
using Fenvevo.Core.Services.Configuration;

namespace Fenvevo.Host.Applications.HostInfo
{
	/// <summary>
	/// Remove from View Command
	/// </summary>
	public class RemoveHostFromViewCommand : AbstractKMMenuCommand
	{
		public override void Run()
		{
			HostManagerView view = WorkbenchForm.Instance.ActiveManagerView as HostManagerView;
			
			if (view != null) 
			{
				view.RemoveFromView();
			}
		}
	}

	/// <summary>
	/// Remove from View Command
    /// </summary>
    public class RemoveDriverFromViewCommand : AbstractKMMenuCommand
    {
        public override void Run()
        {
            // Only a DriverManagerView is acted on here; the host and queue commands follow the
            // same pattern for their own view types.
            DriverManagerView view = WorkbenchForm.Instance.ActiveManagerView as DriverManagerView;

            if (view != null)
            {
                view.RemoveFromView();
            }
        }
    }

	/// <summary>
	/// Remove from View Command
    /// </summary>
    public class RemoveQueueFromViewCommand : AbstractKMMenuCommand
    {
        public override void Run()
        {
            QueueManagerView view = WorkbenchForm.Instance.ActiveManagerView as QueueManagerView;

            if (view != null)
            {
                view.RemoveFromView();
            }
        }
    }
}
