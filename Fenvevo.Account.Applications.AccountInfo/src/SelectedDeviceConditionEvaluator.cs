/*
 * Decides, for menu and toolbar conditions, whether the devices selected in the active manager
 * view are licensed to be managed. It reads each selected id's data row from AccountInfo.Instance
 * and unboxes its MANAGE value as an int, where zero counts as unmanaged. Each IsValid first runs
 * other condition evaluators in order and stops at the first that fails. All of them write to the
 * same Condition, so the Action set last before returning is the one the caller sees. The two
 * Excluder classes return true as soon as any selected row matches. The two Disable classes wrap
 * them and replace whatever Action they set on failure with Disable.
 */
using ICSharpCode.Core;
using Fenvevo.Core.Workbench;
using System;
using System.Data;

namespace Fenvevo.Account.Applications.AccountInfo
{


    /// <summary>
    /// Determines whether the selected device is licensed to be managed.
    /// </summary>
    public sealed class SelectedManagedDeviceConditionEvaluator : IConditionEvaluator
    {
        #region Constructors

        #endregion

        #region IConditionEvaluator members

        /// <summary>
        /// Determines availability of connect option.
        /// </summary>
        /// <param name="caller"></param>
        /// <param name="condition"></param>
        /// <returns>
        /// True - connect is available
        /// False - connect is unavailable
        /// </returns>
        public bool IsValid(object caller, Condition condition)
        {
            // Every prerequisite failure here disables the item. The checks run in this order, so
            // a later evaluator is reached only when all earlier ones passed.
            AccountInfoConditionEvaluator operation1 = new AccountInfoConditionEvaluator();
            if (operation1.IsValid(caller, condition) == false)
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            AccountingDevicesViewCondition operation2 = new AccountingDevicesViewCondition();
            if (operation2.IsValid(caller, condition) == false)
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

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

            // The try covers the row lookup and the unboxing cast. If MANAGE is missing from the
            // row's table, holds DBNull or holds a boxed type other than int, the access or cast
            // throws and the catch below disables the item.
            try
            {
                // Only the first selected id is examined. An empty selection falls to the else
                // branch and disables.
                if ( Core.Workbench.WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds.Count > 0 )
                {
                    string id = Core.Workbench.WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds[0];
                    DataRow deviceRow = AccountInfo.Instance.GetDataRow( id );

                    // A null row from GetDataRow leaves nothing to test, so the item is disabled.
                    if ( deviceRow == null )
                    {
                        condition.Action = ConditionFailedAction.Disable;
                        return false;
                    }

                    /// We consider connection properties if the device is licensed to be managed
                    if ( (int) deviceRow["MANAGE"] == 0 )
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
            catch (Exception)
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            // Reached only when all four evaluators passed and the first selected row has a
            // nonzero MANAGE value, for example MANAGE = 1.
            condition.Action = ConditionFailedAction.Nothing;

            return true;
        }
        #endregion
    }

    /// <summary>
    /// Runs the same checks as SelectedManagedDeviceExcluderConditionEvaluator, but sets Disable
    /// rather than Exclude when they fail.
    /// </summary>
    public sealed class SelectedManagedDeviceDisableConditionEvaluator : IConditionEvaluator
    {
        #region Constructors

        #endregion

        #region IConditionEvaluator members

        /// <summary>
        /// Determines availability of connect option.
        /// </summary>
        /// <param name="caller"></param>
        /// <param name="condition"></param>
        /// <returns>
        /// True - connect is available
        /// False - connect is unavailable
        /// </returns>
        public bool IsValid(object caller, Condition condition)
        {
            // The inner evaluator writes its own Action to the shared Condition. The assignment
            // below overwrites it, so every failure path, including its caught exceptions, ends as
            // Disable.
            SelectedManagedDeviceExcluderConditionEvaluator operation1 = new SelectedManagedDeviceExcluderConditionEvaluator();
            if (operation1.IsValid(caller, condition) == false)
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
    /// Succeeds when at least one selected device row has a nonzero MANAGE value. It sets Exclude
    /// on every failure path, including prerequisite failures and caught exceptions.
    /// </summary>
    public sealed class SelectedManagedDeviceExcluderConditionEvaluator : IConditionEvaluator
    {
        #region Constructors

        #endregion

        #region IConditionEvaluator members

        /// <summary>
        /// Determines availability of connect option.
        /// </summary>
        /// <param name="caller"></param>
        /// <param name="condition"></param>
        /// <returns>
        /// True - connect is available
        /// False - connect is unavailable
        /// </returns>
        public bool IsValid(object caller, Condition condition)
        {
            AccountInfoConditionEvaluator operation1 = new AccountInfoConditionEvaluator();
            if (operation1.IsValid(caller, condition) == false)
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

            AccountingDevicesViewCondition operation2 = new AccountingDevicesViewCondition();
            if (operation2.IsValid(caller, condition) == false)
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

            AccountConditionEvaluator operation4 = new AccountConditionEvaluator();
            if (operation4.IsValid(caller, condition) == false)
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

            // An exception anywhere in the loop ends the scan at once, so a managed device later
            // in the selection is never reached.
            try
            {
                if (Core.Workbench.WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds.Count > 0)
                {
                    // Returns on the first match and skips ids whose row is null. For a selection
                    // of A with MANAGE 0, B with no row and C with MANAGE 2, the loop passes A and
                    // B and returns true at C.
                    foreach (string id in Core.Workbench.WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds)
                    {
                        DataRow deviceRow = AccountInfo.Instance.GetDataRow(id);

                        if ( deviceRow != null )
                        { 
                                /// We consider connection properties if the device is licensed to be managed
                            if ( (int)deviceRow["MANAGE"] != 0 )
                            {
                                condition.Action = ConditionFailedAction.Nothing;
                                return true;
                            }
                        }
                    }
                    // Reached when every selected id had a null row or MANAGE 0.
                    condition.Action = ConditionFailedAction.Exclude;
                    return false;
                }
                else
                {
                    condition.Action = ConditionFailedAction.Exclude;
                    return false;
                }
            }
            catch (Exception)
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

        }
        #endregion
    }

    /// <summary>
    /// Wraps SelectedUnmanagedDeviceExcluderConditionEvaluator and turns each of its failures into
    /// Disable. It is the unmanaged counterpart of the managed Disable wrapper.
    /// </summary>
    public sealed class SelectedUnmanagedDeviceDisableConditionEvaluator : IConditionEvaluator
    {
        #region Constructors

        #endregion

        #region IConditionEvaluator members

        /// <summary>
        /// Determines availability of connect option.
        /// </summary>
        /// <param name="caller"></param>
        /// <param name="condition"></param>
        /// <returns>
        /// True - connect is available
        /// False - connect is unavailable
        /// </returns>
        public bool IsValid(object caller, Condition condition)
        {
            // Whether the inner evaluator chose Exclude or Disable, the assignment below leaves
            // Disable on the shared Condition.
            SelectedUnmanagedDeviceExcluderConditionEvaluator operation1 = new SelectedUnmanagedDeviceExcluderConditionEvaluator();
            if (operation1.IsValid(caller, condition) == false)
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
    /// Mirrors the managed excluder with the test reversed: it succeeds when at least one selected
    /// row has MANAGE equal to zero.
    /// </summary>
    public sealed class SelectedUnmanagedDeviceExcluderConditionEvaluator : IConditionEvaluator
    {
        #region Constructors

        #endregion

        #region IConditionEvaluator members

        /// <summary>
        /// Determines availability of connect option.
        /// </summary>
        /// <param name="caller"></param>
        /// <param name="condition"></param>
        /// <returns>
        /// True - connect is available
        /// False - connect is unavailable
        /// </returns>
        public bool IsValid(object caller, Condition condition)
        {
            AccountInfoConditionEvaluator operation1 = new AccountInfoConditionEvaluator();
            if (operation1.IsValid(caller, condition) == false)
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

            // Unlike the managed excluder, only the first prerequisite failure sets Exclude. A
            // failed view or account check sets Disable, as does an exception caught below.
            AccountingDevicesViewCondition operation2 = new AccountingDevicesViewCondition();
            if (operation2.IsValid(caller, condition) == false)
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

            try
            {
                if (Core.Workbench.WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds.Count > 0)
                {
                    // For a selection of A with MANAGE 1 and B with MANAGE 0, the loop passes A
                    // and returns true at B. A selection whose rows are all managed or null falls
                    // through to Exclude.
                    foreach (string id in Core.Workbench.WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds)
                    {
                        DataRow deviceRow = AccountInfo.Instance.GetDataRow(id);

                        if (deviceRow != null)
                        {
                            /// We consider connection properties if the device is licensed to be managed
                            if ((int)deviceRow["MANAGE"] == 0 )
                            {
                                condition.Action = ConditionFailedAction.Nothing;
                                return true;
                            }
                        }
                    }
                    condition.Action = ConditionFailedAction.Exclude;
                    return false;
                }
                else
                {
                    condition.Action = ConditionFailedAction.Exclude;
                    return false;
                }
            }
            catch (Exception)
            {
                // A failed lookup or cast here disables the item, whereas an empty or non-matching
                // selection excludes it.
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

        }
        #endregion
    }
}
