using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Fenvevo.Core.Common.Gui
{
	/// <summary>
	/// A panel under a title bar showing its Text; a click on the title folds the panel to the
	/// bar or opens it again. PanelExpanding is raised just before it opens.
	/// </summary>
	public class CollapsiblePanel : Panel
	{
		public const int TitleHeight = 22;

		bool collapsed;
		int expandedHeight;
		Color titleBackColor = SystemColors.InactiveCaption;
		Color titleForeColor = SystemColors.InactiveCaptionText;
		Color focusedTitleColor = SystemColors.ActiveCaption;

		public event EventHandler PanelExpanding;

		public CollapsiblePanel()
		{
			SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
			Padding = new Padding(0, TitleHeight, 0, 0);
		}

		[DefaultValue(false)]
		public bool Collapsed
		{
			get { return collapsed; }
			set
			{
				if (value == collapsed)
					return;
				if (value)
				{
					expandedHeight = Height;
					collapsed = true;
					Height = TitleHeight;
				}
				else
				{
					if (PanelExpanding != null)
						PanelExpanding(this, EventArgs.Empty);
					collapsed = false;
					Height = ExpandedHeight;
				}
				Invalidate();
			}
		}

		/// <summary>The height the panel takes when open.</summary>
		protected virtual int ExpandedHeight
		{
			get { return Math.Max(expandedHeight, TitleHeight); }
		}

		public Color TitleBackColor
		{
			get { return titleBackColor; }
			set { titleBackColor = value; Invalidate(); }
		}

		public Color TitleForeColor
		{
			get { return titleForeColor; }
			set { titleForeColor = value; Invalidate(); }
		}

		/// <summary>The title's color while the focus is inside the panel.</summary>
		public Color FocusedTitleColor
		{
			get { return focusedTitleColor; }
			set { focusedTitleColor = value; Invalidate(); }
		}

		public override string Text
		{
			get { return base.Text; }
			set { base.Text = value; Invalidate(); }
		}

		protected Rectangle TitleRectangle
		{
			get { return new Rectangle(0, 0, Width, TitleHeight); }
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Rectangle title = TitleRectangle;
			using (Brush back = new SolidBrush(ContainsFocus ? focusedTitleColor : titleBackColor))
				e.Graphics.FillRectangle(back, title);
			// The sign left of the text: "+" opens, "-" folds.
			Rectangle sign = new Rectangle(6, (TitleHeight - 9) / 2, 8, 8);
			using (Pen pen = new Pen(titleForeColor))
			{
				e.Graphics.DrawRectangle(pen, sign);
				e.Graphics.DrawLine(pen, sign.Left + 2, sign.Top + 4, sign.Right - 2, sign.Top + 4);
				if (collapsed)
					e.Graphics.DrawLine(pen, sign.Left + 4, sign.Top + 2, sign.Left + 4, sign.Bottom - 2);
			}
			Rectangle textArea = new Rectangle(20, 0, Width - 24, TitleHeight);
			TextRenderer.DrawText(e.Graphics, Text, Font, textArea, titleForeColor,
				TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			if (e.Button == MouseButtons.Left && e.Y < TitleHeight)
				Collapsed = !collapsed;
		}

		protected override void OnEnter(EventArgs e)
		{
			base.OnEnter(e);
			Invalidate(TitleRectangle);
		}

		protected override void OnLeave(EventArgs e)
		{
			base.OnLeave(e);
			Invalidate(TitleRectangle);
		}
	}
}
