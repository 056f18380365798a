/*
 * Decides, for ICSharpCode.Core conditions on menu and tool items, whether each host item is shown
 * and enabled, shown but disabled, or hidden. Each evaluator returns a bool and also writes
 * condition.Action: Exclude hides the item, Disable greys it out, and Nothing lets it pass.
 * Several evaluators first run an inner evaluator on the same Condition, which may set its own
 * Action, and then overwrite that Action with their own choice. The outer assignment must
 * therefore always come after the inner call. The checks read shared state from Configuration,
 * WorkbenchForm.Instance and HostInfoManager.Instance at the moment they are called.
 */
using System;

using Fenvevo.Core.Workbench;
using Fenvevo.Core.Services.Configuration;

using ICSharpCode.Core;

namespace Fenvevo.Host.Applications.HostInfo
{
    /// <summary>
    /// Check Host Service is installed
    /// </summary>
    public sealed class HostInstalledConditionEvaluator : IConditionEvaluator
    {
        /// <summary>
        /// Check validation item of used workspace
        /// </summary>
        public bool IsValid(object caller, Condition condition)
        {
            // Without the "Host" feature the item is hidden rather than greyed, and the workspace
            // is never consulted.
            if (!Configuration.FeaturesInstalled.Contains("Host"))
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

            WorkspaceConditionEvaluator evaluator = new WorkspaceConditionEvaluator();
            // With the feature present but the workspace check failing, the item stays visible but
            // disabled.
            if (!evaluator.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            condition.Action = ConditionFailedAction.Nothing;
            return true;
        }
    }

    /// <summary>
    /// Check validation status of Menu items of Host Service
    /// </summary>
    public sealed class HostInfoConditionEvaluator : IConditionEvaluator
    {
        /// <summary>
        /// Check validation item of used workspace
        /// </summary>
        public bool IsValid(object caller, Condition condition)
        {
            // A failed workspace check greys the item here, while the view checks below hide it.
            // This is the only difference from HostInfoExcludeConditionEvaluator, which hides the
            // item on a failed workspace check too.
            WorkspaceConditionEvaluator evaluator = new WorkspaceConditionEvaluator();
            if (!evaluator.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            // Having no active view and having a view that is not a DefaultHostManagerView both
            // lead to Exclude.
            if (WorkbenchForm.Instance.ActiveManagerView == null)
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

            if (!(WorkbenchForm.Instance.ActiveManagerView is DefaultHostManagerView))
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

            condition.Action = ConditionFailedAction.Nothing;
            return true;
        }
    }

    /// <summary>
    /// Check validation status of Menu items of excluded hosts
    /// </summary>
    public sealed class HostInfoExcludeConditionEvaluator : IConditionEvaluator
    {
        /// <summary>
        /// Check validation item of used workspace
        /// </summary>
        public bool IsValid(object caller, Condition condition)
        {
            WorkspaceConditionEvaluator evaluator = new WorkspaceConditionEvaluator();
            if (!evaluator.IsValid(caller, condition))
            {
                // Unlike HostInfoConditionEvaluator, a failed workspace check here hides the item
                // instead of disabling it.
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

            if (WorkbenchForm.Instance.ActiveManagerView == null)
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

            if (!(WorkbenchForm.Instance.ActiveManagerView is DefaultHostManagerView))
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

            condition.Action = ConditionFailedAction.Nothing;
            return true;
        }

    }

    /// <summary>
    /// Check HDQ seleceted state
    /// </summary>
    public sealed class HdqSelectedExcludeConditionEvaluator : IConditionEvaluator
    {
        /// <summary>
        /// Check validation information of AddToView Button
        /// </summary>
        public bool IsValid(object caller, Condition condition)
        {
            // Passing the inner check guarantees that ActiveManagerView is non-null, which the
            // SelectedItemCount read below relies on. Any inner failure, including its Disable
            // case, is turned into Exclude.
            HostInfoConditionEvaluator evaluator = new HostInfoConditionEvaluator();
            if (!evaluator.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

            // A visible item is enabled only when at least one item is selected; with zero
            // selected it stays visible but disabled.
            if (WorkbenchForm.Instance.ActiveManagerView.SelectedItemCount > 0)
            {
                condition.Action = ConditionFailedAction.Nothing;
                return true;
            }

            condition.Action = ConditionFailedAction.Disable;
            return false;
        }
    }

    /// <summary>
    /// Check Connected status of host
    /// </summary>
    public sealed class ConnectedHostSelectedConditionEvaluator : IConditionEvaluator
    {
        /// <summary>
        /// Determine the validation of selected list
        /// </summary>
        public bool IsValid(object caller, Condition condition)
        {
            // Any failure of the inner host-view check is turned into Disable here, even where the
            // inner check would hide the item, so the item stays visible but greyed.
            HostInfoConditionEvaluator evaluator = new HostInfoConditionEvaluator();
            if (!evaluator.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            // Besides the inner DefaultHostManagerView test, the active view must also be a
            // HostManagerView.
            if (!(WorkbenchForm.Instance.ActiveManagerView is HostManagerView))
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            // Host manager view
            foreach (Fenvevo.Host.Data.HostInfoData.HostValue hostValue in HostInfoManager.Instance.GetSelectedHosts())
            {
                // The first connected host found enables the item. An empty selection, or one with
                // no connected host, falls through to Disable. For example, with three selected
                // hosts where only the second is connected, the check passes on the second
                // iteration.
                if (hostValue.IsConnected == true)
                {
                    condition.Action = ConditionFailedAction.Nothing;
                    return true;
                }
            }

            condition.Action = ConditionFailedAction.Disable;
            return false;

        }
    }

    /// <summary>
    /// Check selected status of host
    /// </summary>
    public sealed class HostSelectedConditionEvaluator : IConditionEvaluator
    {
        /// <summary>
        /// Determine the validation of selected list
        /// </summary>
        public bool IsValid(object caller, Condition condition)
        {
            // As in ConnectedHostSelectedConditionEvaluator, inner failures become Disable, and
            // the view must also be a HostManagerView.
            HostInfoConditionEvaluator evaluator = new HostInfoConditionEvaluator();
            if (!evaluator.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            if (!(WorkbenchForm.Instance.ActiveManagerView is HostManagerView))
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            // Host manager view
            if (HostInfoManager.Instance.GetSelectedHosts().Count > 0)
            {
                // Any selected host enables the item whether or not it is connected; unlike
                // ConnectedHostSelectedConditionEvaluator, the connection state is not read.
                condition.Action = ConditionFailedAction.Nothing;
                return true;
            }

            condition.Action = ConditionFailedAction.Disable;
            return false;
        }
    }
}
