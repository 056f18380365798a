/*
 * A progress window with a marquee bar, a status label and a stop button. Other threads can update
 * the label through ShowStatus. The stop button starts disabled until StopEnabled is set. If
 * PollingSession was set, stopping ends that polling session through the controller, then disposes
 * the form.
 */
using System.Windows.Forms;

namespace Fenvevo.Host.Applications.HostDiscoveryApp.Gui
{
	public partial class DiscoveryProgressDialog : Form
	{
		public DiscoveryProgressDialog()
		{
			InitializeComponent();
			btnCancel.Enabled = false;
		}

		void ButtonCancelClick(object sender, System.EventArgs e)
		{
			if (pollingSession != null) {
				DiscoveryController.Instance.StopPolling(pollingSession);
			}
			Dispose();
		}

		private delegate void ShowStatusDel(string s);

		public void ShowStatus(string s)
		{
			// Called from a worker thread, the update is re-sent to the UI thread with a blocking
			// Invoke.
			if (this.InvokeRequired) {
				ShowStatusDel d = new ShowStatusDel(ShowStatus);
				this.Invoke(d, new object[] { s });
			} else {
				lblMsg.Text = s;
			}
		}
		
		private string pollingSession;
		
		public string PollingSession {
			get { return pollingSession; }
			set { pollingSession = value; }
		}
		
		public bool StopEnabled {
			get { return btnCancel.Enabled; }
			set { btnCancel.Enabled = value; }
		}
	}
}
