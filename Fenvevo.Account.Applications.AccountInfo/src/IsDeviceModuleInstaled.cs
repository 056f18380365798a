using ICSharpCode.Core;
using Fenvevo.Core.Workbench;
using System;
using System.Windows.Forms;

namespace Fenvevo.Account.Applications.AccountInfo
{
    /// <summary>
    /// Determines whether any device module is installed and displayed.
    /// </summary>
    public sealed class IsDeviceModuleInstaled : IConditionEvaluator
    {
        #region Constructors

        #endregion

        #region IConditionEvaluator members

        /// <summary>
        /// Determines whether any device module is installed and displayed.
        /// </summary>
        /// <param name="caller"></param>
        /// <param name="condition"></param>
        /// <returns>
        /// True - at least one device module is installed
        /// False - no device module is installed
        /// </returns>
        public bool IsValid(object caller, Condition condition)
        {

            // The workspace check runs first so an absent workspace returns false with whatever
            // action that evaluator set, before any workbench state is read.
            WorkspaceConditionEvaluator evaluator = new WorkspaceConditionEvaluator();
            if (evaluator.IsValid(caller, condition) == false)
            {
                return false;
            }

            // Each link of the chain is checked in turn because the tree walk below dereferences
            // all of them; a missing view or tree disables rather than hides the command.
            if (WorkbenchForm.Instance == null ||
                WorkbenchForm.Instance.ActiveManagerView == null ||
                WorkbenchForm.Instance.ActiveManagerView.TreeNodeData == null)
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            // Only top-level nodes are inspected; a device module counts as installed when a root
            // node's string tag contains "Device" and it has at least one descendant.
            foreach (TreeNode node in WorkbenchForm.Instance.ActiveManagerView.TreeNodeData.TreeView.Nodes)
            {
                // The match is case-sensitive and a substring match, so any tag containing
                // "Device" qualifies; an empty module node (count 0) does not.
                if ( node.Tag != null && node.Tag is string && 
                    ( node.Tag as string ).Contains( "Device" ) == true &&
                    node.GetNodeCount( true ) > 0 )
                {
                    // Success clears the action so a caller reusing the same condition object does
                    // not inherit an earlier Disable.
                    condition.Action = ConditionFailedAction.Nothing;
                    return true;
                }
            }

            // Reached when no root node qualifies, including when the tree has no nodes at all.
            condition.Action = ConditionFailedAction.Disable;

            return false;
        }

        #endregion
    }

    /// <summary>
    /// Determines device selection and validity for account operations.
    /// </summary>
    public sealed class SelectValidDeviceConditionEvaluator : IConditionEvaluator
    {
        #region Constructors

        #endregion

        #region IConditionEvaluator members

        /// <summary>
        /// Determines device selection and validity for account operations.
        /// </summary>
        /// <param name="caller"></param>
        /// <param name="condition"></param>
        /// <returns>
        /// True - only the account data are selected and none others
        /// False - not only the account data are selected
        /// </returns>
        public bool IsValid(object caller, Condition condition)
        {
            // Selection is checked before the account check, and either failure disables the
            // command rather than hiding it.
            SelectConditionEvaluator selectEvaluator = new SelectConditionEvaluator();
            if (selectEvaluator.IsValid(caller, condition) == false)
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            AccountConditionEvaluator accountConditionEvaluator = new AccountConditionEvaluator();
            if (accountConditionEvaluator.IsValid(caller, condition) == false)
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            // Both checks write to the shared condition, so the action is reset here to undo
            // whatever they left behind.
            condition.Action = ConditionFailedAction.Nothing;
            return true;
        }

        #endregion
    }

    /// <summary>
    /// Determines availability of accounting device homepage toolbar option.
    /// </summary>
    public sealed class AccountingDeviceHomepageToolbarConditionEvaluator : IConditionEvaluator
    {
        #region Constructors

        #endregion

        #region IConditionEvaluator members

        /// <summary>
        /// Determines availability of accounting device homepage toolbar option.
        /// </summary>
        /// <param name="caller"></param>
        /// <param name="condition"></param>
        /// <returns>
        /// True - homepage is available
        /// False - homepage is unavailable
        /// </returns>
        public bool IsValid(object caller, Condition condition)
        {
            // Its result is ignored; the call only runs for its effect on the condition, and every
            // later branch overwrites the action anyway.
            IsDeviceModuleInstaled operation1 = new IsDeviceModuleInstaled();
            operation1.IsValid(caller, condition);

            // Outside the accounting devices view the toolbar option is hidden; inside it, the
            // remaining failures only disable it.
            AccountingDevicesViewCondition operation3 = new AccountingDevicesViewCondition();
            if (operation3.IsValid(caller, condition) == false)
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

            AccountConditionEvaluator operation4 = new AccountConditionEvaluator();
            if (operation4.IsValid(caller, condition) == false)
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            // The homepage needs exactly one selected item; zero or several selections disable it.
            if (WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds.Count != 1)
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            condition.Action = ConditionFailedAction.Nothing;
            return true;
        }

        #endregion
    }

    /// <summary>
    /// Determines availability of accounting device homepage option.
    /// </summary>
    public sealed class AccountingDeviceHomepageConditionEvaluator : IConditionEvaluator
    {
        #region Constructors

        #endregion

        #region IConditionEvaluator members

        /// <summary>
        /// Determines availability of accounting device homepage option.
        /// </summary>
        /// <param name="caller"></param>
        /// <param name="condition"></param>
        /// <returns>
        /// True - homepage is available
        /// False - homepage is unavailable
        /// </returns>
        public bool IsValid(object caller, Condition condition)
        {
            // The result decides whether later view failures hide or grey out the option: hidden
            // when a device module exists, greyed out when none does.
            IsDeviceModuleInstaled operation1 = new IsDeviceModuleInstaled();
            bool deviceModuleInstalled = operation1.IsValid(caller, condition);

            AccountInfoConditionEvaluator operation2 = new AccountInfoConditionEvaluator();
            if (operation2.IsValid(caller, condition) == false)
            {
                // Example: with no device module installed, leaving the account info view disables
                // the option instead of removing it.
                condition.Action = deviceModuleInstalled ? ConditionFailedAction.Exclude : ConditionFailedAction.Disable;
                return false;
            }

            AccountingDevicesViewCondition operation3 = new AccountingDevicesViewCondition();
            if (operation3.IsValid(caller, condition) == false)
            {
                condition.Action = deviceModuleInstalled ? ConditionFailedAction.Exclude : ConditionFailedAction.Disable;
                return false;
            }

            AccountConditionEvaluator operation4 = new AccountConditionEvaluator();
            if (operation4.IsValid(caller, condition) == false)
            {
                // Account and selection failures always disable, regardless of whether a device
                // module is installed.
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            if (WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds.Count != 1)
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            condition.Action = ConditionFailedAction.Nothing;
            return true;
        }

        #endregion
    }

    /// <summary>
    /// Determines availability of omit option.
    /// </summary>
    public sealed class RemoveFromViewConditionEvaluator : IConditionEvaluator
    {
        #region Constructors

        #endregion

        #region IConditionEvaluator members

        /// <summary>
        /// Determines availability of omit option.
        /// </summary>
        /// <param name="caller"></param>
        /// <param name="condition"></param>
        /// <returns>
        /// True - omit is available
        /// False - omit is unavailable
        /// </returns>
        public bool IsValid(object caller, Condition condition)
        {
            // Outside account info the omit option is hidden.
            AccountInfoConditionEvaluator operation1 = new AccountInfoConditionEvaluator();
            if (operation1.IsValid(caller, condition) == false)
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

            // This is the opposite test to the account variant below, so in any given view at most
            // one of the two omit options stays visible.
            AccountingDevicesViewExcludeCondition operation2 = new AccountingDevicesViewExcludeCondition();
            if (operation2.IsValid(caller, condition) == false)
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

            // The base workbench rule decides final enablement; its failure greys the option out
            // instead of hiding it.
            Core.Workbench.RemoveFromViewConditionEvaluator operation3 = new Core.Workbench.RemoveFromViewConditionEvaluator();
            if (operation3.IsValid(caller, condition) == false)
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            condition.Action = ConditionFailedAction.Nothing;
            return true;
        }

        #endregion
    }

    /// <summary>
    /// Determines availability of omit account option.
    /// </summary>
    public sealed class RemoveFromViewAccountConditionEvaluator : IConditionEvaluator
    {
        #region Constructors

        #endregion

        #region IConditionEvaluator members

        /// <summary>
        /// Determines availability of omit account option.
        /// </summary>
        /// <param name="caller"></param>
        /// <param name="condition"></param>
        /// <returns>
        /// True - omit account is available
        /// False - omit account is unavailable
        /// </returns>
        public bool IsValid(object caller, Condition condition)
        {
            AccountInfoConditionEvaluator operation1 = new AccountInfoConditionEvaluator();
            if (operation1.IsValid(caller, condition) == false)
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

            AccountingDevicesViewExcludeCondition operation2 = new AccountingDevicesViewExcludeCondition();
            // Inverted on purpose relative to the device omit rule: when the devices view
            // condition holds, this account omit option is hidden.
            if (operation2.IsValid(caller, condition) == true)
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

            Core.Workbench.RemoveFromViewConditionEvaluator operation3 = new Core.Workbench.RemoveFromViewConditionEvaluator();
            if (operation3.IsValid(caller, condition) == false)
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            condition.Action = ConditionFailedAction.Nothing;
            return true;
        }

        #endregion
    }

    /// <summary>
    /// Determines availability of Edit menu option - "Delete".
    /// </summary>
    public sealed class MultiplySelectConditionEvaluator : IConditionEvaluator
    {
        #region Constructors

        #endregion

        #region IConditionEvaluator members

        /// <summary>
        /// Determines availability of Edit menu option - "Delete".
        /// </summary>
        /// <param name="caller"></param>
        /// <param name="condition"></param>
        /// <returns>
        /// True - delete is enabled
        /// False - delete is disabled
        /// </returns>
        public bool IsValid(object caller, Condition condition)
        {
            // Without an active manager view the command is disabled rather than hidden.
            ActiveMVConditionEvaluator operation1 = new ActiveMVConditionEvaluator();
            if (operation1.IsValid(caller, condition) == false)
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }
            // Any non-zero selection count enables it, so multiple selections are allowed.
            if (WorkbenchForm.Instance.ActiveManagerView.SelectedItemCount > 0 )
            {
                condition.Action = ConditionFailedAction.Nothing;
                return true;
            }
            else
            {
                condition.Action = ConditionFailedAction.Disable;
            }

            return false;
        }

        #endregion
    }

    /// <summary>
    /// Determines availability of Edit menu option - "Delete".
    /// </summary>
    public sealed class EditMenuDeleteAccountConditionEvaluator : IConditionEvaluator
    {
        #region Constructors

        #endregion

        #region IConditionEvaluator members

        /// <summary>
        /// Determines availability of Edit menu option - "Delete".
        /// </summary>
        /// <param name="caller"></param>
        /// <param name="condition"></param>
        /// <returns>
        /// True - delete is enabled
        /// False - delete is disabled
        /// </returns>
        public bool IsValid(object caller, Condition condition)
        {
            // Unlike the multi-select rule, a missing active view hides this command.
            ActiveMVConditionEvaluator operation1 = new ActiveMVConditionEvaluator();
            if (operation1.IsValid(caller, condition) == false)
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

            // The command is only shown while the detail grid has focus; a focus elsewhere, or no
            // focused control, hides it.
            Control focusedControl = WorkbenchForm.Instance.FocusControl;
            if (focusedControl == null || focusedControl.Name == null || 
                focusedControl.Name.Equals("dgvDetail") == false )
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

            // Outside the accounts view the command is hidden; inside it, the remaining failures
            // only disable it.
            AccountsViewCondition operation2 = new AccountsViewCondition();
            if (operation2.IsValid(caller, condition) == true)
            {
                SelectedSingleAccountConditionEvaluator operation3 = new SelectedSingleAccountConditionEvaluator();
                if (operation3.IsValid(caller, condition) == true)
                {
                    // Deleting is refused while the "Other" account is among the selected ids.
                    IsOtherConditionEvaluator operation4 = new IsOtherConditionEvaluator();
                    if (operation4.IsValid(caller, condition) == true)
                    {
                        condition.Action = ConditionFailedAction.Nothing;
                        return true;
                    }
                    else
                    {
                        condition.Action = ConditionFailedAction.Disable;
                        return false;
                    }
                }
                else
                {
                    condition.Action = ConditionFailedAction.Disable;
                    return false;
                }
            }
 
            // Reached only when the accounts view condition fails.
            condition.Action = ConditionFailedAction.Exclude;
            return false;
        }

        #endregion
    }

    /// <summary>
    /// Determines availability of Edit menu option - "Delete".
    /// </summary>
    public sealed class EditMenuDeleteAccountDeviceConditionEvaluator : IConditionEvaluator
    {
        #region Constructors

        #endregion

        #region IConditionEvaluator members

        /// <summary>
        /// Determines availability of Edit menu option - "Delete".
        /// </summary>
        /// <param name="caller"></param>
        /// <param name="condition"></param>
        /// <returns>
        /// True - delete is enabled
        /// False - delete is disabled
        /// </returns>
        public bool IsValid(object caller, Condition condition)
        {
            ActiveMVConditionEvaluator operation1 = new ActiveMVConditionEvaluator();
            if (operation1.IsValid(caller, condition) == false)
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

            // Same detail-grid focus rule as the account delete command.
            Control focusedControl = WorkbenchForm.Instance.FocusControl;
            if (focusedControl == null || focusedControl.Name == null ||
                focusedControl.Name.Equals("dgvDetail") == false)
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

            // Both evaluators are created up front, but the second one only runs when the
            // selection check passes, because && short-circuits.
            SelectConditionEvaluator operation2 = new SelectConditionEvaluator();
            AccountingDevicesViewExcludeCondition operation3 = new AccountingDevicesViewExcludeCondition();
            // Any failure here hides the command; this variant never only disables it.
            if (operation2.IsValid(caller, condition) == true && operation3.IsValid(caller, condition) == true)
            {
                condition.Action = ConditionFailedAction.Nothing;
                return true;
            }
            else
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }
        }

        #endregion
    }
}
