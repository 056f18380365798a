using System;
using System.Drawing;
using System.Windows.Forms;

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
	public enum ProgressLoadingStyle
	{
		/// <summary>The bar runs by itself while something loads.</summary>
		Running,
		/// <summary>The bar stands at the position last set by SetProgressPosition.</summary>
		ByCommand
	}

	/// <summary>
	/// A small progress strip for a window's status area, with a cross at its right end that
	/// raises Canceled.
	/// </summary>
	public class SimpleProgress : Control
	{
		const int CROSS = 12;
		const int BLOCK = 6;
		readonly Timer timer = new Timer();
		ProgressLoadingStyle style = ProgressLoadingStyle.Running;
		int position;
		int runningOffset;

		public event EventHandler Canceled;

		public SimpleProgress()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint
				| ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
			Size = new Size(120, 14);
			timer.Interval = 100;
			timer.Tick += delegate { runningOffset = (runningOffset + 2) % Math.Max(BarWidth, 1); Invalidate(); };
		}

		public void SetLoadingStyle(ProgressLoadingStyle loadingStyle)
		{
			style = loadingStyle;
			timer.Enabled = Visible && style == ProgressLoadingStyle.Running;
			Invalidate();
		}

		/// <summary>The number of steps done; each shows as one block.</summary>
		public void SetProgressPosition(int steps)
		{
			position = Math.Max(steps, 0);
			Invalidate();
		}

		int BarWidth
		{
			get { return Width - CROSS - 4; }
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			timer.Enabled = Visible && style == ProgressLoadingStyle.Running;
			base.OnVisibleChanged(e);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			Rectangle bar = new Rectangle(0, 1, BarWidth, Height - 3);
			g.DrawRectangle(SystemPens.ControlDark, bar);
			int blocks = style == ProgressLoadingStyle.Running ? 4 : Math.Min(position, bar.Width / BLOCK);
			int start = style == ProgressLoadingStyle.Running ? runningOffset : 0;
			for (int i = 0; i < blocks; i++)
			{
				int x = bar.X + 2 + (start + i * BLOCK) % Math.Max(bar.Width - BLOCK, 1);
				g.FillRectangle(SystemBrushes.Highlight, x, bar.Y + 2, BLOCK - 1, bar.Height - 3);
			}
			int cx = Width - CROSS;
			int cy = (Height - CROSS) / 2;
			g.DrawLine(SystemPens.ControlDarkDark, cx + 2, cy + 2, cx + CROSS - 3, cy + CROSS - 3);
			g.DrawLine(SystemPens.ControlDarkDark, cx + CROSS - 3, cy + 2, cx + 2, cy + CROSS - 3);
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			if (e.X >= Width - CROSS && Canceled != null)
				Canceled(this, EventArgs.Empty);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				timer.Dispose();
			base.Dispose(disposing);
		}
	}
}
