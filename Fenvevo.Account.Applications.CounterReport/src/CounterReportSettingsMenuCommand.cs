/*
 * Menu command that opens the report-settings dialog for the selected quick view. It will not open
 * the dialog until the mail settings name both a server and a sender address. It then loads the
 * view's saved settings from ReportMemoryDB, or creates new ones when none exist. On OK it saves
 * them and then adds or updates the matching ExportData schedule. Exceptions inside the command
 * are logged and swallowed.
 */
#region

using System;
using System.Windows.Forms;
using ICSharpCode.Core;

using Fenvevo.Core.Workbench;

using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Account.Applications.CounterReport.Data;

#endregion

namespace Fenvevo.Account.Applications.CounterReport {

    public sealed class CounterReportSettingsMenuCommand : AbstractKMToolCommand
    {
        public override void Run()
        {
            QuickView quickView = WorkbenchForm.Instance.SelectedQuickView;
    
            // With no quick view selected the command does nothing.
            if (quickView != null)
            {
                try
                {
                    // Falls back to an empty Properties object when no mail settings are stored,
                    // so the emptiness check below fails and the warning is shown.
                    ICSharpCode.Core.Properties properties = ICSharpCode.Core.PropertyService.Get<ICSharpCode.Core.Properties>("MAIL_SETTINGS_PROPERTY", new ICSharpCode.Core.Properties());
                    if (properties != null)
                    {
                        // Both values must be non-empty; if either the server or the sender
                        // address is missing, the dialog is blocked.
                        if (string.IsNullOrEmpty(properties.Get<string>("Server", string.Empty)) ||
                            string.IsNullOrEmpty(properties.Get<string>("SenderAddress", string.Empty)))
                        {
                            // Right-to-left UI cultures get a right-aligned, RTL-reading message
                            // box; other cultures get the same message with the default layout.
                            if ( System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                            {
                                MessageBox.Show( WorkbenchForm.Instance 
                                    , LocalizeManager.GetLocalized("report_message_mail_settings_option_not_configured") 
                                    , WorkbenchForm.Instance.ApplicationName 
                                    , MessageBoxButtons.OK 
                                    , MessageBoxIcon.Exclamation
                                    , MessageBoxDefaultButton.Button1
                                    , MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                            }
                            else
                            {
                                MessageBox.Show( WorkbenchForm.Instance 
                                    , LocalizeManager.GetLocalized("report_message_mail_settings_option_not_configured") 
                                    , WorkbenchForm.Instance.ApplicationName 
                                    , MessageBoxButtons.OK 
                                    , MessageBoxIcon.Exclamation);
                            }
                            // Leaves without opening the settings dialog or touching
                            // ReportMemoryDB.
                            return;
                        }
                    }

                    ReportSettingsValue settingsValue = null;
                    bool isNewReport = false;
                    // A null result means the view has no report yet; isNewReport records this so
                    // the OK branch adds a schedule instead of updating one.
                    settingsValue = ReportMemoryDB.GetReportSettings(quickView.ViewID);
                    if (settingsValue == null)
                    {
                        settingsValue = new ReportSettingsValue(quickView.ViewID);
                        isNewReport = true;
                    }

                    // settingsValue is passed to the dialog, and the same reference is saved
                    // below, so whatever the dialog sets on it is what gets persisted.
                    CounterReportSettings frmSettings = new CounterReportSettings(settingsValue, isNewReport);
                    if (frmSettings.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                            // Settings are stored first, then scheduled: added for a new report,
                            // updated for an existing one.
                            ReportMemoryDB.SaveReportSettings(settingsValue);
                            
                            if (isNewReport)
                            {
                                ExportData.AddSchedule(settingsValue);
                            }
                            else
                            {
                                ExportData.UpdateSchedule(settingsValue);
                            }                        
                    }
                    // Runs whether the dialog returned OK or was cancelled.
                    frmSettings.Close();
                }
                catch (Exception e)
                {
                    // Failures in loading, saving or scheduling are logged through
                    // ExportData.logger and not rethrown.
                    ExportData.logger.Error(@"CounterReport.CounterReportSettingsMenuCommand.Run().", e);
                }
            }
        }}
}
