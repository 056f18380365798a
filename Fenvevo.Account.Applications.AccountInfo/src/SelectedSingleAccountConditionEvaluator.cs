using ICSharpCode.Core;
using Fenvevo.Core.Workbench;

namespace Fenvevo.Account.Applications.AccountInfo
{ 
    /// <summary>
    /// Determines whether only single account selected.
    /// </summary>
    public sealed class SelectedSingleAccountConditionEvaluator : IConditionEvaluator
    {
        #region IConditionEvaluator members

        /// <summary>
        /// Determines whether only single account selected.
        /// </summary>
        /// <param name="caller"></param>
        /// <param name="condition"></param>
        /// <returns>
        /// True - account selected
        /// False - account deselected or
        /// single and multiple devices selected
        /// </returns>
        public bool IsValid(object caller, Condition condition)
        {
            // The checks run in this order, and every failure disables instead of hiding.
            AccountInfoConditionEvaluator operation1 = new AccountInfoConditionEvaluator();
            if (operation1.IsValid(caller, condition) == false)
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }
            AccountsViewCondition operation2 = new AccountsViewCondition();
            if (operation2.IsValid(caller, condition) == false)
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }
            // Requires exactly one selected item, unlike the single-or-multiple variant below.
            SingleSelectConditionEvaluator operation3 = new SingleSelectConditionEvaluator();
            if (operation3.IsValid(caller, condition) == false)
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }
            AccountConditionEvaluator operation4 = new AccountConditionEvaluator();
            if (operation4.IsValid(caller, condition) == false)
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
    /// Determines whether only one or more account selected.
    /// </summary>
    public sealed class SelectedSingleOrMultipleAccountExcludeConditionEvaluator : IConditionEvaluator
    {
        #region IConditionEvaluator members

        /// <summary>
        /// Determines whether only one or more account selected.
        /// </summary>
        /// <param name="caller"></param>
        /// <param name="condition"></param>
        /// <returns>
        /// True  account selected
        /// False - account deselected or
        /// single and multiple devices selected
        /// </returns>
        public bool IsValid(object caller, Condition condition)
        {
            // Wraps the base check so that any failure hides the command.
            SelectedSingleOrMultipleAccountConditionEvaluator operation1 = new SelectedSingleOrMultipleAccountConditionEvaluator();
            if (operation1.IsValid(caller, condition) == false)
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }
            condition.Action = ConditionFailedAction.Nothing;
            return true;
        }

        #endregion
    }

    /// <summary>
    /// Determines whether only one or more account selected or the account view selected.
    /// </summary>
    public sealed class SelectedSingleOrMultipleAccountExcludeDisableConditionEvaluator : IConditionEvaluator
    {
        #region IConditionEvaluator members

        /// <summary>
        /// Determines whether only one or more account selected or the account view selected.
        /// </summary>
        /// <param name="caller"></param>
        /// <param name="condition"></param>
        /// <returns>
        /// True account selected
        /// False - account deselected or
        /// single and multiple devices selected or no device 
        /// for the "omit" button status
        /// </returns>
        public bool IsValid(object caller, Condition condition)
        {
            // The devices view result is only used to choose between hiding and disabling when the
            // account check fails.
            SelectedSingleOrMultipleAccountConditionEvaluator operation1 = new SelectedSingleOrMultipleAccountConditionEvaluator();
            AccountingDevicesViewExcludeCondition operation2 = new AccountingDevicesViewExcludeCondition();
            if (operation1.IsValid(caller, condition) == false)
            {
                // When the devices view condition fails, the option is only greyed out; when it
                // holds, the option is hidden.
                if ( operation2.IsValid(caller, condition) == false )
                {
                    condition.Action = ConditionFailedAction.Disable;
                }
                else
                {
                    condition.Action = ConditionFailedAction.Exclude;
                }

                return false;
            }
            condition.Action = ConditionFailedAction.Nothing;
            return true;
        }

        #endregion
    }

    /// <summary>
    /// Detetmines whether only one or more account selected.
    /// </summary>
    public sealed class SelectedSingleOrMultipleAccountConditionEvaluator : IConditionEvaluator
    {
        #region IConditionEvaluator members

        /// <summary>
        /// Determines whether only one or more account selected.
        /// </summary>
        /// <param name="caller"></param>
        /// <param name="condition"></param>
        /// <returns>
        /// True - account selected
        /// False - account deselected or
        /// single and multiple devices selected
        /// </returns>
        public bool IsValid(object caller, Condition condition)
        {
            AccountInfoConditionEvaluator operation1 = new AccountInfoConditionEvaluator();
            if (operation1.IsValid(caller, condition) == false)
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }
            // Leaving the accounts view is the only failure here that hides; the others disable.
            AccountsViewCondition operation2 = new AccountsViewCondition();
            if (operation2.IsValid(caller, condition) == false)
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }
            // Any non-empty selection qualifies, so one account or several both pass.
            SelectConditionEvaluator operation3 = new SelectConditionEvaluator();
            if (operation3.IsValid(caller, condition) == false)
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }
            AccountConditionEvaluator operation4 = new AccountConditionEvaluator();
            if (operation4.IsValid(caller, condition) == false)
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }
            condition.Action = ConditionFailedAction.Nothing;
            return true;
        }

        #endregion
    }
}
