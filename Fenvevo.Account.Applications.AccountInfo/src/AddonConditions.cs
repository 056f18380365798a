/*
 * Condition evaluators that decide whether accounting menu and toolbar entries are available. Each
 * IsValid returns whether the entry applies and writes the outcome into condition.Action: Nothing
 * on success, and Disable or Exclude on failure. Most evaluators call another one first and then
 * overwrite the Action it set, so the outer evaluator chooses its own failure mode; that
 * assignment must come after the inner call. The chain starts with WorkspaceConditionEvaluator and
 * AccountInfoConditionEvaluator, and then narrows by what the active manager view's Data contains
 * or by the ManagerView names found under the selected quick-view node.
 */
using System.Collections.Generic;

using ICSharpCode.Core;

using Fenvevo.Core.Workbench;

using Fenvevo.Device.Applications.AddDeviceWizard.Gui;
using Fenvevo.Device.Applications.CommonDeviceProperties; 

namespace Fenvevo.Account.Applications.AccountInfo
{
    #region class WorkspaceLoadedAccountInfoConditionEvaluator

    /// <summary>
    /// Checks is a workspace are loaded for adding of devices
    /// </summary>
    public sealed class WorkspaceLoadedAccountInfoConditionEvaluator : IConditionEvaluator
    {
        /// <summary>
        /// Requires only a loaded workspace; when it fails, the entry is disabled rather than
        /// excluded.
        /// </summary>
        public bool IsValid(object caller, Condition condition)
        {
            WorkspaceConditionEvaluator wsce = new WorkspaceConditionEvaluator();

            if (!wsce.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            condition.Action = ConditionFailedAction.Nothing;

            return true;
        }
    }
    #endregion class WorkspaceLoadedAccountInfoConditionEvaluator

    #region class HideUmnanagedDevicesConditionEvaluator
    /// <summary>
    /// Checks is the accounting devices view selected and sets the toolbar caption
    /// for showing or hiding unmanaged devices
    /// </summary>
    public sealed class HideUmnanagedDevicesConditionEvaluator : IConditionEvaluator
    {
        public bool IsValid(object caller, Condition condition)
        {

            AccountingDevicesViewCondition wsce = new AccountingDevicesViewCondition();

            // When the devices view is not active, this returns false with the Disable action set
            // by AccountingDevicesViewCondition and leaves the caption properties untouched.
            if (!wsce.IsValid(caller, condition))
            {
                return false;
            }

            // The old caption is removed before a new one is written, so after each call
            // new_control_caption matches the current hidden state.
            if (condition.Properties.Contains("new_control_caption"))
            {
                condition.Properties.Remove("new_control_caption");
            }

            // While unmanaged devices are hidden, the entry is marked checked and offers the show
            // caption; otherwise checked is removed and the entry offers the hide caption.
            if (AccountInfo.Instance.IsUnmanagedDevicesHidden)
            {                
                condition.Properties["checked"] = "true";
                condition.Properties["new_control_caption"] = LocalizeManager.GetLocalized("tool_show_unmanaged");
            }
            else
            {
                if (condition.Properties.Contains("checked"))
                {
                    condition.Properties.Remove("checked");
                }
                condition.Properties["new_control_caption"] = LocalizeManager.GetLocalized("tool_hide_unmanaged");
            }

            condition.Action = ConditionFailedAction.Nothing;
            return true;
        }
    }
    #endregion class HideUmnanagedDevicesConditionEvaluator

    #region class HideUmnanagedDevicesForMenuConditionEvaluator
    /// <summary>
    /// Checks is the accounting devices view selected and sets the menu caption
    /// for showing or hiding unmanaged devices
    /// </summary>
    public sealed class HideUmnanagedDevicesForMenuConditionEvaluator : IConditionEvaluator
    {
        /// <summary>
        /// Same logic as the toolbar evaluator above, but it uses the menu caption keys
        /// show_unmanaged and hide_unmanaged.
        /// </summary>
        public bool IsValid(object caller, Condition condition)
        {
            AccountingDevicesViewCondition wsce = new AccountingDevicesViewCondition();

            if (!wsce.IsValid(caller, condition))
            {
                return false;
            }

            if (condition.Properties.Contains("new_control_caption"))
            {
                condition.Properties.Remove("new_control_caption");
            }

            if (AccountInfo.Instance.IsUnmanagedDevicesHidden)
            {
                condition.Properties["checked"] = "true";
                condition.Properties["new_control_caption"] = LocalizeManager.GetLocalized("show_unmanaged");
            }
            else
            {
                if (condition.Properties.Contains("checked"))
                {
                    condition.Properties.Remove("checked");
                }
                condition.Properties["new_control_caption"] = LocalizeManager.GetLocalized("hide_unmanaged");
            }

            condition.Action = ConditionFailedAction.Nothing;
            return true;
        }
    }
    #endregion
       
    #region class IsAccountingViewCondition
    
    /// <summary>
    /// Checks is Selected view is accounting view
    /// </summary>
    public sealed class IsAccountingViewCondition : IConditionEvaluator
    {
        /// <summary>
        /// Matched as a substring against each quick view's ManagerView property, so
        /// "AccountInfo_MV" matches both "AccountInfo_MV_Accounts" and
        /// "AccountInfo_MV_Accounting_Devices".
        /// </summary>
        private string stringToFind = string.Empty;
        /// <summary>
        /// Collects the manager views that matched. Each caller shown here creates a new instance
        /// for every check, so each check starts with an empty list.
        /// </summary>
        private List<IManagerView> accountingViews = new List<IManagerView>();

        public IsAccountingViewCondition(string stringToFind)
        {
            this.stringToFind = stringToFind;
        }

        /// <summary>
        /// Checks is a manual view selected that holds a matching accounting view
        /// </summary>
        public bool IsValid(object caller, Condition condition)
        {
            WorkspaceConditionEvaluator wsce = new WorkspaceConditionEvaluator();

            if (!wsce.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

            // Only manual quick views qualify, and any failure up to this point excludes the
            // entry.
            if (WorkbenchForm.Instance.SelectedQuickView == null || WorkbenchForm.Instance.SelectedQuickView.ViewType != ManagerViewViewType.Manual)
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

            // Searches the selected tree node and all its descendants, so a manual view passes
            // when it, or any view nested below it, matches.
            FindAccountingView(WorkbenchForm.Instance.SelectedQVNode, this.stringToFind);

            if (accountingViews.Count < 1)
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

            condition.Action = ConditionFailedAction.Nothing;
            return true;
        }

        private void FindAccountingView(System.Windows.Forms.TreeNode selectedNode, string stringToFind)
        {
            if (selectedNode != null)
            {
                var qv = selectedNode.Tag as QuickView;
                if (qv != null)
                {
                    // string.Contains is an ordinal, case-sensitive match.
                    if (qv.Properties["ManagerView"].Contains(stringToFind))
                    {
                        this.accountingViews.Add(qv.ManagerView);
                    }
                }
                foreach (System.Windows.Forms.TreeNode childNode in selectedNode.Nodes)
                {
                    FindAccountingView(childNode, stringToFind);
                }
            }
        }
    }
    #endregion

    #region class IsAccountingDeicesViewCondition

    #region class IsAccountingViewCondition

    /// <summary>
    /// Checks is Selected view is accounting view
    /// </summary>
    public sealed class IsAccountingDeicesViewCondition : IConditionEvaluator
    {
        /// <summary>
        /// Checks is an accounting devices view selected
        /// </summary>
        public bool IsValid(object caller, Condition condition)
        {
            // Wraps IsAccountingViewCondition for the devices view and turns its Exclude into
            // Disable, so the entry stays visible but cannot be used.
            IsAccountingViewCondition accountingViewCondition = new IsAccountingViewCondition("AccountInfo_MV_Accounting_Devices");

            if (!accountingViewCondition.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }
            
            condition.Action = ConditionFailedAction.Nothing;

            return true;
        }
    }
    #endregion

    #region class IsAccountsViewCondition

    /// <summary>
    /// Checks accounting view is Accounts View
    /// </summary>
    public sealed class IsAccountsViewCondition : IConditionEvaluator
    {

        /// <summary>
        /// Checks is an accounts view selected
        /// </summary>
        public bool IsValid(object caller, Condition condition)
        {
            // Same as the devices check above, but for the accounts view name.
            IsAccountingViewCondition accountingViewCondition = new IsAccountingViewCondition("AccountInfo_MV_Accounts"); 

            if (!accountingViewCondition.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            condition.Action = ConditionFailedAction.Nothing;

            return true;
        }
    }
    #endregion

    #region class SelectedQVFAConditionEvaluator

    /// <summary>
    /// Checks is Selected view is a manual accounting view
    /// </summary>
    public sealed class SelectedQVFAConditionEvaluator : IConditionEvaluator
    {

        /// <summary>
        /// Checks is a manual accounting view selected
        /// </summary>
        public bool IsValid(object caller, Condition condition)
        {
            WorkspaceConditionEvaluator wsce = new WorkspaceConditionEvaluator();

            if (!wsce.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

            // A failed workspace check excludes the entry, while a missing or non-manual quick
            // view only disables it.
            if (WorkbenchForm.Instance.SelectedQuickView == null || WorkbenchForm.Instance.SelectedQuickView.ViewType != ManagerViewViewType.Manual)
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            IsAccountingViewCondition accountingViewCondition = new IsAccountingViewCondition("AccountInfo_MV"); 

            // The inner check repeats the workspace and manual-view tests and then requires a
            // nested view whose ManagerView contains AccountInfo_MV; any Exclude it sets is
            // overwritten with Disable.
            if (!accountingViewCondition.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            condition.Action = ConditionFailedAction.Nothing;
            return true;
        }
    }
    #endregion class SelectedQVFAConditionEvaluator
    #endregion class IsAccountingDeicesViewCondition

    /// <summary>
    /// Checks is the accounting devices view selected and 
    /// no DiscoveryProgressDlg is open
    /// </summary>
    public sealed class DiscoveryAddDevicesForAccountCondition : IConditionEvaluator
    {
        public bool IsValid(object caller, Condition condition)
        {
            AccountingDevicesViewCondition adce = new AccountingDevicesViewCondition();

            // Outside the accounting devices view the entry is excluded. Inside it, the entry is
            // enabled only while no discovery progress dialog is visible, and disabled while one
            // is open.
            if (!adce.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

            if (DiscoveryProgressDlg.VisibleInstances.Count == 0)
            {
                condition.Action = ConditionFailedAction.Nothing;
                return true;
            }

            condition.Action = ConditionFailedAction.Disable;
            return false;
        }
    }
    /// <summary>
    /// Checks is accounting view selected and it holds an account
    /// </summary>
    public sealed class AccountsViewCondition : IConditionEvaluator
    {
        public bool IsValid(object caller, Condition condition)
        {
            #region Check for Accounting view
            //Accounting view is selected.
            AccountInfoConditionEvaluator avc = new AccountInfoConditionEvaluator();

            // Excludes the entry unless the accounting view is active and its Data contains
            // ACCOUNT_ID. This is the accounts counterpart of the DEVICE_ID test in
            // AccountingDevicesViewCondition.
            if (!avc.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }
            #endregion

            //Look at the selected QV to see what type of view it is
            if (!WorkbenchForm.Instance.ActiveManagerView.Data.Contains("ACCOUNT_ID"))
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

            condition.Action = ConditionFailedAction.Nothing;
            return true;
        }
    }

    /// <summary>
    /// Checks is the accounting devices view selected
    /// </summary>
    public sealed class AccountingDevicesViewExcludeCondition : IConditionEvaluator
    {
        public bool IsValid(object caller, Condition condition)
        {
            // Variant of AccountingDevicesViewCondition that excludes the entry instead of
            // disabling it.
            AccountingDevicesViewCondition accountsViewCondition = new AccountingDevicesViewCondition();
            if (!accountsViewCondition.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

            condition.Action = ConditionFailedAction.Nothing;
            return true;
        }
    }

    /// <summary>
    /// Checks is the accounting devices view selected
    /// </summary>
    public sealed class AccountingDevicesViewCondition : IConditionEvaluator
    {
        public bool IsValid(object caller, Condition condition)
        {
            // Builds on AccountInfoConditionEvaluator and then disables the entry unless the
            // active manager view's Data contains DEVICE_ID. The unmanaged-device and discovery
            // evaluators above depend on this check.
            AccountInfoConditionEvaluator mviewCondition = new AccountInfoConditionEvaluator();
            if (!mviewCondition.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            //Look at the selected QV to see what type of view it is
            if (!WorkbenchForm.Instance.ActiveManagerView.Data.Contains("DEVICE_ID"))
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            condition.Action = ConditionFailedAction.Nothing;

            return true;
        }
    }

    /// <summary>
    /// Checks is Accounting view selected.
    /// </summary>
    public sealed class AccountInfoConditionEvaluator : IConditionEvaluator
    {
        /// <summary>
        /// Checks is Accounting view selected.
        /// </summary>
        /// <param name="caller"></param>
        /// <param name="condition"></param>
        /// <returns>Is Accounting view selected.</returns>
        public bool IsValid(object caller, Condition condition)
        {

            // Workspace is loaded.
            WorkspaceConditionEvaluator wsce = new WorkspaceConditionEvaluator();
            // The checks run from the general to the specific: workspace loaded, accounting
            // feature visible, an active manager view present, and that view being an
            // AccountInfoManagerView. The first failure disables the entry.
            if (!wsce.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            if (!AccountInfo.Instance.Visible)
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            // Check that Accounting  QuickView
            if (WorkbenchForm.Instance.ActiveManagerView == null)
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            if (WorkbenchForm.Instance.ActiveManagerView is AccountInfoManagerView == false)
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            condition.Action = ConditionFailedAction.Nothing;
            return true;
        }
    }

    /// <summary>
    /// Checks is Accounting view selected.
    /// </summary>
    public sealed class AccountInfoExcludeConditionEvaluator : IConditionEvaluator
    {
        public bool IsValid(object caller, Condition condition)
        {
            AccountInfoConditionEvaluator dice = new AccountInfoConditionEvaluator();
            // Variant that excludes the entry instead of disabling it.
            if (!dice.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

            condition.Action = ConditionFailedAction.Nothing;
            return true;
        }
    }

    /// <summary>
    /// Checks is Accounting view selected.
    /// </summary>
    public sealed class AccountInfoDisableConditionEvaluator : IConditionEvaluator
    {
        public bool IsValid(object caller, Condition condition)
        {
            AccountInfoConditionEvaluator dice = new AccountInfoConditionEvaluator();
            // Disabling variant; it gives the same outcome as AccountInfoConditionEvaluator
            // itself, which also disables.
            if (!dice.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            condition.Action = ConditionFailedAction.Nothing;
            return true;
        }
    }

    /// <summary>
    /// Checks that all selected items are accounting items.
    /// </summary>
    public sealed class AccountConditionEvaluator : IConditionEvaluator
    {
        public bool IsValid(object caller, Condition condition)
        {
            WorkspaceConditionEvaluator wsce = new WorkspaceConditionEvaluator();
            if (!wsce.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            if (WorkbenchForm.Instance.ActiveManagerView == null)
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            // Every selected id must resolve to a data row in the shared AccountInfo instance. An
            // empty selection passes, while one unknown id or an exception from the lookup
            // disables the entry.
            foreach (string id in WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds)
            {
                try
                {
                    if (AccountInfo.Instance.GetDataRow(id) == null)
                    {
                        condition.Action = ConditionFailedAction.Disable;
                        return false;
                    }
                }
                catch (System.Exception)
                {
                    condition.Action = ConditionFailedAction.Disable;
                    return false;
                }
            }

            condition.Action = ConditionFailedAction.Nothing;
            return true;
        }
    }
}
