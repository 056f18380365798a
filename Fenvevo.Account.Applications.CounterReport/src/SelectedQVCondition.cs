/*
 * Condition evaluators that decide whether counter-report menu items are enabled, disabled or
 * hidden. SelectedQVCondition is the base check, and the other evaluators except
 * AlwaysDisabledCondition call it first. It requires the workspace condition to pass and a quick
 * view to be selected. That view must not be of type ViewAll, and its manager view ID must start
 * with "account". The other evaluators add ReportMemoryDB lookups keyed by the selected view's
 * ViewID. Each one both returns a bool and sets condition.Action, Nothing on success and Disable
 * or Exclude on failure, which tells the host how to show the item.
 */
#region

using System;
using ICSharpCode.Core;

using Fenvevo.Core.Workbench;

using Fenvevo.Device.Applications.CommonDeviceProperties;

using Fenvevo.Account.Applications.CounterReport.Data;

#endregion

namespace Fenvevo.Account.Applications.CounterReport {

    public sealed class SelectedQVCondition :
        IConditionEvaluator{

        public bool IsValid(object caller, Condition condition)
        {
            if (new WorkspaceConditionEvaluator().IsValid(caller, condition) == false)
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            QuickView qv = WorkbenchForm.Instance.SelectedQuickView;
            if (qv == null ||
                qv.ViewType == ViewType.ViewAll)
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            // Case-insensitive prefix test: for example "AccountList" becomes "accountlist" and
            // passes, while an ID starting with "device" fails and the item is disabled.
            if (!qv.ManagerView.ViewId.ToLower().StartsWith("account"))
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            condition.Action = ConditionFailedAction.Nothing;
            return true;
        }
    }
    /// <summary>
    /// Caps new reports at five stored rows; a view that already has settings stays enabled even
    /// when the cap is reached.
    /// </summary>
    public sealed class IsMaxReportsCondition :
        IConditionEvaluator
    {

        public bool IsValid(object caller, Condition condition)
        {
            SelectedQVCondition quickViewCondition = new SelectedQVCondition();

            if (quickViewCondition.IsValid(caller, condition) == false)
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            // Examples: 5 rows and no settings for this view gives Disable; 5 rows with settings
            // for this view gives Nothing; 4 rows gives Nothing either way.
            if (ReportMemoryDB.GetRowsCount() >= 5 &&
                ReportMemoryDB.GetReportSettings(WorkbenchForm.Instance.SelectedQuickView.ViewID) == null)
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            condition.Action = ConditionFailedAction.Nothing;
            return true;
        }
    }
    
    /// <summary>
    /// Disables the item it guards in every case, regardless of caller or selection.
    /// </summary>
    public sealed class AlwaysDisabledCondition : IConditionEvaluator
    {
        public bool IsValid(object caller, Condition condition)
        {
            condition.Action = ConditionFailedAction.Disable;
            return false;
        }
    }
    /// <summary>
    /// Succeeds only when the selected view has no stored settings and the five-report cap is not
    /// reached. A view that already has settings gets Exclude instead of Disable.
    /// </summary>
    public sealed class CanAddReportCondition :
        IConditionEvaluator
    {

        public bool IsValid(object caller, Condition condition)
        {
            SelectedQVCondition quickViewCondition = new SelectedQVCondition();

            if (quickViewCondition.IsValid(caller, condition) == false)
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            if (ReportMemoryDB.GetReportSettings(WorkbenchForm.Instance.SelectedQuickView.ViewID) == null)
            {
                // Repeats the base check and the lookup, so at this point it only adds the
                // row-count test.
                IsMaxReportsCondition isMaxReportsCondition = new IsMaxReportsCondition();
                if (isMaxReportsCondition.IsValid(caller, condition) == false)
                {
                    condition.Action = ConditionFailedAction.Disable;
                    return false;
                }

                condition.Action = ConditionFailedAction.Nothing;
                return true;
            }

            condition.Action = ConditionFailedAction.Exclude;
            return false;
        }
    }
    
    /// <summary>
    /// The counterpart of CanAddReportCondition: it succeeds only when the selected view already
    /// has stored settings. Every failure here sets Exclude, including a failed base check, where
    /// CanAddReportCondition sets Disable.
    /// </summary>
    public sealed class CanEditReportCondition :
        IConditionEvaluator
    {

        public bool IsValid(object caller, Condition condition)
        {
            SelectedQVCondition quickViewCondition = new SelectedQVCondition();

            if (quickViewCondition.IsValid(caller, condition) == false)
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

            if (ReportMemoryDB.GetReportSettings(WorkbenchForm.Instance.SelectedQuickView.ViewID) != null)
            {
                condition.Action = ConditionFailedAction.Nothing;
                return true;
            }

            condition.Action = ConditionFailedAction.Exclude;
            return false;
        }
    }
    
    /// <summary>
    /// Fails with Exclude when the base check fails or the manager view ID starts with "device";
    /// otherwise it sets Nothing and succeeds.
    /// </summary>
    public sealed class IsAccountReportCondition :
        IConditionEvaluator
    {

        public bool IsValid(object caller, Condition condition)
        {
            SelectedQVCondition quickViewCondition = new SelectedQVCondition();

            if (quickViewCondition.IsValid(caller, condition) == false)
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

            QuickView qv = WorkbenchForm.Instance.SelectedQuickView;

            if (qv == null ||
                qv.ViewType == ViewType.ViewAll)
            {
                condition.Action = ConditionFailedAction.Nothing;
                return true;
            }

            if (qv.ManagerView.ViewId.ToLower().StartsWith("device"))
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

            condition.Action = ConditionFailedAction.Nothing;
            return true;
        }
    }
}
