using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Fenvevo.Core.Services.Messaging;
using log4net;

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
	/// <summary>
	/// Modal progress window. When shown it runs its routine on a worker thread: ProcessTread
	/// (started with a Hashtable holding the window under "progress-sender"), else
	/// ProcessParamsDelegate with the added parameters, else ProcessDelegate. The routine reports
	/// through IProgressSender; every call may come from the worker and is carried over to the
	/// window's thread. Cancel sets IsCanceled and fires LOADING_WINDOW_CANCELED on the event bus.
	/// The window stays open when the routine ends, until CloseProgress or the Close button.
	/// </summary>
	public class LoadingWindow : Form, IProgressSender
	{
		public const string LOADING_WINDOW_CANCELED = "LOADING_WINDOW_CANCELED";

		static readonly ILog logger = LogManager.GetLogger("fenvevo.log");

		const int COLLAPSED_HEIGHT = 114;
		const int EXPANDED_HEIGHT = 330;

		readonly Thread uiThread = Thread.CurrentThread;
		readonly List<object> parameters = new List<object>();
		readonly System.Windows.Forms.Timer threadWatch = new System.Windows.Forms.Timer();
		Label lblHeader;
		ProgressBar progressBar;
		DataGridView dgvDetails;
		Button btnCancel;
		Button btnDetails;

		Thread worker;
		volatile bool canceled;
		volatile bool finished;
		volatile bool routineEnded;
		volatile bool closing;
		volatile object result;
		bool closeOnCancel;
		bool waitAfterCancel = true;
		bool enableCancel = true;
		bool disableCancelButton;
		bool enableDetails;
		bool detailsOpen;

		public LoadingWindow()
		{
			InitializeComponent();
			threadWatch.Interval = 200;
			threadWatch.Tick += new EventHandler(threadWatch_Tick);
		}

		#region Settings made before ShowDialog

		public ProgressRoutineDelegate ProcessDelegate { get; set; }

		public ProgressRoutineDelegateParams ProcessParamsDelegate { get; set; }

		/// <summary>A thread of the caller's; started with a Hashtable {"progress-sender": this}.</summary>
		public Thread ProcessTread { get; set; }

		/// <summary>Whether progress still moves after Cancel.</summary>
		public bool IsProgressAfterCancel { get; set; }

		/// <summary>False hides the Cancel button while the routine runs.</summary>
		public bool EnanleCancel
		{
			get { return enableCancel; }
			set { enableCancel = value; UpdateButtons(); }
		}

		/// <summary>True greys the Cancel button while the routine runs.</summary>
		public bool DisableCancelButton
		{
			get { return disableCancelButton; }
			set { disableCancelButton = value; UpdateButtons(); }
		}

		/// <summary>True offers the Details button that opens the messages list.</summary>
		public bool EnanleDetails
		{
			get { return enableDetails; }
			set { enableDetails = value; UpdateButtons(); }
		}

		/// <summary>True closes the window at once on Cancel; the routine is left to see IsCanceled.</summary>
		public void IsCloseOnCancel(bool close)
		{
			closeOnCancel = close;
		}

		/// <summary>True keeps the window, with Close greyed, until the cancelled routine ends.</summary>
		public void IsWaitAfterCancel(bool wait)
		{
			waitAfterCancel = wait;
		}

		public void AddParameter(object parameter)
		{
			parameters.Add(parameter);
		}

		/// <summary>The details columns; each name is looked up as a text key.</summary>
		public void SetColumns(string[] columns)
		{
			OnWindowThread(delegate
			{
				while (dgvDetails.Columns.Count > 1)
					dgvDetails.Columns.RemoveAt(1);
				if (columns != null)
				{
					foreach (string name in columns)
						AddTextColumn(LocalizeManager.GetLocalized(name));
				}
			});
		}

		#endregion

		#region IProgressSender

		public bool IsCanceled
		{
			get { return canceled; }
		}

		public object Result
		{
			get { return result; }
			set { result = value; }
		}

		public void CloseProgress()
		{
			closing = true;
			OnWindowThread(delegate
			{
				if (Visible)
					base.Close();
			});
		}

		public void ThreadFinished()
		{
			ThreadFinished(false);
		}

		/// <summary>The routine is done: the button turns to Close; completed fills the bar.</summary>
		public void ThreadFinished(bool completed)
		{
			finished = true;
			OnWindowThread(delegate
			{
				if (progressBar.Style == ProgressBarStyle.Marquee)
					progressBar.Style = ProgressBarStyle.Blocks;
				if (completed)
					progressBar.Value = progressBar.Maximum;
				UpdateButtons();
			});
		}

		public void IncrementProgress()
		{
			IncrementProgress(1);
		}

		public void IncrementProgress(int step)
		{
			if (ProgressStopped)
				return;
			OnWindowThread(delegate { SetPosition(progressBar.Value + step); });
		}

		public void SendProgress(int position)
		{
			if (ProgressStopped)
				return;
			OnWindowThread(delegate { SetPosition(position); });
		}

		public void SetProgressMaximum(int maximum)
		{
			OnWindowThread(delegate
			{
				progressBar.Maximum = Math.Max(maximum, 0);
				SetPosition(progressBar.Value);
			});
		}

		public void SetProgressType(ProgressBarStyle style)
		{
			OnWindowThread(delegate { progressBar.Style = style; });
		}

		public void SetHeaderText(string text)
		{
			OnWindowThread(delegate { lblHeader.Text = text; });
		}

		/// <summary>Sets the caption and puts the bar back to its start.</summary>
		public void SetWindowCaption(string caption)
		{
			OnWindowThread(delegate
			{
				Text = caption;
				progressBar.Value = progressBar.Minimum;
			});
		}

		public void SendMessage(string message, ProgressSenderIconList icon)
		{
			SendMessage(new string[] { message }, icon);
		}

		/// <summary>Adds a details row: the icon, then one cell per column.</summary>
		public void SendMessage(string[] cells, ProgressSenderIconList icon)
		{
			OnWindowThread(delegate
			{
				while (dgvDetails.Columns.Count < cells.Length + 1)
					AddTextColumn(string.Empty);
				object[] row = new object[dgvDetails.Columns.Count];
				row[0] = ProgressSenderIcons.Get(icon);
				for (int i = 0; i < cells.Length; i++)
					row[i + 1] = cells[i];
				for (int i = cells.Length + 1; i < row.Length; i++)
					row[i] = string.Empty;
				int index = dgvDetails.Rows.Add(row);
				dgvDetails.ClearSelection();
				if (dgvDetails.Visible)
					dgvDetails.FirstDisplayedScrollingRowIndex = index;
			});
		}

		public void OpenDetails()
		{
			OnWindowThread(delegate { ShowDetails(true); });
		}

		/// <summary>Runs the method on the window's thread and gives its return value.</summary>
		public object InvokeMethod(Delegate method, params object[] args)
		{
			if (InvokeRequired && !IsDisposed)
			{
				try
				{
					return Invoke(method, args);
				}
				catch (ObjectDisposedException)
				{
				}
				catch (InvalidOperationException)
				{
				}
			}
			// The window is gone or this is its own thread.
			return method.DynamicInvoke(args);
		}

		#endregion

		/// <summary>Closes the window; safe from the routine's thread too.</summary>
		public new void Close()
		{
			CloseProgress();
		}

		bool ProgressStopped
		{
			get { return canceled && !IsProgressAfterCancel; }
		}

		void SetPosition(int position)
		{
			progressBar.Value = Math.Max(progressBar.Minimum, Math.Min(progressBar.Maximum, position));
		}

		/// <summary>
		/// Runs the action on the window's thread: directly when called there, posted when called
		/// from another thread, dropped once the window is gone.
		/// </summary>
		void OnWindowThread(MethodInvoker action)
		{
			if (Thread.CurrentThread == uiThread)
			{
				if (!IsDisposed)
					action();
				return;
			}
			if (IsDisposed || !IsHandleCreated)
				return;
			try
			{
				BeginInvoke(action);
			}
			catch (ObjectDisposedException)
			{
			}
			catch (InvalidOperationException)
			{
			}
		}

		#region Routine

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			StartRoutine();
		}

		void StartRoutine()
		{
			if (ProcessTread != null)
			{
				worker = ProcessTread;
				Hashtable threadData = new Hashtable();
				threadData["progress-sender"] = this;
				try
				{
					worker.Start(threadData);
				}
				catch (InvalidOperationException)
				{
					// A thread made from a parameterless method.
					worker.Start();
				}
			}
			else if (ProcessParamsDelegate != null)
			{
				object[] prms = parameters.ToArray();
				ProgressRoutineDelegateParams routine = ProcessParamsDelegate;
				worker = new Thread(delegate() { Run(delegate { routine(this, prms); }); });
			}
			else if (ProcessDelegate != null)
			{
				ProgressRoutineDelegate routine = ProcessDelegate;
				worker = new Thread(delegate() { Run(delegate { routine(this); }); });
			}
			if (worker == null)
				return;
			if (worker.ThreadState == ThreadState.Unstarted)
			{
				worker.IsBackground = true;
				worker.Start();
			}
			threadWatch.Start();
		}

		void Run(MethodInvoker routine)
		{
			try
			{
				routine();
			}
			catch (Exception ex)
			{
				logger.Error("LoadingWindow: the routine failed", ex);
				SendMessage(ex.Message, ProgressSenderIconList.Error);
				OpenDetails();
			}
		}

		void threadWatch_Tick(object sender, EventArgs e)
		{
			if (worker.IsAlive)
				return;
			threadWatch.Stop();
			routineEnded = true;
			if (!finished)
				ThreadFinished(false);
			UpdateButtons();
		}

		#endregion

		#region Cancel and close

		void btnCancel_Click(object sender, EventArgs e)
		{
			if (finished || routineEnded || worker == null || (canceled && !waitAfterCancel))
			{
				closing = true;
				base.Close();
				return;
			}
			if (Cancel())
				base.Close();
		}

		/// <summary>Cancels the routine; true when the window is to close with it.</summary>
		bool Cancel()
		{
			if (canceled)
				return false;
			canceled = true;
			EventManagerFactory.GetEventManager().FireEvent(LOADING_WINDOW_CANCELED, this, new GlobalEventArgs(LOADING_WINDOW_CANCELED));
			if (closeOnCancel)
			{
				closing = true;
				return true;
			}
			UpdateButtons();
			return false;
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			if (!closing && !finished && !routineEnded && worker != null && e.CloseReason == CloseReason.UserClosing)
			{
				// The window's close box acts as Cancel where Cancel is offered.
				if (canceled)
					e.Cancel = waitAfterCancel;
				else if (enableCancel && !disableCancelButton)
					e.Cancel = !Cancel();
				else
					e.Cancel = true;
			}
			base.OnFormClosing(e);
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			threadWatch.Stop();
			base.OnFormClosed(e);
		}

		void UpdateButtons()
		{
			if (Thread.CurrentThread != uiThread || IsDisposed)
			{
				OnWindowThread(UpdateButtons);
				return;
			}
			bool done = finished || routineEnded || (canceled && !waitAfterCancel);
			if (done)
			{
				btnCancel.Text = LocalizeManager.GetLocalized("Close");
				btnCancel.Visible = true;
				btnCancel.Enabled = true;
			}
			else
			{
				btnCancel.Text = LocalizeManager.GetLocalized("Cancel");
				btnCancel.Visible = enableCancel;
				btnCancel.Enabled = !disableCancelButton && !canceled;
			}
			btnDetails.Visible = enableDetails || detailsOpen;
		}

		#endregion

		#region Layout

		void btnDetails_Click(object sender, EventArgs e)
		{
			ShowDetails(!detailsOpen);
		}

		void ShowDetails(bool open)
		{
			detailsOpen = open;
			dgvDetails.Visible = open;
			dgvDetails.ClearSelection();
			ClientSize = new Size(ClientSize.Width, open ? EXPANDED_HEIGHT : COLLAPSED_HEIGHT);
			btnDetails.Text = LocalizeManager.GetLocalized("Details") + (open ? " <<" : " >>");
			UpdateButtons();
		}

		void AddTextColumn(string header)
		{
			DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
			column.HeaderText = header;
			column.SortMode = DataGridViewColumnSortMode.NotSortable;
			column.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			dgvDetails.Columns.Add(column);
		}

		void InitializeComponent()
		{
			lblHeader = new Label();
			progressBar = new ProgressBar();
			dgvDetails = new DataGridView();
			btnCancel = new Button();
			btnDetails = new Button();
			SuspendLayout();

			lblHeader.AutoEllipsis = true;
			lblHeader.Location = new Point(12, 10);
			lblHeader.Size = new Size(456, 30);
			lblHeader.TextAlign = ContentAlignment.MiddleLeft;
			lblHeader.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

			progressBar.Location = new Point(12, 44);
			progressBar.Size = new Size(456, 20);
			progressBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

			btnDetails.Location = new Point(12, 76);
			btnDetails.Size = new Size(110, 26);
			btnDetails.Text = LocalizeManager.GetLocalized("Details") + " >>";
			btnDetails.Visible = false;
			btnDetails.Click += new EventHandler(btnDetails_Click);

			btnCancel.Location = new Point(368, 76);
			btnCancel.Size = new Size(100, 26);
			btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnCancel.Text = LocalizeManager.GetLocalized("Cancel");
			btnCancel.Click += new EventHandler(btnCancel_Click);

			dgvDetails.Location = new Point(12, 112);
			dgvDetails.Size = new Size(456, 206);
			dgvDetails.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			dgvDetails.AllowUserToAddRows = false;
			dgvDetails.AllowUserToDeleteRows = false;
			dgvDetails.AllowUserToResizeRows = false;
			dgvDetails.ReadOnly = true;
			dgvDetails.RowHeadersVisible = false;
			dgvDetails.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			dgvDetails.BackgroundColor = SystemColors.Window;
			dgvDetails.Visible = false;
			DataGridViewImageColumn iconColumn = new DataGridViewImageColumn();
			iconColumn.Width = 24;
			iconColumn.Resizable = DataGridViewTriState.False;
			iconColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
			dgvDetails.Columns.Add(iconColumn);

			ClientSize = new Size(480, COLLAPSED_HEIGHT);
			Controls.Add(lblHeader);
			Controls.Add(progressBar);
			Controls.Add(btnDetails);
			Controls.Add(btnCancel);
			Controls.Add(dgvDetails);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ResumeLayout(false);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				threadWatch.Dispose();
			base.Dispose(disposing);
		}

		#endregion
	}
}
