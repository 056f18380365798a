using System.Data;
using System.Collections.Generic;

using Fenvevo.Device.Applications.CommonDeviceProperties;

using Fenvevo.Account.Data.AccountInfoData;

namespace Fenvevo.Account.Applications.AccountInfo
{
    /// <summary>
    /// Checks that the contents of a text box is a sub-account name that is not
    /// already used on the selected devices or in the given accounts table.
    /// </summary>
    public class AccountSubNameTextBoxValueChecker : TextBoxValueCharSetChecker
    {
        private bool accountSubNameAlreadyExists = false;

        private readonly DataTable accountsTable;
        private readonly List<string> devices;

        public AccountSubNameTextBoxValueChecker(List<string> devices)
            : base("A2")
        {
            this.devices = devices;
        }

        public AccountSubNameTextBoxValueChecker(DataTable accountsTable)
            : base("A2")
        {
            this.accountsTable = accountsTable;
        }        
        
        /// <summary>
        /// Returns true if s is empty or no sub-account with the name s (ignoring
        /// leading and trailing blanks) exists yet.
        /// </summary>
        /// <param name="s">a string</param>
        /// <returns>true if the sub-account name is empty or not used yet.</returns>
        public override bool CheckValue(string s)
        {
            //Sub-accounts can also be without any name
            if (string.IsNullOrEmpty(s))
                return true;

            accountSubNameAlreadyExists = false;
            if (this.devices != null)
            {
                foreach (string deviceId in this.devices)
                {
                    DataRow[] accountRows = AccountInfoMemoryDB.GetDeviceCounters(deviceId).Select("ACCOUNT_SUBNAME='" + s.Trim().Replace("'", "''") + "'");

                    if (accountRows.Length != 0)
                    {
                        accountSubNameAlreadyExists = true;
                        break;
                    }
                }
            }
            else if (this.accountsTable != null)
            {
                foreach (DataRow dr in this.accountsTable.Rows)
                {
                    object accountSubName = dr["ACCOUNT_SUBNAME"];
                    if (accountSubName != null)
                    {
                        if (accountSubName.ToString().Trim().Equals(s.Trim()))
                        {
                            accountSubNameAlreadyExists = true;
                            break;
                        }
                    }
                }
            }

            return !accountSubNameAlreadyExists;
        }

        /// <summary>
        /// Accepts every intermediate value.
        /// </summary>
        /// <param name="s">a string</param>
        /// <returns>always true.</returns>
        public override bool CheckIntermediateValue(string s)
        {
            return true;
        }

        /// <summary>
        /// An internationalized error message for indicating that a value is not valid.
        /// </summary>
        public override string ValueDescription
        {
            get
            {
                if (this.accountSubNameAlreadyExists)
                {
                    if (this.devices == null)
                        return LocalizeManager.GetLocalized("account_sub_name_already_exists");
                    return LocalizeManager.GetLocalized("account_sub_name_already_exists_on_selected_device");
                }
                return base.ValueDescription;
            }
        }
    }
}
