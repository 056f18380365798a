using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using log4net;

namespace Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager
{
	/// <summary>Keeps the program's modeless dialogs by key, so a second request finds the open one.</summary>
	public interface IWindowManager
	{
		string GenerateKey(Type dialogType, string itemId);
		string GenerateKey(Type dialogType, string itemId, string subItemId);
		Form GetDialogWindow(string key);
		void SetDialogWindow(string key, Form dialog);
		void RemoveDialogWindow(string key);
		bool IsMaximumWindowsOpened(Type dialogType);
		void CenterFormTo(Form form, Form owner);
	}

	public class WindowManager : IWindowManager
	{
		/// <summary>How many dialogs of one type may be open at once.</summary>
		public const int MAXIMUM_WINDOWS_PER_TYPE = 10;

		static readonly ILog logger = LogManager.GetLogger("fenvevo.log");
		static readonly WindowManager instance = new WindowManager();
		static Icon applicationIcon;

		readonly Dictionary<string, Form> dialogs = new Dictionary<string, Form>();

		public static IWindowManager Instance()
		{
			return instance;
		}

		/// <summary>Gives the form the program's icon.</summary>
		public static void SetFormIcon(Form form)
		{
			if (applicationIcon == null)
			{
				try
				{
					applicationIcon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
				}
				catch (Exception ex)
				{
					logger.Debug("WindowManager.SetFormIcon: no program icon", ex);
					return;
				}
			}
			if (applicationIcon != null)
				form.Icon = applicationIcon;
		}

		public string GenerateKey(Type dialogType, string itemId)
		{
			return dialogType.FullName + "|" + itemId;
		}

		public string GenerateKey(Type dialogType, string itemId, string subItemId)
		{
			return GenerateKey(dialogType, itemId) + "|" + subItemId;
		}

		/// <summary>The open dialog kept under the key, or null.</summary>
		public Form GetDialogWindow(string key)
		{
			lock (dialogs)
			{
				Form form;
				if (key == null || !dialogs.TryGetValue(key, out form))
					return null;
				if (form.IsDisposed)
				{
					dialogs.Remove(key);
					return null;
				}
				return form;
			}
		}

		/// <summary>Keeps the dialog under the key until it closes.</summary>
		public void SetDialogWindow(string key, Form dialog)
		{
			lock (dialogs)
				dialogs[key] = dialog;
			dialog.FormClosed += delegate
			{
				lock (dialogs)
				{
					Form kept;
					if (dialogs.TryGetValue(key, out kept) && kept == dialog)
						dialogs.Remove(key);
				}
			};
		}

		public void RemoveDialogWindow(string key)
		{
			lock (dialogs)
				dialogs.Remove(key);
		}

		public bool IsMaximumWindowsOpened(Type dialogType)
		{
			int open = 0;
			lock (dialogs)
			{
				foreach (Form form in dialogs.Values)
				{
					if (!form.IsDisposed && form.GetType() == dialogType)
						open++;
				}
			}
			return open >= MAXIMUM_WINDOWS_PER_TYPE;
		}

		/// <summary>Places the form over the middle of the owner, or of the screen without one.</summary>
		public void CenterFormTo(Form form, Form owner)
		{
			if (owner == null || owner.IsDisposed || !owner.Visible || owner.WindowState == FormWindowState.Minimized)
			{
				form.StartPosition = FormStartPosition.CenterScreen;
				return;
			}
			Rectangle area = Screen.FromControl(owner).WorkingArea;
			int x = owner.Left + (owner.Width - form.Width) / 2;
			int y = owner.Top + (owner.Height - form.Height) / 2;
			x = Math.Max(area.Left, Math.Min(x, area.Right - form.Width));
			y = Math.Max(area.Top, Math.Min(y, area.Bottom - form.Height));
			form.StartPosition = FormStartPosition.Manual;
			form.Location = new Point(x, y);
		}
	}
}
