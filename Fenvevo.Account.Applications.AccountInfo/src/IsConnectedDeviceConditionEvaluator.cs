using ICSharpCode.Core;
using System;
using System.Data;

namespace Fenvevo.Account.Applications.AccountInfo
{
    /// <summary>
    /// Determines whether only one device is selected and connected.
    /// </summary>
    public sealed class IsConnectedDeviceConditionEvaluator : IConditionEvaluator
    {
        #region Constructors

        #endregion

        #region IConditionEvaluator members

        /// <summary>
        /// Determines whether only one device is selected and connected.
        /// </summary>
        /// <param name="caller"></param>
        /// <param name="condition"></param>
        /// <returns>
        /// True - only one device is selected and connected
        /// False - otherwise
        /// </returns>
        public bool IsValid(object caller, Condition condition)
        {
            // Exceptions from the device lookup are turned into a disabled state so evaluating a
            // menu never throws.
            try
            {
                ConnectedDeviceConditionEvaluator operation = new ConnectedDeviceConditionEvaluator();
                if (operation.IsValid(caller, condition) == false)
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

            // Reached only when exactly one selected device passes the connection test.
            condition.Action = ConditionFailedAction.Nothing;

            return true;
        }

        #endregion
    }

    /// <summary>
    /// Determines whether only one or more than one device are selected and connected.
    /// </summary>
    public sealed class IsConnectedMultiDeviceConditionEvaluator : IConditionEvaluator
    {
        #region Constructors

        #endregion

        #region IConditionEvaluator members

        /// <summary>
        /// Determines whether only one or more than one device are selected and connected.
        /// </summary>
        /// <param name="caller"></param>
        /// <param name="condition"></param>
        /// <returns>
        /// True - only one or more than one device are selected and connected
        /// False - otherwise
        /// </returns>
        public bool IsValid(object caller, Condition condition)
        {
            // Same as the single-device wrapper, except every selected device has to be connected.
            try
            {
                ConnectedMultiDeviceConditionEvaluator operation = new ConnectedMultiDeviceConditionEvaluator();
                if (operation.IsValid(caller, condition) == false)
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

            condition.Action = ConditionFailedAction.Nothing;

            return true;
        }

        #endregion
    }

    /// <summary>
    /// Determines whether selected device is connected.
    /// </summary>
    public sealed class ConnectedDeviceConditionEvaluator : IConditionEvaluator
    {
        #region Constructors

        #endregion

        #region IConditionEvaluator members

        /// <summary>
        /// These are compared against the upper-cased DEVICE_STATUS value, so they have to stay
        /// upper case.
        /// </summary>
        private const string STATUS_NOT_CONNECTED       = "NOT CONNECTED";
        private const string STATUS_UPGRADING           = "UPGRADING";
        private const string STATUS_CONFIGURING         = "CONFIGURING";


        /// <summary>
        /// Determines whether selected device is connected.
        /// </summary>
        /// <param name="caller"></param>
        /// <param name="condition"></param>
        /// <returns>
        /// True - selected device is connected
        /// False - otherwise
        /// </returns>
        public bool IsValid(object caller, Condition condition)
        {
            if (Core.Workbench.WorkbenchForm.Instance == null )
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

            if (Core.Workbench.WorkbenchForm.Instance.ActiveManagerView == null)
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

            // Exactly one item must be selected; zero or many disables the command rather than
            // hiding it.
            if (Core.Workbench.WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds.Count != 1)
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            try
            {
                // IsConnected can throw on a bad row value; the catch below maps that to Disable.
                if (IsConnected(Core.Workbench.WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds[0]) == false)
                {
                    condition.Action = ConditionFailedAction.Disable;
                    return false;
                }
            }
            catch
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            condition.Action = ConditionFailedAction.Nothing;

            return true;
        }

        /// <summary>
        /// Returns false for an unknown id, a table without DEVICE_STATUS, a blocked status, or a
        /// busy device. Any other status, including an empty one, counts as connected.
        /// </summary>
        public static bool IsConnected( string SelectedDeviceID )
        {
            DataRow deviceRow = AccountInfo.Instance.GetDataRow(SelectedDeviceID);

            if (deviceRow != null)
            {
                if (!deviceRow.Table.Columns.Contains("DEVICE_STATUS"))
                {
                    return false;
                }

                // A DBNull value turns into an empty string here and so passes as connected unless
                // the device is busy.
                string status = deviceRow["DEVICE_STATUS"].ToString().ToUpper();

                // The busy check runs last, so it is only consulted when the status itself is not
                // blocking.
                if (status == STATUS_NOT_CONNECTED ||
                    status == STATUS_UPGRADING ||
                    status == STATUS_CONFIGURING || 
                    AccountInfo.Instance.IsDeviceBusy(SelectedDeviceID) )
                {
                    return false;
                }
                else
                    return true;

            }
            return false;
        }

        #endregion
    }

    /// <summary>
    /// Determines whether one or more connected device are selected.
    /// </summary>
    public sealed class ConnectedMultiDeviceConditionEvaluator : IConditionEvaluator
    {
        #region Constructors

        #endregion

        #region IConditionEvaluator members

        /// <summary>
        /// Determines whether one or more connected device are selected.
        /// </summary>
        /// <param name="caller"></param>
        /// <param name="condition"></param>
        /// <returns>
        /// True - one or more connected device are selected
        /// False - otherwise
        /// </returns>
        public bool IsValid(object caller, Condition condition)
        {
            if (Core.Workbench.WorkbenchForm.Instance == null)
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

            if (Core.Workbench.WorkbenchForm.Instance.ActiveManagerView == null)
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

            // An empty selection disables; otherwise the first device that is not connected fails
            // the whole set.
            if (Core.Workbench.WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds.Count == 0 )
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            try
            {
                // With three selected ids where the second is unconnected, the loop stops at the
                // second and disables.
                foreach (string id in Core.Workbench.WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds)
                {
                    if ( ConnectedDeviceConditionEvaluator.IsConnected( id ) == false )
                    {
                        condition.Action = ConditionFailedAction.Disable;
                        return false;
                    }
                }
            }
            catch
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
    /// Determines whether the selected device is connected.
    /// </summary>
    public sealed class HasOneConnectedFromMultiDeviceConditionEvaluator : IConditionEvaluator
    {
        #region Constructors

        #endregion

        #region IConditionEvaluator members

        /// <summary>
        /// Determines whether selected device is connected.
        /// </summary>
        /// <param name="caller"></param>
        /// <param name="condition"></param>
        /// <returns>
        /// True - selected device is connected
        /// False - otherwise
        /// </returns>
        public bool IsValid(object caller, Condition condition)
        {
            // Unlike the sibling evaluators, a missing workbench or view disables here rather than
            // hiding.
            if (Core.Workbench.WorkbenchForm.Instance == null )
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            if (Core.Workbench.WorkbenchForm.Instance.ActiveManagerView == null)
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            if (Core.Workbench.WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds.Count == 0)
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            try
            {
                // The check passes on the first connected device; ids later in the selection are
                // never examined.
                foreach (string id in Core.Workbench.WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds)
                {
                    if ( ConnectedDeviceConditionEvaluator.IsConnected( id ) == true)
                    {
                        condition.Action = ConditionFailedAction.Nothing;
                        return true;
                    }
                }
            }
            catch
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            // Reached when no selected device is connected.
            condition.Action = ConditionFailedAction.Disable;
            return false;
        }
        #endregion
    }
}
