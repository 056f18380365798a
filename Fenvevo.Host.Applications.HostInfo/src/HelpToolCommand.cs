/*
 * Opens the help file at the "Commands" topic, choosing the topic title scheme from the
 * workbench's help file setting.
 */
using System.Windows.Forms;
using log4net;

using Fenvevo.Core.Workbench;
using Fenvevo.Core.Services.Logging;
using ICSharpCode.Core;

namespace Fenvevo.Host.Applications.HostInfo
{
    /// <summary>
    /// Shows the help topic for the commands
    /// </summary>
    public class HelpToolCommand : AbstractKMToolCommand
    {
        public override void Run()
        {
            Form form = new Form();

            // When IsHelpFileENorJA is true the title comes from GetNewTopicTitle, otherwise from
            // GetOldTopicTitle. The new Form is passed as the help parent and is not shown here.
            if (WorkbenchForm.Instance.IsHelpFileENorJA)
            {
                Help.ShowHelp(form,
                    WorkbenchForm.Instance.HelpFilePath,
                    HelpNavigator.Topic,
                    HelpTopicTitles.GetNewTopicTitle("Commands"));
            }
            else
            {
                Help.ShowHelp(form,
                    WorkbenchForm.Instance.HelpFilePath,
                    HelpNavigator.Topic,
                    HelpTopicTitles.GetOldTopicTitle("Commands"));
            }
        }
    }
}
