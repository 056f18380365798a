using System;
using System.Drawing;
using System.Windows.Forms;

namespace Fenvevo.Core.Common.Util
{
	/// <summary>
	/// Gives a disabled control a tooltip: a disabled control gets no mouse events, so the sheet
	/// watches the mouse over the control's area from its parent and shows the message there.
	/// </summary>
	public static class TransparentSheet
	{
		public static void PutOnWithToolTipMessage(Control control, string message, ToolTip toolTip)
		{
			Control parent = control.Parent;
			if (parent == null)
				return;
			bool shown = false;
			parent.MouseMove += delegate(object sender, MouseEventArgs e) {
				bool over = !control.Enabled && control.Visible && control.Bounds.Contains(e.Location);
				if (over && !shown)
					toolTip.Show(message, parent, new Point(control.Left, control.Bottom + 2));
				else if (!over && shown)
					toolTip.Hide(parent);
				shown = over;
			};
			parent.MouseLeave += delegate {
				if (shown)
					toolTip.Hide(parent);
				shown = false;
			};
		}
	}
}
