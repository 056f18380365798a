using System.Windows.Forms;
using log4net;

using ICSharpCode.Core;
using Fenvevo.Core.Workbench;
using Fenvevo.Core.Services.Configuration;

namespace Fenvevo.Host.Applications.HostInfo
{
	/// <summary>
	/// Add to view dybanmic view command
	/// </summary>
	public class AddDynamicViewToolCommand : AbstractKMToolCommand
	{
		public override void Run()
		{			
			// Passes 1 to AddQuickView; the manual view command passes 2.
			WorkbenchForm.Instance.AddQuickView(1);
		}

    }
    
	/// <summary>
	/// Add to view manual view command
	/// </summary>
	public class AddManualViewToolCommand : AbstractKMToolCommand
	{
		public override void Run()
		{			
			WorkbenchForm.Instance.AddQuickView(2);
		}
    }

    /// <summary>
    /// Update view command
    /// </summary>
    public class UpdateViewToolCommand : AbstractKMToolCommand
    {
        public override void Run()
        {
            // Refreshes the quick view through the workbench.
            WorkbenchForm.Instance.UpdateQuickView();
        }
    }
}
