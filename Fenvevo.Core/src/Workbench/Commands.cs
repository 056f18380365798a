using System;
using System.Windows.Forms;
using ICSharpCode.Core;
using Fenvevo.Core.Workspace;
using Fenvevo.Versioning;

namespace Fenvevo.Core.Workbench
{
	/// <summary>Base of the parts' menu commands.</summary>
	public abstract class AbstractKMMenuCommand : AbstractCommand
	{
	}

	/// <summary>Base of the parts' toolbar commands; ToolbarItem is the item that runs the command.</summary>
	public abstract class AbstractKMToolCommand : AbstractCommand
	{
		public ToolStripItem ToolbarItem { get; set; }
	}

	// The workbench's own menu commands (Fenvevo.Core.addin): they act on the active manager view.

	public sealed class ExitCommand : AbstractKMMenuCommand
	{
		public override void Run()
		{
			WorkbenchForm.Instance.Close();
		}
	}

	public sealed class AboutCommand : AbstractKMMenuCommand
	{
		public override void Run()
		{
			MessageBox.Show(WorkbenchForm.Instance, WorkspaceManager.Instance.ApplicationName + Environment.NewLine + VersionProvider.AssemblyInformationalVersion,
				WorkbenchForm.Instance.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
	}

	public sealed class CutCommand : AbstractKMMenuCommand
	{
		public override void Run()
		{
			WorkbenchForm.Instance.ActiveManagerView.Cut();
		}
	}

	public sealed class CopyCommand : AbstractKMMenuCommand
	{
		public override void Run()
		{
			WorkbenchForm.Instance.ActiveManagerView.Copy();
		}
	}

	public sealed class PasteCommand : AbstractKMMenuCommand
	{
		public override void Run()
		{
			WorkbenchForm.Instance.ActiveManagerView.Paste();
		}
	}

	public sealed class SelectAllCommand : AbstractKMMenuCommand
	{
		public override void Run()
		{
			WorkbenchForm.Instance.ActiveManagerView.SelectAll();
		}
	}

	public sealed class QuickSearchCommand : AbstractKMMenuCommand
	{
		public override void Run()
		{
			WorkbenchForm.Instance.ActiveManagerView.FocusQuickSearch();
		}
	}

	/// <summary>Asks for the active view's search criteria, as its quick search builds them (e.g. HOST_NAME LIKE '*SRV1*'), and searches the view with them; empty shows all.</summary>
	public sealed class AdvancedSearchCommand : AbstractKMMenuCommand
	{
		public override void Run()
		{
			IManagerView view = WorkbenchForm.Instance.ActiveManagerView;
			using (Form dialog = new Form()) {
				dialog.Text = StringParser.Parse("${res:core_menu_advanced_search}").Replace("&", string.Empty);
				dialog.FormBorderStyle = FormBorderStyle.FixedDialog;
				dialog.StartPosition = FormStartPosition.CenterParent;
				dialog.ClientSize = new System.Drawing.Size(420, 70);
				TextBox criteria = new TextBox { Left = 10, Top = 10, Width = 400, Text = view.SearchCriteria };
				Button ok = new Button { Left = 254, Top = 40, Text = StringParser.Parse("${res:core_ok}"), DialogResult = DialogResult.OK };
				Button cancel = new Button { Left = 335, Top = 40, Text = StringParser.Parse("${res:core_cancel}"), DialogResult = DialogResult.Cancel };
				dialog.Controls.AddRange(new Control[] { criteria, ok, cancel });
				dialog.AcceptButton = ok;
				dialog.CancelButton = cancel;
				if (dialog.ShowDialog(WorkbenchForm.Instance) == DialogResult.OK)
					view.Search(criteria.Text.Trim());
			}
		}
	}

	public sealed class RefreshCommand : AbstractKMMenuCommand
	{
		public override void Run()
		{
			WorkbenchForm.Instance.ActiveManagerView.RefreshCommand();
		}
	}

	public sealed class RefreshAllCommand : AbstractKMMenuCommand
	{
		public override void Run()
		{
			WorkbenchForm.Instance.ActiveManagerView.RefreshAllCommand();
		}
	}

	public sealed class RemoveFromViewCommand : AbstractKMMenuCommand
	{
		public override void Run()
		{
			WorkbenchForm.Instance.ActiveManagerView.RemoveFromViewCommand();
			WorkbenchForm.Instance.SetQuickViewChanged(true);
		}
	}

	public sealed class DeleteQuickViewCommand : AbstractKMMenuCommand
	{
		public override void Run()
		{
			WorkbenchForm.Instance.DeleteSelectedQuickView();
		}
	}
}

namespace Fenvevo.Core.Workbench
{
	// The File menu's workspace commands: they hand the work to WorkspaceManager's handlers.

	public sealed class ExportWorkspaceCommand : AbstractKMMenuCommand
	{
		public override void Run()
		{
			using (FolderBrowserDialog dialog = new FolderBrowserDialog()) {
				dialog.Description = StringParser.Parse("${res:core_ws_export_folder}");
				if (dialog.ShowDialog(WorkbenchForm.Instance) == DialogResult.OK)
					WorkspaceManager.Instance.Export(dialog.SelectedPath);
			}
		}
	}

	public sealed class ImportWorkspaceCommand : AbstractKMMenuCommand
	{
		public override void Run()
		{
			using (FolderBrowserDialog dialog = new FolderBrowserDialog()) {
				dialog.Description = StringParser.Parse("${res:core_ws_import_folder}");
				if (dialog.ShowDialog(WorkbenchForm.Instance) != DialogResult.OK)
					return;
				try {
					WorkspaceManager.Instance.Import(dialog.SelectedPath);
				} catch (System.IO.FileNotFoundException ex) {
					MessageBox.Show(WorkbenchForm.Instance, ex.Message, WorkbenchForm.Instance.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
	}

	public sealed class ClearOutWorkspaceCommand : AbstractKMMenuCommand
	{
		public override void Run()
		{
			if (MessageBox.Show(WorkbenchForm.Instance, StringParser.Parse("${res:core_ws_clear_out_confirm}"), WorkbenchForm.Instance.ApplicationName,
			                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
				WorkspaceManager.Instance.ClearOut();
		}
	}

	/// <summary>Refreshes the workspace's data in the background, with a progress bar the user can cancel.</summary>
	public sealed class RefreshWorkspaceCommand : AbstractKMMenuCommand
	{
		public override void Run()
		{
			Workspace.ExtensionPoints.RefreshBackgroundWorker worker = WorkspaceManager.Instance.CreateRefreshWorker();
			Form progress = new Form();
			progress.Text = StringParser.Parse("${res:core_menu_ws_refresh}");
			progress.FormBorderStyle = FormBorderStyle.FixedDialog;
			progress.StartPosition = FormStartPosition.CenterParent;
			progress.ClientSize = new System.Drawing.Size(320, 70);
			ProgressBar bar = new ProgressBar { Left = 10, Top = 10, Width = 300 };
			Button cancel = new Button { Left = 235, Top = 40, Text = StringParser.Parse("${res:core_cancel}") };
			cancel.Click += delegate { worker.CancelAsync(); };
			progress.Controls.AddRange(new Control[] { bar, cancel });
			worker.ProgressChanged += (s, e) => bar.Value = Math.Max(0, Math.Min(100, e.ProgressPercentage));
			worker.RunWorkerCompleted += (s, e) => progress.Close();
			worker.RunWorkerAsync();
			progress.ShowDialog(WorkbenchForm.Instance);
		}
	}

	/// <summary>Tools menu: the mail server settings e-mail notices and counter reports are sent through.</summary>
	public sealed class MailSettingsCommand : AbstractKMMenuCommand
	{
		public override void Run()
		{
			using (MailSettingsDialog dialog = new MailSettingsDialog()) {
				if (dialog.ShowDialog(WorkbenchForm.Instance) == DialogResult.OK)
					dialog.Save();
			}
		}
	}
}
