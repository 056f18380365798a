using ICSharpCode.Core;
using Fenvevo.Core.Workbench;

namespace Fenvevo.Account.Applications.AccountInfo
{
    /// <summary>
    /// Determines availability of refreshing of all accounts and states option.
    /// </summary>
    public sealed class AccountingRefreshAllStatesConditionEvaluator : IConditionEvaluator
    {
        #region Constructors

        #endregion

        #region IConditionEvaluator members

        /// <summary>
        /// Determines availability of refreshing of all accounts and states option.
        /// </summary>
        /// <param name="caller"></param>
        /// <param name="condition"></param>
        /// <returns>
        /// True - refreshing is available
        /// False - refreshing is unavailable
        /// </returns>
        public bool IsValid(object caller, Condition condition)
        {

            // An empty display hides the refresh option.
            NotEmptyDisplayConditionEvaluator operation1 = new NotEmptyDisplayConditionEvaluator();
            if (operation1.IsValid(caller, condition) == false)
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

            AccountInfoConditionEvaluator operation2 = new AccountInfoConditionEvaluator();
            if (operation2.IsValid(caller, condition) == false)
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

            // Inside account info, a failing devices view check greys the option out instead of
            // hiding it.
            AccountingDevicesViewExcludeCondition operation3 = new AccountingDevicesViewExcludeCondition();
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
}
