/*
 * Menu command that shows the CounterReports dialog modally and closes it afterwards. Any
 * exception is logged through ExportData.logger instead of reaching the caller.
 */
#region

using System;
using System.Windows.Forms;
using ICSharpCode.Core;

#endregion

namespace Fenvevo.Account.Applications.CounterReport
{

    public sealed class CounterReportsMenuCommand : Fenvevo.Core.Workbench.AbstractKMToolCommand
    {
        public override void Run()
        {
            try
            {
                CounterReports cr = new CounterReports();
                cr.ShowDialog();
                cr.Close();
            }
            catch (Exception e)
            {
                ExportData.logger.Error(@"CounterReport.CounterReportsMenuCommand.Run().", e);
            }
        }
    }
}
