using System.Diagnostics;
using System.Windows.Forms;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
	/// <summary>Small actions the device and host views share.</summary>
	public static class CommonOperations
	{
		/// <summary>Opens the device's web page (http://address/) in the browser; ConnectException when the device has no connection.</summary>
		public static void OpenDeviceHomePage(string deviceId)
		{
			ConnectionInfo connInfo = DeviceConnection.Instance.GetPrimaryConnection(deviceId);
			if (connInfo == null)
			{
				throw new ConnectException("No connection to device " + deviceId);
			}
			string host = connInfo.IpAddress.Contains(":") ? "[" + connInfo.IpAddress + "]" : connInfo.IpAddress;
			Process.Start("http://" + host + "/");
		}

		/// <summary>
		/// A tool strip highlights the item under the mouse only in the active window; when the
		/// mouse enters the strip while another window of the program is active (and not modal),
		/// the strip's window is activated.
		/// </summary>
		public static void RegisterToolStripForHighlightingOnEnter(ToolStrip toolStrip)
		{
			toolStrip.MouseEnter += delegate
			{
				Form form = toolStrip.FindForm();
				Form active = Form.ActiveForm;
				if (form != null && active != null && active != form && !active.Modal)
				{
					form.Activate();
				}
			};
		}
	}
}
