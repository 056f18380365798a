using ICSharpCode.Core;
using System;

namespace Fenvevo.Account.Applications.AccountInfo
{
    /// <summary>
    /// Determines whether "Other" account is selected.
    /// </summary>
    public sealed class IsOtherConditionEvaluator : IConditionEvaluator
    {
        #region IConditionEvaluator members

        /// <summary>
        /// Determines whether "Other" account is selected.
        /// </summary>
        /// <param name="caller"></param>
        /// <param name="condition"></param>
        /// <returns>
        /// True - "Other" account is not selected
        /// False - "Other" account is selected
        /// </returns>
        public bool IsValid(object caller, Condition condition)
        {
            // A failing workspace check disables the command.
            Core.Workbench.WorkspaceConditionEvaluator operation1 = new Core.Workbench.WorkspaceConditionEvaluator();
            if (operation1.IsValid(caller, condition) == false)
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            // The test reads AccountInfo's own selected ids, not the manager view selection, and
            // is skipped when there is no AccountInfo instance.
            if ( AccountInfo.Instance != null && AccountInfo.Instance.SelectedIds.Exists(ContainsOther))
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            condition.Action = ConditionFailedAction.Nothing;
            return true;
        }

        #endregion

        #region Internal methods

        /// <summary>
        /// Predicate for List.Exists; null ids never match.
        /// </summary>
        private static bool ContainsOther(string accountId)
        {
            if (accountId == null)
            {
                return false;
            }

            // The comparison ignores case, so "Other" and "OTHER" both match. ToLower uses the
            // current culture.
            return accountId.ToLower() == "other";
        }

        #endregion
    }

    /// <summary>
    /// Determines availability of selecting multiply managed devices.
    /// </summary>
    public sealed class SelectedMultiManagedDeviceExcludeConditionEvaluator : IConditionEvaluator
    {
        #region Constructors

        #endregion

        #region IConditionEvaluator members

        /// <summary>
        /// Determines availability of selecting multiply managed devices.
        /// </summary>
        /// <param name="caller"></param>
        /// <param name="condition"></param>
        /// <returns>
        /// True - multiply managed devices are selected
        /// False - multiply managed devices are deselected
        /// </returns>
        public bool IsValid(object caller, Condition condition)
        {
            // Hides the command whenever the multi-managed-device check fails.
            SelectedMultiManagedDeviceConditionEvaluator operation1 = new SelectedMultiManagedDeviceConditionEvaluator();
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

}
