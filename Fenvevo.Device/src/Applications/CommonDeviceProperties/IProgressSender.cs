using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
	/// <summary>What a routine running in a LoadingWindow reports through.</summary>
	public interface IProgressSender
	{
		bool IsCanceled { get; }
		object Result { get; set; }
		void CloseProgress();
		void ThreadFinished();
		void ThreadFinished(bool completed);
		void IncrementProgress();
		void IncrementProgress(int step);
		void SendProgress(int position);
		void SetProgressMaximum(int maximum);
		void SetProgressType(ProgressBarStyle style);
		void SetHeaderText(string text);
		void SetWindowCaption(string caption);
		void SendMessage(string message, ProgressSenderIconList icon);
		void SendMessage(string[] cells, ProgressSenderIconList icon);
		void OpenDetails();
		object InvokeMethod(Delegate method, params object[] args);
	}

	public delegate void ProgressRoutineDelegate(IProgressSender sender);

	public delegate void ProgressRoutineDelegateParams(IProgressSender sender, object[] parameters);

	/// <summary>The icon of a details row. The callers use several names for the same icon.</summary>
	public enum ProgressSenderIconList
	{
		Ready = 0,
		Success = 1,
		OKIcon = Success,
		IconOk = Success,
		DoneIcon = Success,
		SENDER_OK = Success,
		Error = 2,
		ErrorIcon = Error,
		Fail = Error,
		SENDER_ERROR = Error,
		Warning = 3,
		IconWarning = Warning,
		information = 4
	}

	/// <summary>Draws the 16x16 row icons.</summary>
	public static class ProgressSenderIcons
	{
		static readonly Bitmap[] icons = new Bitmap[5];

		public static Image Get(ProgressSenderIconList icon)
		{
			int i = (int)icon;
			lock (icons)
			{
				if (icons[i] == null)
					icons[i] = Draw(icon);
				return icons[i];
			}
		}

		static Bitmap Draw(ProgressSenderIconList icon)
		{
			Bitmap bmp = new Bitmap(16, 16);
			using (Graphics g = Graphics.FromImage(bmp))
			using (Pen pen = new Pen(Color.White, 2))
			{
				g.SmoothingMode = SmoothingMode.AntiAlias;
				switch (icon)
				{
					case ProgressSenderIconList.Success:
						g.FillEllipse(Brushes.ForestGreen, 1, 1, 14, 14);
						g.DrawLines(pen, new Point[] { new Point(4, 8), new Point(7, 11), new Point(12, 5) });
						break;
					case ProgressSenderIconList.Error:
						g.FillEllipse(Brushes.Firebrick, 1, 1, 14, 14);
						g.DrawLine(pen, 5, 5, 11, 11);
						g.DrawLine(pen, 11, 5, 5, 11);
						break;
					case ProgressSenderIconList.Warning:
						g.FillPolygon(Brushes.Goldenrod, new Point[] { new Point(8, 1), new Point(15, 14), new Point(1, 14) });
						g.FillRectangle(Brushes.Black, 7, 5, 2, 5);
						g.FillRectangle(Brushes.Black, 7, 11, 2, 2);
						break;
					case ProgressSenderIconList.information:
						g.FillEllipse(Brushes.RoyalBlue, 1, 1, 14, 14);
						g.FillRectangle(Brushes.White, 7, 7, 2, 5);
						g.FillRectangle(Brushes.White, 7, 4, 2, 2);
						break;
					default:
						g.FillEllipse(Brushes.Gray, 4, 4, 8, 8);
						break;
				}
			}
			return bmp;
		}
	}
}
