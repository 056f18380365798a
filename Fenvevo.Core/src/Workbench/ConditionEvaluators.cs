using System;
using ICSharpCode.Core;
using Fenvevo.Core.Workspace;

namespace Fenvevo.Core.Workbench
{
	// The workbench's condition evaluators. The parts call them directly and set the action they
	// want on failure; in a .addin the condition's own action applies. None changes the action.

	/// <summary>A workspace is open.</summary>
	public sealed class WorkspaceConditionEvaluator : IConditionEvaluator
	{
		public bool IsValid(object caller, Condition condition)
		{
			return WorkspaceManager.Instance.IsOpen;
		}
	}

	/// <summary>The workbench has an active manager view.</summary>
	public sealed class ActiveMVConditionEvaluator : IConditionEvaluator
	{
		public bool IsValid(object caller, Condition condition)
		{
			return WorkbenchForm.Instance != null && WorkbenchForm.Instance.ActiveManagerView != null;
		}
	}

	/// <summary>The active manager view has at least one item selected.</summary>
	public sealed class SelectConditionEvaluator : IConditionEvaluator
	{
		public bool IsValid(object caller, Condition condition)
		{
			return new ActiveMVConditionEvaluator().IsValid(caller, condition) && WorkbenchForm.Instance.ActiveManagerView.SelectedItemCount > 0;
		}
	}

	/// <summary>The active manager view has exactly one item selected.</summary>
	public sealed class SingleSelectConditionEvaluator : IConditionEvaluator
	{
		public bool IsValid(object caller, Condition condition)
		{
			return new ActiveMVConditionEvaluator().IsValid(caller, condition) && WorkbenchForm.Instance.ActiveManagerView.SelectedItemCount == 1;
		}
	}

	/// <summary>The active manager view shows at least one item.</summary>
	public sealed class NotEmptyDisplayConditionEvaluator : IConditionEvaluator
	{
		public bool IsValid(object caller, Condition condition)
		{
			return new ActiveMVConditionEvaluator().IsValid(caller, condition) && WorkbenchForm.Instance.ActiveManagerView.DisplayItemTotalCount > 0;
		}
	}

	/// <summary>Items are selected in a manual quick view of the active manager view, so they can be removed from it.</summary>
	public sealed class RemoveFromViewConditionEvaluator : IConditionEvaluator
	{
		public bool IsValid(object caller, Condition condition)
		{
			if (!new SelectConditionEvaluator().IsValid(caller, condition))
				return false;
			QuickView qv = WorkbenchForm.Instance.SelectedQuickView;
			return qv != null && qv.ViewType == ViewType.Manual && qv.ManagerView == WorkbenchForm.Instance.ActiveManagerView;
		}
	}

	/// <summary>The workbench's own menu commands: condition property "command" names the one to check.</summary>
	public sealed class ManagerViewCommandConditionEvaluator : IConditionEvaluator
	{
		public bool IsValid(object caller, Condition condition)
		{
			WorkbenchForm workbench = WorkbenchForm.Instance;
			if (workbench == null)
				return false;
			IManagerView view = workbench.ActiveManagerView;
			switch (condition["command"]) {
				case "DeleteQuickView":
					return workbench.SelectedQuickView != null;
				case "Paste":
					return view != null && view.EnablePaste;
				case "Refresh":
					return view != null && view.IsRefreshEnabled;
				case "RefreshAll":
					return view != null && view.IsRefreshAllEnabled;
				case "RemoveFromView":
					return view != null && view.IsRemoveFromViewEnabled;
				default:
					return view != null;
			}
		}
	}
}
