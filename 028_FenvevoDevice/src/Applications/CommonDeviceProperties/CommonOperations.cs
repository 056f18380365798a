using System.Windows.Forms;

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
	/// <summary>Operations the parts' views share.</summary>
	public static class CommonOperations
	{
		/// <summary>
		/// Highlights a tool strip's items as the mouse enters them, also while their window is not
		/// the active one (a tool strip otherwise highlights only in the active window).
		/// </summary>
		public static void RegisterToolStripForHighlightingOnEnter(ToolStrip toolStrip)
		{
			foreach (ToolStripItem item in toolStrip.Items)
				HighlightOnEnter(item);
			toolStrip.ItemAdded += delegate(object sender, ToolStripItemEventArgs e) { HighlightOnEnter(e.Item); };
		}

		static void HighlightOnEnter(ToolStripItem item)
		{
			item.MouseEnter += delegate {
				if (item.Enabled)
					item.Select();
			};
		}
	}
}
