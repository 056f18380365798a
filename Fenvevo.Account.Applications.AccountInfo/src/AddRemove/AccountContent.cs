/*
 * Holds one selectable account row: its checked state, ID, name and sub-name, plus a visibility
 * flag and a changed flag, each kept in a private field behind a plain property. Equality looks
 * only at the checked state, ID, name and sub-name, so the visibility and changed flags never
 * affect whether two entries match.
 */
using System;

namespace Fenvevo.Account.Applications.AccountInfo.AddRemove
{
    public class AccountContent : IEquatable<AccountContent>, IContent
    {
        private bool _isChecked;
        private string _accountId;
        private string _accountName;
        private string _accountSubName;
        /// <summary>
        /// Set by the field initializer, so every instance starts visible whichever constructor
        /// runs.
        /// </summary>
        private bool _isVisisble = true;
        private bool _isChanged;

        public AccountContent()
        {
        }

        /// <summary>
        /// Values go through the property setters; IsVisisble stays true and IsChanged stays false.
        /// </summary>
        public AccountContent(bool isChecked, string accountId, string accountName, string accountSubName)
        {
            IsChecked = isChecked;
            AccountId = accountId;
            AccountName = accountName;
            AccountSubName = accountSubName;
        }

        public string AccountId
        {
            get
            {
                return _accountId;
            }
            set
            {
                _accountId = value;
            }
        }
        public string AccountName
        {
            get
            {
                return _accountName;
            }
            set
            {
                _accountName = value;
            }
        }
        public string AccountSubName
        {
            get
            {
                return _accountSubName;
            }
            set
            {
                _accountSubName = value;
            }
        }
        public bool IsChecked
        {
            get
            {
                return _isChecked;
            }
            set
            {
                _isChecked = value;
            }
        }
        public bool IsVisisble
        {
            get
            {
                return _isVisisble;
            }
            set
            {
                _isVisisble = value;
            }
        }
        public bool IsChanged
        {
            get
            {
                return _isChanged;
            }
            set
            {
                _isChanged = value;
            }
        }

        /// <summary>
        /// The strings are compared with ==, which is ordinal and case-sensitive, so "a1" and "A1"
        /// differ. Two entries that differ only in IsVisisble or IsChanged compare equal. Mixing
        /// fields and properties reads the same values, because each property only wraps its field.
        /// </summary>
        public bool Equals(AccountContent other)
        {
            return this.IsChecked == other.IsChecked
                && this.AccountId == other.AccountId
                && this.AccountName == other._accountName
                && this._accountSubName == other.AccountSubName
                ;
        }
    }
}
