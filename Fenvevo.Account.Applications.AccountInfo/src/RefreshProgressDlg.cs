/*
 * Shows a modal progress dialog while a BackgroundWorker refreshes each device in turn. The worker
 * starts when the form is shown and reports how many devices have finished. On completion it sets
 * DialogResult to OK, Cancel or Abort and closes the form. Any attempt to close the form while the
 * worker runs becomes a cancel request instead.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Fenvevo.Account.Services.AccountInfoPolling;

namespace Fenvevo.Account.Applications.AccountInfo
{
    internal sealed partial class RefreshProgressDlg : Form
    {
        private readonly List<string> devices;
        private readonly string messagePattern;

        internal RefreshProgressDlg(List<string> devices)
        {
            InitializeComponent();
            this.devices = devices;
            // The designer label text serves as a format pattern, with {0} for refreshed devices
            // and {1} for the total. Maximum equals the device count because progress reports
            // absolute counts, not percentages.
            messagePattern = labelRefreshWS.Text;
            labelRefreshWS.Text = string.Format(messagePattern, 0, devices.Count);
            pbImport.Maximum = devices.Count;
            backgroundWorker.WorkerSupportsCancellation = true;
            FormClosing += OnDialogClosing;
        }

        private void OnDialogClosing(object sender, FormClosingEventArgs e)
        {
            // Keep the dialog open until the worker has stopped.
            if (backgroundWorker.IsBusy)
            {
                // Once the worker stops, RunWorkerCompleted calls Close again, and that close goes
                // through because the worker is no longer busy.
                backgroundWorker.CancelAsync();
                e.Cancel = true;
            }
        }

        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            var refreshCount = 0;
            foreach (var device in devices)
            {
                // Cancellation is checked only between devices, so a refresh already under way
                // runs to completion first.
                if (backgroundWorker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                AccountPolling.RefreshDeviceImmediate(device, AccountPolling.AccountPollingProperties.All);
                backgroundWorker.ReportProgress(++refreshCount);
            }
        }

        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            labelRefreshWS.Text = string.Format(messagePattern, e.ProgressPercentage, devices.Count);
            pbImport.Value = e.ProgressPercentage;
        }

        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An exception thrown in DoWork arrives here as e.Error and ends the dialog with
            // Abort.
            if (e.Error != null)
            {
                MessageBox.Show(this, e.Error.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.Abort;
            }
            else
            {
                DialogResult = e.Cancelled ? DialogResult.Cancel : DialogResult.OK;
            }
            this.Close();
        }

        private void RefreshProgressDlg_Shown(object sender, System.EventArgs e)
        {
            backgroundWorker.RunWorkerAsync();
        }
    }
}
