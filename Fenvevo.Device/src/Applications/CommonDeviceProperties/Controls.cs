using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Fenvevo.Core.Common.Gui;

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
	/// <summary>A collapsible panel whose open height follows its content.</summary>
	public class AutoSizeCollapsible : CollapsiblePanel
	{
		public AutoSizeCollapsible(IContainer container)
		{
			if (container != null)
				container.Add(this);
		}

		/// <summary>The title plus the content: the lowest child, a filling child at its preferred height.</summary>
		public int FittedHeight
		{
			get
			{
				int bottom = TitleHeight;
				foreach (Control child in Controls)
				{
					if (!child.Visible)
						continue;
					int childBottom = child.Dock == DockStyle.Fill
						? DisplayRectangle.Top + child.GetPreferredSize(new Size(DisplayRectangle.Width, 0)).Height
						: child.Bottom + child.Margin.Bottom;
					bottom = Math.Max(bottom, childBottom);
				}
				return bottom + Padding.Bottom;
			}
		}

		protected override int ExpandedHeight
		{
			get { return FittedHeight; }
		}

		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			if (!Collapsed && Dock != DockStyle.Fill)
			{
				int height = FittedHeight;
				if (height != Height)
					Height = height;
			}
		}
	}

	/// <summary>A NumericUpDown whose text can follow a number format, e.g. "N0".</summary>
	public class NumericUpDownExt : NumericUpDown
	{
		string format;

		/// <summary>The format of the shown number; null shows it the usual way.</summary>
		public string Format
		{
			get { return format; }
			set { format = value; UpdateEditText(); }
		}

		protected override void UpdateEditText()
		{
			if (string.IsNullOrEmpty(format))
				base.UpdateEditText();
			else
				Text = Value.ToString(format);
		}
	}

	/// <summary>A tool strip text box in which Ctrl+A selects the whole text.</summary>
	public class ToolStripTextBoxCtrlA : ToolStripTextBox
	{
		public ToolStripTextBoxCtrlA()
		{
			KeyDown += new KeyEventHandler(OnCtrlA);
		}

		void OnCtrlA(object sender, KeyEventArgs e)
		{
			if (e.Control && e.KeyCode == Keys.A)
			{
				SelectAll();
				e.SuppressKeyPress = true;
			}
		}
	}
}

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
	/// <summary>Control helpers the device views call.</summary>
	public static class ControlExtensions
	{
		/// <summary>Turns double buffering of the control (a protected property) on or off.</summary>
		public static void DoubleBuffered(this Control control, bool enable)
		{
			typeof(Control).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
				.SetValue(control, enable, null);
		}
	}
}
