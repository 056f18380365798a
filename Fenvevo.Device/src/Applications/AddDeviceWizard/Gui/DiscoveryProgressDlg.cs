using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;
using log4net;

namespace Fenvevo.Device.Applications.AddDeviceWizard.Gui
{
	/// <summary>
	/// Modeless window that reads and stores a device (AddDeviceWizard.AddDevice) on a worker
	/// thread and then tells what came of it. VisibleInstances holds those on screen.
	/// </summary>
	public class DiscoveryProgressDlg : Form
	{
		static readonly ILog logger = LogManager.GetLogger("fenvevo.log");
		static readonly List<DiscoveryProgressDlg> visibleInstances = new List<DiscoveryProgressDlg>();

		readonly ConnectionInfo connInfo;
		Label lblHeader;
		ProgressBar progressBar;
		Button btnClose;

		public DiscoveryProgressDlg(ConnectionInfo connInfo)
		{
			this.connInfo = connInfo;
			InitializeComponent();
			lblHeader.Text = string.Format(LocalizeManager.GetLocalized("Adding the device at {0}..."), connInfo.IpAddress);
		}

		/// <summary>The discovery windows now shown (read on the UI thread).</summary>
		public static List<DiscoveryProgressDlg> VisibleInstances
		{
			get { return visibleInstances; }
		}

		/// <summary>The added device's id once the discovery succeeded.</summary>
		public string DeviceId { get; private set; }

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			visibleInstances.Add(this);
			Thread worker = new Thread(Discover);
			worker.IsBackground = true;
			worker.Start();
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			visibleInstances.Remove(this);
			base.OnFormClosed(e);
		}

		void Discover()
		{
			string message;
			string deviceId = null;
			try
			{
				deviceId = AddDeviceWizard.AddDevice(connInfo);
				message = string.Format(LocalizeManager.GetLocalized("Added {0} ({1})."),
					DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, "MODEL_NAME"), connInfo.IpAddress);
			}
			catch (Exception ex)
			{
				logger.Error("DiscoveryProgressDlg: adding " + connInfo.IpAddress, ex);
				message = string.Format(LocalizeManager.GetLocalized("The device at {0} could not be added: {1}"), connInfo.IpAddress, ex.Message);
			}
			try
			{
				BeginInvoke(new MethodInvoker(delegate
				{
					DeviceId = deviceId;
					lblHeader.Text = message;
					progressBar.Style = ProgressBarStyle.Blocks;
					progressBar.Value = progressBar.Maximum;
					btnClose.Enabled = true;
				}));
			}
			catch (InvalidOperationException)
			{
				// The window was closed first.
			}
		}

		void InitializeComponent()
		{
			lblHeader = new Label();
			progressBar = new ProgressBar();
			btnClose = new Button();
			SuspendLayout();

			lblHeader.Location = new Point(12, 12);
			lblHeader.Size = new Size(376, 40);
			progressBar.Location = new Point(12, 58);
			progressBar.Size = new Size(376, 18);
			progressBar.Style = ProgressBarStyle.Marquee;
			btnClose.Location = new Point(308, 88);
			btnClose.Size = new Size(80, 26);
			btnClose.Text = LocalizeManager.GetLocalized("Close");
			btnClose.Enabled = false;
			btnClose.Click += delegate { Close(); };

			ClientSize = new Size(400, 126);
			Controls.AddRange(new Control[] { lblHeader, progressBar, btnClose });
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = LocalizeManager.GetLocalized("Add device");
			CommonDeviceProperties.WindowManager.WindowManager.SetFormIcon(this);
			ResumeLayout(false);
		}
	}
}
