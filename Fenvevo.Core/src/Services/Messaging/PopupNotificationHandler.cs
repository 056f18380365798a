using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using log4net;

namespace Fenvevo.Core.Services.Messaging
{
	/// <summary>
	/// Shows a notice in a small window at the bottom right of the screen: the message, and the
	/// linked message as a link that calls the notice's LinkClickedEventHandler. Callable from any
	/// thread: the window opens on the thread of the program's first open form, or on a UI thread
	/// of its own when no form is open.
	/// </summary>
	public class PopupNotificationHandler
	{
		static readonly ILog log = LogManager.GetLogger("fenvevo.log");

		public void Handle(NotificationDetail detail)
		{
			Form owner = Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null;
			if (owner != null && !owner.IsDisposed && owner.IsHandleCreated) {
				owner.BeginInvoke(new MethodInvoker(delegate { CreatePopup(detail).Show(); }));
				return;
			}
			Thread thread = new Thread(delegate() {
				try {
					Application.Run(CreatePopup(detail));
				} catch (Exception ex) {
					log.Error("Popup notification failed", ex);
				}
			});
			thread.SetApartmentState(ApartmentState.STA);
			thread.IsBackground = true;
			thread.Start();
		}

		internal static Form CreatePopup(NotificationDetail detail)
		{
			Form form = new Form();
			form.Text = Fenvevo.Core.Services.Configuration.Configuration.ProductLabel;
			form.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			form.ShowInTaskbar = false;
			form.TopMost = true;
			form.StartPosition = FormStartPosition.Manual;
			form.ClientSize = new Size(300, 110);
			Rectangle area = Screen.PrimaryScreen.WorkingArea;
			form.Location = new Point(area.Right - form.Width - 8, area.Bottom - form.Height - 8);

			Label message = new Label();
			message.Text = detail.PopupMessage;
			message.SetBounds(10, 10, 280, 60);
			form.Controls.Add(message);

			if (!string.IsNullOrEmpty(detail.PopupLinkedMessage)) {
				LinkLabel link = new LinkLabel();
				link.Name = "link";
				link.Text = detail.PopupLinkedMessage;
				link.SetBounds(10, 75, 280, 25);
				if (detail.LinkClickedEventHandler != null)
					link.LinkClicked += detail.LinkClickedEventHandler;
				link.LinkClicked += delegate { form.Close(); };
				form.Controls.Add(link);
			}
			return form;
		}
	}
}
