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
