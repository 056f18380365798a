using System.Drawing;
using System.Windows.Forms;

using ICSharpCode.Core;

namespace Fenvevo.Host.Applications.HostInfo.Gui
{
	/// <summary>
	/// Shown while HostInfoManager refreshes hosts; the refresh closes it when its polling session
	/// ends. It reports no progress, so the bar only runs.
	/// </summary>
	public class RefreshProgressDialog : Form
	{
		public RefreshProgressDialog()
		{
			Text = ResourceService.GetString("menu_refresh");
			FormBorderStyle = FormBorderStyle.FixedDialog;
			ControlBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			ClientSize = new Size(320, 80);

			Label label = new Label();
			label.Text = ResourceService.GetString("refresh_msg");
			label.SetBounds(12, 12, 296, 20);
			ProgressBar bar = new ProgressBar();
			bar.Style = ProgressBarStyle.Marquee;
			bar.SetBounds(12, 40, 296, 20);
			Controls.Add(label);
			Controls.Add(bar);
		}
	}
}
