using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using ICSharpCode.Core;

namespace Fenvevo.Account.Controllers.AccountController.ValueObjects
{
    /// <summary>
    /// Account Model List 
    /// </summary>
    public class AccountsListValue : IEnumerable
    {
        /// <summary>
        /// When the list is passed to the constructor, this is the same list instance as the
        /// caller's. Changes through either reference are seen by both.
        /// </summary>
        private List<AccountsValue> accounts;
        /// <summary>
        /// Account model list 
        /// </summary>
        public List<AccountsValue> Accounts
        {
            get { return accounts; }
        }
        /// <summary>
        /// Search by account code
        /// </summary>
        /// <param name="accountCode">account code</param>
        /// <returns>model</returns>
        public AccountsValue GetAccount(string accountCode)
        {
            // Returns the first account whose ID matches exactly (ordinal, case-sensitive), or
            // null if none does. An entry with a null AccountID throws.
            AccountsValue retVal = null;
            foreach (AccountsValue acc in accounts)
            {
                if (acc.AccountID.Equals(accountCode))
                {
                    retVal = acc;
                    break;
                }
            }
            return retVal;
        }
        /// <summary>
        /// Gets the account.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <returns></returns>
        public AccountsValue GetAccount(int index)
        {
            // Out-of-range indexes, negative ones included, throw IndexOutOfRangeException rather
            // than an argument exception.
            if(index < 0 || index >= accounts.Count)
                throw new IndexOutOfRangeException();

            return (AccountsValue)accounts[index];
        }

        /// <summary>
        /// Gets the index of the account.
        /// </summary>
        /// <param name="searchedAccountCode">The searched account code.</param>
        /// <returns></returns>
        public int GetAccountIndex(AccountsValue searchedAccountCode)
        {
            // Matches by AccountID only, so a different object with the same ID gives that entry's
            // index.
            return GetAccountIndex(searchedAccountCode.AccountID);
        }

        /// <summary>
        /// Gets the index of the account.
        /// </summary>
        /// <param name="searchedAccountCode">The searched account code.</param>
        /// <returns></returns>
        public int GetAccountIndex(string searchedAccountCode)
        {
            // -1 means no account has the code. Otherwise the position of the first match is
            // returned.
            int retVal = -1;
            int index = 0;
            foreach (AccountsValue acc in accounts)
            {
                if (acc.AccountID.Equals(searchedAccountCode))
                {
                    retVal = index;
                    break;
                }
                index++;
            }

            return retVal;
        }

        /// <summary>
        /// Adds the account to the list
        /// </summary>
        /// <param name="account"></param>
        public void AddAccount(AccountsValue account)
        {
            // AccountID is treated as unique. A second account with an ID already in the list
            // raises ArgumentException and the list is left unchanged.
            if (!IsAccountExists(account))
                accounts.Add(account);
            else
                throw new ArgumentException(ResourceService.GetString("exc_add_to_list"));
        }

        /// <summary>
        /// Is the user id of the corresponding user registered?
        /// </summary>
        /// <param name="account">model</param>
        /// <returns>Is it registered?</returns>
        public bool IsAccountExists(AccountsValue account)
        {
            // Matching is on AccountID alone; the other fields are ignored.
            bool retVal = false;
            foreach (AccountsValue acc in accounts)
            {
                if (acc.AccountID.Equals(account.AccountID))
                {
                    retVal = true;
                    break;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Is the user id of the corresponding user registered?
        /// </summary>
        /// <param name="accountCode">model</param>
        /// <returns>Is it registered?</returns>
        public bool IsUserExists(string accountCode)
        {
            // Same matching as IsAccountExists, but starting from a bare code.
            bool retVal = false;
            foreach (AccountsValue acc in accounts)
            {
                if (acc.AccountID.Equals(accountCode))
                {
                    retVal = true;
                    break;
                }
            }
            return retVal;
        }

        /// <summary>
        /// c'tor
        /// </summary>
        public AccountsListValue()
        {
            accounts = new List<AccountsValue>();
        }
        /// <summary>
        /// c'tor
        /// </summary>
        /// <param name="accounts"></param>
        public AccountsListValue(List<AccountsValue> accounts)
        {
            // The list is kept by reference and must be non-null, because every lookup iterates
            // it.
            this.accounts = accounts;
        }

        /// <summary>
        /// c'tor
        /// </summary>
        /// <param name="accounts"></param>
        public AccountsListValue(Dictionary<int, AccountsValue> accounts)
        {
            // The dictionary keys are dropped. The order follows the dictionary's enumeration
            // order, not the key values.
            this.accounts = new List<AccountsValue>();
            foreach (var item in accounts)
            {
                this.accounts.Add(item.Value);
            }
        }
        /// <summary>
        /// Returns a System.Collections.IEnumerator that can be used
        /// to iterate through the collection.
        /// </summary>
        /// <returns></returns>
        public IEnumerator GetEnumerator()
        {
            // Enumerates the inner list directly, so changing the list while enumerating throws.
            return accounts.GetEnumerator();
        }
    }
}
