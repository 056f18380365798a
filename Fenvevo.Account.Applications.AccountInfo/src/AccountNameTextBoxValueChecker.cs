using System.Data;
using System.Collections.Generic;

using Fenvevo.Device.Applications.CommonDeviceProperties;

using Fenvevo.Account.Data.AccountInfoData;

namespace Fenvevo.Account.Applications.AccountInfo
{
	/// <summary>
	/// Checks that the contents of a text box is an account name that is not
	/// already used on the selected devices or in the given accounts table.
	/// </summary>
	public class AccountNameTextBoxValueChecker : TextBoxValueCharSetChecker
	{
	    private bool accountNameAlreadyExists = false;

	    private readonly DataTable accountsTable;
        private readonly List<string> devices;

        /// <summary>
        /// Built with a device list, the name is looked up in each device's counters table.
        /// </summary>
        public AccountNameTextBoxValueChecker(List<string> devices)
            : base("A2")
	    {
            this.devices = devices;
	    }

        /// <summary>
        /// Built with a table, the name is compared against its ACCOUNT_NAME column instead.
        /// </summary>
        public AccountNameTextBoxValueChecker(DataTable accountsTable)
			: base("A2")
		{
            this.accountsTable = accountsTable;
	    }

        /// <summary>
        /// Returns true if no account with the name s (ignoring leading and
        /// trailing blanks) exists yet.
        /// </summary>
        /// <param name="s">a string</param>
        /// <returns>true if the account name is not used yet.</returns>
        public override bool CheckValue(string s)
        {
            // Reset on every check so ValueDescription reflects only the latest value.
            accountNameAlreadyExists = false;
            if (this.devices != null)
            {
                foreach (string deviceId in this.devices)
                {
                    // Single quotes are doubled so the name is a valid DataTable filter literal,
                    // e.g. O'Neil becomes 'O''Neil'.
                    DataRow[] accountRows = AccountInfoMemoryDB.GetDeviceCounters(deviceId).Select("ACCOUNT_NAME='" + s.Trim().Replace("'", "''") + "'");

                    if (accountRows.Length != 0)
                    {
                        accountNameAlreadyExists = true;
                        break;
                    }
                }
            }
            else if (this.accountsTable != null)
            {
                // The device list takes precedence; the table is consulted only when no device
                // list was given.
                foreach (DataRow dr in this.accountsTable.Rows)
                {
                    object accountName = dr["ACCOUNT_NAME"];
                    if (accountName != null)
                    {
                        // Both sides are trimmed and compared case-sensitively and ordinally.
                        if (accountName.ToString().Trim().Equals(s.Trim()))
                        {
                            accountNameAlreadyExists = true;
                            break;
                        }
                    }
                }
            }

            return !accountNameAlreadyExists;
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
	            // The message distinguishes a clash on the selected devices from a clash in the
	            // accounts table.
	            if (this.accountNameAlreadyExists)
	            {
	                if (this.devices == null)
	                    return LocalizeManager.GetLocalized("account_name_already_exists");
                    return LocalizeManager.GetLocalized("account_name_already_exists_on_selected_device");
	            }
	            return base.ValueDescription;
	        }
	    }
	}
}
